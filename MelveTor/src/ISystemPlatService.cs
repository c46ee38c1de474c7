/*
 * Declares one WCF service contract that combines many inherited contracts with its own operations
 * for the current user, passwords, login, named dictionaries, cache refresh, logout, registration,
 * a connection test and rights checks. The ServiceKnownType attribute registers RestrictType with
 * the serializer for every operation in the contract. Overloaded C# methods are given distinct
 * operation names, because a WCF contract needs each operation name to be unique.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.BusinessPackage;

namespace MelveTor
{
    /// <summary>
    /// 系统平台总服务
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(RestrictType))]
    public interface ISystemPlatService : IPersonService, IOrganizationServer, IPostService, ILevelService, IMenuService,
        IRightService, IRightAssign, IDataRestrictService, IDConvert, IOperateLog, IBillPlatService,
        IBaseBusinessPackage,
        IBaseCodeRule,
        IBaseDataSource,
        IBaseFieldMap,
        IBaseFormCell,
        IBaseFormList,
        IBaseTableMap,
        IBaseBill,
        IBaseCellFunction,
        IBaseRefer,
        IBaseUserFunctions,
        IMenuTree
    {
        #region ISystemPlatService 成员

        [OperationContract()]
        PersonInfo getCurrentUser();

        /// <summary>
        /// 更改客户端用户密码
        /// </summary>
        [OperationContract()]
        void ChangePassword(string loginId, string passwd, string newpasswd);

        [OperationContract()]
        string FindPassword();

         [OperationContract]
         PELRILOR.SysManager.LoginState Loginning(string loginId, string passwd, PELRILOR.SysManager.ClientType clienttype, Version clientVersion);

        /// <summary>
        /// 获得当前用户任职
        /// </summary>
        [OperationContract]
        IList<PostInfo> CurrentUserPosts();

        [OperationContract]
        OrganizationInfo CurrentUserPrimOrganization();

        [OperationContract]
        IList<OrganizationInfo> CurrentUserPostOrganization();

        [OperationContract]
        IList<GroupInfo> CurrentUserBelongGroup();

        /// <summary>
        /// The dictionary operations address entries by a dictionary name plus a key within it.
        /// </summary>
        [OperationContract]
        IDictionary<string, string> getDictionary(string name);
        [OperationContract]
        void AddDictionary(string name, string key, string value);
        [OperationContract]
        void UpdateDictionary(string name, string key, string value);
        [OperationContract]
        void RemoveDictionary(string name, string key);
        /// <summary>
        /// 刷新缓存
        /// </summary>
        [OperationContract]
        void Refresh();

        [OperationContract]
        void Logout();

        [OperationContract]
        bool Regist(string regCode);
        [OperationContract]
        string SerialNumberString();
        [OperationContract]
        bool testConncet();


        /// <summary>
        /// The explicit Name values keep the wire names of the hasRight and hasRights overloads
        /// from colliding. Without them, several C# overloads would map to the same operation name.
        /// </summary>
        [OperationContract(Name = "hasBaseRight")]
        bool hasRight(Rights right);


        /// <summary>
        /// The params keyword only affects C# callers. Over the wire each of these parameters is
        /// sent as a plain array.
        /// </summary>
        [OperationContract(Name = "hasBaseRights")]
        IList<bool> hasRights(params Rights[] right);

        [OperationContract(Name = "hasCodeRights")]
        IList<bool> hasRights(params string[] rightcode);

        [OperationContract(Name = "hasOrgRight")]
        bool hasOrgRight(Guid orgid, Rights right);

        [OperationContract(Name = "hasOrgRights")]
        IList<bool> hasOrgRights(Guid orgid, params Rights[] right);

        [OperationContract(Name = "hasPackageRight")]
        bool hasRight(Guid packageId, Rights right);
        [OperationContract(Name = "hasPackageRights")]
        IList<bool> hasRights(Guid packageId, params Rights[] right);
        [OperationContract(Name = "hasFormRight")]
        bool hasRight(string formId, Rights right);
        [OperationContract(Name = "hasFormRights")]
        IList<bool> hasRights(string formId, params Rights[] rights);
        /// <summary>
        /// These two overloads keep the default operation names "hasRight" and "hasRights". That
        /// works because every other overload of these methods is renamed above.
        /// </summary>
        [OperationContract]
        bool hasRight(RightInfo right);
        [OperationContract]
        IList<bool> hasRights(params RightInfo[] rights);
        #endregion
        /// <summary>
        /// This operation takes RestrictType as a parameter, the same type the contract-level
        /// ServiceKnownType attribute registers.
        /// </summary>
        [OperationContract]
        void testwhy(RestrictType type);


    }
}
