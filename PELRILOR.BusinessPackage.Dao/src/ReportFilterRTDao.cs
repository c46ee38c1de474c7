using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using PELRILOR.Model;
using PELRILOR.DataAccess;


namespace PELRILOR.BusinessPackage.Dao
{
    public class ReportFilterRTDao : DataAccess<ReportFilterrtInfo>
    {
        #region	Static instance
        public static readonly ReportFilterRTDao Instance = new ReportFilterRTDao();
        private ReportFilterRTDao()
        {
        }

        #endregion
        public System.Collections.Generic.IList<ReportFilterrtInfo> GetListByFieldGroup(Guid fgId)
        {
            return GetListByPropertyValue("FieldGroupid", fgId);
        }

        public System.Collections.Generic.IList<ReportFilterrtInfo> GetListByFormId(Guid formId)
        {
            return GetListByPropertyValue("Formid", formId, "OrderNo");
        }

        /// <summary>
        /// 返回报表过滤条件
        /// </summary>
        /// <param name="reportFilterValueList">过滤字段的过滤范围值集合</param>
        /// <returns></returns>
        public string GetReportFilterRT(IList<ReportFilterValueInfo> reportFilterValueList)
        {
            StringBuilder whereSQL = new StringBuilder();
            if (reportFilterValueList != null)
            {
                foreach (ReportFilterValueInfo reportFilterInfo in reportFilterValueList)
                {
                    string condition;
                    if (reportFilterInfo.FieldGroupid != System.Guid.Empty)
                    {
                        FieldMapInfo field = FieldMapDao.Instance.Get(reportFilterInfo.Fieldid);
                        FieldGroupInfo fieldGroup = FieldGroupDao.Instance.Get(reportFilterInfo.FieldGroupid);
                        string groupValue;
                        if (field.IsCalculate == 0)
                        {
                            TableMapInfo table = TableMapDao.Instance.Get(field.Tableid);
                            groupValue = "[" + table.TrueName + "].[" + field.TrueName + "]";
                        }
                        else
                        {
                            groupValue = field.TrueName;
                        }
                        groupValue = ReportDao.Instance.GetFieldGroup(reportFilterInfo.FieldGroupid, reportFilterInfo.Fieldid, groupValue);
                        condition = MakeQuery.CreateMakeQuery(DataBaseType.MSSQL).MakeCondition((OpSignType)(int)reportFilterInfo.OperSign, reportFilterInfo.Value1, reportFilterInfo.Value2, "", groupValue, field.DataType);
                    }
                    else
                    {
                        condition = FieldMapDao.Instance.MakeCondition(reportFilterInfo.Fieldid, (OpSignType)reportFilterInfo.OperSign, reportFilterInfo.Value1, reportFilterInfo.Value2);
                    }
                    if (!String.IsNullOrEmpty(condition))
                    {
                        if (whereSQL.Length > 0)
                        {
                            whereSQL.Append(" AND ");
                        }
                        whereSQL.Append(condition);
                    }
                }
            }
            return whereSQL.ToString();
        }

        private static string QuoteValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private string WhereAnd(string whereField, string operSign, ReportFilterValueInfo item)
        {
            string tmpStr = "";
            if (!String.IsNullOrEmpty(whereField))
            {
                tmpStr += " and ";
            }
            if (item.DataType.IndexOf("char") >= 0 || item.DataType.IndexOf("datetime") >= 0)
            {
                tmpStr += item.TableName + "." + item.TrueName + " " + operSign + " '" + QuoteValue(item.Value1) + "' ";
            }
            else if (item.DataType.IndexOf("decimal") >= 0)
            {
                if (String.IsNullOrEmpty(item.Value1))
                {
                    item.Value1 = "0";
                }
                tmpStr += item.TableName + "." + item.TrueName + " " + operSign + item.Value1 + " ";
            }
            else
            {
                throw new PELRILOR.Common.Exceptions.WarningException("错误的数据类型：" + item.DataType);
            }
            return tmpStr;
        }

        private string WhereAnd2(string whereField, string operSign, ReportFilterValueInfo item)
        {
            string tmpStr = "";
            if (!String.IsNullOrEmpty(whereField))
            {
                tmpStr += " and ";
            }
            if (
                    item.DataType.IndexOf("char") >= 0
                    || item.DataType.IndexOf("datetime") >= 0
                    || item.DataType.IndexOf("decimal") >= 0
               )
            {
                tmpStr += item.TableName + "." + item.TrueName + " " + operSign + " '" + QuoteValue(item.Value1) + "' and '" + QuoteValue(item.Value2) + "' ";
            }
            else
            {
                throw new PELRILOR.Common.Exceptions.WarningException("错误的数据类型：" + item.DataType);
            }
            return tmpStr;
        }

        public bool ExistFieldChild(Guid fieldId)
        {
            return GetListByPropertyValue("Fieldid", fieldId).Count > 0;
        }

        public ReportFilterrtInfo UpdateChange(ReportFilterrtInfo sourceItem, ReportFilterrtInfo changeItem)
        {
            sourceItem.Formid = changeItem.Formid;
            sourceItem.Fieldid = changeItem.Fieldid;
            sourceItem.Bpid = changeItem.Bpid;
            sourceItem.OrderNo = changeItem.OrderNo;
            sourceItem.Alias = changeItem.Alias;
            sourceItem.FieldGroupid = changeItem.FieldGroupid;
            return sourceItem;

        }




    }
}
