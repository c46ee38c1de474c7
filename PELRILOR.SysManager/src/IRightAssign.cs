/*
 * WCF contract for granting, forbidding and removing functional rights on persons, organizations,
 * posts and levels, and for reading them back. Each overload sets its own OperationContract Name,
 * because a WCF contract needs unique operation names and C# overloads alone would clash. The bool
 * flag on assignments and queries separates allowed entries from forbidden ones. The manager
 * operations link a person to the rights that person may administer within a RightCategory. All
 * parameter and return types cross the service boundary, so they must be serializable by the data
 * contract serializer.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 权限分配接口
    /// </summary>
    [ServiceContract]
    public interface IRightAssign
    {
        /// <summary>
        /// This operation sets no Name, so its method name is the wire name and must stay unique on
        /// the contract. It lists the persons registered as managers for the given category;
        /// SaveManagerRights is the matching write operation, and it takes a person, a right list,
        /// a category and a flag.
        /// </summary>
        [OperationContract]
        IList<PersonInfo> getRightManagers(RightCategory category);

        /// <summary>
        /// Also relies on its method name as the operation name. It returns the rights that one
        /// person manages within a category. Over WCF the returned IList travels as a serialized
        /// collection, so changes a client makes to it never reach the server; saving changes goes
        /// through SaveManagerRights.
        /// </summary>
        [OperationContract]
        IList<RightInfo> getManagerRights(PersonInfo person,RightCategory category);

        /// <summary>
        /// 是否拥有其中一项权限的用户
        /// </summary>
        /// <param name="rights"></param>
        /// <returns></returns>
        [OperationContract]
        IList<PersonInfo> PersonHasRights(bool isAnd,params String[] rights);

        /// <summary>
        /// 用户的权限
        /// </summary>
        /// <param name="person">用户编码</param>
        /// <param name="flag">权限标记</param>
        /// <returns>权限对象集合</returns>
        [OperationContract]
        IList<RightInfo> GetPersonRights(PersonInfo person, bool flag);

        /// <summary>
        /// 单位部门的权限
        /// </summary>
        /// <param name="organization">单位部门编码</param>
        /// <param name="flag">权限标记</param>
        /// <returns>权限对象集合</returns>
        [OperationContract]
        IList<RightInfo> GetOrganizationRights(OrganizationInfo organization, bool flag);

        /// <summary>
        /// 层级的权限
        /// </summary>
        /// <param name="Level">层级编码</param>
        /// <param name="flag">权限标记</param>
        /// <returns>权限对象集合</returns>
        [OperationContract]
        IList<RightInfo> GetLevelRights(LevelInfo Level, bool flag);

        /// <summary>
        /// 岗位的权限
        /// </summary>
        /// <param name="post">岗位编码</param>
        /// <param name="flag">权限标记</param>
        /// <returns>权限对象集合</returns>
        [OperationContract]
        IList<RightInfo> GetPostRights(PostInfo post, bool flag);

        /// <summary>
        /// 为用户分配基础权限,应用于新建系统功能
        /// </summary>
        /// <param name="formid"></param>
        /// <param name="assigne"></param>
        [OperationContract(Name = "AssignBaseRight")]
        void AssignRight(Guid formid, IEnumerable<AsssignRightInfo> assigne);

        #region 为用户、组织、层级、岗位分配权限操作。

        /// <summary>
        /// 给用户分配权限
        /// </summary>
        /// <param name="person">用户</param>
        /// <param name="right">分配权限</param>
        /// <param name="flag">允许或禁止</param>
        [OperationContract(Name = "AssignPersonRight")]
        void AssignRight(PersonInfo person, RightInfo right, bool flag);

        /// <summary>
        /// 给用户分配权限
        /// </summary>
        /// <param name="person"></param>
        /// <param name="data"></param>
        /// <param name="flag"></param>
        [OperationContract(Name = "AssignPersonRights")]
        void AssignRights(PersonInfo person, IEnumerable<RightInfo> data, bool flag);

        /// <summary>
        /// 管理用户的权限
        /// </summary>
        /// <param name="person"></param>
        /// <param name="data"></param>
        /// <param name="category"></param>
        [OperationContract]
        void SaveManagerRights(PersonInfo person, IEnumerable<RightInfo> data, RightCategory category, bool flag);

        /// <summary>
        /// 从用户上移走某项权限
        /// </summary>
        /// <param name="person">用户</param>
        /// <param name="right">功能权限</param>
        [OperationContract(Name = "RemovePersonRight")]
        void RemoveRight(PersonInfo person, RightInfo right);

        /// <summary>
        /// 从用户上移走某项权限
        /// </summary>
        /// <param name="person">用户</param>
        /// <param name="right">功能权限</param>
        [OperationContract(Name = "RemovePersonRights")]
        void RemoveRights(PersonInfo person, IEnumerable<RightInfo> data);

        /// <summary>
        /// 给组织分配权限
        /// </summary>
        /// <param name="org">组织</param>
        /// <param name="right">分配权限</param>
        /// <param name="flag">允许或禁止</param>
        [OperationContract(Name = "AssignOrgRight")]
        void AssignRight(OrganizationInfo org, RightInfo right, bool flag);

        /// <summary>
        /// 给组织分配权限
        /// </summary>
        /// <param name="person"></param>
        /// <param name="data"></param>
        /// <param name="flag"></param>
        [OperationContract(Name = "AssignOrgRights")]
        void AssignRights(OrganizationInfo org, IEnumerable<RightInfo> data, bool flag);

        /// <summary>
        /// 从组织上移走某项权限
        /// </summary>
        /// <param name="org">组织</param>
        /// <param name="right">功能权限</param>
        [OperationContract(Name = "RemoveOrgRight")]
        void RemoveRight(OrganizationInfo org, RightInfo right);

        /// <summary>
        /// 从组织上移走某项权限
        /// </summary>
        /// <param name="org">组织</param>
        /// <param name="right">功能权限</param>
        [OperationContract(Name = "RemoveOrgRights")]
        void RemoveRights(OrganizationInfo org, IEnumerable<RightInfo> data);

        /// <summary>
        /// 给岗位分配权限
        /// </summary>
        /// <param name="post">岗位</param>
        /// <param name="right">分配权限</param>
        /// <param name="flag">允许或禁止</param>
        [OperationContract(Name = "AssignPostRight")]
        void AssignRight(PostInfo post, RightInfo right, bool flag);

        /// <summary>
        /// 给岗位分配权限
        /// </summary>
        /// <param name="person"></param>
        /// <param name="data"></param>
        /// <param name="flag"></param>
        [OperationContract(Name = "AssignPostRights")]
        void AssignRights(PostInfo post, IEnumerable<RightInfo> data, bool flag);

        /// <summary>
        /// 从岗位上移走某项权限
        /// </summary>
        /// <param name="post">岗位</param>
        /// <param name="right">功能权限</param>
        [OperationContract(Name = "RemovePostRight")]
        void RemoveRight(PostInfo post, RightInfo right);

        /// <summary>
        /// 从岗位上移走某项权限
        /// </summary>
        /// <param name="post">岗位</param>
        /// <param name="right">功能权限</param>
        [OperationContract(Name = "RemovePostRights")]
        void RemoveRights(PostInfo post, IEnumerable<RightInfo> data);

        /// <summary>
        /// 给层级分配权限
        /// </summary>
        /// <param name="level">层级</param>
        /// <param name="right">分配权限</param>
        [OperationContract(Name = "AssignLevelRight")]
        void AssignRight(LevelInfo level, RightInfo right, bool flag);

        /// <summary>
        /// 给层级分配权限
        /// </summary>
        /// <param name="person"></param>
        /// <param name="data"></param>
        /// <param name="flag"></param>
        [OperationContract(Name = "AssignLevelRights")]
        void AssignRights(LevelInfo level, IEnumerable<RightInfo> data, bool flag);

        /// <summary>
        /// 从层级上移走某项权限
        /// </summary>
        /// <param name="levels">层级</param>
        /// <param name="right">功能权限</param>
        [OperationContract(Name = "RemoveLevelRight")]
        void RemoveRight(LevelInfo level, RightInfo right);

        /// <summary>
        /// 从层级上移走某项权限
        /// </summary>
        /// <param name="post">层级</param>
        /// <param name="right">功能权限</param>
        [OperationContract(Name = "RemoveLevelRights")]
        void RemoveRights(LevelInfo level, IEnumerable<RightInfo> data);
        #endregion

    }
}
