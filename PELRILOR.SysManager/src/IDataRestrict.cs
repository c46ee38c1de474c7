using System;
using System.Collections.Generic;
using System.Collections;
using PELRILOR.Common;

using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 数据权限限制接口
    /// </summary>
    public interface IDataRestrict : ISingleCommand<DataRestrictInfo>,IDoubleCommand<DataRestrictInfo>,IDbQuery<DataRestrictInfo,Guid>
    {
        /// <summary>
        /// 切换指定表单的某个权限
        /// </summary>
        /// <param name="formId">表单编码</param>
        /// <param name="rights">权限</param>
        /// <param name="state">状态</param>
        void switchDataRight(Guid formId, IEnumerable<String> rights, RightState state);

        /// <summary>
        /// 清空指定表单的所有切换标志
        /// </summary>
        /// <param name="formId">表单编码</param>
        void clearDataRightSwitch(Guid formId);

        /// <summary>
        /// 保存组织数据限制。
        /// </summary>
        /// <param name="formId"></param>
        /// <param name="restrict"></param>
        void Save(Guid formId, IEnumerable<DataRestrictInfo> restrict);

        /// <summary>
        /// 查询一个表单的数据权限限制
        /// </summary>
        /// <param name="FormId">表单编号</param>
        /// <returns></returns>
        List<DataRestrictInfo> getDataRestricts(Guid FormId);

        /// <summary>
        /// 查询指定组织的单位数据权限限制
        /// </summary>
        /// <param name="orgs">系统模块编号</param>
        /// <returns></returns>
        List<DataRestrictInfo> getDataRestricts(params OrganizationInfo[] orgs);

        /// <summary>
        /// 查询指定岗位的数据权限限制
        /// </summary>
        /// <param name="posts">系统模块编号</param>
        /// <returns></returns>
        List<DataRestrictInfo> getDataRestricts(params PostInfo[] posts);

        /// <summary>
        /// 查询指定层级的数据权限限制
        /// </summary>
        /// <param name="levels">用户编号</param>
        /// <returns></returns>
        List<DataRestrictInfo> getDataRestricts(params LevelInfo[] levels);

        /// <summary>
        /// 查询用户的数据权限限制
        /// </summary>
        /// <param name="persons">用户编号</param>
        /// <returns></returns>
        List<DataRestrictInfo> getDataRestricts(params PersonInfo[] persons);

        /// <summary>
        /// 查询指定数据权限中额外限制。
        /// </summary>
        /// <param name="restrict"></param>
        /// <returns></returns>
        List<ExternalRestrictInfo> getExternals(DataRestrictInfo restrict);
    }
}
