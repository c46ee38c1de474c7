/*
 * Declares the WCF contract for rights, extending IRightAssign and IDataRestrictService so one
 * endpoint exposes right edits, right trees, bulk on/off switching by code and per-form right
 * design views along with the inherited operations.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;


namespace MelveTor
{
    [ServiceContract]
    [ServiceKnownType(typeof(RightCategory))]
    public interface IRightService : IRightAssign, IDataRestrictService 
    {
        [OperationContract(Name = "SaveRights")]
        void Save(IEnumerable<RightInfo> data);
        [OperationContract(Name = "AddRights")]
        void Add(IEnumerable<RightInfo> data);
        [OperationContract(Name = "UpdateRights")]
        void Update(IEnumerable<RightInfo> data);
        [OperationContract(Name = "RemoveRights")]
        void Remove(IEnumerable<RightInfo> data);
        [OperationContract]
        RightInfo getRightByCode(string code);
        [OperationContract]
        IList<RightInfo> getAllRight();
        [OperationContract]
        RightInfo CreateRightRoot();
        [OperationContract(Name = "CreateOneRightRoot")]
        RightInfo CreateRightRoot( RightInfo info);
        /// <summary>
        /// Keys are right codes, the same strings getRightByCode accepts, each mapped to the
        /// RightState to apply in one call.
        /// </summary>
        [OperationContract]
        void RightSwitch(Dictionary<string, RightState> settings);
        [OperationContract]
        IList<RightInfo> getRightChilds(RightInfo info);
        [OperationContract]
        IList<RightInfo> getRightBelongChilds(RightInfo info);
        /// <summary>
        /// Design views are stored per form id; save, read and delete all use the form id as the
        /// key.
        /// </summary>
        [OperationContract]
        RightDesignViewInfo getRightDesignView(Guid formId);
        [OperationContract]
        void SaveRightDesignView(RightDesignViewInfo view);
        [OperationContract]
        void DeleteRightDesignView(Guid formId);
    }
}
