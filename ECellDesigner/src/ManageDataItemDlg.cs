/*
 * Lets the user rename or delete the data tables of a BillOfDocumentView and rename, delete, move
 * or re-flag their data items, holding every edit back until OK. The list box shows the single
 * table first, then each multi table. Selecting one rebuilds the embedded cell grid from the
 * model, then replays each pending command's UpdateData so uncommitted edits stay visible. Button
 * clicks, in-place edits, check-box changes and key-menu changes each append a ManageDataItemCmd
 * to _cmd instead of touching the model. On OK, checkValidity runs the key checks, and only if
 * they pass is each command's Excute called on the view in queue order with undo switched off;
 * Cancel drops the queue.
 */
using AxCELL50Lib_ECELL;
using CellFunction;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Docking;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public partial class ManageDataItemDlg : OcxForm
    {
        /// <summary>
        /// The document view being edited; its tables and items stay unchanged until OK, when the
        /// queued commands run against it.
        /// </summary>
        private BillOfDocumentView _bodv;
        /// <summary>
        /// Key settings of the single table: reset and reloaded by fillCell, rebuilt by
        /// checkValidity, and handed to the key menu opened from column 5.
        /// </summary>
        private DataItemPK _pk = new DataItemPK();
        /// <summary>
        /// Chooses the destination cell when an item is moved; while it is in picker mode, a close
        /// request only leaves that mode.
        /// </summary>
        private FunctionParameterPicker _functionParameterPicker;
        /// <summary>
        /// Table last loaded into the grid by fillCell; every command built from grid events takes
        /// its Id from here.
        /// </summary>
        private BillDataTable _currentDataTable;
        /// <summary>
        /// Latest new name of each renamed item, grouped by table; renaming the same item again
        /// overwrites its entry, while a further command is still queued.
        /// </summary>
        private Dictionary<BillDataTable, Dictionary<DataItem, string>> changeNameDataItem = new Dictionary<BillDataTable, Dictionary<DataItem, string>>();
        /// <summary>
        /// Items the user confirmed for deletion, grouped by table; filled in radButton5_Click.
        /// </summary>
        private Dictionary<BillDataTable, List<DataItem>> delDataItem = new Dictionary<BillDataTable, List<DataItem>>();
        /// <summary>
        /// True while the grid shows the single table; it gates the key and must-fill columns and
        /// the events that read them.
        /// </summary>
        private bool _isSingleMode;
        /// <summary>
        /// Item of the grid row last selected, found through the id stored in that row's column-1
        /// note.
        /// </summary>
        private DataItem _currentDataItem;
        /// <summary>
        /// Name rule applied to both dialog renames and in-place renames of items.
        /// </summary>
        private IRestrictInput _RestrictInput = DBRestrictInput.Singleton;
        //--------------------------------------------------------
        private Dictionary<Guid, string> _dataItemCell = new Dictionary<Guid, string>();
        /// <summary>
        /// Cells already holding a data item, keyed by Point(col, row); hasDataItem checks only the
        /// keys, so a move onto any registered cell is refused.
        /// </summary>
        private Dictionary<Point, int> _dataItemMap = new Dictionary<Point, int>();
        /// <summary>
        /// Pending edits in the order they were made; fillCell replays them onto the grid and
        /// radButton1_Click executes them against the view in this same order.
        /// </summary>
        private List<ManageDataItemCmd> _cmd = new List<ManageDataItemCmd>();
        /// <summary>
        /// Sets up the grid with header row 0 and columns 1 to 3, wires the grid and key-menu
        /// events to this dialog, then fills the table list, which in turn loads the first table.
        /// </summary>
        public ManageDataItemDlg(BillOfDocumentView bodv)
        {
            _bodv = bodv;
            InitializeComponent();
            CellWrap.ECellLogin(axCell1);
            _functionParameterPicker = new FunctionParameterPicker(this);
            // Sheet labels, page breaks and side labels are hidden, and drag-drop and extending
            // are off, so the grid works only as an item list.
            axCell1.ShowSheetLabel(0, 0);
            axCell1.ShowPageBreak(0);
            axCell1.WndBkColor = ColorTranslator.ToWin32(Color.White);
            axCell1.AllowDragdrop = false;
            axCell1.AllowExtend = false;
            axCell1.ShowSideLabel(0, 0);
            // Row 0 is the header row; SetRows(1, 0) below leaves only that row until fillCell
            // inserts one row per item.
            axCell1.SetCellString(1, 0, 0, "区域");
            axCell1.SetCellString(2, 0, 0, "名称");
            axCell1.SetCellString(3, 0, 0, "类型");
            axCell1.RdonlyCellColor = ColorTranslator.ToWin32(Color.White);
            axCell1.SetRows(1, 0);
            axCell1.SelChanged += axCell1_SelChanged;
            axCell1.EditFinish += axCell1_EditFinish;
            axCell1.MouseLClick += axCell1_MouseLClick;
            axCell1.CheckCellChanged += new _DCell2000Events_CheckCellChangedEventHandler(axCell1_CheckCellChanged);
            // This assignment replaces any callback the shared menu for this control had, so key
            // changes from the menu reach onPkChanging here.
            DataItemMenu.Singleton(axCell1).PKChanging = onPkChanging;
            // Runs last because selecting the first table fills the grid and needs the columns and
            // event hooks above.
            initListBox();
        }

        /// <summary>
        /// Called by the key menu when a key cell changes. It reads the item id from the row's
        /// column-1 note and queues a key change only for column 5 in single mode, so every key
        /// command refers to the single table.
        /// </summary>
        private void onPkChanging(object o, PkEventArgs e)
        {
            Guid id = new Guid(axCell1.GetCellNote(1, e.row, 0));
            if (_isSingleMode)
            {
                if (e.col == 5)
                {
                    _cmd.Add(new DataItemPKChanged(_currentDataTable.Id, id, e.PK));
                }
            }
        }

        private void axCell1_CheckCellChanged(object sender, _DCell2000Events_CheckCellChangedEvent e)
        {
            // The column-1 note of the changed row holds the item id, written by fillCell.
            Guid id = new Guid(axCell1.GetCellNote(1, e.row, 0));
            if (_isSingleMode)
            {
                if (e.col == 6)
                {
                    // A ticked check cell holds 1; any other value, 0 included, is queued as not
                    // must-fill.
                    bool bMustFill = (axCell1.GetCellDouble(e.col, e.row, 0) == (double)1);
                    _cmd.Add(new DataItemMustFillChanged(_currentDataTable.Id, id, bMustFill));
                }
            }
        }

        private void axCell1_MouseLClick(object sender, _DCell2000Events_MouseLClickEvent e)
        {
            // A click without a column index (-1) is ignored.
            if (e.col == -1)
            {
                return;
            }
            // Only events whose updn equals 1 go further; clicks in column 1 then stop, and only
            // column 5 of the single table opens the key menu.
            if (e.updn == 1)
            {
                if (e.col == 1)
                {
                    return;
                }
                if (_isSingleMode)
                {
                    if (e.col == 5)
                    {
                        DataItemMenu.Singleton(axCell1).ShowMenuOnlyForSingle(e.col, e.row, _pk);
                    }
                }
            }
        }

        private void ManageDataItemDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While a move destination is being picked, the close is cancelled and the picker is
            // taken out of picker mode instead, so closing during a pick only ends the pick.
            if (_functionParameterPicker.PickerMode)
            {
                e.Cancel = true;
                _functionParameterPicker.UnTransform();
            }
        }

        private void initListBox()
        {
            // The single table goes in first, so it is at index 0 whenever one exists; fillCell
            // and SelChanged tell single from multi by comparing with _bodv.SingleDataTable.
            if (_bodv.SingleDataTable != BillDataTable.Empty)
            {
                RadListBoxItem item = new RadListBoxItem();
                item.Text = _bodv.SingleDataTable.Name;
                item.Tag = _bodv.SingleDataTable;
                radListBox1.Items.Add(item);
                foreach (DataItem di in _bodv.SingleDataTable.DataItems)
                {
                    // Dictionary.Add throws if two items share a cell, so each (col, row) may be
                    // registered once; single-table items register only their own cell.
                    _dataItemMap.Add(new Point(di.Col, di.Row), 20);
                }
            }

            foreach (BillDataTable dt in _bodv.MulitDataTable)
            {
                RadListBoxItem item = new RadListBoxItem();
                item.Text = dt.Name;
                item.Tag = dt;
                radListBox1.Items.Add(item);
                foreach (DataItem data in dt.DataItems)
                {
                    _dataItemMap.Add(new Point(data.Col, data.Row), 1);
                    // A multi-table item covers Length rows down its column: at (2, 5) with Length
                    // 3 it registers (2, 5), (2, 6) and (2, 7); a Length of 1 or less registers
                    // only the start cell.
                    for (int i = 1; i < data.Length; i++)
                    {
                        _dataItemMap.Add(new Point(data.Col, data.Row + i), 2);
                    }
                }
            }
            // Setting the index raises SelectedIndexChanged, which loads the first table into the
            // grid; with no tables the grid keeps only its header row.
            if (radListBox1.SelectedIndex == -1 && radListBox1.Items.Count > 0)
            {
                radListBox1.SelectedIndex = 0;
            }
        }

        private void radListBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = radListBox1.SelectedIndex;
            if (index == -1)
            {
                this.radButton4.Enabled = false;
                this.radButton3.Enabled = false;
                return;
            }
            // A newly chosen table has no selected row yet, so the item buttons stay disabled
            // until SelChanged finds an item, while the table buttons follow whether any entry is
            // selected.
            this.radButton4.Enabled = true;
            this.radButton3.Enabled = true;
            this.radButton5.Enabled = false;
            this.radButton6.Enabled = false;
            this.radButton7.Enabled = false;
            BillDataTable dt = radListBox1.Items[index].Tag as BillDataTable;
            if (dt == null)
            {
                return;
            }
            fillCell(dt);
        }
        
        /// <summary>
        /// Rebuilds the grid for one table: it picks columns by mode, reloads _pk, writes one row
        /// per item with the item id in the column-1 note, then replays pending commands so
        /// uncommitted edits show.
        /// </summary>
        private void fillCell(BillDataTable dt)
        {
            _pk.Reset();
            if (_bodv.SingleDataTable == dt)
            {
                _isSingleMode = true;
                // In single mode columns 5 and 6 hold key and must-fill; in both modes column 4 is
                // kept at width 0.
                axCell1.SetCols(7, 0);
                axCell1.SetCellString(5, 0, 0, "唯一");
                axCell1.SetCellString(6, 0, 0, "必填");
                axCell1.SetColWidth(1, 60, 1, 0);
                axCell1.SetColWidth(1, 220, 2, 0);
                axCell1.SetColWidth(1, 60, 3, 0);
                axCell1.SetColWidth(1, 0, 4, 0);
                axCell1.SetColWidth(1, 105, 5, 0);
                axCell1.SetColWidth(1, 35, 6, 0);
                // Loads the single table's stored keys into _pk after the Reset above; in multi
                // mode _pk stays empty.
                _pk.UpdateSingle(dt);
            }
            else
            {
                _isSingleMode = false;
                axCell1.SetCols(4, 0);
                axCell1.SetColWidth(1, 60, 1, 0);
                axCell1.SetColWidth(1, 220, 2, 0);
                axCell1.SetColWidth(1, 60, 3, 0);
                axCell1.SetColWidth(1, 0, 4, 0);
            }
            _currentDataTable = dt;
            // Drops every item row and leaves header row 0; rows are then inserted from 1 in item
            // order, so row idx holds the idx-th item.
            axCell1.SetRows(1, 0);
            int idx = 1;
            foreach (DataItem data in dt.DataItems)
            {
                axCell1.InsertCleanRow(idx, 1, 0);
                axCell1.SetCellInput(1, idx, 0, (int)emCInputType.c_itCalculate);
                axCell1.SetCellInput(2, idx, 0, (int)emCInputType.c_itString);
                axCell1.SetCellInput(3, idx, 0, (int)emCInputType.c_itCalculate); 
                // The column-1 note carries the item id, and every handler and UpdateData maps a
                // row back to its item through it.
                axCell1.SetCellNote(1, idx, 0, data.Id.ToString());
                axCell1.SetCellString(1, idx, 0, data.RefStr);
                axCell1.SetCellString(2, idx, 0, data.Name);
                axCell1.SetCellString(3, idx, 0, data.Type);
                if (_isSingleMode)
                {
                    axCell1.SetCellInput(5, idx, 0, (int)emCInputType.c_itString);
                    axCell1.SetDroplistCell(5, idx, 0, "ab", (int)emCDropList.c_dlEditable);
                    axCell1.SetCellString(5, idx, 0, data.PK);
                    axCell1.SetCheckCell(6, idx, 0, "", (int)emCCheckCell.c_dfNorPlus);
                    axCell1.SetCellDouble(6, idx, 0, data.MustFill ? 1 : 0);
                    // An item that has a key is shown as must-fill: its check cell is set to 1 and
                    // given the same calculate input type as columns 1 and 3.
                    if (!string.IsNullOrEmpty(data.PK))
                    {
                        axCell1.SetCellInput(6, idx, 0, (int)emCInputType.c_itCalculate);
                        axCell1.SetCellDouble(6, idx, 0, 1);
                    }
                }
                idx++;
            }
            // Each UpdateData ignores other tables, so only edits for dt change the fresh rows.
            // Key commands are also fed into _pk after UpdateSingle(dt), so the latest pending key
            // replaces the stored one.
            foreach (ManageDataItemCmd cmd in _cmd)
            {
                cmd.UpdateData(axCell1, dt.Id);
                DataItemPKChanged pkChanged = cmd as DataItemPKChanged;
                if (pkChanged != null)
                {
                    _pk.UpdateSingle(pkChanged.Id, pkChanged.PK);
                }
            }
        }
        
        private void axCell1_SelChanged(object sender, _DCell2000Events_SelChangedEvent e)
        {
            // Row 0 and any other row with no note leave the current item and buttons as they
            // were.
            string ss = this.axCell1.GetCellNote(1, e.newrow, 0);
            if (!string.IsNullOrEmpty(ss))
            {
                // Single throws unless exactly one item of the current table has this id.
                this._currentDataItem = this._currentDataTable.DataItems.Single<DataItem>(p => p.Id == new Guid(ss));
                this.radButton5.Enabled = true;
                this.radButton6.Enabled = true;
                // Moving is offered only for items of the single table.
                if (this._bodv.SingleDataTable == this._currentDataTable)
                {
                    this.radButton7.Enabled = true;
                }
                else
                {
                    this.radButton7.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Checks the pending key settings before commit. It shows a message and returns false on
        /// any failure, and returns true with no checks when no key setting is involved.
        /// </summary>
        private bool checkValidity()
        {
            bool hasPkChange = _cmd.Any(p => p is DataItemPKChanged);
            // fillCell loads _pk only for the single table, so when another table is on screen but
            // key edits are pending, _pk is rebuilt from the single table plus every queued key
            // change, applied in order.
            if (!_isSingleMode && hasPkChange)
            {
                _pk.Reset();
                _pk.UpdateSingle(_bodv.SingleDataTable);
                foreach (DataItemPKChanged pkChanged in _cmd.OfType<DataItemPKChanged>())
                {
                    _pk.UpdateSingle(pkChanged.Id, pkChanged.PK);
                }
            }
            // With a multi table on screen and no key edits, every check below is skipped and the
            // commit proceeds.
            if (_isSingleMode || hasPkChange)
            {//唯一性界定
                if(!_pk.SingleValidity())
                {
                    RadUIUtility.S_ShowMessageBox(this, "唯一范围设置不完整！开始、结束要成对出现！");
                    return false;
                }
                if (!_pk.SingleCheckSameType(_bodv.SingleDataTable))
                {
                    return false;
                }
                // Items are copied by serializing and deserializing, so the marker written into PK
                // changes the copy and not the model item before the server check.
                List<FieldMapInfo> finfos = new List<FieldMapInfo>();
                foreach (DataItem item in _bodv.SingleDataTable.DataItems)
                {
                    // Range begin is tested before range end and before plain keys, so an item
                    // matching several gets only the first label; an item found in Pks exactly
                    // once gets the key label, and all other items are not sent.
                    if (_pk.RangeBegin == item.Id)
                    {
                        DataItem pkItem = SerializerUtil.ObjectDeserialize<DataItem>(SerializerUtil.ObjectSerializer(item));
                        pkItem.PK = "范围唯一开始";
                        finfos.Add(pkItem.FieldMapStruct);
                    }
                    else if (_pk.RangeEnd == item.Id)
                    {
                        DataItem pkItem = SerializerUtil.ObjectDeserialize<DataItem>(SerializerUtil.ObjectSerializer(item));
                        pkItem.PK = "范围唯一结束";
                        finfos.Add(pkItem.FieldMapStruct);
                    }
                    else if (_pk.Pks.Where(p => p == item.Id).Count() == 1)
                    {
                        DataItem pkItem = SerializerUtil.ObjectDeserialize<DataItem>(SerializerUtil.ObjectSerializer(item));
                        pkItem.PK = "关键字唯一";
                        finfos.Add(pkItem.FieldMapStruct);
                    }
                }
                try {
                    // The server gets the flagged fields and the single table's main struct; a
                    // nonzero WarnNo blocks the commit and shows WarnContent.
                    MessageInfo msg = ServerHelper.Instance.BillServer.CheckOnlyOrMust(finfos, _bodv.SingleDataTable.MainStruct);
                    if (msg.WarnNo != 0)
                    {
                        RadUIUtility.S_ErrorMessageBox(this, msg.WarnContent);
                        return false;
                    }
                }
                catch (System.ComponentModel.WarningException ex) {
                    // Both catch branches show the exception message and fail the check, so a
                    // server error keeps the dialog open with nothing applied.
                    RadUIUtility.S_ErrorMessageBox(this, ex.Message);
                    return false;
                }
                catch (System.Exception ex) {
                    RadUIUtility.S_ErrorMessageBox(this, ex.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// OK: runs checkValidity first; on failure the dialog stays open with _cmd intact, so the
        /// user can correct things and press OK again.
        /// </summary>
        private void radButton1_Click(object sender, System.EventArgs e)
        {
            if (!checkValidity())
            {
                return;
            }
            // Undo is off while the batch runs and on again afterwards. Excute runs in queue
            // order, so a table renamed and then deleted is first renamed and then removed.
            _bodv.BillCell.CellControl.EnableUndo(0);
            foreach (ManageDataItemCmd cmd in _cmd)
            {
                cmd.Excute(_bodv);
            }
            _bodv.BillCell.CellControl.EnableUndo(1);
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancel only closes; the queued commands were never applied, so the model is left as it
        /// was.
        /// </summary>
        private void radButton2_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void radButton4_Click(object sender, EventArgs e)
        {
            int index = radListBox1.SelectedIndex;
            if (index == -1)
            {
                return;
            }
            BillDataTable dt = radListBox1.Items[index].Tag as BillDataTable;
            if (dt == null)
            {
                return;
            }
            // Input1Dlg is a shared instance, so Input and Title are set afresh before each use.
            Input1Dlg dlg = Input1Dlg.Singleton;
            dlg.Input = dt.Name;
            dlg.Title = "数据表名字：";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                string input = dlg.Input;
                if (string.IsNullOrEmpty(input))
                {
                    RadUIUtility.S_ShowMessageBox(this, "数据表必须命名！");
                    return;
                }
                // Names are compared with the model and with the names the list shows, so renaming
                // a table to its own current name is rejected too.
                if (_bodv.SingleDataTable != BillDataTable.Empty && _bodv.SingleDataTable.Name == input)
                {
                    RadUIUtility.S_ShowMessageBox(this, "数据表名有重复！");
                    return;
                }
                if (_bodv.MulitDataTable.Where(p => p.Name == input).Count() > 0
                    || radListBox1.Items.Cast<RadListBoxItem>().Any(p => p.Text == input))
                {
                    RadUIUtility.S_ShowMessageBox(this, "数据表名有重复！");
                    return;
                }
                // Only the list text changes now; the model is renamed when the command runs on
                // OK, and later duplicate checks see the new name through the list.
                _cmd.Add(new BillDataTableRename(dt.Id, dlg.Input));
                radListBox1.Items[index].Text = dlg.Input;
            }
        }

        /// <summary>
        /// Deleting a table is refused if the table or any of its items is in use, or if the server
        /// reports a reference; otherwise, after confirmation, the table is queued for deletion.
        /// </summary>
        private void radButton3_Click(object sender, EventArgs e)
        {
            int index = radListBox1.SelectedIndex;
            if (index == -1)
            {
                return;
            }
            BillDataTable dt = radListBox1.Items[index].Tag as BillDataTable;
            if (dt == null)
            {
                return;
            }

            // A non-empty string from RTRight names the place of use, which is shown in the
            // refusal.
            string tbRight = _bodv.RTRight.TableRight(_currentDataTable.Id);
            if (!string.IsNullOrEmpty(tbRight))
            {
                RadUIUtility.S_ShowMessageBox(this, string.Format("要删除的数据表在 {0} 中被使用，不能删除！", tbRight));
                return;
            }
            foreach (DataItem di in _currentDataTable.DataItems)
            {
                string right = _bodv.RTRight.DataItemRight(di.Id);
                if (!string.IsNullOrEmpty(right))
                {
                    RadUIUtility.S_ShowMessageBox(this, string.Format("要删除的数据表中的数据项在 {0} 中被使用，不能删除！", right));
                    return;
                }
            }

            // A nonzero WarnNo from the server check means the table is referenced and cannot be
            // deleted.
            var msg = ServerHelper.Instance.BillServer.DeleteTableCheck(dt.MainStruct);
            if (msg.WarnNo != 0) {
                RadUIUtility.S_ShowMessageBox("要删除的数据表已被引用，不能删除！");
                return;
            }
            string question = string.Format("是否删除“{0}”？", radListBox1.Items[index].Text);
            string caption = "ECell设计器";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result;

            // Displays the MessageBox.
            result = MessageBox.Show(this, question, caption, buttons,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Yes)
            {
                // Removing the list entry and clearing the grid to its header leaves no row
                // through which an item of the deleted table could be selected.
                radListBox1.Items.RemoveAt(index);
                _cmd.Add(new BillDataTableDelete(dt.Id));
                this.axCell1.SetRows(1, 0);
            }
        }

        /// <summary>
        /// Renames the selected item through the input dialog, using the same rules as an in-place
        /// edit of column 2.
        /// </summary>
        private void radButton6_Click(object sender, EventArgs e)
        {
            if (_currentDataItem == null)
            {
                return;
            }
            int row = axCell1.GetCurrentRow();
            Input1Dlg dlg = Input1Dlg.Singleton;
            dlg.Input = axCell1.GetCellString(2, row, 0);
            dlg.Title = "数据项名字：";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Empty, restricted and duplicate names all get the same message and queue
                // nothing.
                if (string.IsNullOrEmpty(dlg.Input) || _RestrictInput.Illegal(dlg.Input) || dataItemNameAlreadyUsed(dlg.Input, row))
                {
                    RadUIUtility.S_ShowMessageBox(this, "此数据项名称已存在！", "提示");
                    return;
                }
                axCell1.SetCellString(2, row, 0, dlg.Input);
                dataitemRename(dlg.Input);
            }
        }

        /// <summary>
        /// Returns true if any grid row from 1 through GetRows(0), other than row, already shows ss
        /// in column 2. Names are therefore unique only within the table on screen: renaming row 2
        /// to the name in row 4 is refused, but keeping row 2's own name is allowed.
        /// </summary>
        private bool dataItemNameAlreadyUsed(string ss, int row)
        {
            for (int i = 1; i <= axCell1.GetRows(0); i++)
            {
                if (i != row && axCell1.GetCellString(2, i, 0) == ss)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Records the name for _currentDataItem and queues a DataItemRename. Each repeated rename
        /// adds another command, and since commands run in order, the last one sets the stored
        /// name.
        /// </summary>
        private void dataitemRename(string newname)
        {
            Dictionary<DataItem, string> value;
            if (changeNameDataItem.TryGetValue(_currentDataTable, out value))
            {
                string v;
                if (!value.TryGetValue(_currentDataItem, out v))
                {
                    value.Add(_currentDataItem, newname);
                }
                else
                {
                    value[_currentDataItem] = newname;
                }
            }
            else
            {
                value = new Dictionary<DataItem, string>();
                value.Add(_currentDataItem, newname);
                changeNameDataItem.Add(_currentDataTable, value);
            }
            _cmd.Add(new DataItemRename(_currentDataTable.Id, _currentDataItem.Id, newname));
        }

        private void axCell1_EditFinish(object sender, _DCell2000Events_EditFinishEvent e)
        {
            int col = axCell1.GetCurrentCol();
            int row = axCell1.GetCurrentRow();
            // Only column 2 holds names, so edits elsewhere are not checked here; a refused name
            // sets approve to 0 and queues nothing.
            if (col == 2)
            {
                if (string.IsNullOrEmpty(e.text) || _RestrictInput.Illegal(e.text) || dataItemNameAlreadyUsed(e.text, row))
                {
                    e.approve = 0;
                    return;
                }
                dataitemRename(e.text);
            }
        }

        /// <summary>
        /// Deleting an item is refused if the server reports a reference or RTRight reports a use;
        /// otherwise, after confirmation, its row goes at once and the model item waits for OK.
        /// </summary>
        private void radButton5_Click(object sender, EventArgs e)
        {
            if (_currentDataItem == null)
            {
                return;
            }
            // DelFieldCheck returning true means the item is referenced, which blocks the delete.
            if (ServerHelper.Instance.BillServer.DelFieldCheck(_currentDataItem.Id, _currentDataTable.Id))
            {
                RadUIUtility.S_ShowMessageBox(this, "数据项在其他地方被引用，不能删除！");
                return;
            };
            string right = _bodv.RTRight.DataItemRight(_currentDataItem.Id);
            if (!string.IsNullOrEmpty(right))
            {
                RadUIUtility.S_ShowMessageBox(this, string.Format("要删除的数据项在 {0} 中被使用，不能删除！", right));
                return;
            }
            string ss = string.Format("是否删除“{0}”？", _currentDataItem.Name);
            string caption = "ECell设计器";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result;
            result = MessageBox.Show(this, ss, caption, buttons,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Yes)
            {
                // The command's UpdateData deletes the row again whenever this table is reloaded,
                // since fillCell rebuilds rows from the still-unchanged model.
                _cmd.Add(new DataItemDelete(_currentDataTable.Id, _currentDataItem.Id));
                axCell1.DeleteRow(axCell1.GetCurrentRow(), 1, 0);
                List<DataItem> value;
                if (delDataItem.TryGetValue(_currentDataTable, out value))
                {
                    value.Add(_currentDataItem);
                }
                else
                {
                    delDataItem.Add(_currentDataTable, new List<DataItem>() { _currentDataItem });
                }
                // No row is selected now, so the item buttons stay disabled until another row is
                // chosen.
                this.radButton5.Enabled = false;
                this.radButton6.Enabled = false;
                this.radButton7.Enabled = false;
            }
        }

        private void radButton7_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(this, "此操作会使所有对此数据项的引用失效，确实要移动数据项吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.Yes)
            {
                // The picker takes one cell and is tied to the hidden radTextBox1; when the chosen
                // reference lands there, radTextBox1_TextChanged carries out the move.
                _functionParameterPicker.PickeOneCell = true;
                _functionParameterPicker.Transform(this.radTextBox1);
            }
        }

        /// <summary>
        /// Public entry that passes cell-pick events on to the picker while a destination is being
        /// chosen.
        /// </summary>
        public void cellPickerEvent(object obj, CellPickerEventArgs e)
        {
            _functionParameterPicker.CellPickerEvent(obj, e);
        }

        /// <summary>
        /// Parses the picked reference as the destination. If that cell holds no item, it queues a
        /// DataItemMove from the current row's cell and updates the map, the id-to-reference record
        /// and column 1; otherwise it shows a message.
        /// </summary>
        private void radTextBox1_TextChanged(object sender, EventArgs e)
        {
            int dstCol = 0;
            int dstRow = 0;
            bool bTmp;
            if (!PickerHelp.S_Instance.RefStrToColRow((sender as RadTextBox).Text, out dstCol, out dstRow, out bTmp, out bTmp))
            {
                RadUIUtility.S_ShowMessageBox(this, "移动数据项失败！请选择一个单元格");
            }
            else
            {
                if (!hasDataItem(dstCol, dstRow))
                {
                    int srcCol = 0;
                    int srcRow = 0;
                    // The source comes from column 1 of the current row, which holds the item's
                    // reference string.
                    string str = axCell1.GetCellString(1, axCell1.GetCurrentRow(), 0);
                    if (PickerHelp.S_Instance.RefStrToColRow(str, out srcCol, out srcRow, out bTmp, out bTmp))
                    {
                        Point srcPoint = new Point(srcCol, srcRow);
                        Point dstPoint = new Point(dstCol, dstRow);
                        _cmd.Add(new DataItemMove(_currentDataTable.Id, _currentDataItem.Id, srcPoint, dstPoint));
                        // The source point must be in _dataItemMap or the indexer throws. The
                        // entry moves to the destination with its value plus one, so the old cell
                        // becomes free and the new one occupied for later moves.
                        int type = _dataItemMap[srcPoint] + 1;
                        _dataItemMap.Remove(srcPoint);
                        _dataItemMap.Add(dstPoint, type);
                        // Both _dataItemCell and column 1 get the new reference, so a second move
                        // starts from the new cell.
                        _dataItemCell.Remove(_currentDataItem.Id);
                        str = PickerHelp.S_Instance.ColRowToRefStr(dstPoint.X, dstPoint.Y, false, false);
                        _dataItemCell.Add(_currentDataItem.Id, str);
                        axCell1.SetCellString(1, axCell1.GetCurrentRow(), 0, str);
                    }
                }
                else
                {
                    RadUIUtility.S_ShowMessageBox(this, "移动数据项失败！\"" + (sender as RadTextBox).Text + "\"单元格已定义了数据项！", "提示");
                }
            }
        }

        /// <summary>
        /// Only whether the point is a key matters; the stored value is not read.
        /// </summary>
        private bool hasDataItem(int col, int row)
        {
            Point pt = new Point(col, row);
            return _dataItemMap.ContainsKey(pt);
        }

        private void ManageDataItemDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ECellHelper.SetHelp(this.Handle, "插入--修改数据项.html", e);
        }

        /// <summary>
        /// Base for pending edits: Excute applies one to the view on OK, and UpdateData reapplies
        /// it to the grid after fillCell. UpdateData does nothing by default because table renames
        /// and deletes have no item row to change.
        /// </summary>
        private abstract class ManageDataItemCmd
        {
            protected ManageDataItemCmd()
            {
            }

            internal abstract void Excute(BillOfDocumentView bodv);
            internal virtual void UpdateData(AxCell cell, Guid tableid)
            { }
        }

        private class BillDataTableRename : ManageDataItemCmd
        {
            private Guid _id;
            private string _newName;
            internal BillDataTableRename(Guid billdatatableid, string newname)
            {
                _id = billdatatableid;
                _newName = newname;
            }

            /// <summary>
            /// Searches the single table, then the multi tables, by id; if nothing matches, for
            /// instance after an earlier delete, nothing changes and the dirty flag stays unset.
            /// </summary>
            internal override void Excute(BillOfDocumentView bodv)
            {
                if (bodv.SingleDataTable.Id == _id)
                {
                    bodv.SingleDataTable.Name = _newName;
                    bodv.SetDirtyFlag();
                    return;
                }
                foreach (BillDataTable dt in bodv.MulitDataTable)
                {
                    if (dt.Id == _id)
                    {
                        dt.Name = _newName;
                        bodv.SetDirtyFlag();
                        return;
                    }
                }
            }
        }

        private class BillDataTableDelete : ManageDataItemCmd
        {
            private Guid _id;
            internal BillDataTableDelete(Guid billdatatableid)
            {
                _id = billdatatableid;
            }

            /// <summary>
            /// A deleted single table is unbound from the bill cell and replaced by
            /// BillDataTable.Empty; a deleted multi table is removed from the list and unbound.
            /// </summary>
            internal override void Excute(BillOfDocumentView bodv)
            {
                if (bodv.SingleDataTable.Id == _id)
                {
                    bodv.SingleDataTable.UnBindDataTable(bodv.BillCell);
                    bodv.SingleDataTable = BillDataTable.Empty;
                    bodv.SetDirtyFlag();
                    return;
                }
                foreach (BillDataTable dt in bodv.MulitDataTable)
                {
                    if (dt.Id == _id)
                    {
                        // Returning right after Remove ends the foreach before it moves on over
                        // the changed list.
                        bodv.MulitDataTable.Remove(dt);
                        dt.UnBindDataTable(bodv.BillCell);
                        bodv.SetDirtyFlag();
                        return;
                    }
                }
            }
        }

        private class DataItemRename : ManageDataItemCmd
        {
            private Guid _tableid;
            private Guid _id;
            private string _newName;
            internal DataItemRename(Guid tableid, Guid itemid, string newName)
            {
                _tableid = tableid;
                _id = itemid;
                _newName = newName;
            }

            internal override void Excute(BillOfDocumentView bodv)
            {
                // If the single table matches but has no such item, the search falls through to
                // the multi tables.
                if (bodv.SingleDataTable.Id == _tableid)
                {
                    foreach (DataItem tmp in bodv.SingleDataTable.DataItems)
                    {
                        if (tmp.Id == _id)
                        {
                            tmp.Name = _newName;
                            bodv.SetDirtyFlag();
                            return;
                        }
                    }
                }
                foreach (BillDataTable dt in bodv.MulitDataTable)
                {
                    if (dt.Id == _tableid)
                    {
                        foreach (DataItem tmp in dt.DataItems)
                        {
                            if (tmp.Id == _id)
                            {
                                tmp.Name = _newName;
                                bodv.SetDirtyFlag();
                                return;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Applies only to the table now on screen; rows are matched by the id in their
            /// column-1 note.
            /// </summary>
            internal override void UpdateData(AxCell cell, Guid tableid)
            {
                if (_tableid != tableid)
                {
                    return;
                }
                // Rows run from 1 while i is below GetRows(0), and the name goes into column 2.
                for (int i = 1; i < cell.GetRows(0); i++)
                {
                    Guid curId = new Guid(cell.GetCellNote(1, i, 0));
                    if (curId == _id)
                    {
                        cell.SetCellString(2, i, 0, _newName);
                    }
                }
            }
        }

        private class DataItemDelete : ManageDataItemCmd
        {
            private Guid _tableid;
            private Guid _id;
            internal DataItemDelete(Guid tableid, Guid itemid)
            {
                _tableid = tableid;
                _id = itemid;
            }

            internal override void Excute(BillOfDocumentView bodv)
            {
                if (bodv.SingleDataTable.Id == _tableid)
                {
                    foreach (DataItem tmp in bodv.SingleDataTable.DataItems)
                    {
                        if (tmp.Id == _id)
                        {
                            // Returning right after Remove keeps the foreach from going on over
                            // the changed item list.
                            bodv.SingleDataTable.DataItems.Remove(tmp);
                            tmp.UnBind(bodv.BillCell);
                            bodv.SetDirtyFlag();
                            return;
                        }
                    }
                }
                foreach (BillDataTable dt in bodv.MulitDataTable)
                {
                    if (dt.Id == _tableid)
                    {
                        foreach (DataItem tmp in dt.DataItems)
                        {
                            if (tmp.Id == _id)
                            {
                                dt.DataItems.Remove(tmp);
                                tmp.UnBind(bodv.BillCell);
                                bodv.SetDirtyFlag();
                                return;
                            }
                        }
                    }
                }
            }

            internal override void UpdateData(AxCell cell, Guid tableid)
            {
                if (_tableid != tableid)
                {
                    return;
                }
                // Matching rows are collected first and deleted from the last, so no deletion
                // shifts a row still waiting: rows 2 and 5 are removed as 5, then 2.
                List<int> list = new List<int>();
                for (int i = 1; i < cell.GetRows(0); i++)
                {
                    Guid curId = new Guid(cell.GetCellNote(1, i, 0));
                    if (curId == _id)
                    {
                        list.Add(i);
                    }
                }
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    cell.DeleteRow(list[i], 1, 0);
                }
            }
        }

        private class DataItemMove:ManageDataItemCmd
        {
            private Guid _tableid;
            private Guid _id;
            private Point _oldpt;
            private Point _newpt;
            internal DataItemMove(Guid tableid, Guid itemid, Point old, Point newpt)
            {
                _tableid = tableid;
                _id = itemid;
                _oldpt = old;
                _newpt = newpt;
            }

            /// <summary>
            /// The item is unbound, its old cell is cut and pasted at the new one, PasteExtendDate
            /// carries the extended data across, and the item is rebound by its new reference.
            /// Point.X is the column and Y the row throughout.
            /// </summary>
            internal override void Excute(BillOfDocumentView bodv)
            {
                if (bodv.SingleDataTable.Id == _tableid)
                {
                    foreach (DataItem tmp in bodv.SingleDataTable.DataItems)
                    {
                        if (tmp.Id == _id)
                        {
                            tmp.UnBind(bodv.BillCell);
                            bodv.BillCell.CellControl.CutRange(_oldpt.X, _oldpt.Y, _oldpt.X, _oldpt.Y);
                            tmp.Row = _newpt.Y;
                            tmp.Col = _newpt.X;
                            bodv.BillCell.CellControl.Paste(_newpt.X, _newpt.Y, 0, 1, 0);
                            bodv.PasteExtendDate(_newpt.X, _newpt.Y, _oldpt.X, _oldpt.Y, _oldpt.X, _oldpt.Y);
                            tmp.Bind1(bodv.BillCell, PickerHelp.S_Instance.ColRowToRefStr(_newpt.X, _newpt.Y, false, false));
                            bodv.SetDirtyFlag();
                            return;
                        }
                    }
                }
                foreach (BillDataTable dt in bodv.MulitDataTable)
                {
                    if (dt.Id == _tableid)
                    {
                        foreach (DataItem tmp in dt.DataItems)
                        {
                            if (tmp.Id == _id)
                            {
                                tmp.UnBind(bodv.BillCell);
                                bodv.BillCell.CellControl.CutRange(_oldpt.X, _oldpt.Y, _oldpt.X, _oldpt.Y);
                                tmp.Row = _newpt.Y;
                                tmp.Col = _newpt.X;
                                bodv.BillCell.CellControl.Paste(_newpt.X, _newpt.Y, 0, 1, 0);
                                bodv.PasteExtendDate(_newpt.X, _newpt.Y, _oldpt.X, _oldpt.Y, _oldpt.X, _oldpt.Y);
                                tmp.Bind1(bodv.BillCell, PickerHelp.S_Instance.ColRowToRefStr(_newpt.X, _newpt.Y, false, false));
                                bodv.SetDirtyFlag();
                                return;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Writes the new reference into column 1 of the moved item's row.
            /// </summary>
            internal override void UpdateData(AxCell cell, Guid tableid)
            {
                if (_tableid != tableid)
                {
                    return;
                }
                for (int i = 1; i < cell.GetRows(0); i++)
                {
                    Guid curId = new Guid(cell.GetCellNote(1, i, 0));
                    if (curId == _id)
                    {
                        cell.SetCellString(1, i, 0, PickerHelp.S_Instance.ColRowToRefStr(_newpt.X, _newpt.Y, false, false));
                    }
                }
            }
        }
        
        /// <summary>
        /// Exposes Id and PK so that fillCell and checkValidity can feed queued key changes into
        /// _pk.
        /// </summary>
        private class DataItemPKChanged:ManageDataItemCmd
        {
            private Guid _tableid;
            private Guid _id;
            private string _pk;
            public Guid Id { get { return _id; } }
            public string PK { get { return _pk; } }
            internal DataItemPKChanged(Guid tableid, Guid itemid, string pk)
            {
                _tableid = tableid;
                _id = itemid;
                _pk = pk;
            }

            internal override void Excute(BillOfDocumentView bodv)
            {
                if (bodv.SingleDataTable.Id == _tableid)
                {
                    foreach (DataItem tmp in bodv.SingleDataTable.DataItems)
                    {
                        if (tmp.Id == _id)
                        {
                            tmp.PK = _pk;
                            bodv.SetDirtyFlag();
                            return;
                        }
                    }
                }
                foreach (BillDataTable dt in bodv.MulitDataTable)
                {
                    if (dt.Id == _tableid)
                    {
                        foreach (DataItem tmp in dt.DataItems)
                        {
                            if (tmp.Id == _id)
                            {
                                tmp.PK = _pk;
                                bodv.SetDirtyFlag();
                                return;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Mirrors fillCell: a non-empty key goes into column 5 and forces must-fill to 1 with
            /// calculate input; clearing the key restores string input in column 6 but leaves its
            /// value.
            /// </summary>
            internal override void UpdateData(AxCell cell, Guid tableid)
            {
                if (_tableid != tableid)
                {
                    return;
                }
                for (int i = 1; i < cell.GetRows(0); i++)
                {
                    Guid curId = new Guid(cell.GetCellNote(1, i, 0));
                    if (curId == _id)
                    {
                        cell.SetCellString(5, i, 0, _pk);
                        if (!string.IsNullOrEmpty(_pk))
                        {
                            cell.SetCellInput(6, i, 0, (int)emCInputType.c_itCalculate);
                            cell.SetCellDouble(6, i, 0, 1);
                        }
                        else
                        {
                            cell.SetCellInput(6, i, 0, (int)emCInputType.c_itString);
                        }
                    }
                }
            }
        }

        private class DataItemMustFillChanged : ManageDataItemCmd
        {
            private Guid _tableid;
            private Guid _id;
            private bool _bMustFill;
            internal DataItemMustFillChanged(Guid tableid, Guid itemid, bool bMustFill)
            {
                _tableid = tableid;
                _id = itemid;
                _bMustFill = bMustFill;
            }

            internal override void Excute(BillOfDocumentView bodv)
            {
                if (bodv.SingleDataTable.Id == _tableid)
                {
                    foreach(DataItem tmp in bodv.SingleDataTable.DataItems)
                    {
                        if (tmp.Id == _id)
                        {
                            tmp.MustFill = _bMustFill;
                            bodv.SetDirtyFlag();
                            return;
                        }
                    }
                }
                foreach (BillDataTable dt in bodv.MulitDataTable)
                {
                    if (dt.Id == _tableid)
                    {
                        foreach (DataItem tmp in dt.DataItems)
                        {
                            if (tmp.Id == _id)
                            {
                                tmp.MustFill = _bMustFill;
                                bodv.SetDirtyFlag();
                                return;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Writes 1 or 0 into the check cell in column 6 of the item's row, matching what
            /// fillCell shows.
            /// </summary>
            internal override void UpdateData(AxCell cell, Guid tableid)
            {
                if (_tableid != tableid)
                {
                    return;
                }
                for (int i = 1; i < cell.GetRows(0); i++)
                {
                    Guid curId = new Guid(cell.GetCellNote(1, i, 0));
                    if (curId == _id)
                    {
                        cell.SetCellDouble(6, i, 0, _bMustFill ? 1 : 0);
                    }
                }
            }
        }

    }
}
