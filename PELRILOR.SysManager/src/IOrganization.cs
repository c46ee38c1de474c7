/*
 * Organization service that queries units by Guid, changes their state and builds them into trees,
 * with edits made through Command. It also exposes the company record, the organization map, and
 * the posts and persons linked to the current organization.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager
{
    #region 角色表管理

    /// <summary>
    /// 组织管理接口
    /// </summary>
    public interface IOrganization:IDbQuery<OrganizationInfo,Guid>,IState<OrganizationInfo>,ITreeCreator<OrganizationInfo>
    {
        /// <summary>
        /// Edits go through this separate ILinqCommand, not through the query members of this
        /// interface.
        /// </summary>
        ILinqCommand<OrganizationInfo> Command
        {
            get;
        }

        /// <summary>
        /// 本系统建档单位 ；当作为一个组织的组织管理员查询时，返回他的所属组织
        /// </summary>
        OrganizationInfo CompanyInfo { get; }

        /// <summary>
        /// 组织结构树
        /// </summary>
        IComponent<OrganizationInfo> OrganizationMap { get; }

        /// <summary>
        /// 组织
        /// </summary>
        IList<PostInfo> Posts { get; }

        /// <summary>
        /// 关联于当前组织的岗位集合
        /// </summary>
        IList<PostInfo> BelongPost { get; }


        /// <summary>
        /// 组织
        /// </summary>
        IEntryList<PersonInfo> PersonCollection { get; }

        /// <summary>
        /// 查询和修改关联于当前组织的人员集合
        /// </summary>
        IList<PersonInfo> BelongPerson { get; }

    }
    #endregion
}
