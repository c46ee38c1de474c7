/*
 * User account service. It inherits LINQ-style edits from ILinqCommand and state changes from
 * IState, and adds password change and lookup, login by id and password, and lookups from one
 * person to posts, levels, groups and organizations.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;

using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 用户信息管理
    /// </summary>
    public interface IPerson : ILinqCommand<PersonInfo>,IState<PersonInfo>
    {
        #region 密码管理

        /// <summary>
        ///  修改密码，无合法性检测
        /// </summary>
        /// <param name="new"></param>
        /// <returns></returns>
        bool ChangePassword(String loginId, String passwd, String newpasswd);
               

        String FindPassword();

        #endregion

        /// <summary>
        /// 检查是否有指定的账号
        /// </summary>
        /// <param name="LoginId">账号</param>
        /// <returns></returns>
        bool hasLoginId(string loginId);

        /// <summary>
        /// 当前人员的岗位
        /// </summary>
        IEntryList<PostInfo> PostCollection { get; }

        /// <summary>
        /// 此用户的职级集合。
        /// </summary>
        IList<LevelInfo> BelongLevel { get; }

        /// <summary>
        /// 单位部门
        /// </summary>
        OrganizationInfo PrimOrganization { get; }

        /// <summary>
        /// 岗位的单位部门信息。单位部门不重复集合。
        /// </summary>
        IList<OrganizationInfo> PostOrganization { get; }

        /// <summary>
        /// Group memberships as an editable entry list, in the same way that PostCollection holds
        /// the posts.
        /// </summary>
        IEntryList<GroupInfo> BelongGroup { get; }

        /// <summary>
        /// Takes a login id and a plain password and returns the matching person record.
        /// </summary>
        PersonInfo  Login(string loginId, string passwd);

        PersonInfo getInstance(Guid Userid);
        IList<PersonInfo> GetAll();

        #region 扩展用户管理的用户信息查询功能

        /// <summary>
        /// Lists the organizations connected to the current person.
        /// </summary>
        IList<OrganizationInfo> getBelongOrganization();

        #endregion
    }
}
