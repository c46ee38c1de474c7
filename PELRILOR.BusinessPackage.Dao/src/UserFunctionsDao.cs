/*
 * Queries user-function records by form and kind, keeps a lazily loaded cache of all functions for
 * name lookups, and builds, for each save function, the SQL that reads the values it writes back.
 * Kind queries match IsQuery exactly and sort by Name, while save functions are any with a nonzero
 * SaveOper. Deleting a function removes its child records first and clears the cache, so the next
 * GetUserFun reloads. GetUserFunSaveQuery walks each save function's field and filter records,
 * collects the tables they touch through SourceColumn, and joins those tables on FrId.
 */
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
    /// 用户函数DAO。IsQuery为函数种类:0取值,1查询,2自动填写,3报表条件(RFV),4参照,5权限;SaveOper非0为保存函数
    /// </summary>
    public class UserFunctionsDao : DataAccess<UserFunctionsInfo>
    {
        public static readonly UserFunctionsDao Instance = new UserFunctionsDao();
        private UserFunctionsDao()
        {
        }

        /// <summary>
        /// Shared by all callers through the singleton; null means not loaded yet.
        /// </summary>
        private IList<UserFunctionsInfo> _allUserFunctions;
        /// <summary>
        /// 所有函数的缓存,修改函数后置为null以刷新
        /// </summary>
        public IList<UserFunctionsInfo> AllUserFunctions
        {
            // Loads every function on first read; assigning null forces a reload on the next read.
            get { return _allUserFunctions ?? (_allUserFunctions = GetAll()); }
            set { _allUserFunctions = value; }
        }

        private IList<UserFunctionsInfo> GetListByKind(Guid formId, short kind)
        {
            // kind is matched exactly against IsQuery, and Name is the sort property.
            return GetListByPropertyValue("FormId", formId, "IsQuery", kind, "Name");
        }
        public IList<UserFunctionsInfo> GetValueUserFunList(Guid formId) { return GetListByKind(formId, 0); }
        public IList<UserFunctionsInfo> GetQueryUserFunList(Guid formId) { return GetListByKind(formId, 1); }
        public IList<UserFunctionsInfo> GetFillUserFunList(Guid formId) { return GetListByKind(formId, 2); }
        public IList<UserFunctionsInfo> GetRFVUserFunList(Guid formId) { return GetListByKind(formId, 3); }
        public IList<UserFunctionsInfo> GetReferUserFunList(Guid formId) { return GetListByKind(formId, 4); }
        public IList<UserFunctionsInfo> GetRightUserFunList(Guid formId) { return GetListByKind(formId, 5); }

        public IList<UserFunctionsInfo> GetSaveUserFunList(Guid formId)
        {
            IList<ICriterion> list = new List<ICriterion>();
            list.Add(Expression.Eq("FormId", formId));
            // Any nonzero SaveOper counts, so save functions of every operation type are returned,
            // sorted by Name.
            list.Add(Expression.Not(Expression.Eq("SaveOper", (short)0)));
            return GetListByCustom(list, Order.Asc("Name"));
        }

        public IList<UserFunctionsInfo> GetUserFunList(Guid formId)
        {
            return GetListByPropertyValue("FormId", formId, "Name");
        }

        public UserFunctionsInfo GetUserFun(Guid formId, string funName)
        {
            // Reads the cache, so a record changed without resetting AllUserFunctions is not seen;
            // returns null when nothing matches.
            return AllUserFunctions.FirstOrDefault(f => f.FormId == formId && f.Name == funName);
        }

        /// <summary>
        /// formIds为逗号分隔、带单引号的表单ID列表，可带括号（导出业务包时为 ('id1','id2')）
        /// </summary>
        public IList<UserFunctionsInfo> GetListAllFun(string formIds)
        {
            List<object> ids = new List<object>();
            // Splits on commas and trims spaces, parentheses and quotes, so ('a','b') and a,b
            // parse alike; empty parts are skipped, null input yields an empty In list, and a
            // non-GUID part throws from the Guid constructor.
            foreach (string part in (formIds ?? "").Split(','))
            {
                string value = part.Trim(' ', '(', ')', '\'');
                if (value.Length > 0) ids.Add(new Guid(value));
            }
            IList<ICriterion> list = new List<ICriterion>();
            list.Add(Expression.In("FormId", ids.ToArray()));
            return GetListByCustom(list, null);
        }

        /// <summary>
        /// 删除函数及其参数、条件、字段、排序和参数范围
        /// </summary>
        public void DeleteUserFunction(Guid funId)
        {
            // Child records go first, then the function row itself.
            FunParameterDao.Instance.DeleteGetObject("FunId", funId);
            FunFilterDao.Instance.DeleteGetObject("FunId", funId);
            FunFieldDao.Instance.DeleteGetObject("FunId", funId);
            FunSortDao.Instance.DeleteGetObject("FunId", funId);
            ParamRangeDao.Instance.DeleteGetObject("FunId", funId);
            DeleteGetObject("Id", funId);
            AllUserFunctions = null;
        }

        public bool ExistFunName(Guid funId, string name, Guid formId)
        {
            IList<ICriterion> list = new List<ICriterion>();
            // Excludes the function's own record, so keeping its current name is not a conflict.
            list.Add(Expression.Not(Expression.Eq("Id", funId)));
            list.Add(Expression.Eq("Name", name));
            list.Add(Expression.Eq("FormId", formId));
            return GetListByCustom(list, null).Count > 0;
        }

        /// <summary>
        /// 表是否被其它表单的函数引用
        /// </summary>
        public bool CheckTableIsUse(Guid formId, Guid tableId)
        {
            // Only functions on other forms count; a function on formId that uses the table does
            // not.
            return GetListByPropertyValue("SourceId", tableId).Any(f => f.FormId != formId);
        }

        public string GetDataRowColumnValue(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            // null and DBNull give an empty string; DateTime uses a fixed 24-hour format.
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            return value.ToString();
        }

        /// <summary>
        /// 树形填写:第3列为显示值,按ParentId递归生成子节点
        /// </summary>
        public string GetTreeChild(DataTable dt, string parentId)
        {
            StringBuilder sb = new StringBuilder();
            // Element names are numbered per level and restart at 1 in each call. Example: root
            // rows A and B give subtree1 and subtree2, and A's children nest inside it as
            // subtree1, subtree2.
            int tree = 1;
            foreach (DataRow row in dt.Rows)
            {
                if (row["ParentId"].ToString() != parentId) continue;
                // The third column's value is XML-escaped and used alike for the dsp, rtn and chg
                // attributes.
                string value = System.Security.SecurityElement.Escape(GetDataRowColumnValue(row[2]));
                sb.Append("<subtree" + tree + " dsp=\"" + value + "\" rtn=\"" + value + "\" chg=\"" + value + "\">\r\n");
                // Recurses with this row's id as the parent, so nesting depth follows the ParentId
                // chain.
                sb.Append(GetTreeChild(dt, row["id"].ToString()));
                sb.Append("</subtree" + tree + ">\r\n");
                tree++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// 保存函数的来源数据:每个保存函数一个DataTable(表名为函数ID),
        /// 列"F_目标列"为要写入的值,列"W_目标列"为定位目标行的条件值;frId为空时无数据行
        /// </summary>
        public DataSet GetUserFunSaveQuery(Guid formId, Guid frId, string strWhere, int saveOper)
        {
            DataSet ds = new DataSet();
            foreach (UserFunctionsInfo fun in GetSaveUserFunList(formId))
            {
                // saveOper 0 selects all save functions; any other value selects only those with
                // exactly that SaveOper.
                if (saveOper != 0 && fun.SaveOper != saveOper) continue;
                List<string> cols = new List<string>();
                List<TableMapInfo> tables = new List<TableMapInfo>();
                foreach (FunFieldInfo ff in FunFieldDao.Instance.GetFunFieldList(fun.Id))
                {
                    // SourceColumn adds each source field's table to tables on first use, so the
                    // list becomes the join set.
                    string col = SourceColumn(ff.SourceId, tables);
                    FieldMapInfo target = FieldMapDao.Instance.Get(ff.FieldId);
                    if (col != null && target != null) cols.Add(col + " AS [F_" + target.TrueName + "]");
                }
                IList<QueryParamInfo> param = new List<QueryParamInfo>();
                param.Add(new QueryParamInfo("@frId", frId, FieldDataType.Uniqueidentifier));
                foreach (FunFilterInfo filter in FunFilterDao.Instance.GetFunFilterList(fun.Id))
                {
                    FieldMapInfo target = FieldMapDao.Instance.Get(filter.Fieldid);
                    if (target == null) continue;
                    // A filter value that is the GUID of a known field becomes a column reference;
                    // anything else becomes a parameter named from the current count, so the first
                    // literal is @w1 because @frId is already in the list.
                    string col = RegexExpression.IsGuid(filter.FieldValue) ? SourceColumn(new Guid(filter.FieldValue), tables) : null;
                    if (col == null)
                    {
                        col = "@w" + param.Count;
                        param.Add(new QueryParamInfo(col, filter.FieldValue ?? "", FieldDataType.Nvarchar));
                    }
                    cols.Add(col + " AS [W_" + target.TrueName + "]");
                }
                // With no resolvable source table there is no query, and this function gets no
                // DataTable in the set.
                if (tables.Count == 0) continue;
                // The first table found is the base, and the others LEFT JOIN on matching FrId, so
                // rows missing from them give nulls.
                StringBuilder sql = new StringBuilder("SELECT " + string.Join(",", cols.ToArray()) + " FROM [" + tables[0].TrueName + "]");
                for (int i = 1; i < tables.Count; i++)
                {
                    sql.Append(" LEFT JOIN [" + tables[i].TrueName + "] ON [" + tables[i].TrueName + "].FrId=[" + tables[0].TrueName + "].FrId");
                }
                sql.Append(" WHERE [" + tables[0].TrueName + "].FrId=@frId");
                // strWhere is appended verbatim after AND.
                if (!string.IsNullOrEmpty(strWhere)) sql.Append(" AND " + strWhere);
                DataTable dt = DataAccess.DataAccess.ExecuteQuery(sql.ToString(), param);
                // Naming the DataTable by function id lets callers find each function's rows in
                // the DataSet.
                dt.TableName = fun.Id.ToString();
                ds.Tables.Add(dt);
            }
            return ds;
        }

        private string SourceColumn(Guid fieldId, List<TableMapInfo> tables)
        {
            FieldMapInfo field = FieldMapDao.Instance.Get(fieldId);
            if (field == null) return null;
            // Reuses a table already in the list by Id, so each table is added once; if the
            // field's table record is missing, null is added and reading TrueName throws.
            TableMapInfo table = tables.FirstOrDefault(t => t.Id == field.Tableid) ?? TableMapDao.Instance.Get(field.Tableid);
            if (!tables.Contains(table)) tables.Add(table);
            return "[" + table.TrueName + "].[" + field.TrueName + "]";
        }

        /// <summary>
        /// Copies every editable property except Id onto sourceItem and returns it.
        /// </summary>
        public UserFunctionsInfo UpdateChange(UserFunctionsInfo sourceItem, UserFunctionsInfo changeItem)
        {
            sourceItem.FormId = changeItem.FormId;
            sourceItem.Name = changeItem.Name;
            sourceItem.Remark = changeItem.Remark;
            sourceItem.FillType = changeItem.FillType;
            sourceItem.SourceId = changeItem.SourceId;
            sourceItem.Source = changeItem.Source;
            sourceItem.IsDistinct = changeItem.IsDistinct;
            sourceItem.IsQuery = changeItem.IsQuery;
            sourceItem.SaveOper = changeItem.SaveOper;
            sourceItem.AutoCreate = changeItem.AutoCreate;
            sourceItem.AutoReplace = changeItem.AutoReplace;
            sourceItem.TopNum = changeItem.TopNum;
            sourceItem.QueryExpress = changeItem.QueryExpress;
            return sourceItem;
        }
    }
}
