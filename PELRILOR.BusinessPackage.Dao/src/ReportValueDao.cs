/*
 * Handles report value records, each of which names a field and an aggregate written as a format
 * string such as SUM({0}). Besides lookups by field and by form, it builds the caption a report
 * shows for a value. The caption is the stored alias when one is set; otherwise it is a label for
 * the aggregate joined to the field name, which is read through FieldMapDao.
 */
using System;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using PELRILOR.Common.Exceptions;
using System.Collections.Generic;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary> 
    /// ReportValueDao 
    /// </summary> 
    public class ReportValueDao : DataAccess<ReportValueInfo>
    {
        public static readonly ReportValueDao Instance = new ReportValueDao();
        private ReportValueDao()
        {
        }

        /// <summary>
        /// 是否存在子项
        /// </summary>
        /// <param name="fieldId"></param>
        /// <returns></returns>
        public bool ExistFieldChild(Guid fieldId)
        {
            // True when at least one report value refers to the field.
            return this.GetListByPropertyValue("Fieldid", fieldId).Count>0;
        }

        public string GetReportValueName(ReportValueInfo reportValue)
        {
            string alias="";
            // A non-empty alias wins, and the field is not read at all.
            if (string.IsNullOrEmpty(reportValue.Alias))
            {
                FieldMapInfo field=FieldMapDao.Instance.Get(reportValue.Fieldid);
                if (field == null)
                {
                    // Thrown only when a caption must be built and the field map has no record for
                    // Fieldid.
                    throw new WarningException("计算列不存在！");
                }
                // Total must match one of these format strings exactly. For example, "SUM({0})"
                // with a field named Amount gives "求和：Amount". Any other text leaves the caption
                // empty.
                switch (reportValue.Total)
                {
                    case "COUNT({0})":
                        alias = "计数："+field.Name;
                        break;

                    case "SUM({0})":
                        alias = "求和：" + field.Name;
                        break;
                    case "AVG({0})":
                        alias = "平均：" + field.Name;
                        break;
                    case "PRODUCT({0})":
                        alias = "乘积：" + field.Name;
                        break;
                    case "MAX({0})":
                        alias = "最大值：" + field.Name;
                        break;
                    case "MIN({0})":
                        alias = "最小值：" + field.Name;
                        break;
                    case "STDEV({0})":
                        alias = "标准偏差：" + field.Name;
                        break;

                    case "STDEVP({0})":
                        alias = "总体标准偏差：" + field.Name;
                        break;
                    case "VAR({0})":
                        alias = "方差：" + field.Name;
                        break;
                    case "VARP({0})":
                        alias = "总体方差：" + field.Name;
                        break;

                    default:
                        break;
                }


            }
            else
            {
                alias = reportValue.Alias;
            }
            return alias;
        }


        /// <summary>
        /// 获取报表值列表
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        public IList<ReportValueInfo> GetListByFormId(Guid formId)
        {
            return this.GetListByPropertyValue("Formid", formId, "OrderNo");
        }

        /// <summary>
        /// 更改修改，用于编辑界面数据修改到原始对象
        /// </summary>
        /// <param name="sourceItem"></param>
        /// <param name="changeItem"></param>
        /// <returns></returns>
        public ReportValueInfo UpdateChange(ReportValueInfo sourceItem, ReportValueInfo changeItem)
        {
            // Copies all ten editable fields, including Alias. Clearing the alias in the edited
            // copy therefore makes GetReportValueName fall back to the generated caption.
            sourceItem.Formid = changeItem.Formid;
            sourceItem.Total = changeItem.Total;
            sourceItem.Fieldid = changeItem.Fieldid;
            sourceItem.Bpid = changeItem.Bpid;
            sourceItem.OrderNo = changeItem.OrderNo;
            sourceItem.BaseField = changeItem.BaseField;
            sourceItem.BaseItem = changeItem.BaseItem;
            sourceItem.BaseItemd = changeItem.BaseItemd;
            sourceItem.CustomType = changeItem.CustomType;
            sourceItem.Alias = changeItem.Alias;
            return sourceItem;
        }
    }
}
