/*
 * Shows the tables of one external data source in the left grid and the fields of the selected
 * table in the right grid, and lets the user switch tables on or off and give tables and fields
 * aliases. The constructor builds both grids, then initionlizeTables fetches the tables through
 * ServerHelper.Instance.BillServer and selects the first one, and the table grid's SelChanged
 * handler loads that table's fields. Each grid row keeps its record id as a GUID string in the
 * note of column 1, which the handlers read back to find the matching item in _tables or
 * _fieldInfos. An accepted edit is saved to the server and the count labels above the grids are
 * redrawn.
 */
using AxCELL50Lib_ECELL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Docking;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public partial class DataInterfaceSettingView : UserControl, IDockView, IDockPanel, IExternDataOperate
    {
        #region 成员变量

        /// <summary>
        /// 数据源ID
        /// </summary>
        private Guid _dataBaseID;

        /// <summary>
        /// 数据源下的表集合
        /// </summary>
        private IList<PELRILOR.Model.ExternalTableInfo> _tables;

        /// <summary>
        /// 表下的字段集合
        /// </summary>
        private IList<PELRILOR.Model.ExternalFieldInfo> _fieldInfos = new List<PELRILOR.Model.ExternalFieldInfo>();

        /// <summary>
        /// 字段Cell
        /// </summary>
        private CellWrap _cellWrapRows;

        /// <summary>
        /// 表Cell
        /// </summary>
        private CellWrap _cellWrapTables;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataInterfaceSettingView(Guid databaseID)
        {
            // The grid setup below must follow InitializeComponent, which creates both AxCell
            // controls. Each grid gets one header row (row 0) with texts in columns 1 to 3 and
            // fixed column widths, which DataInterfaceSettingView_SizeChanged later recomputes.
            InitializeComponent();

            //ECell登录
            CellWrap.ECellLogin(this.axCellTables);

            //ECell登录
            CellWrap.ECellLogin(this.axCellRows);

            //去掉Excel底部
            this.axCellTables.ShowSheetLabel(0, 0);
            //去掉分页虚线
            this.axCellTables.ShowPageBreak(0);
            //设置背景色
            this.axCellTables.WndBkColor = ColorTranslator.ToWin32(Color.White);
            //设置单元格拖动设置
            this.axCellTables.AllowDragdrop = false;
            //扩展属性
            this.axCellTables.AllowExtend = false;
            //去掉侧面选方格
            this.axCellTables.ShowSideLabel(0, 0);
            //列数
            this.axCellTables.SetCols(4, 0);
            //行数
            this.axCellTables.SetRows(1, 0);
            //启用
            this.axCellTables.SetCellString(1, 0, 0, "启用");
            //表名
            this.axCellTables.SetCellString(2, 0, 0, "表名");
            //别名
            this.axCellTables.SetCellString(3, 0, 0, "别名");
            //设置第一列的宽度
            this.axCellTables.SetColWidth(1, 40, 1, 0);
            //设置第二列的宽度
            this.axCellTables.SetColWidth(1, 170, 2, 0);
            //设置第三列的宽度
            this.axCellTables.SetColWidth(1, 170, 3, 0);


            // In the table grid, paste is refused, delete and edit finish act on the alias column,
            // the check cell toggles use, and a row change reloads the field grid.
            this.axCellTables.OnPaste += new _DCell2000Events_OnPasteEventHandler(this.axCellTables_OnPaste);
            this.axCellTables.AllowDelCell += new _DCell2000Events_AllowDelCellEventHandler(this.axCellTables_AllowDelCell);
            this.axCellTables.CheckCellChanged += new _DCell2000Events_CheckCellChangedEventHandler(this.axCellTables_CheckCellChanged);
            this.axCellTables.EditFinish += new _DCell2000Events_EditFinishEventHandler(this.axCellTables_EditFinish);
            this.axCellTables.SelChanged += new _DCell2000Events_SelChangedEventHandler(this.axCellTables_SelChanged);

            //去掉Excel底部
            this.axCellRows.ShowSheetLabel(0, 0);
            //去掉分页虚线
            this.axCellRows.ShowPageBreak(0);
            //设置背景色
            this.axCellRows.WndBkColor = ColorTranslator.ToWin32(Color.White);
            //设置单元格拖动设置
            this.axCellRows.AllowDragdrop = false;
            //扩展属性
            this.axCellRows.AllowExtend = false;
            //去掉侧面选方格
            this.axCellRows.ShowSideLabel(0, 0);
            //列数
            this.axCellRows.SetCols(4, 0);
            //行数
            this.axCellRows.SetRows(1, 0);
            //字段名
            this.axCellRows.SetCellString(1, 0, 0, "字段名");
            //别名
            this.axCellRows.SetCellString(2, 0, 0, "别名");
            //类型
            this.axCellRows.SetCellString(3, 0, 0, "类型");
            //设置第一列的宽度
            this.axCellRows.SetColWidth(1, 130, 1, 0);
            //设置第二列的宽度
            this.axCellRows.SetColWidth(1, 130, 2, 0);
            //设置第三列的宽度
            this.axCellRows.SetColWidth(1, 120, 3, 0);

            // The field grid reuses the table grid's paste handler, so paste is refused in both
            // grids; it gets no SelChanged or CheckCellChanged handler.
            this.axCellRows.OnPaste += new _DCell2000Events_OnPasteEventHandler(this.axCellTables_OnPaste);
            this.axCellRows.AllowDelCell += new _DCell2000Events_AllowDelCellEventHandler(this.axCellRows_AllowDelCell);
            this.axCellRows.EditFinish += new _DCell2000Events_EditFinishEventHandler(this.axCellRows_EditFinish);
            // MyId and ReFresh read this id later.
            this._dataBaseID = databaseID;
            this.initionlizeTables(databaseID);
        }
        /// <summary>
        /// 禁用粘贴
        /// </summary>
        private void axCellTables_OnPaste(object sender, AxCELL50Lib_ECELL._DCell2000Events_OnPasteEvent e)
        {
            //不允许粘贴
            e.approve = 0;
        }
        /// <summary>
        /// 表Cell快捷键删除
        /// </summary>
        private void axCellTables_AllowDelCell(object sender, AxCELL50Lib_ECELL._DCell2000Events_AllowDelCellEvent e)
        {
            // GetSelectCells goes through _cellWrapTables, which DataInterfaceSettingView_Load
            // creates, so this handler needs Load to have run. X is the column and Y the row of
            // each selected cell; only cells in column 3, the alias column, change data, and each
            // one is cleared, saved and the labels redrawn.
            foreach (var cellPoint in this._cellWrapTables.GetSelectCells())
            {
                if (cellPoint.X == 3)
                {
                    // The row's table id comes from the note on column 1; new Guid throws a
                    // FormatException if the note is not a GUID string, and [0] throws if no table
                    // in _tables has that id.
                    var guid = this.axCellTables.GetCellNote(1, cellPoint.Y, 0);
                    var tableID = new Guid(guid);
                    var tableInfo = this._tables.Where(p => p.Id == tableID).ToList()[0];
                    tableInfo.TableAlias = string.Empty;

                    ServerHelper.Instance.BillServer.SaveExternalTable(tableInfo);
                    this._tables.Where(p => p.Id == tableID).ToList()[0].TableAlias = string.Empty;
                    this.changeTablesState();
                }
            }
        }
        /// <summary>
        /// 字段Cell快捷键删除
        /// </summary>
        private void axCellRows_AllowDelCell(object sender, AxCELL50Lib_ECELL._DCell2000Events_AllowDelCellEvent e)
        {
            //遍历选中的列
            foreach (var cellPoint in this._cellWrapRows.GetSelectCells())
            {
                // Column 2 is the alias column of the field grid, so only alias cells are cleared;
                // other selected cells leave the data untouched.
                if (cellPoint.X == 2)
                {
                    var guid = this.axCellRows.GetCellNote(1, cellPoint.Y, 0);
                    var fieldID = new Guid(guid);
                    var fieldInfo = this._fieldInfos.Where(p => p.Id == fieldID).ToList()[0];
                    fieldInfo.FieldAlias = string.Empty;
                    this._fieldInfos.Where(p => p.Id == fieldID).ToList()[0].FieldAlias = string.Empty;
                    ServerHelper.Instance.BillServer.SaveExternalField(fieldInfo);
                    this.changeRowsState();
                }
            }
        }
        /// <summary>
        /// 字段cell编辑完成
        /// </summary>
        private void axCellRows_EditFinish(object sender, AxCELL50Lib_ECELL._DCell2000Events_EditFinishEvent e)
        {
            if (this._cellWrapRows.GetSelectCells().Count != 1 && this._cellWrapRows.GetSelectCells()[0].X != 1)
            {
                return;
            }

            var point = this._cellWrapRows.GetSelectCells()[0];
            if (this.axCellRows.GetCellString(point.X, point.Y, 0) == this.axCellRows.GetCellString2(point.X, point.Y, 0))
            {
                return;
            }

            // A non-empty alias already held by any field of the loaded table is refused: the
            // message is shown and approve = 0 rejects the edit. For example, if field A has alias
            // amount, typing amount on field B is refused. An empty alias always passes, so any
            // number of fields may have none.
            if (this._fieldInfos.Where(p => p.FieldAlias == e.text).ToList().Count > 0 && !string.IsNullOrEmpty(e.text))
            {
                RadUIUtility.S_ShowMessageBox("别名 \"" + e.text + "\" 已存在，请重新输入!", "提示");
                e.approve = 0;
                return;
            }

            Guid fieldID;
            {
                // The field id is read from column 1 of the edited row, where
                // axCellTables_SelChanged stored it.
                var guid = this.axCellRows.GetCellNote(1, this._cellWrapRows.GetSelectCells()[0].Y, 0);
                fieldID = new Guid(guid);
            }

            var fieldInfo = this._fieldInfos.Where(p => p.Id == fieldID).ToList()[0];
            // The list is updated before changeRowsState so the alias count includes the new
            // value; the server save comes last.
            fieldInfo.FieldAlias = e.text;
            this._fieldInfos.Where(p => p.Id == fieldID).ToList()[0].FieldAlias = e.text;
            this.changeRowsState();
            ServerHelper.Instance.BillServer.SaveExternalField(fieldInfo);
        }

        /// <summary>
        /// 表选择状态发生改变
        /// </summary>
        private void axCellTables_SelChanged(object sender, AxCELL50Lib_ECELL._DCell2000Events_SelChangedEvent e)
        {
            // e.newrow is the row just selected. initionlizeTables stores ids only on rows 1 and
            // up, so the id lookup assumes a data row.
            var guid = this.axCellTables.GetCellNote(1, e.newrow, 0);
            var tableID = new Guid(guid);
            var tableInfo = this._tables.Where(p => p.Id == tableID).ToList()[0];

            // Fields are fetched from the server on every row change and replace the previous
            // list; both the field grid and the field labels read this list.
            this._fieldInfos = ServerHelper.Instance.BillServer.GetTableField(tableInfo);

            // One extra row holds the header, so a table with 6 fields gives 7 rows, with fields
            // in rows 1 to 6.
            this.axCellRows.SetRows(this._fieldInfos.Count + 1, 0);
            for (var i = 0; i < this._fieldInfos.Count; i++)
            {
                this.axCellRows.SetCellString(1, i + 1, 0, this._fieldInfos[i].FieldName);
                this.axCellRows.SetCellString(2, i + 1, 0, this._fieldInfos[i].FieldAlias);
                this.axCellRows.SetCellString(3, i + 1, 0, this._fieldInfos[i].ConvertType);
                this.axCellRows.SetCellNote(1, i + 1, 0, this._fieldInfos[i].Id.ToString());
                // The name and type columns get input mode 5, the same mode initionlizeTables
                // gives the table-name column; the alias column 2 keeps its default so it can be
                // edited.
                this.axCellRows.SetCellInput(1, i + 1, 0, 5);
                this.axCellRows.SetCellInput(3, i + 1, 0, 5);
            }

            // The use flag is read from the check cell in column 1 of the new row, where 1 means
            // in use.
            var used = this.axCellTables.GetCellDouble2(1, e.newrow, 0) == 1;
            // Listeners tell enabled from disabled by the sender: this when the table is in use,
            // null when not. The constructor selects the first table before anyone has subscribed.
            if (this.UIEnabledEvent != null)
                this.UIEnabledEvent.Invoke(used ? (object)this : null, null);
            this.changeRowsState();
        }
        /// <summary>
        /// 表Celle编辑完成
        /// </summary>
        private void axCellTables_EditFinish(object sender, AxCELL50Lib_ECELL._DCell2000Events_EditFinishEvent e)
        {
            if (this._cellWrapTables.GetSelectCells().Count != 1 && this._cellWrapTables.GetSelectCells()[0].X != 1)
            {
                return;
            }

            var point = this._cellWrapTables.GetSelectCells()[0];
            if (this.axCellTables.GetCellString(point.X, point.Y, 0) == this.axCellTables.GetCellString2(point.X, point.Y, 0))
            {
                return;
            }

            // A non-empty alias already held by any table of this data source is refused and
            // approve = 0 rejects the edit; empty aliases are never refused, so clearing an alias
            // by editing always passes this check.
            if (this._tables.Where(p => p.TableAlias == e.text).ToList().Count > 0 && !string.IsNullOrEmpty(e.text))
            {
                RadUIUtility.S_ShowMessageBox("数据表别名 \"" + e.text + "\" 已存在，请重新输入!", "提示");
                e.approve = 0;
                return;
            }

            Guid tableID;
            {
                // The table id comes from the note on column 1 of the edited row.
                var guid = this.axCellTables.GetCellNote(1, this._cellWrapTables.GetSelectCells()[0].Y, 0);
                tableID = new Guid(guid);
            }

            var tableInfo = this._tables.Where(p => p.Id == tableID).ToList()[0];
            tableInfo.TableAlias = e.text;

            // The table is saved to the server before the labels are redrawn with the new alias
            // count.
            ServerHelper.Instance.BillServer.SaveExternalTable(tableInfo);
            this._tables.Where(p => p.Id == tableID).ToList()[0].TableAlias = e.text;
            this.changeTablesState();
        }
        /// <summary>
        /// 启用或者禁用
        /// </summary>
        private void axCellTables_CheckCellChanged(object sender, AxCELL50Lib_ECELL._DCell2000Events_CheckCellChangedEvent e)
        {
            // The check cell is column 1, the same cell that holds the id note, so e.col and e.row
            // address both the check value and the table id.
            var used = this.axCellTables.GetCellDouble2(e.col, e.row, 0) == 1;

            var guid = this.axCellTables.GetCellNote(e.col, e.row, 0);
            var tableID = new Guid(guid);

            this.setUsed(tableID, used, e.row);
        }

        /// <summary>
        /// 设置表启用状态
        /// </summary>
        private void setUsed(Guid tableID, bool isUse, int row)
        {
            // Shared by the check-cell handler and the public SetUsed. IsUse is stored as a short,
            // 1 for in use and 0 for not, the value changeTablesState counts.
            var tableInfo = this._tables.Where(p => p.Id == tableID).ToList()[0];
            tableInfo.IsUse = (short)(isUse ? 1 : 0);
            ServerHelper.Instance.BillServer.SaveExternalTable(tableInfo);
            this._tables.Where(p => p.Id == tableID).ToList()[0].IsUse = (short)(isUse ? 1 : 0);
            // Listeners get this as sender when the table is enabled and null when disabled, the
            // same convention as axCellTables_SelChanged.
            this.UIEnabledEvent.Invoke(isUse ? (object)this : null, null);
            this.changeTablesState();
            // The check value goes to the table's own row, which the caller passes with tableID.
            this.axCellTables.SetCellDouble(1, row, 0, tableInfo.IsUse);
        }

        #endregion

        /// <summary>
        /// load
        /// </summary>
        private void DataInterfaceSettingView_Load(object sender, EventArgs e)
        {
            // The CellWrap helpers are created here, after the constructor has filled the grids;
            // the delete, edit-finish and SetUsed paths read selections through them.
            this._cellWrapRows = new CellWrap(this.axCellRows);
            this._cellWrapTables = new CellWrap(this.axCellTables);
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void initionlizeTables(Guid databaseID)
        {
            // All data sources are fetched and the one with databaseID is picked; [0] throws if
            // none matches.
            var dataSources = ServerHelper.Instance.BillServer.GetAllDataSource();
            var data = dataSources.Where(p => p.Id == databaseID).ToList()[0];
            this._tables = ServerHelper.Instance.BillServer.GetDataBaseTable(data);

            // Row count is the table count plus the header row. Each table row gets a check cell
            // in column 1 holding IsUse, the name in column 2, the alias in column 3, and the id
            // as the note of column 1.
            this.axCellTables.SetRows(this._tables.Count + 1, 0);
            for (var i = 0; i < _tables.Count; i++)
            {
                this.axCellTables.SetCheckCell(1, i + 1, 0, "", 1);
                this.axCellTables.SetCellDouble(1, i + 1, 0, this._tables[i].IsUse);
                this.axCellTables.SetCellString(2, i + 1, 0, this._tables[i].TableName);
                this.axCellTables.SetCellString(3, i + 1, 0, this._tables[i].TableAlias);
                this.axCellTables.SetCellNote(1, i + 1, 0, this._tables[i].Id.ToString());
                this.axCellTables.SetCellInput(2, i + 1, 0, 5);
            }

            if (this._tables.Count > 0)
            {
                // Selecting the alias cell of row 1 makes the first table current; for a data
                // source with no tables nothing is selected and no field list is loaded.
                this.axCellTables.SelectRange2(3, 1, 3, 1);
            }

            this.changeTablesState();
            // changeRowsState reads _fieldInfos, which the table grid's SelChanged handler
            // assigns; until a table is selected it is empty, so the field counts show 0.
            this.changeRowsState();
        }
        /// <summary>
        /// 改变表启用的状态
        /// </summary>
        private void changeTablesState()
        {
            // With 5 tables, 2 of them with IsUse 1 and 3 with non-empty aliases, the three labels
            // show 2, 3 and 5.
            this.lblUsedTableCount.Text =
                "已启用  " + this._tables.Where(p => p.IsUse == 1).Count() + "  个";
            this.lblTablesAliasCount.Text =
                "设置别名  " + this._tables.Where(p => !string.IsNullOrEmpty(p.TableAlias)).Count() + "  个";
            this.lblTableTotal.Text =
                "总数  " + this._tables.Count + "  个";
        }

        /// <summary>
        /// 改变字段启用的状态
        /// </summary>
        private void changeRowsState()
        {
            // Fields have no use flag here, so only aliases and the total are counted; an empty
            // _fieldInfos shows 0 for both.
            this.lblRowsAliasCount.Text =
                "设置别名  " + this._fieldInfos.Where(p => !string.IsNullOrEmpty(p.FieldAlias)).Count() + "  个";
            this.lblRowsTotal.Text =
                "总数  " + this._fieldInfos.Count() + "  个";
        }

        #region IDockView

        /// <summary>
        /// 关闭当前视图
        /// </summary>
        /// <returns>是否关闭成功</returns>
        public bool Close()
        {
            // The view expects its parent to be a UserDockForm; closing that form closes the view,
            // and the method always returns true.
            var thisForm = this.Parent as UserDockForm;
            thisForm.Close();
            return true;
        }

        /// <summary>
        /// 获取当前视图所属的模块
        /// </summary>
        public Guid Owner
        {
            get
            {
                // Reading Owner always throws NotSupportedException.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// 获取当前视图ID
        /// </summary>
        public Guid MyId
        {
            get
            {
                // The view is identified by the id of the data source it shows, the id passed to
                // the constructor.
                return this._dataBaseID;
            }
        }

        /// <summary>
        /// 停靠视图激活事件
        /// </summary>
        public DockViewActivateEventHandler DockViewActivateEvent { get; set; }

        /// <summary>
        /// 取消激活前
        /// </summary>
        public bool PreDeactivate()
        {
            // Deactivation is never vetoed.
            return true;
        }

        /// <summary>
        /// 激活
        /// </summary>
        public void Activate(bool bChangeRibbon)
        {
            // Nothing is raised unless the ribbon is to change; otherwise listeners get
            // bTabItemVisible set to true.
            if (!bChangeRibbon)
            {
                return;
            }

            var tmpEventArgs = new DockViewActivateEventArgs();
            tmpEventArgs.bTabItemVisible = true;
            this.DockViewActivateEvent.Invoke(this, tmpEventArgs);
        }

        /// <summary>
        /// 取消激活
        /// </summary>
        /// <param name="bChangeRibbon">是否改变Ribbon的状态</param>
        public void Deactivate(bool bChangeRibbon)
        {
            if (!bChangeRibbon)
            {
                return;
            }

            // Deactivation sends fresh arguments without setting bTabItemVisible, so it keeps its
            // default value.
            var deactivateEventArgs = new DockViewActivateEventArgs();
            this.DockViewActivateEvent.Invoke(this, deactivateEventArgs);
        }

        /// <summary>
        /// UI激活事件
        /// </summary>
        public event EventHandler<UIEnabledEventArgs> UIEnabledEvent;

        /// <summary>
        /// 设置表的Used
        /// </summary>
        public void SetUsed(bool used)
        {
            // The row comes from the first selected cell of the table grid, so the table affected
            // is the one under the current selection.
            var row = this._cellWrapTables.GetSelectCells()[0].Y;
            var tableIDStr = this.axCellTables.GetCellNote(1, row, 0);
            var tableID = new Guid(tableIDStr);
            this.setUsed(tableID, used, row);
        }

        /// <summary>
        /// 刷新页面
        /// </summary>
        public void ReFresh()
        {
            // Reloads the table list from the server and rebuilds the table grid with the stored
            // data source id.
            this.initionlizeTables(this._dataBaseID);
        }
        #endregion

        /// <summary>
        /// 设置大小改变
        /// </summary>
        private void DataInterfaceSettingView_SizeChanged(object sender, EventArgs e)
        {
            // Each grid takes the full height less 40 and half the width less 24, and the field
            // grid starts 12 past the middle. For an 854 by 600 view: height 560, width 427 - 24 =
            // 403, field grid x = 427 + 12 = 439.
            this.axCellTables.Height = this.Size.Height - 40;
            this.axCellRows.Height = this.Size.Height - 40;
            this.axCellTables.Width = this.Size.Width / 2 - 24;
            this.axCellRows.Width = this.Size.Width / 2 - 24;
            this.axCellRows.Location = new Point(this.Size.Width / 2 + 12, this.axCellRows.Location.Y);

            // Column 1 keeps 40 for the check cell and columns 2 and 3 split the rest less 70; for
            // width 403 each gets (403 - 70) / 2 = 166 by integer division.
            this.axCellTables.SetColWidth(1, 40, 1, 0);
            this.axCellTables.SetColWidth(1, (this.axCellTables.Size.Width - 70) / 2, 2, 0);
            this.axCellTables.SetColWidth(1, (this.axCellTables.Size.Width - 70) / 2, 3, 0);

            // The three field columns share the width equally; for width 403 each gets 403 / 3 =
            // 134.
            this.axCellRows.SetColWidth(1, this.axCellRows.Size.Width / 3, 1, 0);
            this.axCellRows.SetColWidth(1, this.axCellRows.Size.Width / 3, 2, 0);
            this.axCellRows.SetColWidth(1, this.axCellRows.Size.Width / 3, 3, 0);
        }
    }
}
