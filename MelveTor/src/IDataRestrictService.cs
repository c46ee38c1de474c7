/*
 * Declares the WCF contract for data restrictions: saving and removing restriction lists for a
 * form, switching named data rights to a RightState for a form, clearing those switches, and
 * reading restrictions by id, for all, per form, or per organization, post, level or person.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.DataContext;

namespace MelveTor
{
    [ServiceContract]
    [ServiceKnownType(typeof(DataRestrictType))]
    [ServiceKnownType(typeof(RestrictType))]
    public interface IDataRestrictService
    {
        /// <summary>
        /// WCF requires each operation name in a contract to be unique, so every overload here
        /// carries its own Name; IRightService inherits this contract and relies on these names not
        /// clashing with its own.
        /// </summary>
        [OperationContract(Name = "SaveFormRestricts")]
        void Save(Guid formId, IEnumerable<DataRestrictInfo> restrict);
        [OperationContract]
        void switchDataRight(Guid formId, IEnumerable<string> rights,RightState state);
        [OperationContract]
        void clearDataRightSwitch(Guid formId);
        [OperationContract(Name="RemoveDataRestricts")]
        void Remove(IEnumerable<PELRILOR.SysManager.Model.DataRestrictInfo> data);
        [OperationContract]
        DataRestrictInfo getDataRestrictById(Guid Id);
        [OperationContract]
        IList<DataRestrictInfo> getAllDataRestrict();
        [OperationContract(Name= "getFormDataRestricts")]
        List<DataRestrictInfo> getDataRestricts(Guid FormId);
        /// <summary>
        /// The params keyword only changes how C# code calls this method; as an operation it takes
        /// a plain array, and each owner kind is a separate operation name.
        /// </summary>
        [OperationContract(Name = "getOrgDataRestricts")]
        List<DataRestrictInfo> getDataRestricts(params OrganizationInfo[] orgs);
        [OperationContract(Name = "getPostDataRestricts")]
        List<DataRestrictInfo> getDataRestricts(params PostInfo[] posts);
        [OperationContract(Name = "getLevelDataRestricts")]
        List<DataRestrictInfo> getDataRestricts(params LevelInfo[] levels);
        [OperationContract(Name = "getPersonDataRestricts")]
        List<DataRestrictInfo> getDataRestricts(params PersonInfo[] persons);
    }
}
