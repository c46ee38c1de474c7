/*
 * Edits, in an ECell grid, a list of organization sets, each paired with a write-right set that
 * names which data tables or fields that organization may fill in and which are hidden. Grid row 0
 * holds the headers, and each later row r is bound to _orglist[r - 1], so every add, delete or
 * replace changes the grid and the list together. The caller assigns WirteList before showing the
 * dialog, and Load then draws one row per entry. The first column's button opens
 * ChooseOrgRightDlg, and clicks in the second and third columns open DataItemTreeDlg, whose
 * closing refreshes the cell text. OK runs IsValided, which also removes blank rows, and the
 * caller reads the edited copy back through WirteList, while CustomGroupInfo separately holds a
 * field group and its map sets read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using PELRILOR.BusinessPackage;
using PELRILOR.Common;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    /// <summary>
    /// Fixed-size modal dialog: Cancel closes through CancelButton with DialogResult.Cancel, while
    /// OK closes only after IsValided succeeds.
    /// </summary>
    public class ProfessionalWriteRightDlg : OcxForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bill view used to turn table and field IDs into names for columns 2 and 3, and also
        /// passed on to DataItemTreeDlg.
        /// </summary>
        private BillOfDocumentView _bodv = null;
        /// <summary>
        /// Working copy of the entries, where index i belongs to grid row i + 1. It stays null
        /// until WirteList is set, so Load and every handler depend on that assignment happening
        /// first.
        /// </summary>
        private List<OrgSet> _orglist;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override  void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfessionalWriteRightDlg));
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.axCell1 = new AxCELL50Lib_ECELL.AxCell();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCell1)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.Location = new System.Drawing.Point(270, 307);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(75, 23);
            this.radButton1.TabIndex = 0;
            this.radButton1.Text = "确定";
            this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radButton2
            // 
            this.radButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2.Location = new System.Drawing.Point(370, 307);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(75, 23);
            this.radButton2.TabIndex = 1;
            this.radButton2.Text = "取消";
            this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // radButton3
            // 
            this.radButton3.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButton3.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton3.Location = new System.Drawing.Point(32, 307);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(75, 23);
            this.radButton3.TabIndex = 2;
            this.radButton3.Text = "增加行";
            this.radButton3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // radButton4
            // 
            this.radButton4.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButton4.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton4.Location = new System.Drawing.Point(123, 307);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(75, 23);
            this.radButton4.TabIndex = 3;
            this.radButton4.Text = "删除行";
            this.radButton4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            // 
            // axCell1
            // 
            this.axCell1.Enabled = true;
            this.axCell1.Location = new System.Drawing.Point(7, 12);
            this.axCell1.Name = "axCell1";
            this.axCell1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCell1.OcxState")));
            this.axCell1.Size = new System.Drawing.Size(447, 272);
            this.axCell1.TabIndex = 4;
            // 
            // ProfessionalWriteRightDlg
            // 
            this.AcceptButton = this.radButton1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.radButton2;
            this.ClientSize = new System.Drawing.Size(459, 342);
            this.Controls.Add(this.axCell1);
            this.Controls.Add(this.radButton4);
            this.Controls.Add(this.radButton3);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfessionalWriteRightDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高级填报权限";
            this.Load += new System.EventHandler(this.ProfessionalWriteRightDlg_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ProfessionalWriteRightDlg_HelpButtonClicked);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCell1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private RadButton radButton1;
        private RadButton radButton2;
        private RadButton radButton3;
        private RadButton radButton4;
        private AxCELL50Lib_ECELL.AxCell axCell1;
        #endregion
        public ProfessionalWriteRightDlg(BillOfDocumentView bodv)
        {
            _bodv = bodv;
            // InitializeComponent creates axCell1, so it must run before any of the ECell calls
            // below.
            InitializeComponent();
            // The control is logged in before it is configured.
            CellWrap.ECellLogin(axCell1);
            axCell1.ShowSheetLabel(0, 0);
            axCell1.ShowPageBreak(0);
            axCell1.WndBkColor = ColorTranslator.ToWin32(Color.White);
            axCell1.AllowDragdrop = false;
            axCell1.AllowExtend = false;
            axCell1.AllowCopy = false;
            axCell1.AllowCut = false;
            axCell1.AllowPaste = false;
            axCell1.ShowSideLabel(0, 0);
            // Headers go in row 0, columns 1 to 3. SetCols(4) keeps column 0 plus these three, and
            // SetRows(1) leaves only the header row, so the grid starts with no data rows,
            // matching the list before Load.
            axCell1.SetCellString(1, 0, 0, "组织");
            axCell1.SetCellString(2, 0, 0, "可填报数据");
            axCell1.SetCellString(3, 0, 0, "隐藏");
            axCell1.SetCols(4, 0);
            axCell1.SetRows(1, 0);
            // Width 150 for the organization column and 100 for the other two.
            axCell1.SetColWidth(1, 150, 1, 0);
            axCell1.SetColWidth(1, 100, 2, 0);
            axCell1.SetColWidth(1, 100, 3, 0);
            axCell1.ButtonCellClicked += new AxCELL50Lib_ECELL._DCell2000Events_ButtonCellClickedEventHandler(axCell1_ButtonCellClicked);
            axCell1.MouseLClick += new AxCELL50Lib_ECELL._DCell2000Events_MouseLClickEventHandler(axCell1_MouseLClick);
            axCell1.SelChanged += new AxCELL50Lib_ECELL._DCell2000Events_SelChangedEventHandler(axCell1_SelChanged);
        }
 
        private void axCell1_SelChanged(object sender, AxCELL50Lib_ECELL._DCell2000Events_SelChangedEvent e)
        {
            // When only the header row is left there is nothing to delete, so the delete button is
            // disabled; any data row enables it again.
            if (axCell1.GetRows(0) == 1)
            {
                radButton4.Enabled = false;
            }
            else
            {
                radButton4.Enabled = true;
            }
        }

        /// <summary>
        /// 获得组织的字符串表示
        /// </summary>
        /// <param name="orgset">组织</param>
        public static string S_GetOrgString(OrgSet orgset)
        {
            #region 获得组织的文字表示
            // The type checks run in this order and the first match returns. A StationLevelSet
            // with an empty LevelList is not returned here; it falls through to the following
            // casts and ends with an empty string if none of them match.
            StationLevelSet s1 = orgset as StationLevelSet;
            if (s1 != null)
            {
                if (s1.LevelList.Count > 0)
                {
                    // Each name is followed by ';' and the last character is then removed, so
                    // levels A and B give "级别：A;B".
                    StringBuilder sb = new StringBuilder("级别：");
                    foreach (Guid id in s1.LevelList)
                    {
                        sb.AppendFormat("{0};", ServerHelper.Instance.SystemServer.ToLevelName(id));
                    }
                    if (sb.Length > 1)
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                    return sb.ToString();
                }
            }
            DeptAndStationSet s2 = orgset as DeptAndStationSet;
            if (s2 != null)
            {
                // Sections are appended back to back: departments X and Y with post Z give
                // "部门：X;Y岗位：Z". An empty list skips its section, so two empty lists yield "".
                StringBuilder sb = new StringBuilder();
                if (s2.DeptList.Count > 0)
                {
                    sb.Append("部门：");
                    foreach (Guid id in s2.DeptList)
                    {
                        sb.AppendFormat("{0};", ServerHelper.Instance.SystemServer.ToDeptementName(id));
                    }
                    if (sb.Length > 1)
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                }
                if (s2.StationList.Count > 0)
                {
                    sb.Append("岗位：");
                    foreach (Guid id in s2.StationList)
                    {
                        sb.AppendFormat("{0};", ServerHelper.Instance.SystemServer.ToPostName(id));
                    }
                    if (sb.Length > 1)
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                }
                return sb.ToString();
            }
            // Departments then levels, built the same way as the branch above.
            DeptAndLevelSet s3 = orgset as DeptAndLevelSet;
            if (s3 != null)
            {
                StringBuilder sb = new StringBuilder();
                if (s3.DeptList.Count > 0)
                {
                    sb.Append("部门：");
                    foreach (Guid id in s3.DeptList)
                    {
                        sb.AppendFormat("{0};", ServerHelper.Instance.SystemServer.ToDeptementName(id));
                    }
                    if (sb.Length > 1)
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                }
                if (s3.LevelList.Count > 0)
                {
                    sb.Append("等级：");
                    foreach (Guid id in s3.LevelList)
                    {
                        sb.AppendFormat("{0};", ServerHelper.Instance.SystemServer.ToLevelName(id));
                    }
                    if (sb.Length > 1)
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                }
                return sb.ToString();
            }
            // Groups then posts, built the same way as the two branches above.
            GroupAndPostSet s4 = orgset as GroupAndPostSet;
            if (s4 != null)
            {
                StringBuilder sb = new StringBuilder();
                if (s4.GroupList.Count > 0)
                {
                    sb.Append("组：");
                    foreach (Guid id in s4.GroupList)
                    {
                        sb.AppendFormat("{0};", ServerHelper.Instance.SystemServer.ToGroupName(id));
                    }
                    if (sb.Length > 1)
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                }
                if (s4.PostList.Count > 0)
                {
                    sb.Append("岗位：");
                    foreach (Guid id in s4.PostList)
                    {
                        sb.AppendFormat("{0};", ServerHelper.Instance.SystemServer.ToPostName(id));
                    }
                    if (sb.Length > 1)
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                }
                return sb.ToString();
            }
            #endregion
            // Reached for a type that matches none of the casts, or for a level set with no
            // levels.
            return string.Empty;
        }

        private void axCell1_MouseLClick(object sender, AxCELL50Lib_ECELL._DCell2000Events_MouseLClickEvent e)
        {
            // Clicks outside a column, or on the header row 0, are ignored.
            if (e.col == -1 || e.row < 1)
            {
                return;
            }
            // e.updn == 1 selects one phase of the click. Column 1 is excluded because its button
            // cell is handled by axCell1_ButtonCellClicked.
            if (e.updn == 1 && e.col != 1)
            {
                // A row whose RightSet is not a WriteRightSet, such as a freshly added OrgSet,
                // gets a new one stored back in the list, so the tree dialog edits the list's own
                // object.
                WriteRightSet wrightset = _orglist[e.row - 1].RightSet as WriteRightSet;
                if (wrightset == null)
                {
                    wrightset = new WriteRightSet();
                    _orglist[e.row - 1].RightSet = wrightset;
                }
                DataItemSet dis = null;
                if (e.col == 2)
                {
                    dis = wrightset.EditSet;
                }
                else if (e.col == 3)
                {
                    dis = wrightset.HideSet;
                }
                if (dis != null)
                {
                    // The dialog is given the column and row, and dlg_FormClosed reads them back
                    // to know which set and which cell to refresh.
                    DataItemTreeDlg dlg = new DataItemTreeDlg();
                    dlg.FormClosed += dlg_FormClosed;
                    dlg.ShowDlg(axCell1, e.col, e.row, dis, _bodv);
                }
            }
        }

        /// <summary>
        /// Runs on every close of the tree dialog, whatever its result, and redraws the cell from
        /// the set held in the list. It relies on MouseLClick having already made RightSet a
        /// WriteRightSet.
        /// </summary>
        private void dlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            DataItemTreeDlg dlg = sender as DataItemTreeDlg;
            if (dlg == null)
            {
                return;
            }
            int i = dlg.Row - 1;
            WriteRightSet wrightset = _orglist[i].RightSet as WriteRightSet;
            if (dlg.Col == 2)
            {
                axCell1.SetCellString(dlg.Col, dlg.Row, 0, S_GetDataItemString(wrightset.EditSet, _bodv));
                return;
            }
            if (dlg.Col == 3)
            {
                axCell1.SetCellString(dlg.Col, dlg.Row, 0, S_GetDataItemString(wrightset.HideSet, _bodv));
            }
        }

        /// <summary>
        /// 获得数据项的字符串表示
        /// </summary>
        /// <param name="dis">数据项</param>
        public static string S_GetDataItemString(DataItemSet dis, BillOfDocumentView bodv)
        {
            // Returns "全部" when SelectAll is set; otherwise it returns table names followed by
            // field names.
            StringBuilder sb = new StringBuilder();
            if (dis.SelectAll)
            {
                sb.Append("全部");
            }
            else
            {
                #region 获得数据项集合的文字表示
                // Each table ID is checked against the single table first, then only the first
                // matching multi table is used; IDs that match nothing add no text.
                foreach (Guid item in dis.TableMapIds)
                {
                    if (bodv.SingleDataTable.Id == item)
                    {
                        sb.AppendFormat("{0};", bodv.SingleDataTable.Name);
                    }
                    else
                    {
                        foreach (var dt in bodv.MulitDataTable.Where(p => p.Id == item))
                        {
                            sb.AppendFormat("{0};", dt.Name);
                            break;
                        }
                    }
                }
                // Drops the trailing ';' after the table names. With no tables sb is empty and
                // nothing is removed.
                if (sb.Length > 1)
                {
                    sb.Remove(sb.Length - 1, 1);
                }
                // The field section follows the table names directly, so table T and field F give
                // "T数据项明细：F".
                if (dis.FieldMapIds.Count > 0)
                {
                    sb.Append("数据项明细：");
                }
                foreach (Guid item in dis.FieldMapIds)
                {
                    DataItem di = bodv.SingleDataTable.FindDataItemByID(item);
                    if (di != null)
                    {
                        sb.AppendFormat("{0};", di.Name);
                        continue;
                    }
                    // A field not found in the single table is looked up in every multi table, and
                    // its name is appended once for each table that finds it.
                    foreach (var dt1 in bodv.MulitDataTable)
                    {
                        di = dt1.FindDataItemByID(item);
                        if (di != null)
                        {
                            sb.AppendFormat("{0};", di.Name);
                        }
                    }
                }
                // The final trim checks for ';' because, when no field ID is found, the string
                // ends with the section label instead.
                if (sb.Length > 1 && sb[sb.Length - 1] == ';')
                {
                    sb.Remove(sb.Length - 1, 1);
                }
                #endregion
            }
            return sb.ToString();
        }

        /// <summary>
        /// 记录高级填报权限控件所管理的数据
        /// </summary>
        public List<OrgSet> WirteList
        {
            set
            {
                // Serializing value and deserializing it into _orglist gives the dialog its own
                // deep copy, so rows edited or removed here leave the caller's list unchanged; the
                // getter returns that copy. Every object in the list must be serializable by
                // BinaryFormatter, or Serialize throws.
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf =
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Serialize(ms, value);
                ms.Position = 0;
                _orglist = (List<OrgSet>)bf.Deserialize(ms);
            }
            get
            {
                return _orglist;
            }
        }

        private void axCell1_ButtonCellClicked(object sender, AxCELL50Lib_ECELL._DCell2000Events_ButtonCellClickedEvent e)
        {
            #region 按钮按下事件
            // Shared singleton dialog, handed the current entry of the clicked row.
            ChooseOrgRightDlg dlg = ChooseOrgRightDlg.Singleton;
            dlg.OrgSet = _orglist[e.row - 1];
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen OrgSet may be a different object, so the row's existing RightSet is
                // copied onto it before it replaces the list entry. This keeps the row's data-item
                // settings.
                dlg.OrgSet.RightSet = _orglist[e.row - 1].RightSet;
                _orglist[e.row - 1] = dlg.OrgSet;
                axCell1.SetCellString(e.col, e.row, 0, S_GetOrgString(dlg.OrgSet));
            }
            #endregion 
        }

        #region 编辑权限是否有效
        public bool IsValided()
        {
            bool bRight = true;
            int rows = axCell1.GetRows(0);
            // Walks from the last row up to row 1, so deleting a row never shifts a row still to
            // be visited.
            for (int i = rows - 1; i > 0; i--)
            {
                string value1 = axCell1.GetCellString(1, i, 0);
                string value2 = axCell1.GetCellString(2, i, 0);
                // Only columns 1 and 2 are checked, and the hidden column plays no part. A row
                // with both cells empty is deleted from the grid and the list, while a row with
                // only one of them empty makes the result false. Deletions happen even when false
                // is returned.
                if (value1 == "" && value1 == value2)
                {
                    //可以清除数据
                    axCell1.DeleteRow(i, 1, 0);
                    _orglist.RemoveAt(i - 1);
                }
                else if (value1 == "" || value2 == "")
                {
                    bRight = false;
                }
            }
            return bRight;
        }
        #endregion

        #region 按钮按下事件

        private void radButton1_Click(object sender, EventArgs e)
        {
            if (IsValided())
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                // On failure the dialog stays open and shows a message.
                RadUIUtility.S_ShowMessageBox("高级权限设置信息不完整！", "提示");
            }
        }

        private void radButton3_Click(object sender, EventArgs e)
        {
            // null means a blank row backed by a new empty OrgSet.
            addRow(null);
        }

        private void radButton4_Click(object sender, EventArgs e)
        {
            delRow();
        }
        #endregion

        private void addRow(OrgSet os)
        {
            // The current count is the index of the row about to be created. With the header plus
            // two rows, GetRows gives 3, SetRows(4) adds row 3, and that row maps to _orglist[2].
            int rows = axCell1.GetRows(0);
            axCell1.SetRows(rows + 1, 0);
            // Column 1 becomes a button cell, which raises ButtonCellClicked, and columns 2 and 3
            // become drop-list cells.
            axCell1.SetButtonCell(1, rows, 0, "选择", 0, "", 1);
            axCell1.SetDroplistCell(2, rows, 0, "a\r\nb\r\n", 0);
            axCell1.SetDroplistCell(3, rows, 0, "a\r\nb\r\n", 0);
            // Only the null case appends to _orglist. A non-null os comes from Load, where it is
            // already in the list, so it is only drawn here.
            if (os == null)
            {
                _orglist.Add(new OrgSet());
            }
            else
            {
                axCell1.SetCellString(1, rows, 0, S_GetOrgString(os));
                WriteRightSet wrightset = os.RightSet as WriteRightSet;
                if (wrightset != null)
                {
                    axCell1.SetCellString(2, rows, 0, S_GetDataItemString(wrightset.EditSet, _bodv));
                    axCell1.SetCellString(3, rows, 0, S_GetDataItemString(wrightset.HideSet, _bodv));
                }
            }
            // Selects the new last row.
            int r = axCell1.GetRows(0) - 1;
            axCell1.SelectRange(1, r, 1, r);
        }

        private void delRow()
        {
            // The next row is found before the delete and reselected afterwards. The list index is
            // the selected row minus one, matching the row binding.
            int firstSelectRow = CellWrap.GetFirstSelectRow(axCell1);
            int nextRow = CellWrap.GetNextRow(axCell1, firstSelectRow);
            axCell1.DeleteRow(firstSelectRow, 1, 0);
            _orglist.RemoveAt(firstSelectRow - 1);
            //重新选中下一行
            axCell1.SelectRange(1, nextRow, 1, nextRow);
        }

        private void ProfessionalWriteRightDlg_Load(object sender, EventArgs e)
        {
            foreach (OrgSet os in _orglist)
            {
                // Draws each existing entry without adding it to the list again.
                addRow(os);
            }
            // Delete starts disabled until a selection change enables it.
            radButton4.Enabled = false;
        }

        private void ProfessionalWriteRightDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens this dialog's help page, passing the event args on to SetHelp.
            ECellDesigner.ECellHelper.SetHelp(this.Handle, "开始--表单属性2.html", e);
        }
    }

    /// <summary>
    /// 自定义组的信息
    /// </summary>
    public class CustomGroupInfo
    {
        #region 变量定义
        private FieldGroupInfo _groupInfo;

        /// <summary>
        /// 组成字段集列表
        /// </summary>
        private List<FieldGroupSetInfo> _groupSetInfo;

        /// <summary>
        /// 组成字段的映射集列表
        /// </summary>
        private FieldMapInfo _CurrentMapInfo;
        private List<FieldMapInfo> _mapInfos;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomGroupInfo
            (FieldGroupInfo groupInfo
            , List<FieldGroupSetInfo> groupSetInfo
            , FieldMapInfo CurrentMapInfo,
            List<FieldMapInfo> mapInfos)
        {
            // References are stored as given, and the lists are not copied, so later changes by
            // the caller show through the properties.
            this._groupInfo = groupInfo;
            this._groupSetInfo = groupSetInfo;
            this._CurrentMapInfo = CurrentMapInfo;
            this._mapInfos = mapInfos;
        }

        /// <summary>
        /// 当前组的字段集信息
        /// </summary>
        public FieldGroupInfo GroupInfo
        {
            get { return _groupInfo; }
        }

        /// <summary>
        /// 当前组中的字段集合信息
        /// </summary>
        public List<FieldGroupSetInfo> GroupSetInfos
        {
            get { return _groupSetInfo; }
        }

        /// <summary>
        /// 当前组的ID
        /// </summary>
        public Guid GroupInfoID
        {
            // GroupInfoID and GroupName both read through _groupInfo, so a null groupInfo makes
            // them throw NullReferenceException.
            get { return _groupInfo.Id; }
        }

        /// <summary>
        /// 当前组中字段集对应的映射集
        /// </summary>
        public List<FieldMapInfo> MapInfos
        {
            get { return _mapInfos; }
        }

        /// <summary>
        /// 当前组中映射集中的当前映射集
        /// </summary>
        public FieldMapInfo CurrentMapInfo
        {
            get { return _CurrentMapInfo; }
        }

        /// <summary>
        /// 当前组的组名
        /// </summary>
        public string GroupName
        {
            get { return _groupInfo.Name; }
        }
    }
}
