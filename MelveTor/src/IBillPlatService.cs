/*
 * Declares a WCF service contract whose operations take ids, names and short type and state codes
 * and return package, form cell, form list, refer and user function info objects, plus one that
 * deletes a bill by form id, caller IP and person id and reports the outcome as a bool.
 */
using System;
using System.ServiceModel;
using PELRILOR.Model;
using PELRILOR.BusinessPackage;
using PELRILOR.SysManager;
using PELRILOR.SysManager.DataContext;

namespace MelveTor
{
    /// <summary>
    /// These known-type entries let the data contract serializer accept OpSignType and FormBaseType
    /// values where the operations' declared types appear.
    /// </summary>
    [ServiceKnownType(typeof(OpSignType))]
    [ServiceKnownType(typeof(FormBaseType))]
    [ServiceContract]
    public interface IBillPlatService
    {
        [OperationContract]
        BusinessPackageInfo InitBP();
        [OperationContract]
        FormCellInfo InitFormCell(Guid id,Guid formId,Guid bpId,short state);
        [OperationContract]
        FormListInfo InitFormList(Guid id,Guid bpid,string formName,short formType,Guid userId,short state);
        [OperationContract]
        ReferInfo InitRefer(Guid id, string referName, short defineType , short sourceType, Guid oId, short state);
        [OperationContract]
        UserFunctionsInfo InitUserFun(Guid id);
        [OperationContract]
        bool DeleteBill(Guid formId,string strIP, Guid personId);
    }
}
