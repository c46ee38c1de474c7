using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using NHibernate.Criterion;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 数据项DAO。IsCalculate:0用户数据项,1用户计算项,2系统数据项(ID/FrId/State等),3默认日期计算项;
    /// 0、2为表中实际列,1、3的TrueName为SQL表达式。GetListByTableIdN 取IsCalculate为0及N中各数字的数据项
    /// </summary>
    public class FieldMapDao : DataAccess<FieldMapInfo>
    {
        public static readonly FieldMapDao Instance = new FieldMapDao();
        private FieldMapDao()
        {
        }

        #region 查询
        private IList<FieldMapInfo> GetListByCalculate(Guid tableId, params short[] isCalculate)
        {
            IList<ICriterion> list = new List<ICriterion>();
            list.Add(Expression.Eq("Tableid", tableId));
            list.Add(Expression.In("IsCalculate", isCalculate.Cast<object>().ToArray()));
            return GetListByCustom(list, null);
        }
        public IList<FieldMapInfo> GetListByTableId(Guid tableId) { return GetListByPropertyValue("Tableid", tableId); }
        public IList<FieldMapInfo> GetDataListByTableId(Guid tableId) { return GetListByCalculate(tableId, 0, 1); }
        public IList<FieldMapInfo> GetCalculateListByTableId(Guid tableId) { return GetListByCalculate(tableId, 1, 3); }
        public IList<FieldMapInfo> GetListByTableId2(Guid tableId) { return GetListByCalculate(tableId, 0, 2); }
        public IList<FieldMapInfo> GetListByTableId3(Guid tableId) { return GetListByCalculate(tableId, 0, 3); }
        public IList<FieldMapInfo> GetListByTableId13(Guid tableId) { return GetListByCalculate(tableId, 0, 1, 3); }
        public IList<FieldMapInfo> GetListByTableId23(Guid tableId) { return GetListByCalculate(tableId, 0, 2, 3); }

        /// <summary>
        /// tableIds为逗号分隔、带单引号的表ID列表
        /// </summary>
        public IList<FieldMapInfo> GetDataListByTableId(string tableIds)
        {
            List<object> ids = new List<object>();
            foreach (string part in (tableIds ?? "").Split(','))
            {
                string value = part.Trim().Trim('\'');
                if (value.Length > 0) ids.Add(new Guid(value));
            }
            IList<ICriterion> list = new List<ICriterion>();
            list.Add(Expression.In("Tableid", ids.ToArray()));
            list.Add(Expression.In("IsCalculate", new object[] { (short)0, (short)1 }));
            return GetListByCustom(list, null);
        }

        /// <summary>
        /// 按实际名取数据项(同SQL Server,不分大小写)
        /// </summary>
        public FieldMapInfo GetByTrueName(Guid tableId, string trueName)
        {
            IList<ICriterion> list = new List<ICriterion>();
            list.Add(Expression.Eq("Tableid", tableId));
            list.Add(Expression.Eq("TrueName", trueName).IgnoreCase());
            return GetListByCustom(list, null).FirstOrDefault();
        }

        public bool ExistFieldName(string name, Guid tableId, Guid fieldId)
        {
            return GetListByPropertyValue("Tableid", tableId, "Name", name).Any(f => f.Id != fieldId);
        }

        /// <summary>
        /// 表单各表的数据项清单
        /// </summary>
        public DataTable GetListFieldName(Guid formId)
        {
            IList<QueryParamInfo> param = new List<QueryParamInfo>();
            param.Add(new QueryParamInfo("@formId", formId, FieldDataType.Uniqueidentifier));
            return DataAccess.DataAccess.ExecuteQuery("SELECT FieldMap.Id, FieldMap.Name, FieldMap.TrueName, FieldMap.DataType, TableMap.Name AS TableName, TableMap.TrueName AS TableTrueName"
                + " FROM FieldMap INNER JOIN TableMap ON FieldMap.Tableid = TableMap.Id WHERE TableMap.Formid = @formId ORDER BY TableMap.Name, FieldMap.Name", param);
        }

        /// <summary>
        /// 数据项是否被视图、报表、参照或函数引用
        /// </summary>
        public bool DelFieldCheck(Guid fieldId, Guid tableId, Guid formId)
        {
            return ViewColDao.Instance.ExistFieldChild(fieldId) || ReportDao.Instance.ExistFieldChild(fieldId)
                || ReferDao.Instance.ExistFieldChild(fieldId) || FunFilterDao.Instance.ExistFieldChild(fieldId, "")
                || FunSortDao.Instance.ExistFieldChild(fieldId, "");
        }
        #endregion

        #region 类型
        /// <summary>
        /// 表格类型转数据库类型
        /// </summary>
        public string GetCellDataType(string cellType)
        {
            switch (cellType)
            {
                case "数字":
                case "货币":
                case "百分比":
                case "科学计数":
                case "检查框":
                case "单选框":
                    return "decimal";
                case "短日期":
                case "长日期":
                case "时间":
                    return "datetime";
                case "图片":
                case "附件":
                    return "image";
                default:
                    return "nvarchar";
            }
        }

        public FieldDataType GetDataType(string dataType)
        {
            string type = (dataType ?? "").ToLower();
            if (type.IndexOf("datetime") >= 0) return FieldDataType.Datetime;
            if (type.IndexOf("decimal") >= 0 || type.IndexOf("numeric") >= 0 || type.IndexOf("money") >= 0 || type.IndexOf("float") >= 0) return FieldDataType.Decimal;
            if (type.IndexOf("int") >= 0 || type.IndexOf("bit") >= 0) return FieldDataType.Int;
            if (type.IndexOf("uniqueidentifier") >= 0) return FieldDataType.Uniqueidentifier;
            if (type.IndexOf("image") >= 0 || type.IndexOf("binary") >= 0) return FieldDataType.Image;
            if (type.IndexOf("ntext") >= 0) return FieldDataType.Ntext;
            if (type.IndexOf("char") >= 0 || type.IndexOf("text") >= 0) return FieldDataType.Nvarchar;
            return FieldDataType.Unknown;
        }
        #endregion

        #region 条件与报表查询
        private string ColumnName(FieldMapInfo field, TableMapInfo table)
        {
            return (field.IsCalculate == 0 || field.IsCalculate == 2)
                ? "[" + TableMapDao.Instance.SpecialCharReplace(table.TrueName) + "].[" + TableMapDao.Instance.SpecialCharReplace(field.TrueName) + "]"
                : field.TrueName;
        }

        /// <summary>
        /// 数据项的查询条件
        /// </summary>
        public string MakeCondition(Guid fieldId, OpSignType operSign, string value1, string value2)
        {
            FieldMapInfo field = Get(fieldId);
            TableMapInfo table = field == null ? null : TableMapDao.Instance.Get(field.Tableid);
            if (table == null)
            {
                return "";
            }
            return MakeQuery.CreateMakeQuery(table).MakeCondition(operSign, value1 ?? "", value2 ?? "", "[" + table.TrueName + "]", ColumnName(field, table), field.DataType);
        }

        /// <summary>
        /// 报表只取未作废的数据:所用各表中State不为1
        /// </summary>
        public string GetReportState(IList<ReportrcInfo> reportRCList)
        {
            List<string> conditions = new List<string>();
            foreach (ReportrcInfo rc in reportRCList)
            {
                FieldMapInfo field = Get(rc.Fieldid);
                TableMapInfo table = field == null ? null : TableMapDao.Instance.Get(field.Tableid);
                if (table == null || GetByTrueName(table.Id, "State") == null) continue;
                string condition = "([" + TableMapDao.Instance.SpecialCharReplace(table.TrueName) + "].[State] IS NULL OR [" + TableMapDao.Instance.SpecialCharReplace(table.TrueName) + "].[State] <> 1)";
                if (!conditions.Contains(condition)) conditions.Add(condition);
            }
            return string.Join(" AND ", conditions.ToArray());
        }

        private static string Columns(IEnumerable<ReportColumn> list)
        {
            return string.Join(", ", list.Select(c => c.ColumnName).ToArray());
        }
        private static string Orders(IEnumerable<ReportColumn> list)
        {
            return string.Join(", ", list.Where(c => c.SortType != 2).Select(c => c.ColumnName + (c.SortType == 1 ? " DESC" : " ASC")).ToArray());
        }
        private static string Query(string select, string from, string where, string groupBy, string orderBy)
        {
            return "SELECT " + select + " FROM " + from + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where)
                + (string.IsNullOrEmpty(groupBy) ? "" : " GROUP BY " + groupBy) + (string.IsNullOrEmpty(orderBy) ? "" : " ORDER BY " + orderBy);
        }

        /// <summary>
        /// 行列报表查询:按行、列分组,统计值列
        /// </summary>
        public string GetReportQuerySql(IList<ReportColumn> rowList, IList<ReportColumn> colList, IList<ReportColumn> calcList, string fromTable, string whereField)
        {
            List<ReportColumn> group = rowList.Concat(colList).ToList();
            string select = Columns(group.Concat(calcList));
            return Query(select, fromTable, whereField, calcList.Count > 0 ? Columns(group) : "", Orders(group));
        }

        /// <summary>
        /// 明细报表查询:rowField.OrderNo为-1时取明细(按sortList,其列名已带ASC/DESC),-2时只取合计,否则按rowField分组取小计
        /// </summary>
        public string GetReportQuerySql(IList<ReportColumn> allList, ReportColumn rowField, IList<ReportColumn> comList, IList<ReportColumn> sortList, string fromTable, string strWhere)
        {
            if (rowField.OrderNo == -1)
            {
                return Query(Columns(allList), fromTable, strWhere, "", Columns(sortList));
            }
            if (rowField.OrderNo == -2)
            {
                return Query(Columns(comList), fromTable, strWhere, "", "");
            }
            string select = rowField.ColumnName + (comList.Count > 0 ? ", " + Columns(comList) : "");
            return Query(select, fromTable, strWhere, rowField.ColumnName, rowField.ColumnName);
        }
        #endregion

        #region 系统数据项
        private static FieldMapInfo SystemField(Guid tableId, string name, string trueName, string dataType)
        {
            FieldMapInfo field = new FieldMapInfo();
            field.Id = Guid.NewGuid();
            field.Tableid = tableId;
            field.Name = name;
            field.TrueName = trueName;
            field.DataType = dataType;
            field.IsNull = 1;
            field.IsCalculate = 2;
            return field;
        }
        private static void AddSystemFields(Guid tableId, ref IList<FieldMapInfo> list, params string[] trueNames)
        {
            foreach (string trueName in trueNames)
            {
                string dataType = trueName == "Row" || trueName == "State" ? "int" : "uniqueidentifier";
                list.Add(SystemField(tableId, trueName, trueName, dataType));
            }
        }
        /// <summary>
        /// 单据主表:Id、FrId、State,以及序号和人员两个数据项
        /// </summary>
        public void MainTableField(Guid tableId, ref IList<FieldMapInfo> list) { AddSystemFields(tableId, ref list, "Id", "FrId", "State", "Row", "UserId"); }
        /// <summary>
        /// 单据明细表:Id、FrId、ParentId、State、序号
        /// </summary>
        public void DetailTableField(Guid tableId, ref IList<FieldMapInfo> list) { AddSystemFields(tableId, ref list, "Id", "FrId", "ParentId", "State", "Row"); }
        public void BaseDataField(Guid tableId, ref IList<FieldMapInfo> list) { AddSystemFields(tableId, ref list, "Id", "FrId", "State"); }
        public void TreeBaseField(Guid tableId, ref IList<FieldMapInfo> list) { AddSystemFields(tableId, ref list, "Id", "ParentId", "FrId", "State"); }
        /// <summary>
        /// 附加到已有表的单据主表/明细表:追加单据记录号和状态
        /// </summary>
        public void AppendMainTableField(TableMapInfo tableMap, ref IList<FieldMapInfo> list) { AddSystemFields(tableMap.Id, ref list, "FrId", "State"); }
        public void AppendDetailTableField(TableMapInfo tableMap, ref IList<FieldMapInfo> list) { AddSystemFields(tableMap.Id, ref list, "FrId", "State"); }

        /// <summary>
        /// 为日期数据项追加年、月两个默认计算项
        /// </summary>
        public IList<FieldMapInfo> AddDefaultDateCalculate(IList<FieldMapInfo> list, TableMapInfo tableMap)
        {
            return AddDefaultDateCalculate(list, new List<TableMapInfo> { tableMap });
        }
        public IList<FieldMapInfo> AddDefaultDateCalculate(IList<FieldMapInfo> list, IList<TableMapInfo> tableMapList)
        {
            List<FieldMapInfo> result = new List<FieldMapInfo>(list);
            foreach (FieldMapInfo field in list.Where(f => f.IsCalculate == 0 && f.DataType == "datetime"))
            {
                TableMapInfo table = tableMapList.FirstOrDefault(t => t.Id == field.Tableid);
                if (table == null) continue;
                string column = ColumnName(field, table);
                foreach (string[] part in new[] { new[] { "年", "YEAR" }, new[] { "月", "MONTH" } })
                {
                    FieldMapInfo calc = SystemField(table.Id, field.Name + part[0], part[1] + "(" + column + ")", "decimal");
                    calc.IsCalculate = 3;
                    calc.ParentId = field.Id;
                    result.Add(calc);
                }
            }
            return result;
        }
        #endregion

        #region 数据项变动
        /// <summary>
        /// 比较新旧数据项,分出增加、修改、删除,并生成修改表结构的语句(只对实际列)
        /// </summary>
        public void ParseChange(TableMapInfo tableMap, IList<FieldMapInfo> newList, IList<FieldMapInfo> oldList,
            ref IList<FieldMapInfo> addList, ref IList<FieldMapInfo> modifyList, ref IList<FieldMapInfo> deleteList, ref string strExecSql)
        {
            foreach (FieldMapInfo field in newList)
            {
                FieldMapInfo old = oldList.FirstOrDefault(f => f.Id == field.Id);
                if (old == null)
                {
                    addList.Add(field);
                    if (field.IsCalculate == 0) strExecSql += TableMapDao.Instance.AlterTableSql(tableMap.TrueName, field, true);
                }
                else
                {
                    if (field.IsCalculate == 0 && old.IsCalculate == 0) strExecSql += TableMapDao.Instance.AlterColumnSql(tableMap.TrueName, old, field);
                    modifyList.Add(UpdateChange(old, field));
                }
            }
            foreach (FieldMapInfo old in oldList.Where(o => !newList.Any(f => f.Id == o.Id)))
            {
                deleteList.Add(old);
                if (old.IsCalculate == 0) strExecSql += TableMapDao.Instance.AlterTableSql(tableMap.TrueName, old, false);
            }
        }

        /// <summary>
        /// 多表时:新增表的数据项只增加(随建表),删除表的数据项只删除(随删表),其它表按表比较
        /// </summary>
        public void ParseChange(IList<TableMapInfo> addTableList, IList<TableMapInfo> modifyTableList, IList<TableMapInfo> deleteTableList,
            IList<FieldMapInfo> newList, IList<FieldMapInfo> oldList,
            ref IList<FieldMapInfo> addList, ref IList<FieldMapInfo> modifyList, ref IList<FieldMapInfo> deleteList, ref string strExecSql)
        {
            foreach (TableMapInfo table in addTableList)
            {
                foreach (FieldMapInfo field in newList.Where(f => f.Tableid == table.Id)) addList.Add(field);
            }
            foreach (TableMapInfo table in deleteTableList)
            {
                foreach (FieldMapInfo field in oldList.Where(f => f.Tableid == table.Id)) deleteList.Add(field);
            }
            foreach (TableMapInfo table in modifyTableList)
            {
                ParseChange(table, newList.Where(f => f.Tableid == table.Id).ToList(), oldList.Where(f => f.Tableid == table.Id).ToList(),
                    ref addList, ref modifyList, ref deleteList, ref strExecSql);
            }
        }
        #endregion

        public FieldMapInfo UpdateChange(FieldMapInfo sourceItem, FieldMapInfo changeItem)
        {
            sourceItem.Tableid = changeItem.Tableid;
            sourceItem.Name = changeItem.Name;
            sourceItem.TrueName = changeItem.TrueName;
            sourceItem.DataType = changeItem.DataType;
            sourceItem.IsNull = changeItem.IsNull;
            sourceItem.IsPk = changeItem.IsPk;
            sourceItem.DefaultValue = changeItem.DefaultValue;
            sourceItem.IsCalculate = changeItem.IsCalculate;
            sourceItem.ParentId = changeItem.ParentId;
            sourceItem.State = changeItem.State;
            sourceItem.IsLocal = changeItem.IsLocal;
            sourceItem.IsRange = changeItem.IsRange;
            return sourceItem;
        }
    }
}
