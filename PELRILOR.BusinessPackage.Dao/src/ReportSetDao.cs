/*
 * DAO for a form's report settings, fetched by form id through the shared Instance and updated by
 * copying fields onto the loaded object.
 */
using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 报表设置DAO
    /// </summary>
    public class ReportSetDao : DataAccess<ReportSetInfo>
    {
        public static readonly ReportSetDao Instance = new ReportSetDao();
        private ReportSetDao()
        {
        }

        public ReportSetInfo GetByFormId(Guid formId)
        {
            // Returns a single settings object for the form, looked up by the Formid property.
            return Get("Formid", formId);
        }

        /// <summary>
        /// Copies only the listed properties onto sourceItem and returns that same object.
        /// </summary>
        public ReportSetInfo UpdateChange(ReportSetInfo sourceItem, ReportSetInfo changeItem)
        {
            sourceItem.Formid = changeItem.Formid;
            sourceItem.Bpid = changeItem.Bpid;
            sourceItem.SubTotal = changeItem.SubTotal;
            sourceItem.Total = changeItem.Total;
            sourceItem.Layout = changeItem.Layout;
            sourceItem.BlankLine = changeItem.BlankLine;
            sourceItem.DisplayWay = changeItem.DisplayWay;
            return sourceItem;
        }
    }
}
