/*
 * A dockable designer page for one report form, built on a cell control, with a side panel for
 * data items. The constructor lays out a default grid and input area and chooses the ordinary or
 * complex menu and side panel by form type. InitData loads the report's filter, row/column, value
 * and setting data from the server into lists that the side panel reads and rebuilds. Save runs
 * GenerateAll on the panel, sends those lists to the general or complex save call, then saves
 * functions, permissions and the name. ReportSetting wraps the current ReportSetInfo and refreshes
 * the side panel when a setting changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DrameTix;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

using ECellDesigner;

using AxCELL50Lib_ECELL;
using CELL50Lib_ECELL;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Docking;
using PELRILOR.Common.Exceptions;

namespace ECellDesigner
{
    public class ReportView : CellBasePage, IDockView, IDockPanel, ISave, IUndo
    {
        private ChartMenu _chartMenu = new ChartMenu();
        /// <summary>
        /// A public field, so other classes can reach it directly; Save calls its SaveReport with
        /// the form id.
        /// </summary>
        public ConditionUserFun _conditionUserFun = new ConditionUserFun();
        private List<ReportrcInfo> _reportRcList = new List<ReportrcInfo>();
        private List<ReportFilterInfo> _reportFilterList = new List<ReportFilterInfo>();
        private List<ReportFilterrtInfo> _reportFilterrtList = new List<ReportFilterrtInfo>();
        private List<ReportValueInfo> _reportValueList = new List<ReportValueInfo>();
        private List<ReportCellInfo> _reportCellList = new List<ReportCellInfo>();
        /// <summary>
        /// Starts as a fresh object whose ids the constructor fills in; InitData replaces it with
        /// the server's copy.
        /// </summary>
        private ReportSetInfo _reportSet = new ReportSetInfo();
        private ReportRTRight _reportRTRight;

        private IReportViewMenu _settingmenu;

        private RadDropDownMenu _filterFunMenu = null;
        /// <summary>
        /// The cell wrapper is disposed only on an explicit dispose, before the base class releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                BillCell.Dispose();
            }
            base.Dispose(disposing);
        }

        public ReportRTRight RTRight 
        {
            get { return _reportRTRight; }
            // Any assignment, even of the same object, marks the view dirty.
            set 
            {
                _reportRTRight = value;
                _bDirty = true;
            }
        }

        #region 加载自定义的行,列
        public void LoadRTRight()
        {
            // The "as" cast yields null both when nothing is returned and when the result is
            // another type; either way an empty ReportRTRight takes its place.
            this._reportRTRight = ServerHelper.Instance.LoadRTRight(this.BillCell.Detail.Id) as ReportRTRight;
            if (this._reportRTRight == null)
            {
                this._reportRTRight = new ReportRTRight();
            }
        }
          #endregion

        public ReportView(FormListInfo detail, ReportRTRight right)
        {
            _reportRTRight = right;
            // Detail must be set first, because IsGeneralReport and the _reportSet ids below read
            // BillCell.Detail.
            this.BillCell.Detail = detail;
            AxCell cell = this.BillCell.CellControl;
            cell.ShowGridLine(0, 0);
            // The new grid has 13 rows and 11 columns; gridlines are hidden and dragging or
            // extending is turned off.
            cell.SetRows(13, 0);
            cell.SetCols(11, 0);
            cell.AllowDrop = false;
            cell.AllowDragdrop = false;
            cell.AllowExtend = false;
            int begRow = 1;
            int begCol = 5;
            int endRow = 10;
            int endCol = 10;
            // 设置默认的取数区域
            this.BillCell.CellControl.DefineAreaVar("明细表区域", 1, begCol, endRow, endCol, 0);
            //设置可输入区域为包括“明细表区域”在内的整个区域
            for (int i = begRow; i <= endRow; i++)
            {
                // This covers rows 1 to 10 and columns 5 to 10, 60 cells in all, each given input
                // type 5, the value cellMenu checks to refuse its context menu.
                for (int j = begCol; j <= endCol; j++)
                {
                    this.BillCell.CellControl.SetCellInput(i, j, 0, 5);
                }
            }
            this.BillCell.CellControl.HideFormulaErrorInfo = true;
            // FormType 21 picks the ordinary menu and panel; any other type, including 22, gets
            // the complex ones.
            if (IsGeneralReport)
                _settingmenu = new OrdinaryReportViewMenu(this);
            else
                _settingmenu = new ComplexReportViewMenu(this);
            // 右侧数据项面板（明细报表；统计报表另有列区、值区）：RightDockPanel.Controls[0]
            OrdinaryReportRightPage rightPage = IsGeneralReport ? new OrdinaryReportRightPage(this) : new ComplexReportRightPage(this);
            rightPage.Dock = DockStyle.Fill;
            // Several methods later read RightDockPanel.Controls[0] as IReportRightPage, so they
            // rely on this panel sitting at index 0.
            this.RightDockPanel.Controls.Add(rightPage);

            // A new report gets a fresh setting id tied to this form's Id and Bpid; InitData
            // overwrites it for an existing report.
            _reportSet.Id = Guid.NewGuid();
            _reportSet.Formid = BillCell.Detail.Id;
            _reportSet.Bpid = BillCell.Detail.Bpid;
            // Built once here and cleared and refilled by ShowFilterFunMenu each time it opens.
            _filterFunMenu = createDropDownMenu("_filterFunMenu");
        }

        #region IDockView 成员

        public ChartMenu ChartMenu
        {
            get { return _chartMenu; }
        }
        public IReportViewMenu SettingDropDownMenu
        {
            get { return _settingmenu; }
        }

        public DockViewActivateEventHandler ReportViewActivate
        {
            get { return _dockViewActivateEvent; }
            set { _dockViewActivateEvent = value; }
        }
        public bool ReportDirty
        {
            get { return _bDirty; }
            set { _bDirty = value; }
        }
        public bool IsDirty
        {
            get
            {
                // Dirty if this view flagged a change or the base cell page reports one.
                return _bDirty || isDirty();
            }
        }
        public void Activate(bool bChangeRibbon)
        {
            //还原状态
            RestoreState();

            if (bChangeRibbon)
            {
                DockViewActivateEventArgs e = new DockViewActivateEventArgs();
                e.strContextualTabGroupName = "报表";
                e.bTabItemVisible = true;
                e.dataInfo = BillCell.Detail;
                e.dockView = this;
                // Activate sets bTabItemVisible; Deactivate raises the same handler for the same
                // tab group without setting it.
                this.ReportViewActivate(this, e);
            }
        }
        public void Deactivate(bool bChangeRibbon)
        {
            // State is stored on every deactivation, whether or not the ribbon changes.
            StoreState();
            if (bChangeRibbon)
            {
                DockViewActivateEventArgs e = new DockViewActivateEventArgs();
                e.strContextualTabGroupName = "报表";
                e.dataInfo = BillCell.Detail;
                e.dockView = this;
                this.ReportViewActivate(this, e);
            }
        }
        public Guid Owner
        {
            get
            {
                return this.BillCell.Detail.Bpid;
            }
        }

        public Guid MyId
        {
            get { return BillCell.FormID; }
        }

        public bool Close()
        {
            // Closing goes through the parent form; the method returns true whatever happens
            // there.
            UserDockForm form = this.Parent as UserDockForm;
            form.Close();
            return true;        
        }

        public string Monicker
        {
            get { return this.BillCell.Detail.FormName; }
            set
            {
                // Assigning the current name changes nothing and leaves the dirty flag alone.
                if (this.BillCell.Detail.FormName == value)
                    return;
                this.BillCell.Detail.FormName = value;
                _bDirty = true;
            }
        }


        /// <summary>
        /// On a name clash the settings dialog is offered; if the name is still taken afterwards
        /// the save stops and returns false. A first save, recognised by an empty UpdUserid, asks
        /// whether to publish; later saves keep the server's current publish state. Any exception
        /// is shown, logged and turned into false.
        /// </summary>
        public bool Save(bool bBeforeClosing)
        {
            ReportView rv = this;
            if (ServerHelper.Instance.BillServer.ExistFormName(BillCell.Detail.FormName, BillCell.Detail.Id))
            {
                RadUIUtility.S_ShowMessageBox(this, "报表名字已经被使用，请重启一个！");
                ReportSettingDlg rs = ReportSettingDlg.Singleton(rv);
                if (rs.ShowDialog(this) == DialogResult.OK)
                {
                    rv.Monicker = rs.BillName;
                    rv.RTRight = rs.RTRight;
                    if (!bBeforeClosing)
                        this.Parent.Text = rs.BillName;
                }
                // Checked again because the user may cancel the dialog or choose another name that
                // is also taken.
                if (ServerHelper.Instance.BillServer.ExistFormName(BillCell.Detail.FormName, BillCell.Detail.Id))
                    return false;
            }

            // This prompt runs before the progress bar opens, so only the first save of a report
            // asks about publishing.
            if (BillCell.Detail.UpdUserid == Guid.Empty)
            {

                string msg = "保存后是否发布？";
                string caption = "ECell设计器";
                MessageBoxButtons b = MessageBoxButtons.YesNo;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(this, msg, caption, b, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                    BillCell.Detail.WebUse = (short)1;
                else
                    BillCell.Detail.WebUse = (short)0;
            }

            Loading loading = new Loading();
            loading.LoadOpen(this);
            try
            {

                // On the success path the bar is closed explicitly and DisableAutoClose is then
                // called before returning.
                using (AutoCloseProcessBarHelper closeProcessBarHelper = new AutoCloseProcessBarHelper(loading))
                {
                    loading.Progress("开始保存", 5);
                    // Set at the start and cleared only at the end, so a save that throws partway
                    // leaves the view dirty.
                    _bDirty = true;
                    FormCellInfo infoMain = rv.BillCell.CellData;
                    loading.Progress("开始保存", 20);
                    bool ret = false;
                    loading.Progress("保存报表配置信息...", 30);
                    IReportRightPage rightPage = this.RightDockPanel.Controls[0] as IReportRightPage;
                    // The side panel rebuilds the configuration lists here, so the server call
                    // below sends what the panel shows.
                    rightPage.GenerateAll();
                    loading.Progress("保存报表配置信息...", 50);
                    if (BillCell.Detail.UpdUserid != Guid.Empty) //如果不是第一次保存
                        //保持原先状态。发布后修改才会自动改成未发布。
                        BillCell.Detail.WebUse = (ServerHelper.Instance.IsBillPublish(BillCell.Detail.Id)) ? (short)1 : (short)0;
                    // Only the complex save also sends _reportValueList.
                    if (IsGeneralReport)
                        ret = ServerHelper.Instance.BillServer.SaveGeneralReport(BillCell.Detail, infoMain, _reportRcList, _reportFilterList, _reportFilterrtList, _reportSet, _reportCellList);
                    else
                        ret = ServerHelper.Instance.BillServer.SaveComplexReport(BillCell.Detail, infoMain, _reportRcList, _reportFilterList, _reportFilterrtList, _reportValueList, _reportSet, _reportCellList);
                    loading.Progress("保存报表函数...", 60);
                    this._conditionUserFun.SaveReport(BillCell.Detail.Id);
                    loading.Progress("保存取数函数...", 70);
                    saveUserFun();
                    loading.Progress("保存权限...", 85);
                    //保存报表时，将报表权限也需保存。。。
                    if (BillCell.Detail.UpdUserid == System.Guid.Empty)
                    {
                        DockViewActivateEventArgs args = new DockViewActivateEventArgs();
                        args.dataInfo = BillCell.Detail;
                        AddBillOfDocument2Tree.Invoke(this, args);

                        BillCell.Detail.UpdUserid = ServerHelper.Instance.CurrentUserId;
                    }
                    // Permissions are saved on every save, not only the first.
                    ServerHelper.Instance.SaveRTRight(BillCell.Detail, RTRight);
                    loading.Progress("保存权限...", 95);
                    // Updates the report's name in the business design page, keyed by Bpid and
                    // form Id.
                    BusinessDesignPage2.S_Singleton.ChangeReportingName(BillCell.Detail.Bpid, BillCell.Detail.Id, BillCell.Detail.FormName);
                    this.ReportDirty = false;
                    loading.Progress("保存成功", 100);
                    loading.LoadClose(this);
                    closeProcessBarHelper.DisableAutoClose();
                    // Returns the server save's result; the steps after it have already run either
                    // way.
                    return ret;
                }
            }
            catch (PELRILOR.Common.Exceptions.WarningException e)
            {
                RadUIUtility.S_ErrorMessageBox(this, e.Message);
                s_log.WarnFormat("SaveReport raise WarningException: {0}", e.Message);
                return false;
            }
            catch (PELRILOR.Common.Exceptions.ErrorException e)
            {
                RadUIUtility.S_ErrorMessageBox(this, e.Message);
                s_log.ErrorFormat("SaveReport raise ErrorException: {0}", e.Message);
                return false;
            }
            catch (Exception e)
            {
                RadUIUtility.S_ErrorMessageBox(this, e.Message);
                s_log.ErrorFormat("SaveReport raise Exception: {0}", e.Message);
                return false;
            }
        }

        public void ReleaseAccessLock()
        {
            // Asks the server to close this form by its Id.
            ServerHelper.Instance.BillServer.CloseForm(BillCell.Detail.Id);
        }

        public DockViewActivateEventHandler DockViewActivateEvent
        {
            get
            {
                return this.ReportViewActivate;
            }
        }

        public bool PreDeactivate()
        {
            // This view never blocks deactivation.
            return true;
        }


        #endregion


        bool IsGeneralReport
        {
            get
            {
                // Only FormType 21 counts as a general report; everything else takes the complex
                // paths in the constructor and Save.
                return BillCell.Detail.FormType == 21;
            }
        }

        #region 界面编辑状态下的 和 报表相关对象

        /// <summary>
        /// 取数单元格，概念的对象。。
        /// </summary>
        public List<ReportrcInfo> ReportRcList
        {
            get
            {
                return _reportRcList;
            }
        }

        /// <summary>
        /// 过滤条件的配置信息。包括具值过滤和自定义过滤条件
        /// </summary>
        public List<ReportFilterInfo> ReportFilterList
        {
            get
            {
                return _reportFilterList;
            }
        }

        /// <summary>
        /// 环境函数的权限
        /// </summary>
        public List<ReportFilterrtInfo> ReportFilterrtList
        {
            get
            {
                return _reportFilterrtList;
            }
        }


        /// <summary>
        /// 复合报表专用的取数方式，即根据已经键入的条件，获取业务数据
        /// </summary>
        public List<ReportValueInfo> ReportValueList
        {
            get
            {
                return _reportValueList;
            }
        }


        /// <summary>
        /// 存放输出Cell
        /// </summary>
        public List<ReportCellInfo> ReportCellList
        {
            get
            {
                return _reportCellList;
            }
        }

        internal ReportSetting ReportSet
        {
            // Each read rebinds the single shared ReportSetting to this view and its current
            // _reportSet, so a reference taken earlier from another view now points here.
            get { return ReportSetting.Bind(this, _reportSet); }
        }

        #endregion


        #region 界面加载和刷新
        public void InitData()
        {
            // All lists are fetched by this form's Id and replace the ones created by the
            // constructor; _reportCellList is not reloaded here.
            _reportFilterList = ServerHelper.Instance.BillServer.GetReportFilterListByFormId(BillCell.Detail.Id);
            _reportFilterrtList = ServerHelper.Instance.BillServer.GetReportFilterRTListByFormId(BillCell.Detail.Id);
            _reportRcList = ServerHelper.Instance.BillServer.GetRowColListByFormId(BillCell.Detail.Id);
            _reportValueList = ServerHelper.Instance.BillServer.GetReportValueListByFormId(BillCell.Detail.Id);
            _reportSet = ServerHelper.Instance.BillServer.GetReportSet(BillCell.Detail.Id);

            // Runs after the lists are replaced, so the panel's Init runs once the loaded data is
            // in place.
            _initRightPanel();
        }

        private void _initRightPanel()
        {
            IReportRightPage rightPage = this.RightDockPanel.Controls[0] as IReportRightPage;
            rightPage.Init();
        }

        public void Refurbish()
        {
            IReportRightPage rightPage = this.RightDockPanel.Controls[0] as IReportRightPage;
            rightPage.Refurbish();
        }

        internal void Clear()
        {
            object o = null;
            // The whole cell content is copied into a buffer, reset by the server and read back,
            // and then the side panel is cleared.
            this.BillCell.CellControl.SaveToBuffer(ref o);
            try
            {
                object oo = ServerHelper.Instance.BillServer.ResetCellArea(o);
                this.BillCell.CellControl.ReadFromBuffer(oo);
                IReportRightPage rightPage = this.RightDockPanel.Controls[0] as IReportRightPage;
                rightPage.ClearRightPage();
            }
            catch (Exception e)
            {
                // Failures are shown to the user and not rethrown, so the caller cannot tell the
                // clear did not happen.
                RadUIUtility.S_ErrorMessageBox(this, e.Message);
            }
        }
        #endregion

        #region RIBBON菜单按钮

        ///<summary>
        ///为报表过滤函数自动创建对应报表前台控件
        ///</summary>
        internal void RegistFilterFun(string realText)
        {
            // For realText "date" this defines rpt_date_from() and rpt_date_to() in the '报表环境函数'
            // category that ShowFilterFunMenu lists.
            string strRpt_from = "'报表环境函数' any rpt_" + realText + "_from()";
            string strRpt_to = "'报表环境函数' any rpt_" + realText + "_to()";

            int rtn = this.BillCell.CellControl.DefineFunctions(strRpt_from);
            rtn = this.BillCell.CellControl.DefineFunctions(strRpt_to);

            // Only the second DefineFunctions result is written out; the first is overwritten.
            Console.WriteLine(rtn);
        }

        internal void UnregistFilterFun(string realText)
        {
            // Deleting takes the bare function names, without the category prefix or parentheses
            // used when defining them.
            string strRpt_from = "rpt_" + realText + "_from";
            string strRpt_to = "rpt_" + realText + "_to";

            this.BillCell.CellControl.DelUserFunction(strRpt_from);
            this.BillCell.CellControl.DelUserFunction(strRpt_to);
        }

        #region 下拉菜单
        private RadDropDownMenu createDropDownMenu(string strName)
        {
            RadDropDownMenu dropDownMenu = new RadDropDownMenu();
            ((System.ComponentModel.ISupportInitialize)(dropDownMenu)).BeginInit();
            // The menu is created hidden with animation off and is shown only through
            // ShowFilterFunMenu.
            dropDownMenu.AnimationEnabled = false;
            dropDownMenu.AnimationFrames = 4;
            dropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Default;
            dropDownMenu.Location = new System.Drawing.Point(-141, -1269);
            dropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            dropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            dropDownMenu.Name = strName;
            dropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            dropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            dropDownMenu.Size = new System.Drawing.Size(2, 2);
            dropDownMenu.TabIndex = 0;
            dropDownMenu.Text = strName;
            dropDownMenu.Visible = false;
            ((System.ComponentModel.ISupportInitialize)(dropDownMenu)).EndInit();
            return dropDownMenu;
        }
        private Telerik.WinControls.UI.RadMenuItem createMenuItem(string str)
        {
            Telerik.WinControls.UI.RadMenuItem menuItem = new Telerik.WinControls.UI.RadMenuItem();
            menuItem.Class = "RadMenuItem";
            menuItem.HasTwoColumnDropDown = false;
            menuItem.IsMainMenuItem = false;
            menuItem.Text = str;
            menuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            menuItem.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // Every item shares menu_Click, which uses the item's text as the function name.
            menuItem.Click += new EventHandler(menu_Click);
            return menuItem;
        }

        private void menu_Click(object sender, EventArgs e)
        {
            // Clicking "rpt_date_from" puts "rpt_date_from()" as the formula.
            this.BillCell.SetFormula((sender as RadMenuItem).Text + "()");
        }

        #endregion

        internal void ShowFilterFunMenu(RadItem control)
        {
            this._filterFunMenu.Items.Clear();
            // The cell control returns names as one newline-separated string; empty pieces, such
            // as after a trailing newline, are skipped.
            string strNames = this.BillCell.CellControl.GetFunNames("报表环境函数");
            foreach (string name in strNames.Split('\n'))
            {
                if (!string.IsNullOrEmpty(name))
                    this._filterFunMenu.Items.Add(createMenuItem(name));
            }

            // With no environment functions defined, the menu is not shown at all.
            if (this._filterFunMenu.Items.Count == 0)
            {
                return;
            }

            this._filterFunMenu.Show(control, 0, RadDirection.Down);
        }
        #endregion


        #region 页面基本事件

        protected override void cellMenu(_DCell2000Events_MouseRClickEvent e)
        {
            // If any selected cell has input type 5, no context menu appears.
            foreach (System.Drawing.Point p in BillCell.GetSelectCells())
            {
                int row, col;
                // In these points X holds the row and Y the column.
                row = p.X;
                col = p.Y;
                if (BillCell.CellControl.GetCellInput(row, col, 0) == 5)
                    //如果是只读操作则不能更改
                    return;
            }
            BillMenu menu = new BillMenu();
            bool isWholeRowSelect = CellWrap.IsWholeRowSelect(BillCell.CellControl);
            bool isWholeColSelect = CellWrap.IsWholeColSelect(BillCell.CellControl);

            // If neither a whole row nor a whole column is selected, both deletes are allowed;
            // with whole rows selected, only row delete is enabled.
            if (!isWholeColSelect && !isWholeRowSelect)//两个都为false时
            {
                menu.RowDelEnable = true;
                menu.ColDelEnable = true;
            }
            else
            {
                menu.RowDelEnable = isWholeRowSelect;
                menu.ColDelEnable = isWholeColSelect;
            }
            menu.ShowMenu();
        }

        #endregion

        #region IUndo 成员

        public void Undo()
        {
            // Both undo and redo are handled by the base page's _undo and _redo.
            _undo();
        }

        public void Redo()
        {
            _redo();
        }

        #endregion

        private static log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(ReportView));
    }

    /// <summary>
    /// One shared instance is reused for every view; Bind overwrites its data and owning view on
    /// every ReportView.ReportSet read. The implicit conversion hands back whichever ReportSetInfo
    /// was bound last.
    /// </summary>
    class ReportSetting
    {
        public static ReportSetting Singleton
        {
            get
            {
                if (s_instance == null)
                    s_instance = new ReportSetting();
                return s_instance;
            }
        }


        public static ReportSetting Bind(ReportView rv, ReportSetInfo data)
        {
            ReportSetting rs = ReportSetting.Singleton;
            rs._data = data;
            rs._rv = rv;
            return rs;
        }

        public static implicit operator ReportSetInfo(ReportSetting rs)
        {
            return rs._data;
        }

        public Int16 Total
        {
            get
            {
                return this._data.Total;
            }
            // Setting the current value does nothing; a real change is stored and the bound view's
            // side panel refreshes itself. The other four settings follow the same pattern.
            set
            {
                if (_data.Total == value)
                    return;
                this._data.Total = value;
                IReportRightPage rightPage = this._rv.RightDockPanel.Controls[0] as IReportRightPage;
                rightPage.AutoRefurbish();
            }
        }

        public Int16 SubTotal
        {
            get
            {
                return this._data.SubTotal;
            }
            set
            {
                if (_data.SubTotal == value)
                    return;
                this._data.SubTotal = value;
                IReportRightPage rightPage = this._rv.RightDockPanel.Controls[0] as IReportRightPage;
                rightPage.AutoRefurbish();
            }
        }

        public Int16 Layout
        {
            get
            {
                return this._data.Layout;
            }
            set
            {
                if (_data.Layout == value)
                    return;
                this._data.Layout = value;
                IReportRightPage rightPage = this._rv.RightDockPanel.Controls[0] as IReportRightPage;
                rightPage.AutoRefurbish();
            }
        }

        public Int16 DisplayWay
        {
            get
            {
                return this._data.DisplayWay;
            }
            set
            {
                if (_data.DisplayWay == value)
                    return;
                this._data.DisplayWay = value;
                IReportRightPage rightPage = this._rv.RightDockPanel.Controls[0] as IReportRightPage;
                rightPage.AutoRefurbish();
            }
        }

        public Int16 BlankLine
        {
            get
            {
                return this._data.BlankLine;
            }
            set
            {
                if (_data.BlankLine == value)
                    return;
                this._data.BlankLine = value;
                IReportRightPage rightPage = this._rv.RightDockPanel.Controls[0] as IReportRightPage;
                rightPage.AutoRefurbish();
            }
        }

        /// <summary>
        /// Public, so instances can be made directly, but Bind always works on the Singleton.
        /// </summary>
        public ReportSetting()
        {
        }

        /// <summary>
        /// Both stay null until Bind runs, so the setting properties need a Bind call first.
        /// </summary>
        ReportSetInfo _data;
        ReportView _rv;
        private static ReportSetting s_instance = null;
    }
}
