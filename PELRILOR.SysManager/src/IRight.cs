/*
 * Catalogue of functional rights, keyed by string code and built as a tree, with edits made
 * through Command. The Save*Rights methods register the rights for a package, form, report or
 * archive under its Guid and display name. The form and archive variants also take pairs of column
 * Guid and name. RightSwitch turns rights on or off by code, and ClearRight removes one form's
 * rights.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 功能权限接口
    /// </summary>
    public interface IRight: IDbQuery<RightInfo, string>, ITreeCreator<RightInfo>
    {
        /// <summary>
        /// Edits to right records go through this object; the interface itself only queries and
        /// saves the generated rights.
        /// </summary>
        ILinqCommand<RightInfo> Command
        {
            get;
        }

        /// <summary>
        /// 开启或关闭指定编号的功能权限。
        /// </summary>
        /// <param name="settings">功能编码与开关状态</param>
        void RightSwitch(Dictionary<string, RightState> settings);

        /// <summary>
        /// 保存数据包功能权限。
        /// </summary>
        /// <param name="formid"></param>
        /// <param name="formName"></param>
        void SavePakageRights(Guid pakageid, string packagename);

        /// <summary>
        /// 保存表单的功能权限。
        /// </summary>
        /// <param name="packageid"></param>
        /// <param name="formid"></param>
        /// <param name="formName"></param>
        /// <param name="pkidname">提供一个PKID列表，根据字典中的名称来替换统一的ID列名</param>
        void SaveFormRights(Guid packageid, string packagename, Guid formid, string formName, IList<KeyValuePair<Guid,string>> columids);

        /// <summary>
        /// 保存报表的功能权限。
        /// </summary>
        /// <param name="packageid"></param>
        /// <param name="reportid"></param>
        /// <param name="reportName"></param>
        void SaveReportRights(Guid packageid, string packagename, Guid reportid, string reportName);

        /// <summary>
        /// 保存档案的功能权限。
        /// </summary>
        /// <param name="packageid"></param>
        /// <param name="archiveid"></param>
        /// <param name="archiveName"></param>
        /// <param name="pkidname">提供一个PKID列表，根据字典中的名称来替换统一的ID列名</param>
        void SaveArchivesRights(Guid packageid, string packagename, Guid archiveid, String archiveName, IList<KeyValuePair<Guid, string>> columids);

        /// <summary>
        /// 清除表单的功能权限
        /// </summary>
        /// <param name="formid"></param>
        void ClearRight(Guid formid);
    }
}
