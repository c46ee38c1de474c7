/*
 * Data access for form definitions (FormListInfo) and for the records that depend on a form,
 * reached through the shared Instance. List queries are built as NHibernate criterion lists and
 * passed to the inherited GetListByCustom, and all lookups by type band go through GetListByType.
 * DeleteFormCheck runs before DeleteForm, which removes functions, views, table mappings and
 * physical tables, then every per-form record, and finally the form row. GetFormData reads one
 * saved entry by FrId from each of the form's tables into a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NHibernate.Criterion;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using PELRILOR.SysManager.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 表单清单DAO。FormType:1-9基础档案,11-19单据,21-29报表;State=1为停用;WebUse=1为Web可用
    /// </summary>
    public class FormListDao : DataAccess<FormListInfo>
    {
        /// <summary>
        /// The constructor is private, so every caller shares this one instance.
        /// </summary>
        public static readonly FormListDao Instance = new FormListDao();
        private FormListDao()
        {
        }

        /// <summary>
        /// Cell控件注册。注册用的授权值不在代码中,此处不填写。
        /// </summary>
        public void CellLogin(ref AxCELL50Lib_ECELL.AxCell cell)
        {
            cell.Login("", "", "", "");
        }

        /// <summary>
        /// 保护非数据项单元格(批注中无数据项ID的单元格设为只读)
        /// </summary>
        public void SetCellProtected(ref AxCELL50Lib_ECELL.AxCell cell)
        {
            // Walks rows and columns from index 1 on sheet 0. Each cell whose note does not hold a
            // Guid gets SetCellInput(…, 5), so only cells tied to a data item stay editable.
            for (int row = 1; row < cell.GetRows(0); row++)
            {
                for (int col = 1; col < cell.GetCols(0); col++)
                {
                    if (!RegexExpression.IsGuid(cell.GetCellNote(col, row, 0)))
                    {
                        cell.SetCellInput(col, row, 0, 5);
                    }
                }
            }
        }

        /// <summary>
        /// Selects one band of FormType values. formType is the exclusive upper bound and formType
        /// - 10 the inclusive lower bound, so 20 gives 10 &lt;= FormType &lt; 20. Forms with State
        /// 1 are always excluded, webUse adds WebUse = 1, and results are sorted by FormName.
        /// </summary>
        private IList<FormListInfo> GetListByType(Guid bpId, int formType, bool webUse)
        {
            IList<ICriterion> list = new List<ICriterion>();
            list.Add(Expression.Eq("Bpid", bpId));
            list.Add(Expression.Ge("FormType", (short)(formType - 10)));
            list.Add(Expression.Lt("FormType", (short)formType));
            list.Add(Expression.Not(Expression.Eq("State", (short)1)));
            if (webUse)
            {
                list.Add(Expression.Eq("WebUse", (short)1));
            }
            return GetListByCustom(list, Order.Asc("FormName"));
        }

        /// <summary>
        /// The six wrappers pass 10, 20 or 30 as the upper bound; the Web variants keep only forms
        /// with WebUse = 1.
        /// </summary>
        public IList<FormListInfo> GetListBaseDataByBpid(Guid bpId) { return GetListByType(bpId, 10, false); }
        public IList<FormListInfo> GetListBillByBpid(Guid bpId) { return GetListByType(bpId, 20, false); }
        public IList<FormListInfo> GetListReportByBpid(Guid bpId) { return GetListByType(bpId, 30, false); }
        public IList<FormListInfo> GetWebListBaseDataByBpid(Guid bpId) { return GetListByType(bpId, 10, true); }
        public IList<FormListInfo> GetWebListBillByBpid(Guid bpId) { return GetListByType(bpId, 20, true); }
        public IList<FormListInfo> GetWebListReportByBpid(Guid bpId) { return GetListByType(bpId, 30, true); }

        public IList<FormListInfo> GetListByBpid(Guid bpId)
        {
            // Returns every form of the package, with no filter on type, State or WebUse.
            return GetListByPropertyValue("Bpid", bpId);
        }

        public IList<FormListInfo> GetList(string sqlWhere)
        {
            IList<ICriterion> list = new List<ICriterion>();
            // sqlWhere is added as raw SQL criterion text, so it must be a complete condition
            // written against the mapped table's columns.
            list.Add(Expression.Sql(sqlWhere));
            return GetListByCustom(list, null);
        }

        /// <summary>
        /// 业务包（或通用菜单的根）下的表单分类节点:KeyName为"上级节点Id|10/20/30"（业务包节点的Id即业务包Id）
        /// </summary>
        public IList<MenuInfo> FormType(MenuInfo parent)
        {
            IList<MenuInfo> list = new List<MenuInfo>();
            // Each KeyName is the parent Id plus "|10", "|20" or "|30", the same upper bounds
            // GetListByType takes. A caller can split on '|' to get both the parent and the type
            // band. Node Ids are new Guids on every call, so they are not stable between calls.
            list.Add(new TreeInfo(Guid.NewGuid(), parent.Id + "|10", "基础档案", parent.Id, 0));
            list.Add(new TreeInfo(Guid.NewGuid(), parent.Id + "|20", "单据", parent.Id, 0));
            list.Add(new TreeInfo(Guid.NewGuid(), parent.Id + "|30", "报表", parent.Id, 0));
            return list;
        }

        /// <summary>
        /// 表单名是否已存在(bpId为空时不限业务包)
        /// </summary>
        public bool ExistFormName(Guid bpId, string formName, Guid formId)
        {
            IList<ICriterion> list = new List<ICriterion>();
            // Excluding formId lets an edited form keep its own name without being counted as a
            // duplicate.
            list.Add(Expression.Not(Expression.Eq("Id", formId)));
            list.Add(Expression.Eq("FormName", formName));
            if (bpId != Guid.Empty)
            {
                list.Add(Expression.Eq("Bpid", bpId));
            }
            // Any match means the name is taken; the whole matching list is loaded only to count
            // it.
            return GetListByCustom(list, null).Count > 0;
        }

        /// <summary>
        /// 删除前检查:"1" 表单的表被其它表单的函数引用;"2" 表被其它表单的表引用;"-1" 可以删除
        /// </summary>
        public string DeleteFormCheck(Guid formId)
        {
            // Checks each table of the form in turn and returns at the first outside reference.
            // For the same table, a function reference therefore wins over a child-table
            // reference.
            foreach (TableMapInfo table in TableMapDao.Instance.GetFormTable(formId))
            {
                foreach (UserFunctionsInfo fun in UserFunctionsDao.Instance.GetListByPropertyValue("SourceId", table.Id))
                {
                    // Functions that belong to this same form do not block deletion, because
                    // DeleteForm removes them itself.
                    if (fun.FormId != formId) return "1";
                }
                foreach (TableMapInfo child in TableMapDao.Instance.GetListByPropertyValue("ParentId", table.Id))
                {
                    if (child.Formid != formId) return "2";
                }
            }
            return "-1";
        }

        /// <summary>
        /// 删除表单及其定义、数据表和填写记录
        /// </summary>
        public void DeleteForm(Guid formId)
        {
            // Functions and views are removed first, before the tables they are built on are
            // dropped.
            foreach (UserFunctionsInfo fun in UserFunctionsDao.Instance.GetListByPropertyValue("FormId", formId))
            {
                UserFunctionsDao.Instance.DeleteUserFunction(fun.Id);
            }
            foreach (TableMapInfo view in TableMapDao.Instance.GetFormView(formId))
            {
                TableMapDao.Instance.DeleteView(view.Id);
            }
            foreach (TableMapInfo table in TableMapDao.Instance.GetFormTable(formId))
            {
                // The table's field mappings are removed before its table mapping row.
                FieldMapDao.Instance.DeleteGetObject("Tableid", table.Id);
                // The physical table is dropped only for a table with no parent, and only if it
                // still exists. Child mappings only lose their mapping rows.
                if ((table.ParentId == Guid.Empty) && SqlBasic.CheckTableExist(table.TrueName))
                {
                    TableMapDao.Instance.DropTable(table.TrueName);
                }
                TableMapDao.Instance.Delete(table);
            }
            // Every remaining per-form record is deleted by form id. The property name ("Formid"
            // or "FormId") follows each model's own mapping.
            FormItemDao.Instance.DeleteGetObject("Formid", formId);
            CellTypeDao.Instance.Delete(CellTypeDao.Instance.GetListByPropertyValue("Formid", formId));
            FormCellDao.Instance.DeleteGetObject("Formid", formId);
            ReportRCDao.Instance.DeleteGetObject("Formid", formId);
            ReportFilterDao.Instance.DeleteGetObject("Formid", formId);
            ReportFilterRTDao.Instance.DeleteGetObject("Formid", formId);
            ReportValueDao.Instance.DeleteGetObject("Formid", formId);
            ReportSetDao.Instance.DeleteGetObject("Formid", formId);
            ReportCellDao.Instance.DeleteGetObject("Formid", formId);
            FormRecordDao.Instance.DeleteGetObject("FormId", formId);
            // The form row is deleted last, once nothing that refers to it is left.
            DeleteGetObject("Id", formId);
        }

        /// <summary>
        /// 取一条表单数据:每个表一个DataTable(表名为实际表名),按FrId取
        /// </summary>
        public DataSet GetFormData(Guid formId, Guid dataId)
        {
            return GetFormData(formId, dataId, false);
        }

        /// <summary>
        /// 取一条表单数据中的明细表
        /// </summary>
        public DataSet GetFormDetailData(Guid formId, Guid dataId)
        {
            return GetFormData(formId, dataId, true);
        }

        private DataSet GetFormData(Guid formId, Guid dataId, bool detailOnly)
        {
            DataSet ds = new DataSet();
            foreach (TableMapInfo table in TableMapDao.Instance.GetFormTable(formId))
            {
                // In detail-only mode, tables with OtherType 11 are skipped; every other table
                // gives one DataTable.
                if (detailOnly && table.OtherType == 11) continue;
                IList<QueryParamInfo> param = new List<QueryParamInfo>();
                param.Add(new QueryParamInfo("@frId", dataId, FieldDataType.Uniqueidentifier));
                // The table name is bracketed after SpecialCharReplace and the entry key is bound
                // as @frId, so only that entry's rows come back. Each DataTable is then renamed to
                // the table's true name so callers can find it in ds.Tables by that name.
                DataTable dt = DataAccess.DataAccess.ExecuteQuery("SELECT * FROM [" + TableMapDao.Instance.SpecialCharReplace(table.TrueName) + "] WHERE FrId=@frId", param);
                dt.TableName = table.TrueName;
                ds.Tables.Add(dt);
            }
            return ds;
        }

        /// <summary>
        /// 服务器时间
        /// </summary>
        public DateTime GetAplicationDateTime()
        {
            // Returns the local clock of the process running this code.
            return DateTime.Now;
        }

        /// <summary>
        /// Copies only the listed properties from changeItem onto sourceItem and returns sourceItem
        /// itself. Id and any property not listed keep their current values.
        /// </summary>
        public FormListInfo UpdateChange(FormListInfo sourceItem, FormListInfo changeItem)
        {
            sourceItem.Bpid = changeItem.Bpid;
            sourceItem.FormName = changeItem.FormName;
            sourceItem.FormType = changeItem.FormType;
            sourceItem.UpdTime = changeItem.UpdTime;
            sourceItem.UpdUserid = changeItem.UpdUserid;
            sourceItem.CreaterUserid = changeItem.CreaterUserid;
            sourceItem.FormDesc = changeItem.FormDesc;
            sourceItem.Depth = changeItem.Depth;
            sourceItem.State = changeItem.State;
            sourceItem.WebUse = changeItem.WebUse;
            return sourceItem;
        }
    }
}
