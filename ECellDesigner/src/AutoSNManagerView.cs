/*
 * Lists the encoding rules of the current business package in a read-only grid and lets ribbon
 * commands add, edit, delete or reset them. The constructor builds a header row plus one row per
 * rule, and stores each rule's id as a note on column 1. A selection change reads that note into
 * _selAutoSNID, which the edit, delete and reset commands then act on. Selection also raises
 * UIEnabledEvent so the host can enable or disable rule commands, and activation is passed on
 * through AutoSNManagerViewActivate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Docking;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using log4net;
using DrameTix;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Workflows;
using PELRILOR.Common;
using Telerik.WinControls.Layouts;

namespace ECellDesigner
{
    public partial class AutoSNManagerView : UserControl, IDockView, IDockPanel
    {
        /// <summary>
        /// Business package whose rules are listed; it is read once in the constructor and passed
        /// to every rule dialog.
        /// </summary>
        Guid bpId;
        private RadRibbonBarChunk _RadRibbonBarChunk;
        private System.Guid _myId = System.Guid.Empty;
        public AutoSNManagerView()
        {
            InitializeComponent();
            CellWrap.ECellLogin(axCell1);
	        bpId=ServerHelper.Instance.CurrentBussinessPkg;
          
            axCell1.ShowSheetLabel(0, 0);// 不显示表格底边的标签
            axCell1.ShowPageBreak(0);
            axCell1.WndBkColor = ColorTranslator.ToWin32(Color.White);
            axCell1.AllowDragdrop = false;
            axCell1.AllowExtend = false;
            axCell1.ShowSideLabel(0, 0);// 不显示行标的工作区

            axCell1.ShowVScroll(0, 0);
            axCell1.ShowHScroll(0, 0);

            // Deletes every column but the first, so SetCols below rebuilds a known layout: column
            // 0 plus five data columns 1 to 5, with row 0 as the header.
            axCell1.DeleteCol(1, axCell1.GetCols(0) - 1, 0);
            axCell1.SetCols(6, 0);
            axCell1.SetRows(1, 0);
            axCell1.SetCellString(1, 0, 0, "规则名称");
            axCell1.SetCellString(2, 0, 0, "描述");
            axCell1.SetCellString(3, 0, 0, "初始编号");
            axCell1.SetCellString(4, 0, 0, "使用状态");
            axCell1.SetCellString(5, 0, 0, "废号数量");
            // These widths hold only until AutoSNManagerView_SizeChanged spreads the control's
            // width over the five data columns.
            axCell1.SetColWidth(1, 180, 1, 0);
            axCell1.SetColWidth(1, 180, 2, 0);
            axCell1.SetColWidth(1, 180, 3, 0);
            axCell1.SetColWidth(1, 180, 4, 0);
            axCell1.SetColWidth(1, 180, 5, 0);

            axCell1.RdonlyCellColor = ColorTranslator.ToWin32(Color.White);
            axCell1.SetSelectMode(0, 2);
            // 业务包的编码规则逐行列出（第1列批注为规则Id）
            foreach (System.Data.DataRow rule in ServerHelper.Instance.BillServer.GetByBusinessPackage(bpId).Rows)
            {
                // The current row count is the index of the new row, because the header is row 0;
                // with only the header present, the first rule goes to row 1.
                int row = axCell1.GetRows(0);
                axCell1.SetRows(row + 1, 0);
                // The rule id is kept as a cell note rather than as visible text, and
                // axCell1_SelChanged parses it back into a Guid.
                axCell1.SetCellNote(1, row, 0, rule["id"].ToString());
                // columns[c - 1] maps grid column c to a data field, so column 1 shows ruleName
                // and column 5 shows unuse.
                string[] columns = { "ruleName", "remark", "initNum", "maxcode", "unuse" };
                for (int c = 1; c <= 5; c++)
                {
                    axCell1.SetCellInput(c, row, 0, 5);
                    axCell1.SetCellString(c, row, 0, rule[columns[c - 1]].ToString());
                }
            }
            // The handlers are attached after the rows are filled, so building the grid cannot
            // reach them.
            axCell1.SelChanged += new AxCELL50Lib_ECELL._DCell2000Events_SelChangedEventHandler(axCell1_SelChanged);
            axCell1.MouseDClick += new AxCELL50Lib_ECELL._DCell2000Events_MouseDClickEventHandler(axCell1_MouseDClick);
        }

        /// <summary>
        /// Double-clicking opens the edit dialog for the rule last stored in _selAutoSNID.
        /// </summary>
        void axCell1_MouseDClick(object sender, AxCELL50Lib_ECELL._DCell2000Events_MouseDClickEvent e)
        {
            ModifyAutoSN();
        }

        public RadRibbonBarChunk RadRibbonBarChunk
        {
            get
            {
                return this._RadRibbonBarChunk;
            }
            set
            {
                this._RadRibbonBarChunk = value;
            }
        }

        /// <summary>
        /// 当前设计器控件
        /// </summary>
        public AxCELL50Lib_ECELL.AxCell Cell
        {
            get { return this.axCell1; }
        }

        /// <summary>
        /// Backing delegate for UIEnabledEvent; the custom accessors combine and remove handlers on
        /// this field, and axCell1_SelChanged invokes it directly.
        /// </summary>
        private EventHandler<UIEnabledEventArgs> uiEnabledHandler;
        public event EventHandler<UIEnabledEventArgs> UIEnabledEvent
        {
            add
            {
                uiEnabledHandler = (EventHandler<UIEnabledEventArgs>)Delegate.Combine(uiEnabledHandler, value);
            }
            remove
            {
                uiEnabledHandler = (EventHandler<UIEnabledEventArgs>)Delegate.Remove(uiEnabledHandler, value);
            }
        }

        void axCell1_SelChanged(object sender, AxCELL50Lib_ECELL._DCell2000Events_SelChangedEvent e)
        {
            // A row count of 1 means only the header exists, so a null Obj tells listeners there
            // is no rule to act on; otherwise this view is passed and the new row's note becomes
            // the current rule id.
            if (axCell1.GetRows(0) == 1)
            {
                uiEnabledHandler(this, new UIEnabledEventArgs(null, "编码规则"));
            }
            else
            {
                uiEnabledHandler(this, new UIEnabledEventArgs(this, "编码规则"));
                _selAutoSNID = new Guid(this.axCell1.GetCellNote(1, e.newrow, 0));
            }
        }

        /// <summary>
        /// 关闭事件发生器
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            // Assumes the view sits directly in a UserDockForm; that form is closed and the method
            // reports true.
            UserDockForm f = this.Parent as UserDockForm;
            f.Close();
            return true;
        }

        /// <summary>
        /// Raised by Activate and Deactivate, and only when bChangeRibbon is true; Activate marks
        /// the tab item visible, while Deactivate sends default arguments.
        /// </summary>
        public DockViewActivateEventHandler AutoSNManagerViewActivate;
        /// <summary>
        /// 激活事件发生器
        /// </summary>
        /// <returns></returns>
        public void Activate(bool bChangeRibbon)
        {
            if (!bChangeRibbon)
            {
                return;
            }
            DockViewActivateEventArgs e = new DockViewActivateEventArgs();
            e.bTabItemVisible = true;
            AutoSNManagerViewActivate(this, e);
        }

        /// <summary>
        /// 失去焦点事件发生器
        /// </summary>
        public void Deactivate(bool bChangeRibbon)
        {
            if (!bChangeRibbon)
            {
                return;
            }
            DockViewActivateEventArgs e = new DockViewActivateEventArgs();
            AutoSNManagerViewActivate(this, e);
        }

        /// <summary>
        /// 标志当前视图的打开者
        /// </summary>
        public Guid Owner
        {
            get
            {
                // This view does not support the property, so any read throws.
                throw new NotSupportedException();
            }
        }
        public Guid MyId
        {
            get
            {
                return _myId;
            }
            set
            {
                _myId = value;
            }
        }
        /// <summary>
        /// 注册激活事件
        /// </summary>
        public DockViewActivateEventHandler DockViewActivateEvent
        {
            get
            {
                // Reading this throws; activation is published through the
                // AutoSNManagerViewActivate field instead.
                throw new NotSupportedException();
            }
        }

        public bool PreDeactivate()
        {
            // Nothing here prevents switching away from this view.
            return true;
        }

        private void AutoSNManagerView_SizeChanged(object sender, EventArgs e)
        {
            // Splits the control's width evenly over the five data columns, minus one pixel each;
            // a width of 901 gives 901 / 5 - 1 = 179.
            int width = (axCell1.Width / 5)-1;
            axCell1.SetColWidth(1, width, 1, 0);
            axCell1.SetColWidth(1, width, 2, 0);
            axCell1.SetColWidth(1, width, 3, 0);
            axCell1.SetColWidth(1, width, 4, 0);
            axCell1.SetColWidth(1, width, 5, 0);
        }

        #region 菜单事件
        /// <summary>
        /// 新建自动编码规则
        /// </summary>
        internal void AddAutoSN()
        {
            // No ID is set here, which is the only difference from ModifyAutoSN; the dialog
            // receives the package and the grid.
            AutoSNRuleSettingDlg autoSNRuleSettingDlg = new AutoSNRuleSettingDlg();
            autoSNRuleSettingDlg.BpId = bpId;
            autoSNRuleSettingDlg.Cell = axCell1;
            autoSNRuleSettingDlg.Show(this);
        }
        /// <summary>
        /// 删除自动编码规则
        /// </summary>
        internal void DelAutoSN()
        {
            if (MessageBox.Show(this, "是否确定删除？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // The server delete runs first, so if it throws, the catch blocks show the
                    // message and the grid row stays in place.
                    ServerHelper.Instance.BillServer.DeleteCodeRule(_selAutoSNID);

                    int row = CellWrap.GetFirstSelectRow(axCell1);
                    int nextrow = CellWrap.GetNextRow(axCell1, row);
                    // The next row is computed before the delete; afterwards, columns 1 to 3 of
                    // that row are selected.
                    axCell1.DeleteRow(row, 1, 0);
                    axCell1.SelectRange(1, nextrow, 3, nextrow);
                }
                catch (PELRILOR.Common.Exceptions.WarningException ex)
                {
                    RadUIUtility.S_ErrorMessageBox(this, ex.Message);
                }
                catch (PELRILOR.Common.Exceptions.ErrorException ex)
                {
                    RadUIUtility.S_ErrorMessageBox(this, ex.Message);
                }
                catch (Exception ex)
                {
                    RadUIUtility.S_ErrorMessageBox(this, ex.Message);
                }
            }
        }
        /// <summary>
        /// 编辑自动编码规则
        /// </summary>
        internal void ModifyAutoSN()
        {
            AutoSNRuleSettingDlg autoSNRuleSettingDlg = new AutoSNRuleSettingDlg();
            // Edits the rule stored by the last selection change; before any selection,
            // _selAutoSNID is Guid.Empty.
            autoSNRuleSettingDlg.ID = _selAutoSNID;
            autoSNRuleSettingDlg.BpId = bpId;
            autoSNRuleSettingDlg.Cell = axCell1;
            autoSNRuleSettingDlg.Show(this);
        }
        /// <summary>
        /// 重置编码规则
        /// </summary>
        internal void ResetCodeRule()
        {
            // Only the server is updated; the grid is not refreshed here.
            ServerHelper.Instance.BillServer.ResetCodeRule(_selAutoSNID);
        }
        #endregion

        /// <summary>
        /// Id of the rule in the selected row; only axCell1_SelChanged sets it.
        /// </summary>
        private Guid _selAutoSNID;
    }
}
