using System;
using System.Collections.Generic;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 报表过滤条件
    /// </summary>
    public interface IReportFilter : PELRILOR.Common.ICommand<ReportFilterInfo>
    {
    }
}
