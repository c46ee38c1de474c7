/*
 * DAO for a report's filter conditions, read per form in OrderNo order, with a check that tells
 * whether any filter still uses a given field.
 */
using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 报表筛选条件DAO
    /// </summary>
    public class ReportFilterDao : DataAccess<ReportFilterInfo>
    {
        public static readonly ReportFilterDao Instance = new ReportFilterDao();
        private ReportFilterDao()
        {
        }

        public IList<ReportFilterInfo> GetListByFormId(Guid formId)
        {
            // Ordering by OrderNo returns the filters in the sequence in which they were defined.
            return GetListByPropertyValue("Formid", formId, "OrderNo");
        }
        public bool ExistFieldChild(Guid fieldId)
        {
            // True when at least one filter uses the field; the whole list is loaded only to count
            // it.
            return GetListByPropertyValue("Fieldid", fieldId).Count > 0;
        }

        /// <summary>
        /// Copies only the listed properties onto sourceItem; its Id is untouched and the same
        /// object is returned.
        /// </summary>
        public ReportFilterInfo UpdateChange(ReportFilterInfo sourceItem, ReportFilterInfo changeItem)
        {
            sourceItem.Formid = changeItem.Formid;
            sourceItem.Fieldid = changeItem.Fieldid;
            sourceItem.OperSign = changeItem.OperSign;
            sourceItem.Value1 = changeItem.Value1;
            sourceItem.Value2 = changeItem.Value2;
            sourceItem.V1Type = changeItem.V1Type;
            sourceItem.V2Type = changeItem.V2Type;
            sourceItem.OrderNo = changeItem.OrderNo;
            sourceItem.Alias = changeItem.Alias;
            return sourceItem;
        }
    }
}
