/*
 * Reuses the base-data rights grid unchanged and only remembers which ReportView it belongs to.
 */
using System;

namespace ECellDesigner
{
    /// <summary>
    /// 报表的高级权限表格：与基础档案相同（每行一个组织及其可用功能），另记所属的报表视图
    /// </summary>
    public class ProfessionalReportRightControl : ProfessionalBaseDataRightControl
    {
        public ReportView ReportView { get; set; }
    }
}
