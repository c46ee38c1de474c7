/*
 * DAO for a report's row and column definitions. One table holds both, told apart by RcType (0 for
 * rows, 1 for columns), and each kind is read per form in OrderNo order. There are also lookups by
 * field group and a check whether a field is still used.
 */
using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 报表行列定义DAO
    /// </summary>
    public class ReportRCDao : DataAccess<ReportrcInfo>
    {
        public static readonly ReportRCDao Instance = new ReportRCDao();
        private ReportRCDao()
        {
        }
 
        public IList<ReportrcInfo> GetListByFormId(Guid formId)
        {
            return GetListByPropertyValue("Formid", formId, "OrderNo");
        }
        /// <summary>
        /// 报表行(RcType=0)
        /// </summary>
        public IList<ReportrcInfo> GetRowListByFormId(Guid formId)
        {
            // Filters on both the form and RcType before ordering by OrderNo.
            return GetListByPropertyValue("Formid", formId, "RcType", (short)0, "OrderNo");
        }
        /// <summary>
        /// 报表列(RcType=1)
        /// </summary>
        public IList<ReportrcInfo> GetColListByFormId(Guid formId)
        {
            return GetListByPropertyValue("Formid", formId, "RcType", (short)1, "OrderNo");
        }
        public IList<ReportrcInfo> GetListByFieldGroup(Guid fgId)
        {
            // No order argument is passed here, unlike the per-form lookups.
            return GetListByPropertyValue("FieldGroupid", fgId);
        }
        public bool ExistFieldChild(Guid fieldId)
        {
            // True when any row or column definition uses the field.
            return GetListByPropertyValue("Fieldid", fieldId).Count > 0;
        }

        /// <summary>
        /// Copies only the listed properties onto sourceItem, leaves Id untouched, and returns the
        /// same object.
        /// </summary>
        public ReportrcInfo UpdateChange(ReportrcInfo sourceItem, ReportrcInfo changeItem)
        {
            sourceItem.Formid = changeItem.Formid;
            sourceItem.Fieldid = changeItem.Fieldid;
            sourceItem.Bpid = changeItem.Bpid;
            sourceItem.RcType = changeItem.RcType;
            sourceItem.SortType = changeItem.SortType;
            sourceItem.OrderNo = changeItem.OrderNo;
            sourceItem.Total = changeItem.Total;
            sourceItem.IsSubTotal = changeItem.IsSubTotal;
            sourceItem.FieldGroupid = changeItem.FieldGroupid;
            sourceItem.Alias = changeItem.Alias;
            return sourceItem;
        }
    }
}
