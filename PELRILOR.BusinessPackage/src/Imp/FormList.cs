/*
 * Runs forms at runtime against tables described by TableMapDao and FieldMapDao. It tracks who has
 * a form open, lists forms for menus and pages, and builds list queries. It also saves, reads,
 * voids and deletes bill records. On save, DrawCodes fills automatic numbers, SaveFormData,
 * SaveRows and SaveRow write each table, FormRecordDao keeps the raw XML, and RunSaveFunctions
 * compares save-function query results taken before the write with those taken after. Cell methods
 * load the form template into an ActiveX AxCell created on an STA thread, fill it and return the
 * saved buffer. The cell field is replaced on every such call, so one instance should not serve
 * overlapping calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Xml;
using log4net;
using AxCELL50Lib_ECELL;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using PELRILOR.Model;
using PELRILOR.SysManager;
using MenuInfo = PELRILOR.SysManager.Model.MenuInfo;
using PersonInfo = PELRILOR.SysManager.Model.PersonInfo;

namespace PELRILOR.BusinessPackage.Imp
{
    /// <summary>表单运行时：打开、填写、保存和读取单据记录
    /// 单据XML：&lt;document&gt;下 singlenode(id=数据项Id,value[,file]) 为主表数据项；
    /// multnode(id=明细表Id)/row(id,state)/*(x=数据项Id,value) 为明细行，state=3 删除；workflow(var,value) 为工作流变量
    /// </summary>
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]
    public class FormList : MarshalByRefObject, IFormList, IBaseFormList
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(FormList));
        /// <summary>
        /// Shared by all instances; every FormListInfo read and write in this class goes through
        /// it.
        /// </summary>
        private static FormListDao Dal = FormListDao.Instance;
        /// <summary>
        /// Set only by getInstance or the CurrentInstanceInfo setter; no other method reads it.
        /// </summary>
        private FormListInfo _formList;
        /// <summary>
        /// Each NewCell replaces it. SaveCell, GetCellVars and GetCellFuns dispose it, so every
        /// cell method must call NewCell before using it.
        /// </summary>
        private AxCell cell;

        #region ICommand 成员
        public FormListInfo CurrentInstanceInfo
        {
            get { return _formList; }
            set { _formList = value; }
        }
        public FormListInfo getInstance(Guid Id)
        {
            _formList = Dal.Get(Id);
            return _formList;
        }
        /// <summary>
        /// The command members forward straight to the DAO; Remove maps to Dal.Delete.
        /// </summary>
        public void Add(FormListInfo item) { Dal.AddItem(item); }
        public void Add(IEnumerable<FormListInfo> data) { Dal.AddItem(data); }
        public void Save(FormListInfo item) { Dal.Save(item); }
        public void Save(IEnumerable<FormListInfo> data) { Dal.Save(data); }
        public void Update(FormListInfo item) { Dal.Update(item); }
        public void Update(IEnumerable<FormListInfo> data) { Dal.Update(data); }
        public void Remove(FormListInfo item) { Dal.Delete(item); }
        public void Remove(IEnumerable<FormListInfo> data) { Dal.Delete(data); }
        #endregion

        #region 表单打开状态
        /// <summary>
        /// 表单是否被其他地址或人员打开：是返回"3"（表单正在被填写），否返回空串
        /// </summary>
        public static string OpenFormCheck(Guid formId, string strIP, Guid personId)
        {
            FormListInfo info = Dal.Get(formId);
            // A form counts as held by someone else when OpenUser is set and either the person or
            // the IP differs. For example, the same person on a new IP is treated as another
            // opener. A form that is missing or has an empty OpenUser is free.
            if (info != null && info.OpenUser != Guid.Empty && (info.OpenUser != personId || info.Openip != strIP))
            {
                return "3";
            }
            return "";
        }
        public IList<FormListInfo> GetUsingFormlsit()
        {
            // Loads every form and filters in memory, keeping those whose OpenUser is set.
            return Dal.GetAll().Where(f => f.OpenUser != Guid.Empty).ToList();
        }
        public bool GetFormIsOpen(Guid formId, string strIP, Guid personId)
        {
            // Relies on OpenFormCheck returning exactly an empty string when the form is free.
            return OpenFormCheck(formId, strIP, personId) != "";
        }
        public FormListInfo OpenForm(Guid formId, string strIP, Guid personId)
        {
            FormListInfo info = Dal.Get(formId);
            // The form is claimed only when it is free or already held by this person at this IP.
            // Otherwise the stored holder is kept and the record comes back unchanged, so a caller
            // must compare OpenUser to learn whether it got the form.
            if (info != null && !GetFormIsOpen(formId, strIP, personId))
            {
                info.Openip = strIP;
                info.OpenUser = personId;
                Dal.Update(info);
            }
            return info;
        }
        public void CloseForm(Guid formId)
        {
            FormListInfo info = Dal.Get(formId);
            if (info != null)
            {
                // Both fields are cleared whoever opened the form; an empty OpenUser is what the
                // open checks read as free.
                info.Openip = "";
                info.OpenUser = Guid.Empty;
                Dal.Update(info);
            }
        }
        public void FormWebUse(Guid formId, bool bUse)
        {
            FormListInfo info = Dal.Get(formId);
            // Only the value 1 counts as usable on the web; GetFormIsUse and GetWebList test for
            // exactly 1.
            info.WebUse = (short)(bUse ? 1 : 0);
            Dal.Update(info);
        }
        public bool GetFormIsUse(Guid formId)
        {
            FormListInfo info = Dal.Get(formId);
            return info != null && info.WebUse == 1;
        }
        public DateTime GetAplicationDateTime()
        {
            return Dal.GetAplicationDateTime();
        }
        #endregion

        #region 表单清单与菜单
        public IList<FormListInfo> GetListByBpid(Guid bpid) { return Dal.GetListByBpid(bpid); }
        /// <summary>
        /// Web可用且未停用的表单；low/high 为表单类型范围 [low, high)
        /// </summary>
        private IList<FormListInfo> GetWebList(Guid? bpid, int low, int high)
        {
            // With no bpid every form is considered. For example, GetWebListBill passes 10 and 20,
            // which keeps FormType 10 through 19, and the result is sorted by FormName.
            return (bpid.HasValue ? Dal.GetListByBpid(bpid.Value) : Dal.GetAll())
                .Where(f => f.WebUse == 1 && f.State != 1 && f.FormType >= low && f.FormType < high)
                .OrderBy(f => f.FormName).ToList();
        }
        /// <summary>
        /// The ranges split FormType into decades: 0–9, 10–19 and 20–29. The 0–30 range takes all
        /// three, so a FormType of 30 or more never appears in these lists.
        /// </summary>
        public IList<FormListInfo> GetWebAll() { return GetWebList(null, 0, 30); }
        public IList<FormListInfo> GetWebListBaseData() { return GetWebList(null, 0, 10); }
        public IList<FormListInfo> GetWebListBill() { return GetWebList(null, 10, 20); }
        public IList<FormListInfo> GetWebListReport() { return GetWebList(null, 20, 30); }
        public IList<FormListInfo> GetWebListByBpid(Guid bpid) { return GetWebList(bpid, 0, 30); }
        public IList<FormListInfo> GetWebListByBaseDataBpid(Guid bpid) { return GetWebList(bpid, 0, 10); }
        public IList<FormListInfo> GetWebListByBillBpid(Guid bpid) { return GetWebList(bpid, 10, 20); }
        public IList<FormListInfo> GetWebListByReportBpid(Guid bpid) { return GetWebList(bpid, 20, 30); }

        public IList<MenuInfo> FormType(MenuInfo parent)
        {
            return Dal.FormType(parent);
        }
        public IList<MenuInfo> FormType(MenuInfo parent, int level)
        {
            IList<MenuInfo> list = Dal.FormType(parent);
            // The cast needs every item returned by Dal.FormType to be a TreeInfo at runtime, or
            // it throws InvalidCastException.
            foreach (MenuInfo item in list)
            {
                ((TreeInfo)item).Level = level;
            }
            return list;
        }
        /// <summary>
        /// 表单类型对应的菜单类型：10基础档案、20单据、30报表
        /// </summary>
        public int GetFormType(int formType)
        {
            // Integer division drops to the decade and then adds one decade. For example, FormType
            // 15 gives (1+1)*10 = 20, 0–9 gives 10 and 20–29 gives 30.
            return (formType / 10 + 1) * 10;
        }
        public MenuInfo GetFormBPName(MenuInfo item)
        {
            return GetFormBPName(item, 0);
        }
        /// <summary>
        /// 按菜单的KeyName（表单Id）填写菜单类型；nameType为0时名称改为“表单名(业务包名)”
        /// </summary>
        public MenuInfo GetFormBPName(MenuInfo item, int nameType)
        {
            // A KeyName that is not a GUID, or that names no form, leaves item unchanged.
            FormListInfo form = RegexExpression.IsGuid(item.KeyName) ? Dal.Get(new Guid(item.KeyName)) : null;
            if (form == null)
            {
                return item;
            }
            item.Type = (short)GetFormType(form.FormType);
            if (nameType == 0)
            {
                BusinessPackageInfo bp = BusinessPackageDao.Instance.Get(form.Bpid);
                // If the business package is missing, only the form name is used, without the
                // parentheses.
                item.Name = form.FormName + (bp == null ? "" : "(" + bp.BusinessName + ")");
            }
            return item;
        }
        #endregion

        #region 表单结构
        public IList<FormItemInfo> GetListFormItem(Guid formId, Guid tableId)
        {
            return FormItemDao.Instance.GetListByPropertyValue("Formid", formId, "Tableid", tableId);
        }
        public IList<FormItemInfo> GetListFormItem(Guid formId)
        {
            return FormItemDao.Instance.GetListByPropertyValue("Formid", formId);
        }
        /// <summary>
        /// 建立表单的数据表（已存在的表跳过）
        /// </summary>
        public void CreateFormTable(Guid formId)
        {
            FormListInfo form = Dal.Get(formId);
            foreach (TableMapInfo table in TableMapDao.Instance.GetFormTable(formId))
            {
                // Only tables whose TrueName is not yet in the database are created, so the method
                // can run again on a form that already has some of its tables.
                if (!SqlBasic.CheckTableExist(table.TrueName))
                {
                    TableMapDao.Instance.CreateTable(TableMapDao.Instance.CreateTableSql(table.Id, (FormBaseType)form.FormType));
                }
            }
        }
        /// <summary>
        /// 表单主表：单据主表，否则基础档案表
        /// </summary>
        private TableMapInfo GetMainTable(Guid formId)
        {
            // Takes the first table not typed 12 or 13; SaveFormData writes those from multnode
            // rows. When several tables qualify, the order GetFormTable returns decides which one
            // is main.
            return TableMapDao.Instance.GetFormTable(formId).FirstOrDefault(t => t.OtherType != 12 && t.OtherType != 13);
        }
        /// <summary>
        /// 列表页的查询字段：主表数据项加登记/修改信息
        /// </summary>
        public IList<FormParentFieldInfo> GetFormParentField(Guid formId)
        {
            IList<FormParentFieldInfo> list = new List<FormParentFieldInfo>();
            TableMapInfo main = GetMainTable(formId);
            if (main != null)
            {
                foreach (FieldMapInfo field in FieldMapDao.Instance.GetDataListByTableId(main.Id))
                {
                    // Each main-table field becomes an entry keyed by field Id and labelled with
                    // its display Name.
                    list.Add(new FormParentFieldInfo(field.Id, field.Name, "", 0, field.DataType));
                }
            }
            // FormRecordDao adds its own record fields to the same list through ref, after the
            // table fields.
            FormRecordDao.Instance.GetFormRecordField(ref list);
            return list;
        }
        /// <summary>
        /// 单据列表：count为1时返回一行一列的记录数，否则返回第pageIndex页（每页pageSize行），首列为单据Id，末列为状态(正常/作废，列表页按它控制作废)
        /// </summary>
        public DataTable GetFormParentData(int pageIndex, int pageSize, int count, Guid formId, IList<FormParentFieldInfo> filters, ISystem sys)
        {
            TableMapInfo main = GetMainTable(formId);
            string fields = "[" + main.TrueName + "].[Id] AS [ID]";
            foreach (FieldMapInfo field in FieldMapDao.Instance.GetDataListByTableId(main.Id))
            {
                // Columns are aliased by display Name, so the result columns match
                // FormParentFieldInfo.Name and the default layout names built in GetListByFormId.
                fields += ",[" + main.TrueName + "].[" + field.TrueName + "] AS [" + field.Name + "]";
            }
            fields += ",FormRecord.CreateDate AS [登记日期],FormRecord.CreUserName AS [登记人],FormRecord.UpdateDate AS [修改日期],FormRecord.UpdateUserName AS [修改人],CASE FormRecord.LockState WHEN 1 THEN '作废' ELSE '正常' END AS [状态]";
            // The certificate's data-query string for this form's bill rights is appended after a
            // single space. It follows the Formid condition directly, so it must begin with its
            // own AND.
            string where = sys == null ? "" : " " + sys.Certificate.getDataQueryString(BillRight.Create(formId, null, sys));
            string order = "";
            foreach (FormParentFieldInfo item in filters ?? new List<FormParentFieldInfo>())
            {
                // A filter counts as a record field when FormRecordDao gives it a condition or a
                // sort. Record fields take their condition from FormRecordDao; other filters go
                // through FieldMapDao.MakeCondition with the operator and one or two values.
                bool isRecord = FormRecordDao.Instance.GetField(item) != "" || FormRecordDao.Instance.GetFieldSort(item) != "";
                string condition = isRecord ? FormRecordDao.Instance.GetField(item)
                    : (string.IsNullOrEmpty(item.Value) ? "" : FieldMapDao.Instance.MakeCondition(item.Id, (OpSignType)item.OperSign, item.Value, item.Value2));
                // A condition is added only when the filter has a Value, so an empty Value means
                // no filtering, even for record fields.
                if (!string.IsNullOrEmpty(condition) && !string.IsNullOrEmpty(item.Value))
                {
                    where += " AND " + condition;
                }
                string sort = isRecord ? FormRecordDao.Instance.GetFieldSort(item) : "";
                // Only record fields sort, and only when SortType is below 2. Sorts join in filter
                // order, so two such filters give " ORDER BY a,b".
                if (sort != "" && item.SortType < 2)
                {
                    order += (order == "" ? " ORDER BY " : ",") + sort;
                }
            }
            order = order == "" ? " ORDER BY FormRecord.CreateDate DESC" : order;   // 没有排序时按登记日期新的在前分页（记录表格在一页内也这样排）
            // The whole filtered result is loaded first; counting and paging below happen in
            // memory.
            DataTable dt = TableMapDao.Instance.GetSqlQueryData("SELECT " + fields + " FROM [" + main.TrueName + "] INNER JOIN FormRecord ON FormRecord.Id = [" + main.TrueName + "].FrId WHERE FormRecord.Formid = '" + formId + "'" + where + order);
            // A count of 1 returns a one-cell table whose single column is named count; any other
            // value returns a page of rows.
            if (count == 1)
            {
                DataTable dtCount = new DataTable();
                dtCount.Columns.Add("count", typeof(int));
                dtCount.Rows.Add(dt.Rows.Count);
                return dtCount;
            }
            DataTable page = dt.Clone();
            // Clone copies only the schema, and rows are imported for a zero-based page. For
            // example, pageIndex 2 with pageSize 20 takes rows 40 to 59, and a page past the end
            // comes back empty.
            foreach (DataRow row in dt.Rows.Cast<DataRow>().Skip(pageIndex * pageSize).Take(pageSize))
            {
                page.ImportRow(row);
            }
            return page;
        }
        #endregion

        #region 列表布局
        /// <summary>
        /// 用户的列表布局；未保存过时按列表字段给出默认布局
        /// </summary>
        public IList<PageLayoutInfo> GetListByFormId(string userId, string formId)
        {
            // userId and formId must be GUID strings; new Guid throws FormatException otherwise.
            IList<PageLayoutInfo> list = PageLayoutDao.Instance.GetListByFormId(new Guid(userId), new Guid(formId));
            if (list.Count == 0)
            {
                foreach (FormParentFieldInfo field in GetFormParentField(new Guid(formId)))
                {
                    // The default rows are not saved here. list.Count read before each Add numbers
                    // them 0, 1, 2 and so on, in the order GetFormParentField returns.
                    list.Add(new PageLayoutInfo(Guid.NewGuid(), new Guid(userId), new Guid(formId), field.Name, (short)list.Count, 100, 2, 0, -1, "", "", 1));
                }
            }
            return list;
        }
        public void SavePageLayout(string userId, string formId, IList<PageLayoutInfo> pageLayoutList)
        {
            PageLayoutDao.Instance.Save(new Guid(userId), new Guid(formId), pageLayoutList);
        }
        #endregion

        #region 保存单据
        private static XmlDocument LoadBillXml(string cellXML)
        {
            XmlDocument doc = new XmlDocument();
            // A null XmlResolver keeps LoadXml from fetching external entities or DTDs referenced
            // in the posted XML.
            doc.XmlResolver = null;
            doc.LoadXml(cellXML);
            return doc;
        }
        /// <summary>
        /// 单据XML的值转为数据项类型的值；空值为DBNull，附件取file属性（Base64）
        /// </summary>
        private static object FieldValue(FieldMapInfo field, XmlNode node)
        {
            // A missing value attribute counts as empty, and every typed branch below turns empty
            // into DBNull.
            string value = node.Attributes["value"] == null ? "" : node.Attributes["value"].Value;
            switch (FieldMapDao.Instance.GetDataType(field.DataType))
            {
                case FieldDataType.Image:
                    // Attachments ignore value and decode the file attribute from Base64. Invalid
                    // Base64 throws FormatException, which SetBillXML wraps in a WarningException.
                    return node.Attributes["file"] == null || node.Attributes["file"].Value == "" ? (object)DBNull.Value : Convert.FromBase64String(node.Attributes["file"].Value);
                case FieldDataType.Decimal:
                case FieldDataType.Int:
                    // Int fields are parsed as decimal too. decimal.Parse and DateTime.Parse use
                    // the thread's current culture, so the XML values must be in that culture's
                    // format.
                    return value == "" ? (object)DBNull.Value : decimal.Parse(value);
                case FieldDataType.Datetime:
                    return value == "" ? (object)DBNull.Value : DateTime.Parse(value);
                default:
                    // All other types keep the raw string, so empty is stored as an empty string,
                    // not DBNull.
                    return value;
            }
        }
        /// <summary>
        /// 写入一行：按ID存在则修改，否则新增；values 为 实际列名-值
        /// </summary>
        private static void SaveRow(TableMapInfo table, Guid rowId, Dictionary<string, object> values)
        {
            // Every value is bound as a parameter, numbered @P0, @P1 and so on in dictionary
            // order; only table and column names are placed into the SQL text.
            IList<QueryParamInfo> param = new List<QueryParamInfo>();
            param.Add(new QueryParamInfo("@ID", rowId, FieldDataType.Uniqueidentifier));
            // A lookup by Id decides between UPDATE and INSERT.
            bool exist = DataAccess.DataAccess.ExecuteQuery("SELECT [Id] FROM [" + table.TrueName + "] WHERE [Id] = @ID", param).Rows.Count > 0;
            string sets = "", cols = "[Id]", vals = "@ID";
            int i = 0;
            foreach (KeyValuePair<string, object> kv in values)
            {
                string name = "@P" + i++;
                // A byte[] gets the Image type so attachments bind as binary; for other values the
                // type is left as Unknown.
                param.Add(new QueryParamInfo(name, kv.Value, kv.Value is byte[] ? FieldDataType.Image : FieldDataType.Unknown));
                sets += (sets == "" ? "" : ",") + "[" + kv.Key + "] = " + name;
                cols += ",[" + kv.Key + "]";
                vals += "," + name;
            }
            // An existing row with nothing to set is skipped, while an insert always writes at
            // least Id. For example, a new row with values FrId and Name gives INSERT INTO [t]
            // ([Id],[FrId],[Name]) VALUES (@ID,@P0,@P1).
            string sql = exist ? (sets == "" ? null : "UPDATE [" + table.TrueName + "] SET " + sets + " WHERE [Id] = @ID")
                : "INSERT INTO [" + table.TrueName + "] (" + cols + ") VALUES (" + vals + ")";
            if (sql != null)
            {
                DataAccess.DataAccess.ExecuteQuery(sql, param);
            }
        }
        private static void DeleteRow(TableMapInfo table, string column, Guid id)
        {
            IList<QueryParamInfo> param = new List<QueryParamInfo>();
            param.Add(new QueryParamInfo("@ID", id, FieldDataType.Uniqueidentifier));
            // column selects the key: "Id" deletes a single row, and "FrId" deletes every row of
            // one bill in that table.
            DataAccess.DataAccess.ExecuteQuery("DELETE FROM [" + table.TrueName + "] WHERE [" + column + "] = @ID", param);
        }
        /// <summary>
        /// 保存行节点（明细行或档案行）：state=3 删除，其余新增或修改
        /// </summary>
        private static void SaveRows(TableMapInfo table, XmlNodeList rows, Guid frId, bool isDetail)
        {
            // The table's fields are loaded once and matched to each cell node by its x attribute.
            IList<FieldMapInfo> fields = FieldMapDao.Instance.GetDataListByTableId(table.Id);
            foreach (XmlNode row in rows)
            {
                // Rows without an id attribute, or whose id is not a GUID, are skipped silently.
                if (row.Attributes["id"] == null || !RegexExpression.IsGuid(row.Attributes["id"].Value))
                {
                    continue;
                }
                Guid rowId = new Guid(row.Attributes["id"].Value);
                if (row.Attributes["state"] != null && row.Attributes["state"].Value == "3")
                {
                    DeleteRow(table, "Id", rowId);
                    continue;
                }
                Dictionary<string, object> values = new Dictionary<string, object>();
                // Detail rows point FrId and ParentId at the bill. Archive rows (isDetail false)
                // use their own id as FrId.
                values["FrId"] = isDetail ? frId : rowId;
                if (isDetail)
                {
                    values["ParentId"] = frId;
                }
                foreach (XmlNode node in row.ChildNodes)
                {
                    // Text and other attribute-less nodes have null Attributes, hence the null
                    // test. Nodes without x, or whose x names no field of this table, are ignored.
                    FieldMapInfo field = node.Attributes == null || node.Attributes["x"] == null ? null : fields.FirstOrDefault(f => f.Id.ToString() == node.Attributes["x"].Value);
                    if (field != null)
                    {
                        values[field.TrueName] = FieldValue(field, node);
                    }
                }
                // Every row not deleted is upserted, so unchanged rows are rewritten as well.
                SaveRow(table, rowId, values);
            }
        }
        /// <summary>
        /// 把单据XML写入表单的各表
        /// </summary>
        private void SaveFormData(Guid formId, XmlDocument doc, Guid frId)
        {
            foreach (TableMapInfo table in TableMapDao.Instance.GetFormTable(formId))
            {
                // Tables typed 12 or 13 take their rows from the multnode whose id equals the
                // table Id. Every other table gets a single row keyed by frId, built from the
                // singlenode values.
                if (table.OtherType == 12 || table.OtherType == 13)
                {
                    SaveRows(table, doc.SelectNodes("document/multnode[@id='" + table.Id + "']/row"), frId, true);
                    continue;
                }
                Dictionary<string, object> values = new Dictionary<string, object>();
                values["FrId"] = frId;
                foreach (FieldMapInfo field in FieldMapDao.Instance.GetDataListByTableId(table.Id))
                {
                    XmlNode node = doc.SelectSingleNode("document/singlenode[@id='" + field.Id + "']");
                    if (node != null)
                    {
                        // Fields missing from the XML stay out of values, so an update keeps their
                        // stored columns as they were.
                        values[field.TrueName] = FieldValue(field, node);
                    }
                }
                // frId is both the row Id and the FrId of each non-detail table's row.
                SaveRow(table, frId, values);
            }
        }
        /// <summary>
        /// 执行保存函数：先冲减保存前的数据，再写入保存后的数据；funList为空时执行全部保存函数
        /// </summary>
        private static void RunSaveFunctions(Guid formId, DataSet before, Guid frId, IList<Guid> funList)
        {
            // after is queried once the new data is already written. Callers that reverse a bill
            // pass Guid.Empty, so after is queried for the empty id instead of the bill.
            DataSet after = UserFunctionsDao.Instance.GetUserFunSaveQuery(formId, frId, null, 0);
            if (funList != null)
            {
                // ToList copies the table list, so removing from after.Tables does not disturb the
                // loop.
                foreach (DataTable dt in after.Tables.Cast<DataTable>().ToList())
                {
                    // Each table is named by a function Id, and only functions listed in funList
                    // are kept; a non-GUID table name throws FormatException.
                    if (!funList.Contains(new Guid(dt.TableName)))
                    {
                        after.Tables.Remove(dt);
                    }
                }
            }
            // before and after always go to SaveFunctions with 0 and an empty string as the last
            // two arguments.
            new SaveFunctions().UserFunctionSave(before, after, formId, 0, "");
        }

        /// <summary>
        /// 自动编号：编码规则单元格上的数据项为空时按规则取号，写入单据XML；取过号时返回true
        /// </summary>
        private bool DrawCodes(Guid formId, XmlDocument doc)
        {
            bool drawn = false;
            IList<FormItemInfo> items = GetListFormItem(formId);
            // Each code rule is tied to a cell. The form item at the same X and Y gives the field
            // whose singlenode receives the number.
            foreach (FormCodeInfo code in FormCodeDao.Instance.GetListByPropertyValue("Formid", formId))
            {
                FormItemInfo item = items.FirstOrDefault(i => i.X == code.X && i.Y == code.Y);
                XmlElement node = item == null ? null : (XmlElement)doc.SelectSingleNode("document/singlenode[@id='" + item.Fieldid + "']");
                // Cells without a form item, and fields that already have a non-empty value, are
                // left alone, so saving a bill again never draws a second number.
                if (item == null || (node != null && node.GetAttribute("value") != ""))
                {
                    continue;
                }
                if (node == null)
                {
                    // A field that is missing from the XML gets a new singlenode, so the number is
                    // saved like typed input.
                    node = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("singlenode"));
                    node.SetAttribute("id", item.Fieldid.ToString());
                }
                // The rule must exist. A missing one throws inside SetBillXML's try block and
                // reaches the caller as a WarningException.
                node.SetAttribute("value", new CodeRule().GenerateId(CodeRuleDao.Instance.Get(code.Ruleid).RuleName));
                drawn = true;
            }
            // true tells SetBillXML to re-serialise the document, so the stored XML also carries
            // the drawn numbers.
            return drawn;
        }

        public Guid SetBillXML(Guid formId, string cellXML, string dataId, PersonInfo user, string sign)
        {
            return SetBillXML(formId, cellXML, dataId, user, sign, null);
        }
        public Guid SetBillXML(Guid formId, string cellXML, string dataId, ISystem system)
        {
            // User and sign come from the system's current user and certificate, and a null
            // function list runs every save function.
            return SetBillXML(formId, cellXML, dataId, system.CurrentUser.CurrentInstanceInfo, system.Certificate.getSigneString(), null);
        }
        /// <summary>
        /// 保存单据：dataId为空时新建单据；写入各表、填写记录，并执行保存函数
        /// </summary>
        public Guid SetBillXML(Guid formId, string cellXML, string dataId, PersonInfo user, string sign, IList<Guid> writeFunList)
        {
            // A dataId that is not a GUID starts a new bill with a fresh id. A GUID updates that
            // bill, or creates it under that id if no row exists yet.
            Guid frId = RegexExpression.IsGuid(dataId) ? new Guid(dataId) : Guid.NewGuid();
            log.Info("保存单据[" + formId + "][" + frId + "]");
            try
            {
                XmlDocument doc = LoadBillXml(cellXML);
                // Numbers are drawn before anything is written, so both the tables and the stored
                // XML include them.
                if (DrawCodes(formId, doc)) cellXML = doc.OuterXml;
                // before must be read ahead of SaveFormData, because it holds the old state that
                // the save functions reverse.
                DataSet before = UserFunctionsDao.Instance.GetUserFunSaveQuery(formId, frId, null, 0);
                SaveFormData(formId, doc, frId);
                FormRecordDao.Instance.Save(frId, user, formId, cellXML, sign);
                // Save functions run last, once the tables and the record already hold the new
                // bill.
                RunSaveFunctions(formId, before, frId, writeFunList);
            }
            catch (WarningException)
            {
                // A WarningException passes through unchanged so its message reaches the caller.
                // Any other failure is wrapped with a generic message and kept as the inner
                // exception.
                throw;
            }
            catch (Exception ex)
            {
                throw new WarningException("保存单据失败！", ex);
            }
            return frId;
        }
        /// <summary>
        /// 撤回单据：冲减所列保存函数已写入的数据，再按传入的XML恢复单据
        /// </summary>
        public Guid UnSetBillXML(Guid formId, string cellXML, string dataId, PersonInfo user, string sign, IList<Guid> writeFunList)
        {
            // dataId must be a GUID; unlike SetBillXML, this throws FormatException instead of
            // starting a new bill.
            Guid frId = new Guid(dataId);
            DataSet written = UserFunctionsDao.Instance.GetUserFunSaveQuery(formId, frId, null, 0);
            // The current save-query results are passed as the before state, with Guid.Empty for
            // the after query, so the listed functions' written data is reversed rather than
            // applied again.
            RunSaveFunctions(formId, written, Guid.Empty, writeFunList);
            // The tables and the record are then overwritten from cellXML, without drawing numbers
            // or running save functions again.
            SaveFormData(formId, LoadBillXml(cellXML), frId);
            FormRecordDao.Instance.Save(frId, user, formId, cellXML, sign);
            return frId;
        }
        /// <summary>
        /// 保存前检查：表单已删除、单据已作废、不可重复的数据项值已存在时返回提示，否则返回空串
        /// </summary>
        public string SaveFormCheck(Guid dataId, Guid formId, string cellXML)
        {
            // The checks run in this order, and the first failure's message is returned.
            if (Dal.Get(formId) == null)
            {
                return "表单已被删除，不能保存！";
            }
            FormRecordInfo record = FormRecordDao.Instance.Get(dataId);
            if (record != null && record.LockState == 1)
            {
                return "单据已作废，不能保存！";
            }
            XmlDocument doc = LoadBillXml(cellXML);
            TableMapInfo main = GetMainTable(formId);
            // Fields with IsPk 1 must be unique in the main table. The current bill's own row is
            // excluded by Id, so saving a bill again with its own value passes.
            foreach (FieldMapInfo field in FieldMapDao.Instance.GetDataListByTableId(main.Id).Where(f => f.IsPk == 1))
            {
                XmlNode node = doc.SelectSingleNode("document/singlenode[@id='" + field.Id + "']");
                if (node == null || node.Attributes["value"] == null || node.Attributes["value"].Value == "")
                {
                    continue;
                }
                IList<QueryParamInfo> param = new List<QueryParamInfo>();
                // Values are compared as nvarchar text, whatever the field's data type.
                param.Add(new QueryParamInfo("@V", node.Attributes["value"].Value, FieldDataType.Nvarchar));
                param.Add(new QueryParamInfo("@ID", dataId, FieldDataType.Uniqueidentifier));
                if (DataAccess.DataAccess.ExecuteQuery("SELECT ID FROM [" + main.TrueName + "] WHERE [" + field.TrueName + "] = @V AND [Id] <> @ID", param).Rows.Count > 0)
                {
                    return "数据项[" + field.Name + "]的值[" + node.Attributes["value"].Value + "]已存在，不能重复！";
                }
            }
            return "";
        }
        #endregion

        #region 基础档案
        /// <summary>
        /// 保存基础档案：multnode下每行为档案表的一行
        /// </summary>
        public bool SetBaseData(string cellXML, Guid formId)
        {
            TableMapInfo table = GetMainTable(formId);
            // Rows under every multnode go to the main table, each with its own id as FrId and no
            // parent. The method always returns true; errors surface as exceptions.
            SaveRows(table, LoadBillXml(cellXML).SelectNodes("document/multnode/row"), Guid.Empty, false);
            return true;
        }
        /// <summary>
        /// 保存树形档案：先保存行，再按dtTree（列：Id、ParentId）写入上下级
        /// </summary>
        public bool SetBaseDataTree(string cellXML, DataTable dtTree, Guid formId)
        {
            // Rows are saved first, so each tree entry updates an existing row; an Id not yet in
            // the table is inserted with only Id and ParentId.
            SetBaseData(cellXML, formId);
            if (dtTree != null)
            {
                TableMapInfo table = GetMainTable(formId);
                foreach (DataRow row in dtTree.Rows)
                {
                    Dictionary<string, object> values = new Dictionary<string, object>();
                    // A second column that is not a GUID stores DBNull, making that row a root.
                    // For example, the row (A, "") sets A's ParentId to NULL.
                    values["ParentId"] = RegexExpression.IsGuid(row[1].ToString()) ? (object)new Guid(row[1].ToString()) : DBNull.Value;
                    SaveRow(table, new Guid(row[0].ToString()), values);
                }
            }
            return true;
        }
        public DataTable GetBaseDataTree(Guid formId)
        {
            TableMapInfo table = GetMainTable(formId);
            // Returns every column and row of the main table, in no particular order.
            return TableMapDao.Instance.GetSqlQueryData("SELECT * FROM [" + table.TrueName + "]");
        }
        #endregion

        #region 读取、删除、作废单据
        /// <summary>
        /// 单据XML：明细行状态改为0（已保存），以便再次保存时区分删除行
        /// </summary>
        public string GetFormRecordXml(Guid formId, Guid frId)
        {
            FormRecordInfo record = FormRecordDao.Instance.Get(frId);
            // No record, or no stored XML, gives an empty string, which GetCellBinary treats as
            // nothing to fill.
            if (record == null || string.IsNullOrEmpty(record.CellXml))
            {
                return "";
            }
            XmlDocument doc = LoadBillXml(record.CellXml);
            // The stored XML keeps whatever states were posted, including 3 for rows already
            // deleted. Resetting every state to 0 stops those rows from being deleted again on the
            // next save.
            foreach (XmlNode row in doc.SelectNodes("document/multnode/row[@state]"))
            {
                row.Attributes["state"].Value = "0";
            }
            return doc.OuterXml;
        }
        public bool RemoveFormData(Guid formId, Guid dataId)
        {
            FormRecordInfo record = FormRecordDao.Instance.Get(dataId);
            // Save-function effects are reversed only for a bill that exists and is not voided
            // (LockState 1).
            if (record != null && record.LockState != 1)
            {
                RunSaveFunctions(formId, UserFunctionsDao.Instance.GetUserFunSaveQuery(formId, dataId, null, 0), Guid.Empty, null);
            }
            // Rows are deleted by FrId from every form table, main and detail alike.
            foreach (TableMapInfo table in TableMapDao.Instance.GetFormTable(formId))
            {
                DeleteRow(table, "FrId", dataId);
            }
            CodeRuleDao.Instance.CodeUnUseDispose(dataId);
            FormRecordDao.Instance.Delete(dataId);
            // Always returns true; failures surface as exceptions.
            return true;
        }
        public bool RemoveFormData(Guid formId, IList<Guid> dataIdList)
        {
            foreach (Guid dataId in dataIdList)
            {
                // Bills are removed one at a time; an exception stops the loop, and bills already
                // processed stay deleted.
                RemoveFormData(formId, dataId);
            }
            return true;
        }
        public void InvalidRecord(Guid dataId) { FormRecordDao.Instance.InvalidRecord(dataId); }
        public void UnInvalidRecord(Guid frId) { FormRecordDao.Instance.UnInvalidRecord(frId); }
        /// <summary>
        /// 附件：单据主表或明细行中附件数据项的内容
        /// </summary>
        public byte[] GetFile(string dataId, string fieldId)
        {
            // fieldId and dataId must be GUID strings. The field's own table is queried by row Id,
            // so this works for main-table and detail-row attachments alike.
            FieldMapInfo field = FieldMapDao.Instance.Get(new Guid(fieldId));
            TableMapInfo table = TableMapDao.Instance.Get(field.Tableid);
            IList<QueryParamInfo> param = new List<QueryParamInfo>();
            param.Add(new QueryParamInfo("@ID", new Guid(dataId), FieldDataType.Uniqueidentifier));
            DataTable dt = DataAccess.DataAccess.ExecuteQuery("SELECT [" + field.TrueName + "] FROM [" + table.TrueName + "] WHERE [Id] = @ID", param);
            // No row gives null, and a NULL or non-binary value also gives null through the as
            // cast.
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0] as byte[];
        }
        #endregion

        #region Cell
        private void InitCell() { cell = new AxCell(); }
        /// <summary>Cell控件在STA线程上创建</summary>
        private void NewCell()
        {
            // The ActiveX object is built on a short-lived STA thread that is joined before use;
            // CreateControl and CellLogin then run on the calling thread.
            Thread thread = new Thread(InitCell);
            thread.Name = "ActiveX线程";
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            cell.CreateControl();
            Dal.CellLogin(ref cell);
        }
        private byte[] SaveCell()
        {
            object buffer = null;
            // The buffer comes back through a ref object that must hold a byte array. The cell is
            // disposed at once, so each cell method needs its own NewCell.
            cell.SaveToBuffer(ref buffer);
            cell.Dispose();
            return (byte[])buffer;
        }
        /// <summary>
        /// 表单模板：有单据时填入主表数据项的值；按单元格权限设为只读或清除内容
        /// </summary>
        public byte[] GetCellBinary(Guid formId, string dataId, IList<CellRight> cellRightList, ISystem system)
        {
            FormCellInfo formCell = FormCellDao.Instance.GeByFormId(formId);
            NewCell();
            // The template bytes are loaded into a fresh cell before any values are placed.
            cell.ReadFromBuffer(formCell.TempFile);
            IList<FormItemInfo> items = GetListFormItem(formId);
            // With a bill id, only singlenode values are passed to S, at each form item's X and Y;
            // multnode detail rows are not placed.
            if (RegexExpression.IsGuid(dataId))
            {
                string xml = GetFormRecordXml(formId, new Guid(dataId));
                XmlDocument doc = xml == "" ? null : LoadBillXml(xml);
                foreach (FormItemInfo item in items)
                {
                    // doc is null when the bill has no stored XML, and then the template stays as
                    // loaded.
                    XmlNode node = doc == null ? null : doc.SelectSingleNode("document/singlenode[@id='" + item.Fieldid + "']");
                    if (node != null && node.Attributes["value"] != null)
                    {
                        cell.S(item.X, item.Y, 0, node.Attributes["value"].Value);
                    }
                }
            }
            else if (Dal.Get(formId).FormType < (short)FormBaseType.Bill)
            {
                // 基础档案：表中各行自数据项所在行起逐行填写
                IList<FieldMapInfo> fields = FieldMapDao.Instance.GetDataListByTableId(GetMainTable(formId).Id);
                DataTable rows = GetBaseDataTree(formId);
                for (int r = 0; r < rows.Rows.Count; r++)
                {
                    foreach (FormItemInfo item in items)
                    {
                        // Row r goes r lines below the item's cell; for example, an item at Y 5
                        // gets table rows at Y 5, 6 and 7. First throws if an item's field is not
                        // on the main table.
                        cell.S(item.X, item.Y + r, 0, rows.Rows[r][fields.First(f => f.Id == item.Fieldid).TrueName].ToString());
                    }
                }
            }
            // Rights are applied after the values, and items match when the field Id as text
            // equals right.Key. Hide calls S with an empty string and then the same SetCellInput
            // setting as ReadOnely.
            foreach (CellRight right in cellRightList ?? new List<CellRight>())
            {
                foreach (FormItemInfo item in items.Where(i => i.Fieldid.ToString() == right.Key))
                {
                    if (right.Right == CellRight.RightType.ReadOnely)
                    {
                        cell.SetCellInput(item.X, item.Y, 0, 5);
                    }
                    else if (right.Right == CellRight.RightType.Hide)
                    {
                        cell.S(item.X, item.Y, 0, "");
                        cell.SetCellInput(item.X, item.Y, 0, 5);
                    }
                }
            }
            return SaveCell();
        }
        /// <summary>
        /// 模板中名以prefix开头的单元格变量（如流转条件的Wf_），按其所在单元格的数据项：数据项Id → 变量名
        /// </summary>
        public Dictionary<Guid, string> GetCellVars(Guid formId, string prefix)
        {
            NewCell();
            cell.ReadFromBuffer(FormCellDao.Instance.GeByFormId(formId).TempFile);
            Dictionary<Guid, string> vars = new Dictionary<Guid, string>();
            IList<FormItemInfo> items = GetListFormItem(formId);
            string name = null;
            int type = 0, col = 0, row = 0, sheet = 0;
            // EnumVar returns false after the last variable, which ends the loop. A matching
            // variable's position comes back by ref, and every form item at that column and row
            // maps to the name; a later variable overwrites an earlier one for the same field.
            for (int i = 0; cell.EnumVar(i, ref name, ref type); i++)
                if (name.StartsWith(prefix) && cell.GetCellVar(name, ref col, ref row, ref sheet))
                    foreach (FormItemInfo item in items.Where(f => f.X == col && f.Y == row))
                        vars[item.Fieldid] = name;
            // Disposed directly here because no buffer is returned.
            cell.Dispose();
            return vars;
        }
        /// <summary>
        /// 模板中公式（如第二公式）引用用户函数（数据规范、业务引用）的单元格，按其所在单元格的数据项：数据项Id → 函数名
        /// </summary>
        public Dictionary<Guid, string> GetCellFuns(Guid formId)
        {
            NewCell();
            cell.ReadFromBuffer(FormCellDao.Instance.GeByFormId(formId).TempFile);
            Dictionary<Guid, string> funs = new Dictionary<Guid, string>();
            IList<FormItemInfo> items = GetListFormItem(formId);
            // The positions are split on newlines and each piece is compared with an item's "X,Y";
            // for example, "3,7" matches X 3 and Y 7. When several functions hit one field, the
            // last function listed wins.
            foreach (UserFunctionsInfo fun in UserFunctionsDao.Instance.GetUserFunList(formId))
                foreach (string at in cell.GetCellsContainFun(fun.Name, 0).Split('\n'))
                    foreach (FormItemInfo item in items.Where(f => f.X + "," + f.Y == at))
                        funs[item.Fieldid] = fun.Name;
            cell.Dispose();
            return funs;
        }
        /// <summary>
        /// 报表：按报表设置和过滤条件（运行时值）填写报表模板
        /// </summary>
        public byte[] GetReportCellBinary(Guid formId, IList<ReportFilterValueInfo> reportFilterValueList, ISystem sys)
        {
            FormListInfo form = Dal.Get(formId);
            FormCellInfo formCell = FormCellDao.Instance.GeByFormId(formId);
            ReportSetInfo reportSet = ReportSetDao.Instance.GetByFormId(formId);
            IList<ReportFilterInfo> filterList = ReportFilterDao.Instance.GetListByFormId(formId);
            NewCell();
            cell.ReadFromBuffer(formCell.TempFile);
            // Complex reports get their row, column and value definitions each sorted by OrderNo.
            // Other types pass the row/column list as GetListByFormId returns it.
            if (form.FormType == (short)FormBaseType.ComplexReport)
            {
                new Report(ReportRCDao.Instance.GetRowListByFormId(formId).OrderBy(r => r.OrderNo).ToList(),
                    ReportRCDao.Instance.GetColListByFormId(formId).OrderBy(c => c.OrderNo).ToList(),
                    ReportValueDao.Instance.GetListByFormId(formId).OrderBy(v => v.OrderNo).ToList(), reportSet)
                    .SetComplexReport(ref cell, filterList, reportFilterValueList, sys);
            }
            else
            {
                new Report(reportSet).SetGeneralReport(ref cell, ReportRCDao.Instance.GetListByFormId(formId), filterList, reportFilterValueList, sys);
            }
            // The sheet is recalculated after filling, so its formulas reflect the placed values
            // before the buffer is saved.
            cell.CalculateSheet(0);
            return SaveCell();
        }
        #endregion

        /// <summary>
        /// 执行表单函数：dtFun每行为一次调用（name、params、results）
        /// </summary>
        public DataTable ExeUserFunction(Guid formId, DataTable dtFun, ISystem sys)
        {
            UserFunctions fun = new UserFunctions();
            foreach (DataRow dr in dtFun.Rows)
            {
                // Rows run in table order on one UserFunctions instance. The same table is
                // returned, so any results must be written into dtFun's own rows.
                fun.ExeUserFunction(formId, dr, sys);
            }
            return dtFun;
        }
    }
}
