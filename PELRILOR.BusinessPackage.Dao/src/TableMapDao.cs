/*
 * Reads and writes table and view definition records through the inherited data-access base,
 * answers existence and reference checks, and turns these records into SQL Server DDL. Every
 * identifier in generated SQL is the stored physical name (TrueName), put in square brackets after
 * SpecialCharReplace. Column types always come from ColumnSql, so CREATE TABLE, ADD and ALTER
 * COLUMN produce the same definition for a field. The full SaveView rebuilds the database view
 * from ViewCol, ViewJoin and ViewOn records and then replaces all of those child records, so the
 * caller must pass complete sets. Save inserts or updates by Id, copying values through
 * UpdateChange.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using NHibernate.Criterion;
using PELRILOR.Common.Exceptions;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 数据表/视图定义DAO,并生成业务表的DDL。
    /// TableType:0表,1视图;OtherType:0基础档案主表,1树表,11单据主表,12/13明细表;
    /// DefineType(视图):21表单合并视图,22集成查询;IdType:1本业务包(Oid=业务包),2外部数据源(Oid=数据源)
    /// </summary>
    public class TableMapDao : DataAccess<TableMapInfo>
    {
        /// <summary>
        /// Single shared instance; the private constructor keeps every caller on it, and the class
        /// holds no per-instance state.
        /// </summary>
        public static readonly TableMapDao Instance = new TableMapDao();
        private TableMapDao()
        {
        }

        #region 查询
        public IList<TableMapInfo> GetList(string sqlWhere)
        {
            IList<ICriterion> list = new List<ICriterion>();
            // The whole where-clause is the only criterion, passed as raw SQL, with no ordering.
            list.Add(Expression.Sql(sqlWhere));
            return GetListByCustom(list, null);
        }
        /// <summary>
        /// 表单的数据表
        /// </summary>
        public IList<TableMapInfo> GetFormTable(Guid formId)
        {
            // The unpaired trailing OtherType is the sort property, so the main table (0 or 11) is
            // listed before detail tables (12, 13).
            return GetListByPropertyValue("Formid", formId, "TableType", (short)0, "OtherType");
        }
        /// <summary>
        /// 表单的视图
        /// </summary>
        public IList<TableMapInfo> GetFormView(Guid formId)
        {
            return GetListByPropertyValue("Formid", formId, "TableType", (short)1);
        }
        private TableMapInfo GetFormView(Guid formId, short defineType)
        {
            // Looks up one view record of the given DefineType; the wrappers below pass 22 for an
            // integrated query and 21 for a merged form view.
            return Get("Formid", formId, "TableType", (short)1, "DefineType", defineType);
        }
        public TableMapInfo GetFormDefineQuery(Guid formId) { return GetFormView(formId, 22); }
        public TableMapInfo GetBaseDataDefineView(Guid formId) { return GetFormView(formId, 21); }
        /// <summary>
        /// A bill may have several merged views (21), so this returns a list, while
        /// GetBaseDataDefineView returns one record.
        /// </summary>
        public IList<TableMapInfo> GetBillDefineView(Guid formId)
        {
            return GetListByPropertyValue("Formid", formId, "TableType", (short)1, "DefineType", (short)21);
        }
        /// <summary>
        /// 业务包下的视图
        /// </summary>
        public IList<TableMapInfo> GetBPDefineView(Guid bpId)
        {
            return GetListByPropertyValue("Oid", bpId, "IdType", (short)1, "TableType", (short)1);
        }
        public IList<TableMapInfo> GetBusinessPackageView(Guid bpId)
        {
            return GetBPDefineView(bpId);
        }
        public IList<TableMapInfo> GetListTableByDs(Guid dsId)
        {
            // IdType 2 means Oid holds a data source id; TableType 0 here and 1 in the next method
            // split that source's tables from its views.
            return GetListByPropertyValue("Oid", dsId, "IdType", (short)2, "TableType", (short)0);
        }
        public IList<TableMapInfo> GetListViewByDs(Guid dsId)
        {
            return GetListByPropertyValue("Oid", dsId, "IdType", (short)2, "TableType", (short)1);
        }
        public TableMapInfo GetBillMain(Guid formId)
        {
            return Get("Formid", formId, "TableType", (short)0, "OtherType", (short)11);
        }
        public IList<TableMapInfo> GetBillDetail(Guid formId)
        {
            // Filters in memory over GetFormTable's sorted result, so the OtherType order is kept;
            // 12 and 13 are both detail kinds.
            return GetFormTable(formId).Where(t => t.OtherType == 12 || t.OtherType == 13).ToList();
        }
        /// <summary>
        /// 基础档案的主表
        /// </summary>
        public TableMapInfo GetBaseData(Guid formId)
        {
            return Get("Formid", formId, "TableType", (short)0, "OtherType", (short)0);
        }
        /// <summary>
        /// 组织机构表(部门、班组)
        /// </summary>
        public IList<TableMapInfo> GetOrganizationList()
        {
            IList<ICriterion> list = new List<ICriterion>();
            // Matches on physical table name, not on OtherType, so only tables literally named
            // Departement or Team are returned.
            list.Add(Expression.In("TrueName", new object[] { "Departement", "Team" }));
            return GetListByCustom(list, null);
        }
        public string GetTableTrueName(Guid tableId)
        {
            TableMapInfo table = Get(tableId);
            // Returns null instead of throwing when no record has this id.
            return table == null ? null : table.TrueName;
        }
        #endregion

        #region 检查
        public bool ExistTableName(string trueName)
        {
            // Checks the physical name across all table and view records, whatever their form or
            // business package.
            return GetListByPropertyValue("TrueName", trueName).Count > 0;
        }
        /// <summary>
        /// 其它表单中已有同名的表
        /// </summary>
        public bool ExistTableName(string name, Guid tableId, Guid formId)
        {
            // Compares display Name among tables only; a hit counts only if it is another record
            // on another form. Example: A on form F1 and B on F2 both named Orders; checking B's
            // name with B's id and F2 finds A, so true.
            return GetListByPropertyValue("Name", name, "TableType", (short)0).Any(t => t.Id != tableId && t.Formid != formId);
        }
        public bool CheckViewExist(string viewName)
        {
            IList<QueryParamInfo> param = new List<QueryParamInfo>();
            param.Add(new QueryParamInfo("@name", viewName, FieldDataType.Nvarchar));
            // The name goes in as a parameter, and LOWER on both sides makes the comparison
            // case-insensitive.
            return DataAccess.DataAccess.ExecuteQuery("SELECT 1 FROM INFORMATION_SCHEMA.VIEWS WHERE LOWER(TABLE_NAME) = LOWER(@name)", param).Rows.Count > 0;
        }
        /// <summary>
        /// 表被其它表单的视图引用或被附加
        /// </summary>
        public bool DeleteTableCheck(Guid tableId, Guid formId)
        {
            // Joins where the table sits on either side are checked; the first one whose view
            // belongs to another form returns true.
            foreach (ViewJoinInfo join in ViewJoinDao.Instance.GetListByPropertyValue("Tableid1", tableId).Concat(ViewJoinDao.Instance.GetListByPropertyValue("Tableid2", tableId)))
            {
                TableMapInfo view = Get(join.Viewid);
                if (view != null && view.Formid != formId) return true;
            }
            // Otherwise, a record on another form whose ParentId points at this table also counts.
            return GetListByPropertyValue("ParentId", tableId).Any(t => t.Formid != formId);
        }
        /// <summary>
        /// 集成查询不能用于参照
        /// </summary>
        public void TableCheck22(Guid tableId)
        {
            TableMapInfo table = Get(tableId);
            // Only integrated queries (DefineType 22) are rejected; a missing record passes
            // without error.
            if (table != null && table.DefineType == 22)
            {
                throw new WarningException("[" + table.Name + "]为集成查询，不能用于参照！");
            }
        }
        /// <summary>
        /// 数据项转换类型检查:0可转换,3不为日期,4不为数字,6精度丢失,7数据不为空
        /// </summary>
        public int ConvertTypeCheck(Guid tableId, Guid fieldId, string cellType)
        {
            TableMapInfo table = Get(tableId);
            FieldMapInfo field = FieldMapDao.Instance.Get(fieldId);
            // dataType is the SQL type mapped from the cell type, compared below with the field's
            // current stored type.
            string dataType = FieldMapDao.Instance.GetCellDataType(cellType);
            // Returns 0 early when no conversion check is needed: missing table or field record,
            // unchanged type, no physical table, or SqlBasic.CheckFieldData reporting true.
            if (table == null || field == null || field.DataType == dataType || !SqlBasic.CheckTableExist(table.TrueName)
                || SqlBasic.CheckFieldData(table.TrueName, field.TrueName))
            {
                return 0;
            }
            // Chooses the check by target type. Example: image to nvarchar gives 7; decimal to
            // nvarchar calls CheckFieldLength with FieldLength (50 by default), giving 0 or 6; any
            // target other than datetime, decimal or nvarchar gives 7.
            switch (dataType)
            {
                case "datetime": return SqlBasic.CheckConvertDate(table.TrueName, field.TrueName) ? 0 : 3;
                case "decimal": return SqlBasic.CheckConvertNumeric(table.TrueName, field.TrueName) ? 0 : 4;
                case "nvarchar": return field.DataType == "image" ? 7 : SqlBasic.CheckFieldLength(table.TrueName, field.TrueName, FieldLength) ? 0 : 6;
                default: return 7;
            }
        }
        #endregion

        #region 数据
        public DataTable GetSqlQueryData(string strSql)
        {
            return DataAccess.DataAccess.ExecuteQuery(strSql);
        }
        public int ExecuteSql(string strSql)
        {
            return DataAccess.DataAccess.ExecuteSql(strSql);
        }
        /// <summary>
        /// 表的空数据集(只含结构),用于新增行后 SetTableData 保存
        /// </summary>
        public DataTable GetTableData(Guid tableId, FormBaseType formType)
        {
            // WHERE 1=0 returns no rows but the full column schema, and TableName is set to the
            // table's physical name.
            DataTable dt = DataAccess.DataAccess.ExecuteQuery("SELECT * FROM [" + SpecialCharReplace(GetTableTrueName(tableId)) + "] WHERE 1=0");
            dt.TableName = GetTableTrueName(tableId);
            return dt;
        }
        public void SetTableData(DataTable dt, Guid tableId, FormBaseType formType)
        {
            // Selects every column of the same table as GetTableData's empty query, so the adapter
            // query matches dt's columns.
            SetTableData(dt, "SELECT * FROM [" + SpecialCharReplace(GetTableTrueName(tableId)) + "]");
        }
        public void SetTableData(DataTable dt, string strSql)
        {
            DataAccess.DataAccess.UpdateDt(dt, strSql);
        }
        #endregion

        #region DDL
        public string SpecialCharReplace(string source)
        {
            // Passes ] as the character to handle, matching the square-bracket quoting used for
            // every identifier in this class.
            return SqlBasic.SpecialCharReplace(source, "]");
        }

        private static int FieldLength
        {
            get
            {
                int len;
                // A missing or non-numeric FieldLength setting falls back to 50; it is read on
                // every access, so a changed setting applies to the next SQL built.
                return int.TryParse(System.Configuration.ConfigurationManager.AppSettings["FieldLength"], out len) ? len : 50;
            }
        }

        /// <summary>
        /// 数据项的列定义
        /// </summary>
        private string ColumnSql(FieldMapInfo field)
        {
            string type;
            switch (field.DataType)
            {
                // Plain nvarchar and a null or empty type both become nvarchar(FieldLength), for
                // example nvarchar(50); decimal always becomes decimal(18,4); any other stored
                // type string, such as datetime, is used as it is.
                case "nvarchar": type = "nvarchar(" + FieldLength + ")"; break;
                case "decimal": type = "decimal(18,4)"; break;
                case null:
                case "": type = "nvarchar(" + FieldLength + ")"; break;
                default: type = field.DataType; break;
            }
            // Only a field named exactly Id with IsCalculate 2 becomes the NOT NULL primary key;
            // every other column is nullable. Example: field Name of type nvarchar gives [Name]
            // nvarchar(50) NULL.
            return "[" + SpecialCharReplace(field.TrueName) + "] " + type
                + (field.IsCalculate == 2 && field.TrueName == "Id" ? " NOT NULL PRIMARY KEY" : " NULL");
        }

        /// <summary>
        /// 建表语句:表的所有实际列(非计算列)
        /// </summary>
        public string CreateTableSql(Guid tableId, FormBaseType formType)
        {
            TableMapInfo table = Get(tableId);
            IList<FieldMapInfo> fields = FieldMapDao.Instance.GetListByTableId2(tableId);
            if (table == null || fields.Count == 0)
            {
                // An empty string tells the caller there is nothing to create, either because the
                // record is missing or because it has no fields.
                return "";
            }
            StringBuilder sql = new StringBuilder("CREATE TABLE [" + SpecialCharReplace(table.TrueName) + "] (\r\n");
            for (int i = 0; i < fields.Count; i++)
            {
                // A separator goes before every column after the first, so no comma is left before
                // the closing parenthesis.
                sql.Append((i > 0 ? ",\r\n" : "") + ColumnSql(fields[i]));
            }
            return sql.Append(")\r\n").ToString();
        }
        public bool CreateTable(string createTableSql)
        {
            // Always returns true and ignores ExecuteSql's row count; a failing statement surfaces
            // only as an exception from ExecuteSql.
            ExecuteSql(createTableSql);
            return true;
        }
        /// <summary>
        /// 增加(isAdd)或删除一列
        /// </summary>
        public string AlterTableSql(string tableName, FieldMapInfo field, bool isAdd)
        {
            // ADD reuses ColumnSql, so the added column gets the same type and nullability as in
            // CREATE TABLE; DROP needs only the bracketed column name.
            return "ALTER TABLE [" + SpecialCharReplace(tableName) + "] "
                + (isAdd ? "ADD " + ColumnSql(field) : "DROP COLUMN [" + SpecialCharReplace(field.TrueName) + "]") + "\r\n";
        }
        /// <summary>
        /// 修改列:改名或改类型
        /// </summary>
        public string AlterColumnSql(string tableName, FieldMapInfo oldField, FieldMapInfo newField)
        {
            string sql = "";
            // The rename is emitted before the type change, so the ALTER COLUMN, which uses
            // newField's name, finds the renamed column when both change in one batch; if neither
            // changes, the result is empty.
            if (oldField.TrueName != newField.TrueName)
            {
                // sp_rename takes string literals, so names are handled for the ' character
                // instead of ]; the old column is addressed as table.column.
                sql += "EXEC sp_rename '" + SqlBasic.SpecialCharReplace(tableName + "." + oldField.TrueName, "'") + "', '" + SqlBasic.SpecialCharReplace(newField.TrueName, "'") + "', 'COLUMN'\r\n";
            }
            if (oldField.DataType != newField.DataType)
            {
                sql += "ALTER TABLE [" + SpecialCharReplace(tableName) + "] ALTER COLUMN " + ColumnSql(newField) + "\r\n";
            }
            return sql;
        }
        public string ReNameTable(string oldName, string newName)
        {
            // Only builds the text; with no object type argument, sp_rename renames the table
            // object itself.
            return "EXEC sp_rename '" + SqlBasic.SpecialCharReplace(oldName, "'") + "', '" + SqlBasic.SpecialCharReplace(newName, "'") + "'\r\n";
        }
        public void DropTable(string tableName)
        {
            ExecuteSql("DROP TABLE [" + SpecialCharReplace(tableName) + "]");
        }
        #endregion

        #region 视图
        /// <summary>
        /// Indexed by ViewJoinInfo.JoinSign: 0 inner, 1 left, 2 right, 3 full.
        /// </summary>
        private static readonly string[] JoinSql = { " INNER JOIN ", " LEFT JOIN ", " RIGHT JOIN ", " FULL JOIN " };
        /// <summary>
        /// Indexed by ViewOnInfo.Operate; a value outside 0 to 5 throws IndexOutOfRangeException.
        /// </summary>
        private static readonly string[] OperSql = { "=", "<>", ">", ">=", "<", "<=" };

        /// <summary>
        /// 保存视图定义(不在库中建视图,如集成查询)
        /// </summary>
        public bool SaveView(TableMapInfo tableMap, IList<FieldMapInfo> fieldMapList)
        {
            // Saves the definition only: the view's field records are replaced as a whole, and its
            // join, on and column records are left as they are.
            Save(tableMap);
            FieldMapDao.Instance.DeleteGetObject("Tableid", tableMap.Id);
            FieldMapDao.Instance.AddItem(fieldMapList);
            return true;
        }

        /// <summary>
        /// 保存视图定义并在库中重建视图:列取自ViewCol(源数据项→视图数据项),连接取自ViewJoin/ViewOn
        /// </summary>
        public bool SaveView(TableMapInfo tableMap, IList<FieldMapInfo> fieldMapList, IList<ViewJoinInfo> viewJoinList,
            IList<ViewOnInfo> viewOnList, IList<ViewColInfo> viewColList)
        {
            // A field with no physical name gets F plus its display name, for example Amount
            // becomes FAmount, before the aliases below use TrueName.
            foreach (FieldMapInfo field in fieldMapList)
            {
                if (string.IsNullOrEmpty(field.TrueName))
                {
                    field.TrueName = "F" + field.Name;
                }
            }
            StringBuilder cols = new StringBuilder();
            foreach (ViewColInfo col in viewColList)
            {
                FieldMapInfo source = FieldMapDao.Instance.Get(col.Sfieldid);
                // Destination fields are taken from the list passed in, because they are written
                // to the database only at the end.
                FieldMapInfo dest = fieldMapList.FirstOrDefault(f => f.Id == col.Dfieldid);
                // A column whose source or destination field cannot be found is skipped without
                // error.
                if (source == null || dest == null) continue;
                cols.Append((cols.Length > 0 ? ", " : "") + ColumnName(source) + " AS [" + SpecialCharReplace(dest.TrueName) + "]");
            }
            StringBuilder from = new StringBuilder();
            foreach (ViewJoinInfo join in viewJoinList)
            {
                // The first join's Tableid1 becomes the FROM root, and later joins' Tableid1 is
                // not used; SQL then needs each ON clause to refer only to tables already added.
                if (from.Length == 0)
                {
                    from.Append("[" + SpecialCharReplace(GetTableTrueName(join.Tableid1)) + "]");
                }
                // An empty Tableid2 marks an entry with no joined table.
                if (join.Tableid2 == Guid.Empty) continue;
                from.Append(JoinSql[join.JoinSign] + "[" + SpecialCharReplace(GetTableTrueName(join.Tableid2)) + "] ON ");
                string on = "";
                foreach (ViewOnInfo viewOn in viewOnList.Where(o => o.Vjid == join.Id))
                {
                    // Conditions are chained by the later row's Relation, defaulting to AND.
                    // Example: rows r1 (=) and r2 (<>, Relation OR) give [A].[x]=[B].[y] OR
                    // [A].[z]<>[B].[w].
                    on += (on.Length > 0 ? " " + (string.IsNullOrEmpty(viewOn.Relation) ? "AND" : viewOn.Relation) + " " : "")
                        + ColumnName(FieldMapDao.Instance.Get(viewOn.FrontField)) + OperSql[viewOn.Operate] + ColumnName(FieldMapDao.Instance.Get(viewOn.BackField));
                }
                // A join with no ON rows gets 1=1, so the join syntax stays valid.
                from.Append(on.Length > 0 ? on : "1=1");
            }
            // The database view is changed only when both the select list and FROM are non-empty;
            // otherwise only the definition is saved.
            if (cols.Length > 0 && from.Length > 0)
            {
                // An existing view is dropped first because CREATE VIEW fails on a name that
                // already exists.
                if (CheckViewExist(tableMap.TrueName))
                {
                    ExecuteSql("DROP VIEW [" + SpecialCharReplace(tableMap.TrueName) + "]");
                }
                ExecuteSql("CREATE VIEW [" + SpecialCharReplace(tableMap.TrueName) + "] AS SELECT " + cols + " FROM " + from);
            }
            // Old child records are cleared before the new sets are saved, so rows left out of the
            // passed lists are removed.
            DeleteViewDefine(tableMap.Id);
            Save(tableMap);
            FieldMapDao.Instance.AddItem(fieldMapList);
            ViewJoinDao.Instance.AddItem(viewJoinList);
            ViewOnDao.Instance.AddItem(viewOnList);
            ViewColDao.Instance.AddItem(viewColList);
            return true;
        }

        private string ColumnName(FieldMapInfo field)
        {
            // Qualifies the column with its own table's physical name, looked up on each call; a
            // null field throws NullReferenceException.
            return "[" + SpecialCharReplace(GetTableTrueName(field.Tableid)) + "].[" + SpecialCharReplace(field.TrueName) + "]";
        }

        private void DeleteViewDefine(Guid viewId)
        {
            // ViewOn rows are keyed by join id, so they are deleted join by join before the joins
            // themselves.
            foreach (ViewJoinInfo join in ViewJoinDao.Instance.GetViewJoinList(viewId))
            {
                ViewOnDao.Instance.DeleteGetObject("Vjid", join.Id);
            }
            ViewJoinDao.Instance.DeleteGetObject("Viewid", viewId);
            ViewColDao.Instance.DeleteGetObject("Viewid", viewId);
            FieldMapDao.Instance.DeleteGetObject("Tableid", viewId);
        }

        /// <summary>
        /// 删除视图定义及库中的视图
        /// </summary>
        public bool DeleteView(Guid viewId)
        {
            TableMapInfo view = Get(viewId);
            if (view == null)
            {
                return false;
            }
            // A view record can exist with no database view, as after a definition-only SaveView,
            // so the drop is guarded.
            if (CheckViewExist(view.TrueName))
            {
                ExecuteSql("DROP VIEW [" + SpecialCharReplace(view.TrueName) + "]");
            }
            DeleteViewDefine(viewId);
            Delete(view);
            return true;
        }
        #endregion

        public override void Save(TableMapInfo item)
        {
            // An unknown Id is inserted; otherwise the loaded record receives the new values and
            // is updated.
            TableMapInfo old = Get(item.Id);
            if (old == null)
            {
                AddItem(item);
            }
            else
            {
                base.Update(UpdateChange(old, item));
            }
        }

        /// <summary>
        /// Copies every editable property except Id onto sourceItem and returns it; a property left
        /// out here is not changed by Save.
        /// </summary>
        public TableMapInfo UpdateChange(TableMapInfo sourceItem, TableMapInfo changeItem)
        {
            sourceItem.Formid = changeItem.Formid;
            sourceItem.Name = changeItem.Name;
            sourceItem.TrueName = changeItem.TrueName;
            sourceItem.TableType = changeItem.TableType;
            sourceItem.DefineType = changeItem.DefineType;
            sourceItem.AllowExtend = changeItem.AllowExtend;
            sourceItem.OtherType = changeItem.OtherType;
            sourceItem.BillOneData = changeItem.BillOneData;
            sourceItem.IdType = changeItem.IdType;
            sourceItem.Oid = changeItem.Oid;
            sourceItem.ParentId = changeItem.ParentId;
            sourceItem.State = changeItem.State;
            sourceItem.QueryExpress = changeItem.QueryExpress;
            return sourceItem;
        }
    }
}
