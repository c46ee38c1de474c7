/*
 * Post service that queries posts by Guid, changes their state, builds them into trees and edits
 * them through Command. It also lists posts by person, organization or level, and reduces a set of
 * posts to the topmost ones.
 */
using System;
using System.Collections.Generic;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 岗位管理接口
    /// </summary>
    public interface IPost:IDbQuery<PostInfo,Guid>,IState<PostInfo>,ITreeCreator<PostInfo>
    {
        /// <summary>
        /// Write operations go through this object; the members below only read.
        /// </summary>
        ILinqCommand<PostInfo> Command
        {
            get;
        }

        /// <summary>
        /// 岗位
        /// </summary>
        IEntryList<PersonInfo> PersonCollection { get; }

        /// <summary>
        /// 用户所有岗位对象
        /// </summary>
        /// <param name="person"></param>
        /// <returns></returns>
        IList<PostInfo> GetPersonPosts(PersonInfo person);

        /// <summary>
        /// 组织所有岗位对象
        /// </summary>
        /// <param name="organization"></param>
        /// <returns></returns>
        IList<PostInfo> GetOrganizationPosts(OrganizationInfo organization);

        /// <summary>
        /// 查询某层级的岗位集合。
        /// </summary>
        /// <param name="levelId"></param>
        /// <returns></returns>
        IList<PostInfo> GetSameLevelPost(Guid levelId);

        /// <summary>
        /// 获取岗位的所有最上级机构。
        /// </summary>
        /// <param name="posts"></param>
        /// <returns></returns>
        IList<PostInfo> GetTopLevelPost(IEnumerable<PostInfo> posts);
    }
}
