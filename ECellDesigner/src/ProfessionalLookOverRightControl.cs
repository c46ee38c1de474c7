/*
 * Edits a list of OrgSet entries in an embedded grid control, one grid row per entry below header
 * row 0, so grid row r always belongs to _orglist[r-1]. AddRow, DelRow and IsValided change grid
 * rows and list entries together to keep that mapping. Clicks on columns 3 and 5 open tree dialogs
 * whose FormClosing handlers write summary text back into the cell. Buttons in columns 1 and 4 and
 * the dropdown in column 2 change the row's right set in place. LookOverList must be set before
 * any row is added or clicked. EnableModifyMode decides whether right sets created from then on
 * are modify or look-over sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ECellDesigner
{
    public class ProfessionalLookOverRightControl : UserControl
    {
        private IContainer components = null;

        private AxCELL50Lib_ECELL.AxCell axCell1;

        /// <summary>
        /// Given by EnableModifyMode and passed to the organization dialog only in modify mode.
        /// </summary>
        private BillRTRight _readonlyRT = null;

        /// <summary>
        /// 是否是修改模式，默认是查看模式
        /// </summary>
        private bool _modifyMode = false;

        /// <summary>
        /// Called with false when the grid holds only its header row and true once at least one
        /// data row exists.
        /// </summary>
        public delegate void IsSelectRow(bool HasCurrentRow);

        /// <summary>
        /// Backing field for IsSelectRowEventHandler. SelChanged calls it directly, so a subscriber
        /// must be attached before the selection can change.
        /// </summary>
        private IsSelectRow go = null;

        public event IsSelectRow IsSelectRowEventHandler
        {
            add { go += value; }
            remove { go -= value; }
        }

        /// <summary>
        /// Set through BillView and used to build and describe the data items of the hide set.
        /// </summary>
        private BillOfDocumentView _bodv;

        /// <summary>
        /// Index i holds the organization and rights shown in grid row i+1. The list is the
        /// caller's own instance, shared through LookOverList.
        /// </summary>
        private List<OrgSet> _orglist;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProfessionalLookOverRightControl));
            this.axCell1 = new AxCELL50Lib_ECELL.AxCell();
            ((ISupportInitialize)(this.axCell1)).BeginInit();
            this.SuspendLayout();
            // 
            // axCell1
            // 
            this.axCell1.Dock = DockStyle.Fill;
            this.axCell1.Enabled = true;
            this.axCell1.Location = new Point(0, 0);
            this.axCell1.Name = "axCell1";
            this.axCell1.OcxState = ((AxHost.State)(resources.GetObject("axCell1.OcxState")));
            this.axCell1.Size = new Size(489, 331);
            this.axCell1.TabIndex = 0;
            // 
            // ProfessionalLookOverRightControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.axCell1);
            this.Name = "ProfessionalLookOverRightControl";
            this.Size = new Size(489, 331);
            ((ISupportInitialize)(this.axCell1)).EndInit();
            this.ResumeLayout(false);
        }

        public ProfessionalLookOverRightControl()
        {
            InitializeComponent();
            // Runs right after the grid is created and before any other grid call.
            CellWrap.ECellLogin(this.axCell1);
            this.axCell1.ShowSheetLabel(0, 0);
            this.axCell1.ShowPageBreak(0);
            this.axCell1.WndBkColor = ColorTranslator.ToWin32(Color.White);
            this.axCell1.AllowDragdrop = false;
            this.axCell1.AllowExtend = false;
            this.axCell1.AllowCopy = false;
            this.axCell1.AllowCut = false;
            this.axCell1.AllowPaste = false;
            this.axCell1.ShowSideLabel(0, 0);

            // Row 0 is the header. Column 0 gets no title and no width, and only columns 1 to 5
            // carry data.
            this.axCell1.SetCellString(1, 0, 0, "组织");
            this.axCell1.SetCellString(2, 0, 0, "与填报人关系");
            this.axCell1.SetCellString(3, 0, 0, "需隐藏数据");
            this.axCell1.SetCellString(4, 0, 0, "表单数据关系");
            this.axCell1.SetCellString(5, 0, 0, "功能");

            this.axCell1.SetCols(6, 0);
            // Only the header row remains, so LookOverList and the grid start in step when the
            // list is empty.
            this.axCell1.SetRows(1, 0);

            this.axCell1.ButtonCellClicked += new AxCELL50Lib_ECELL._DCell2000Events_ButtonCellClickedEventHandler(axCell1_ButtonCellClicked);

            this.axCell1.MouseLClick += new AxCELL50Lib_ECELL._DCell2000Events_MouseLClickEventHandler(axCell1_MouseLClick);
            this.axCell1.DropCellSelected += new AxCELL50Lib_ECELL._DCell2000Events_DropCellSelectedEventHandler(axCell1_DropCellSelected);
            this.axCell1.SelChanged += new AxCELL50Lib_ECELL._DCell2000Events_SelChangedEventHandler(axCell1_SelChanged);

            this.axCell1.SetColWidth(1, 150, 1, 0);
            this.axCell1.SetColWidth(1, 100, 2, 0);
            this.axCell1.SetColWidth(1, 100, 3, 0);
            this.axCell1.SetColWidth(1, 100, 4, 0);
            this.axCell1.SetColWidth(1, 100, 5, 0);
        }

        private void axCell1_SelChanged(object sender, AxCELL50Lib_ECELL._DCell2000Events_SelChangedEvent e)
        {
            // Example: after one AddRow, GetRows returns 2, so subscribers get true.
            if (this.axCell1.GetRows(0) == 1)
            {
                go(false);
            }
            else//大于1行
            {
                go(true);
            }
        }

        /// <summary>
        /// 进入修改查看模式，默认是查看模式
        /// </summary>
        public void EnableModifyMode(BillRTRight brtr)
        {
            // Renames the header of column 3. Only right sets created after this call become
            // ModifyRightSet, so it should run before rows are added.
            this.axCell1.SetCellString(3, 0, 0, "只读数据");
            this._modifyMode = true;
            this._readonlyRT = brtr;
        }

        /// <summary>
        /// The row's LookOverAndModifyRightSet. A row may hold none yet: the matching set for the current mode is created
        /// on first use and stored back on the row.
        /// </summary>
        private LookOverAndModifyRightSet rightSetOf(int index)
        {
            LookOverAndModifyRightSet rs = this._orglist[index].RightSet as LookOverAndModifyRightSet;
            if (rs == null)
            {
                //当前行没有记录权限的LookOverAndModifyRightSet对象，升级到真实的对象
                if (_modifyMode)
                {
                    //如果是修改模式，则升级为修改权限
                    rs = new ModifyRightSet();
                }
                else
                {
                    //查看模式，则升级为查看权限
                    rs = new LookOverRightSet();
                }
                // The set is stored back so the closing handlers, which read RightSet without
                // creating one, find the same object.
                this._orglist[index].RightSet = rs;
            }
            return rs;
        }

        /// <summary>
        /// 鼠标单击表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axCell1_MouseLClick(object sender, AxCELL50Lib_ECELL._DCell2000Events_MouseLClickEvent e)
        {
            // A column of -1 means the click hit no cell.
            if (e.col == -1)
            {
                return;
            }

            // Row 0 is the header. Column 1 is a button cell handled in ButtonCellClicked. Column
            // 4 has no branch here.
            if (e.updn == 1 && (e.col != 1) && e.row > 0)
            {
                //选择了一个表单后，和这一个表单对应，并不是针对一个组织的
                LookOverAndModifyRightSet rs = rightSetOf(e.row - 1);

                if (e.col == 3)
                {
                    //需隐藏数据
                    DataItemSet itemset = rs.HideSet;
                    DataItemTreeDlg dataItemListDlg = new DataItemTreeDlg();
                    dataItemListDlg.FormClosing += new FormClosingEventHandler(dataItemListDlg_FormClosing);
                    // The dialog keeps col and row so that dataItemListDlg_FormClosing can find
                    // the row again and re-read rs.HideSet from it.
                    dataItemListDlg.ShowDlg(this.axCell1, e.col, e.row, itemset, this._bodv);
                }
                else if (e.col == 5)
                {
                    FunctionTreeDlg ftd = new FunctionTreeDlg();
                    // The list of functions offered depends on the mode, matching the defaults
                    // AddRow puts into new right sets.
                    if (this._modifyMode)
                    {
                        ftd.InitModifyFuncion();
                    }
                    else
                    {
                        ftd.InitLookOverFunction();
                    }
                    ftd.FormClosing += new FormClosingEventHandler(functionTreeDlg_FormClosing);
                    ftd.ShowDlg(this.axCell1, e.col, e.row, rs.FunctionTree);
                }
            }
        }

        private void functionTreeDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            FunctionTreeDlg dlg = sender as FunctionTreeDlg;
            if (dlg == null)
            {
                return;
            }
            // Maps the grid row the dialog was opened for back to its list entry. Example: row 2
            // gives _orglist[1].
            int orgIndex = dlg.Row - 1;
            LookOverAndModifyRightSet rs = this._orglist[orgIndex].RightSet as LookOverAndModifyRightSet;
            if (dlg.Col == 5)
            {
                this.axCell1.SetCellString(dlg.Col, dlg.Row, 0, S_GetFunctionEnumString(rs.FunctionTree));
            }
        }

        /// <summary>
        /// 获得功能权限列的，描述性的表格文字
        /// </summary>
        /// <param name="ft"></param>
        /// <returns></returns>
        public static string S_GetFunctionEnumString(FunctionTree ft)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (ft.SelectAll)
            {
                sb.Append("全部");
            }
            else
            {
                foreach (FunctionEnum fe in ft.FunctionList)
                {
                    sb.AppendFormat("{0};", fe);
                }
                if (sb.Length > 1)
                {
                    sb.Remove(sb.Length - 1, 1);
                }
            }

            return sb.ToString();
        }

        private void dataItemListDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataItemTreeDlg dataItemListDlg = sender as DataItemTreeDlg;
            if (dataItemListDlg == null)
            {
                return;
            }
            // Same row-to-index mapping as in functionTreeDlg_FormClosing.
            int orgIndex = dataItemListDlg.Row - 1;
            LookOverAndModifyRightSet rs = this._orglist[orgIndex].RightSet as LookOverAndModifyRightSet;
            if (dataItemListDlg.Col == 3)
            {
                //需隐藏数据
                this.axCell1.SetCellString(dataItemListDlg.Col, dataItemListDlg.Row, 0, ProfessionalWriteRightDlg.S_GetDataItemString(rs.HideSet, this._bodv));
            }
        }

        /// <summary>
        /// 鼠标单击按钮型单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axCell1_ButtonCellClicked(object sender, AxCELL50Lib_ECELL._DCell2000Events_ButtonCellClickedEvent e)
        {
            if (e.col == 1)
            {
                //组织
                ChooseOrgRightDlg cod = ChooseOrgRightDlg.Singleton;
                // The singleton dialog is shared, so OrgSet is assigned on every open to replace
                // whatever the last caller left in it.
                cod.OrgSet = this._orglist[e.row - 1];
                if (this._modifyMode)
                {
                    cod.ReadonlyRT = this._readonlyRT;
                }

                if (cod.ShowDialog(this) == DialogResult.OK)
                {
                    // The list entry is replaced by the object the dialog returns, so its RightSet
                    // is whatever that object carries.
                    this._orglist[e.row - 1] = cod.OrgSet;
                    this.axCell1.SetCellString(e.col, e.row, 0, ProfessionalWriteRightDlg.S_GetOrgString(cod.OrgSet));
                }
            }
            else if (e.col == 4)
            {
                LookOverAndModifyRightSet rs = rightSetOf(e.row - 1);

                BillDataContextDlg bdc = new BillDataContextDlg();
                bdc.BillView = this._bodv;
                bdc.Context = rs.Context;
                if (bdc.ShowDialog(this) == DialogResult.OK)
                {
                    // The context is stored only on OK. On cancel the row keeps its previous
                    // context.
                    rs.Context = bdc.Context;
                    this.axCell1.SetCellString(e.col, e.row, 0, ContextDetail(rs.Context));
                }
            }
        }

        /// <summary>
        /// 数据项权限，单元格显示的具体内容
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string ContextDetail(DataContext context)
        {
            // The cell shows only whether any item is set, not the items themselves.
            if (context.Items.Count > 0)
            {
                return "已设置";
            }

            return "";
        }

        /// <summary>
        /// 选择了下拉型单元格的一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axCell1_DropCellSelected(object sender, AxCELL50Lib_ECELL._DCell2000Events_DropCellSelectedEvent e)
        {
            if (e.col == 2)
            {
                string keyValueString = this.axCell1.GetDroplistCellKey(e.col, e.row, 0);
                // The dropdown key is taken as the numeric value of RelationshipType. int.Parse
                // throws if the key is not a number.
                int intValue = int.Parse(keyValueString);
                LookOverAndModifyRightSet rs = rightSetOf(e.row - 1);
                rs.Relationship.Type = (Relationship.RelationshipType)intValue;
                if (rs.Relationship.Type == Relationship.RelationshipType.查看指定组织填报的数据)
                {
                    // Choosing this type opens the organization picker straight away. On cancel
                    // the new type stays and AllowSet keeps its old value.
                    ChooseOrgRightDlg cod = ChooseOrgRightDlg.Singleton;
                    cod.OrgSet = rs.Relationship.AllowSet;
                    if (cod.ShowDialog(this) == DialogResult.OK)
                    {
                        rs.Relationship.AllowSet = cod.OrgSet;
                    }
                }
            }
        }

        /// <summary>
        /// 增加一行
        /// </summary>
        /// <param name="os">如果为null则新建一行，否则增加一行</param>
        /// <param name="rights"></param>
        public void AddRow(OrgSet os, string rights)
        {
            int rowCount = this.axCell1.GetRows(0);
            this.axCell1.SetRows(rowCount + 1, 0);
            this.axCell1.SetButtonCell(1, rowCount, 0, "选择", 0, "", 1);
            this.axCell1.SetDroplistCell(2, rowCount, 0, rights, 0);
            this.axCell1.SetDroplistCell(3, rowCount, 0, "是\r\n否\r\n", 0);
            this.axCell1.SetButtonCell(4, rowCount, 0, "设置", 0, "", 1);
            this.axCell1.SetDroplistCell(5, rowCount, 0, "全部\r\n指定范围内的数据", 0);
            if (os == null)
            {
                os = new OrgSet();
                // A new entry gets a right set that matches the current mode. That set uses all
                // data, a full function list and SelectAll, which is why column 5 reads "全部".
                this._orglist.Add(os);
                if (!this._modifyMode)//查看权限
                {
                    LookOverRightSet loRs = new LookOverRightSet();
                    os.RightSet = loRs;
                    loRs.Relationship.Type = Relationship.RelationshipType.所有数据;
                    loRs.FunctionTree.FunctionList.Add(FunctionEnum.查看);
                    loRs.FunctionTree.FunctionList.Add(FunctionEnum.打印);
                    loRs.FunctionTree.FunctionList.Add(FunctionEnum.导出);
                    loRs.FunctionTree.SelectAll = true;

                }
                else
                {
                    ModifyRightSet loRs = new ModifyRightSet();
                    os.RightSet = loRs;
                    loRs.Relationship.Type = Relationship.RelationshipType.所有数据;
                    loRs.FunctionTree.FunctionList.Add(FunctionEnum.修改);
                    loRs.FunctionTree.FunctionList.Add(FunctionEnum.删除);
                    loRs.FunctionTree.FunctionList.Add(FunctionEnum.作废);
                    loRs.FunctionTree.FunctionList.Add(FunctionEnum.取消作废);
                    loRs.FunctionTree.SelectAll = true;
                }
                this.axCell1.SetDroplistCellKey(2, rowCount, 0, "0");
                this.axCell1.SetCellString(5, rowCount, 0, "全部");
            }
            else
            {
                this.axCell1.SetCellString(1, rowCount, 0, ProfessionalWriteRightDlg.S_GetOrgString(os));
                LookOverAndModifyRightSet loAmRs = os.RightSet as LookOverAndModifyRightSet;
                // If RightSet is not a LookOverAndModifyRightSet, only column 1 is filled and
                // columns 2 to 5 stay blank.
                if (loAmRs != null)
                {
                    int type = (int)loAmRs.Relationship.Type;
                    this.axCell1.SetDroplistCellKey(2, rowCount, 0, type.ToString());
                    this.axCell1.SetCellString(3, rowCount, 0, ProfessionalWriteRightDlg.S_GetDataItemString(loAmRs.HideSet, this._bodv));
                    this.axCell1.SetCellString(4, rowCount, 0, ContextDetail(loAmRs.Context));
                    this.axCell1.SetCellString(5, rowCount, 0, S_GetFunctionEnumString(loAmRs.FunctionTree));
                }
            }
            int currentRow = this.axCell1.GetRows(0) - 1;
            // Selects column 1 of the last row, which fires SelChanged and so the IsSelectRow
            // event.
            this.axCell1.SelectRange(1, currentRow, 1, currentRow);
        }

        /// <summary>
        /// 删除当前行
        /// </summary>
        public void DelRow()
        {
            // Both rows are read before the delete. The list entry at currentRow-1 is then removed
            // so later rows keep the r-1 mapping.
            int currentRow = CellWrap.GetFirstSelectRow(this.axCell1);
            int nextRow = CellWrap.GetNextRow(this.axCell1, currentRow);
            this.axCell1.DeleteRow(currentRow, 1, 0);
            this._orglist.RemoveAt(currentRow - 1);
            this.axCell1.SelectRange(1, nextRow, 1, nextRow);
        }

        /// <summary>
        /// 完整性，和合法性验证
        /// </summary>
        public bool IsValided()
        {
            bool val = true;
            int row = this.axCell1.GetRows(0);
            for (int r = row - 1; r > 0; r--)
            {
                string cell2, cell5, cell1;
                cell2 = this.axCell1.GetCellString(2, r, 0);
                cell5 = this.axCell1.GetCellString(5, r, 0);
                cell1 = this.axCell1.GetCellString(1, r, 0);

                if (cell2 == "" && cell2 == cell5 && cell2 == cell1)
                {
                    this.axCell1.DeleteRow(r, 1, 0);
                    _orglist.RemoveAt(r - 1);
                }
                else if (cell2 == "" || cell5 == "" || cell1 == "")
                {
                    val = false;
                }
            }

            return val;
        }

        /// <summary>
        /// Write-only. The view is used when opening and describing data items.
        /// </summary>
        public BillOfDocumentView BillView
        {
            set { this._bodv = value; }
        }

        /// <summary>
        /// The control reads and changes this same list instance, so the caller sees every add,
        /// delete and replacement.
        /// </summary>
        public List<OrgSet> LookOverList
        {
            get { return this._orglist; }
            set { this._orglist = value; }
        }
    }
}
