/*
 * Report filter store: ICommand<ReportFilterrtInfo> operations, plus a lookup of a report's filter
 * values by form id.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    public interface IReportFilterRT : PELRILOR.Common.ICommand<ReportFilterrtInfo>
    {
        /// <summary>
        /// 获取某报表的过滤条件
        /// </summary>
        IList<ReportFilterValueInfo> GetListReportFilter(Guid formId);
    }
}
