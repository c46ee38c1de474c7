/*
 * Designer page for one form. It holds a single table, or BillDataTable.Empty, plus a list of
 * multi tables, each with data items bound to cells. InitData fills these from the server.
 * NewSingleDataItem and NewMultiDataItem build tables and items from the selected cells. Save
 * flattens all tables into lists of tables, fields and items, then sends the form, its functions
 * and its rights in that order. The _bDirty flag, together with the base isDirty(), decides
 * IsDirty. Activate and Deactivate raise the shared activate delegate so the ribbon can change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;
using PELRILOR.Model;
using Telerik.WinControls.Docking;

namespace ECellDesigner
{
    /// <summary>
    /// 单证（表单）设计页：Cell上的表样，表头数据项组成单表（SingleDataTable），
    /// 明细数据项组成若干多表（MulitDataTable）；保存时表样、数据表、数据项、单元格类型和函数一起提交。
    /// </summary>
    public class BillOfDocumentView : CellBasePage, IDockView, IDockPanel, ISave, IUndo
    {
        /// <summary>
        /// This starts as the shared Empty instance. NewSingleDataItem replaces it on first use,
        /// and Save leaves it out while it is still Empty.
        /// </summary>
        private BillDataTable _singleDataTable = BillDataTable.Empty;
        private List<BillDataTable> _mulitDataTable = new List<BillDataTable>();
        private BillRTRight _billRTRight;
        /// <summary>
        /// 函数管理对话框上次确定时的行（FunManagerDlg）
        /// </summary>
        public List<funmanageinfo> funmanageinfos;

        public BillOfDocumentView(FormListInfo detail, BillRTRight right)
        {
            // A null right is replaced with an empty BillRTRight, so RTRight is never null after
            // construction.
            _billRTRight = right ?? new BillRTRight();
            this.BillCell.Detail = detail;
            AxCell cell = this.BillCell.CellControl;
            // The new sheet starts with 21 rows and 11 columns.
            cell.SetRows(21, 0);
            cell.SetCols(11, 0);
        }

        /// <summary>
        /// This shares its backing delegate with DockViewActivateEvent. It must be assigned before
        /// Activate or Deactivate is called with bChangeRibbon true, because both invoke it
        /// directly.
        /// </summary>
        public DockViewActivateEventHandler BillOfDocumentViewActivate
        {
            get { return _dockViewActivateEvent; }
            set { _dockViewActivateEvent = value; }
        }

        public BillRTRight RTRight
        {
            get { return _billRTRight; }
            set
            {
                // Any assignment marks the page dirty, even when the same rights are assigned
                // again.
                _billRTRight = value;
                _bDirty = true;
            }
        }

        public void LoadRTRight()
        {
            // A server result that is null or of another type becomes a new, empty BillRTRight.
            _billRTRight = ServerHelper.Instance.LoadRTRight(BillCell.Detail.Id) as BillRTRight ?? new BillRTRight();
        }

        /// <summary>
        /// 表头数据项所在的单表，没有时为BillDataTable.Empty
        /// </summary>
        public BillDataTable SingleDataTable
        {
            get { return _singleDataTable; }
            set { _singleDataTable = value; }
        }

        public List<BillDataTable> MulitDataTable
        {
            get { return _mulitDataTable; }
        }

        #region 加载
        /// <summary>
        /// 从服务端读入表样、单表、多表、数据项和函数
        /// </summary>
        public void InitData()
        {
            // InitData expects a freshly built view: the multi tables are added to _mulitDataTable
            // without clearing it first. Cell data and cell types are loaded before the tables,
            // because loadTable marks the cell kinds on the loaded sheet.
            Guid formId = BillCell.Detail.Id;
            BillCell.CellData = ServerHelper.Instance.BillServer.GetByFormId(formId);
            foreach (CellTypeInfo info in ServerHelper.Instance.BillServer.GetCellTypeList(formId))
                BillCell.ReadList(info);
            TableMapInfo main = ServerHelper.Instance.BillServer.GetBillMain(formId);
            // When the form has no main table, the single table stays BillDataTable.Empty.
            if (main != null)
                _singleDataTable = loadTable(main);
            foreach (TableMapInfo detail in ServerHelper.Instance.BillServer.GetBillDetail(formId))
                _mulitDataTable.Add(loadTable(detail));
            LoadUserFun();
            foreach (UserFunctionsInfo fun in ServerHelper.Instance.BillServer.GetFillUserFunList(formId))   // 单元格的引用函数（SaveFun2存的），以单元格变量找回所在单元格并标为引用单选、引用下拉
                BillCell.ReadRef(new UserDefineFun2(fun));
        }

        private BillDataTable loadTable(TableMapInfo table)
        {
            BillDataTable dt = new BillDataTable(table);
            // The fields are fetched once per table, and each form item is matched to its field by
            // Fieldid.
            List<FieldMapInfo> fields = ServerHelper.Instance.BillServer.GetListByTableId(table.Id);
            foreach (FormItemInfo item in ServerHelper.Instance.BillServer.GetListFormItem(BillCell.Detail.Id, table.Id))
            {
                FieldMapInfo field = fields.FirstOrDefault(p => p.Id == item.Fieldid);
                // A form item whose field is not found does not become a data item, but its cell
                // kind is still marked below.
                if (field != null)
                    dt.DataItems.Add(new DataItem(field, item));
                BillCell.ReadKind(item.X, item.Y, item.CellType);
            }
            return dt;
        }

        /// <summary>
        /// 表单的字段（Name、ID两列）
        /// </summary>
        public DataTable GetFieldName(Guid formId)
        {
            return ServerHelper.Instance.BillServer.GetListFieldName(formId);
        }
        #endregion

        #region 数据项
        /// <summary>
        /// 选中的每个单元格成为表头（单表）的一个数据项；还没有单表时新建
        /// </summary>
        public void NewSingleDataItem()
        {
            // This is a reference comparison against the shared Empty instance. The single table
            // gets OtherType 11, while multi tables get 12.
            if (_singleDataTable == BillDataTable.Empty)
                _singleDataTable = newTable(BillCell.Detail.FormName, 11);
            addItems(_singleDataTable, BillCell.GetSelectCells());
        }

        /// <summary>
        /// 选中区的第一行成为一张新明细表（多表），每个单元格一个数据项
        /// </summary>
        public void NewMultiDataItem()
        {
            List<Point> cells = BillCell.GetSelectCells();
            // An empty selection creates no table.
            if (cells.Count == 0)
                return;
            // Tables are numbered by count. With two multi tables already present, the new one is
            // named 明细表3.
            BillDataTable dt = newTable("明细表" + (_mulitDataTable.Count + 1), 12);
            _mulitDataTable.Add(dt);
            // Only the cells in the same row as the first cell in the list are used. For a
            // selection over rows 3 to 5 that starts in row 3, only the cells in row 3 become data
            // items.
            addItems(dt, cells.Where(p => p.Y == cells[0].Y).ToList());
        }

        private BillDataTable newTable(string name, short otherType)
        {
            TableMapInfo table = new TableMapInfo();
            table.Id = Guid.NewGuid();
            table.Formid = BillCell.Detail.Id;
            table.Name = name;
            // The "N" format writes the Guid as 32 hex digits with no hyphens, so the stored name
            // is "T" followed by those digits.
            table.TrueName = "T" + table.Id.ToString("N");
            table.OtherType = otherType;
            return new BillDataTable(table);
        }

        /// <summary>
        /// 已是数据项的单元格跳过；数据项名取单元格左边的文字，没有时取单元格位置
        /// </summary>
        private void addItems(BillDataTable dt, List<Point> cells)
        {
            AxCell cell = BillCell.CellControl;
            foreach (Point p in cells)
            {
                // Every table is checked, including Empty, which has no items. A cell that is
                // already a data item anywhere is skipped. Cells repeated within one call are also
                // skipped, because each new item is added to dt before the next cell is checked.
                if (new[] { _singleDataTable }.Concat(_mulitDataTable).Any(t => t.DataItems.Any(d => d.Col == p.X && d.Row == p.Y)))
                    continue;
                FieldMapInfo field = new FieldMapInfo();
                field.Id = Guid.NewGuid();
                field.Tableid = dt.Id;
                // The label is the text of the cell one column to the left, trimmed, with trailing
                // full-width or half-width colons removed. For example, "金额：" becomes "金额". Cells
                // in column 1 and cells whose left neighbour is empty fall back to the cell
                // reference.
                string label = p.X > 1 ? cell.GetCellString(p.X - 1, p.Y, 0).Trim().TrimEnd('：', ':') : string.Empty;
                field.Name = string.IsNullOrEmpty(label) ? PickerHelp.S_Instance.ColRowToRefStr(p.X, p.Y, false, false) : label;
                // The field's TrueName is derived from the label, so two cells with the same label
                // get the same TrueName.
                field.TrueName = "F" + field.Name;
                field.IsNull = 1;
                // The item's cell type is taken from the cell's current format at creation time.
                // Save refreshes it again before sending.
                FormItemInfo item = new FormItemInfo(Guid.NewGuid(), BillCell.Detail.Id, dt.Id, field.Id, 0, p.X, p.Y, 50, S_GetPrimaryFormatName(S_GetCellExcelEditSelCellChangedEventArgs(BillCell, p.X, p.Y)));
                DataItem di = new DataItem(field, item);
                // The data item is bound to its cell through the cell's reference string.
                di.Bind1(BillCell, PickerHelp.S_Instance.ColRowToRefStr(p.X, p.Y, false, false));
                dt.DataItems.Add(di);
            }
            // The page is marked dirty even when every cell was skipped.
            _bDirty = true;
        }

        /// <summary>
        /// 单元格从(c1,r1)-(c2,r2)剪切到(col,row)后，把它们的扩展类型（格式、取数函数）随之移动
        /// </summary>
        public void PasteExtendDate(int col, int row, int c1, int r1, int c2, int r2)
        {
            // Each cell keeps its offset from the source's top-left corner. For example, with
            // c1=2, r1=3, col=5 and row=7, cell (3,4) moves to (6,8). Rows are walked top to
            // bottom and left to right within each row.
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                    BillCell.MoveFormat(c, r, col + c - c1, row + r - r1);
        }
        #endregion

        #region IDockView 成员
        public void Activate(bool bChangeRibbon)
        {
            // The page's state is restored before the ribbon is told. Deactivate does the reverse
            // and stores the state first.
            RestoreState();
            if (bChangeRibbon)
            {
                DockViewActivateEventArgs e = new DockViewActivateEventArgs();
                e.strContextualTabGroupName = "表单";
                e.bTabItemVisible = true;
                e.dataInfo = BillCell.Detail;
                e.dockView = this;
                this.BillOfDocumentViewActivate(this, e);
            }
        }

        public void Deactivate(bool bChangeRibbon)
        {
            StoreState();
            if (bChangeRibbon)
            {
                // Deactivate raises the same event but does not set bTabItemVisible, while
                // Activate sets it to true.
                DockViewActivateEventArgs e = new DockViewActivateEventArgs();
                e.strContextualTabGroupName = "表单";
                e.dataInfo = BillCell.Detail;
                e.dockView = this;
                this.BillOfDocumentViewActivate(this, e);
            }
        }

        public Guid Owner
        {
            get { return BillCell.Detail.Bpid; }
        }

        public Guid MyId
        {
            get { return BillCell.FormID; }
        }

        public bool Close()
        {
            // This assumes the page is hosted in a UserDockForm, and it always reports true.
            UserDockForm form = this.Parent as UserDockForm;
            form.Close();
            return true;
        }

        public DockViewActivateEventHandler DockViewActivateEvent
        {
            get { return _dockViewActivateEvent; }
        }

        public bool PreDeactivate()
        {
            return true;
        }
        #endregion

        #region ISave 成员
        public string Monicker
        {
            get { return BillCell.Detail.FormName; }
            set
            {
                // Assigning the current name again leaves the dirty flag unchanged.
                if (BillCell.Detail.FormName == value)
                    return;
                BillCell.Detail.FormName = value;
                _bDirty = true;
            }
        }

        public bool IsDirty
        {
            // The page is dirty if either its own flag or the base isDirty() says so. Save clears
            // only _bDirty.
            get { return _bDirty || isDirty(); }
        }

        /// <summary>
        /// 名称重复时先打开表单设置；第一次保存时问是否发布；出错时提示并返回false
        /// </summary>
        public bool Save(bool bBeforeClosing)
        {
            // The name check leaves out this form's own Id. If the name is taken, the settings
            // dialog is offered. The name is then checked again, and Save stops if it is still
            // taken, whether the dialog was confirmed or cancelled.
            if (ServerHelper.Instance.BillServer.ExistFormName(BillCell.Detail.FormName, BillCell.Detail.Id))
            {
                RadUIUtility.S_ShowMessageBox(this, "表单名字已经被使用，请重启一个！");
                BillSettingDlg dlg = BillSettingDlg.S_Singleton(this);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    Monicker = dlg.BillName;
                    RTRight = dlg.RTRight;
                    // When saving before closing, the parent's caption is not updated.
                    if (!bBeforeClosing)
                        this.Parent.Text = dlg.BillName;
                }
                if (ServerHelper.Instance.BillServer.ExistFormName(BillCell.Detail.FormName, BillCell.Detail.Id))
                    return false;
            }
            // Save stops here, before anything is sent to the server, when the UDF2 check fails.
            if (!BillCell.CheckUDF2Vld())
                return false;
            // An empty UpdUserid means the form has never been saved. The publish question is
            // asked only in that case, because UpdUserid is set after the first successful save.
            if (BillCell.Detail.UpdUserid == Guid.Empty)
                BillCell.Detail.WebUse = MessageBox.Show(this, "保存后是否发布？", "ECell设计器", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? (short)1 : (short)0;
            Loading loading = new Loading();
            loading.LoadOpen(this);
            try
            {
                // DisableAutoClose is reached only after every step succeeded and the loading
                // window was closed explicitly.
                using (AutoCloseProcessBarHelper closeProcessBarHelper = new AutoCloseProcessBarHelper(loading))
                {
                    loading.Progress("开始保存", 5);
                    // PreSaveUDF2 runs before anything is collected or sent.
                    BillCell.PreSaveUDF2();
                    List<TableMapInfo> tables = new List<TableMapInfo>();
                    List<FieldMapInfo> fields = new List<FieldMapInfo>();
                    List<FormItemInfo> items = new List<FormItemInfo>();
                    // Empty is filtered out. The single table comes first, followed by the multi
                    // tables in list order. The tables, fields and items are gathered into three
                    // parallel lists.
                    foreach (BillDataTable dt in new[] { _singleDataTable }.Where(p => p != BillDataTable.Empty).Concat(_mulitDataTable))
                    {
                        tables.Add(dt.MainStruct);
                        fields.AddRange(dt.DataItems.Select(p => p.FieldMapStruct));
                        foreach (DataItem di in dt.DataItems)   // 数据项的类型随单元格当前的格式（服务端据此定字段类型）
                            di.FormItemStruct.CellType = S_GetPrimaryFormatName(S_GetCellExcelEditSelCellChangedEventArgs(BillCell, di.Col, di.Row));
                        items.AddRange(dt.DataItems.Select(p => p.FormItemStruct));
                    }
                    // For a form that was saved before, the publish flag is read back from the
                    // server.
                    if (BillCell.Detail.UpdUserid != Guid.Empty)
                        BillCell.Detail.WebUse = ServerHelper.Instance.IsBillPublish(BillCell.Detail.Id) ? (short)1 : (short)0;
                    loading.Progress("保存表单...", 30);
                    // The result of SaveBill is what Save returns. The functions and rights below
                    // are saved whether or not this result is true.
                    bool ret = ServerHelper.Instance.BillServer.SaveBill(BillCell.Detail, tables, fields, BillCell.CellData, items, BillCell.CellTypeInfos);
                    loading.Progress("保存取数函数...", 60);
                    var lstFuns = new List<UserFunctionsInfo>();
                    var lstParams = new List<FunParameterInfo>();
                    var lstFilters = new List<FunFilterInfo>();
                    // Each UDF2 adds one function and appends its parameters and filters to the
                    // shared lists, which are sent in a single call.
                    foreach (UserDefineFun2 udf2 in BillCell.UDF2s)
                    {
                        lstFuns.Add(udf2.FunInfo);
                        udf2.GetParams(lstParams);
                        udf2.GetFilters(lstFilters);
                    }
                    ServerHelper.Instance.BillServer.SaveFun2(BillCell.FormID, lstFuns, lstParams, lstFilters);
                    saveUserFun();
                    loading.Progress("保存权限...", 85);
                    // On the first save the tree is told to add the new form, and UpdUserid is
                    // set, which later saves use to skip the publish question.
                    if (BillCell.Detail.UpdUserid == Guid.Empty)
                    {
                        DockViewActivateEventArgs args = new DockViewActivateEventArgs();
                        args.dataInfo = BillCell.Detail;
                        AddBillOfDocument2Tree.Invoke(this, args);
                        BillCell.Detail.UpdUserid = ServerHelper.Instance.CurrentUserId;
                    }
                    ServerHelper.Instance.SaveRTRight(BillCell.Detail, RTRight);
                    // Only the page's own flag is cleared here, so IsDirty can still be true if
                    // the base isDirty() reports changes.
                    _bDirty = false;
                    loading.Progress("保存成功", 100);
                    loading.LoadClose(this);
                    closeProcessBarHelper.DisableAutoClose();
                    return ret;
                }
            }
            catch (Exception e)
            {
                // An exception is shown to the user and logged, and Save then returns false.
                RadUIUtility.S_ErrorMessageBox(this, e.Message);
                s_log.ErrorFormat("SaveBill raise Exception: {0}", e.Message);
                return false;
            }
        }

        public void ReleaseAccessLock()
        {
            // Asks the server to close this form by its Id.
            ServerHelper.Instance.BillServer.CloseForm(BillCell.Detail.Id);
        }
        #endregion

        protected override void cellMenu(_DCell2000Events_MouseRClickEvent e)
        {
            BillMenu menu = new BillMenu();
            bool isWholeRowSelect = CellWrap.IsWholeRowSelect(BillCell.CellControl);
            bool isWholeColSelect = CellWrap.IsWholeColSelect(BillCell.CellControl);
            // Row delete is disabled only when whole columns, and not whole rows, are selected.
            // Column delete is handled the same way in reverse. A plain cell range leaves both
            // enabled.
            menu.RowDelEnable = isWholeRowSelect || !isWholeColSelect;
            menu.ColDelEnable = isWholeColSelect || !isWholeRowSelect;
            menu.ShowMenu();
        }

        #region IUndo 成员
        public void Undo()
        {
            _undo();
        }

        public void Redo()
        {
            _redo();
        }
        #endregion

        private static log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(BillOfDocumentView));
    }
}
