/*
 * Runs the designer's main window. The constructor docks the business package tree and the data
 * interface list, and double-clicks in them open documents through the Open*View methods and
 * openDataSource, which all pass through showView. showView keeps one window per view Id and
 * attaches dockForm_Closing, which offers to save a modified document; MainForm_FormClosing runs
 * the same check over every open document. A tab switch goes through DockTabChanging and then
 * DockTabChanged, which deactivate the old view and activate the new one, and views call
 * dockView_Activate to show their ribbon tabs. The system function table is built on first access
 * and then cached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrameTix;
using PELRILOR.Model;
using Telerik.WinControls;
using Telerik.WinControls.Docking;
using Telerik.WinControls.UI;
using Telerik.WinControls.Enumerations;
using TabItem = Telerik.WinControls.UI.TabItem;

namespace ECellDesigner
{
    /// <summary>
    /// 主窗体：构造、文档视图的打开与切换、业务包界面的启用、系统函数
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Shared logger for every instance; save, package loading and logout errors are written
        /// here.
        /// </summary>
        private static log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(MainForm));

        /// <summary>
        /// 表格边框菜单的两个标题项（边框、边框设置）
        /// </summary>
        private FixedMenuItem radMenuItem137;
        private FixedMenuItem radMenuItem143;

        /// <summary>
        /// Stays null until Funcs is first read, which builds and keeps it.
        /// </summary>
        private IList<Functions> _funcs;

        public MainForm(ProgressHelper ph)
        {
            // The static instance is set before InitializeComponent, so Instance already returns
            // this form while the controls are being created.
            s_MainForm = this;
            ph.Progress("初始化界面", 0);
            InitializeComponent();
            ph.Progress("初始化界面", 60);

            // 左侧：业务包树，双击表单打开视图，选中业务包即切换当前业务包
            _businessDesignPage = BusinessDesignPage2.S_Singleton;
            // The tree passes a FormListInfo, and its Id is what OpenBill receives; a
            // double-clicked item of any other type makes the cast throw.
            _businessDesignPage.OpenForm += (s, e) => ServerHelper.Instance.OpenBill(((FormListInfo)e.dataInfo).Id);
            _businessDesignPage.SelectedChanged += (s, e) =>
            {
                BusinessPackageInfo bp = _businessDesignPage.SelectedPackage;
                // No selection maps to Guid.Empty, which openNew treats as having no package. The
                // comparison makes the setter run only on a real change.
                Guid id = bp == null ? Guid.Empty : bp.Id;
                if (id != ServerHelper.Instance.CurrentBussinessPkg)
                    ServerHelper.Instance.CurrentBussinessPkg = id;
            };
            UserDockForm left = new UserDockForm("业务设计");
            _businessDesignPage.Dock = DockStyle.Fill;
            left.Controls.Add(_businessDesignPage);
            dockingManager.SetDock(left, DockPosition.Left);
            // 左侧：数据接口（数据源），双击打开它的数据表设置
            _diPage = new DataInterfaceSettingPage();
            _diPage.OpenDataSource += (s, e) => openDataSource(e.Info);
            UserDockForm diForm = new UserDockForm("数据接口");
            _diPage.Dock = DockStyle.Fill;
            diForm.Controls.Add(_diPage);
            dockingManager.SetDock(diForm, DockPosition.Left);

            // Every contextual tab group starts collapsed; ShowContextualTabGroups shows them
            // later by their text.
            foreach (ContextualTabGroup g in new[] { contextualTabGroup1, contextualTabGroup2, contextualTabGroup3, contextualTabGroup4, contextualTabGroup5, contextualTabGroup6, contextualTabGroup7 })
                g.Visibility = ElementVisibility.Collapsed;
            // The creation commands start disabled and are enabled only through
            // EnableBussinessUI(true).
            EnableBussinessUI(false);
            ph.Progress("初始化界面", 100);
        }

        public static MainForm Instance
        {
            get { return s_MainForm; }
        }

        /// <summary>
        /// 当前激活的文档视图；没有文档时为null
        /// </summary>
        public IDockView ActivePage()
        {
            UserDockForm f = dockingManager.ActiveDocument;
            // Returns null when no document is active, the document holds no control, or its first
            // control is not an IDockView. Only Controls[0] is examined.
            return f == null || f.Controls.Count == 0 ? null : f.Controls[0] as IDockView;
        }

        /// <summary>
        /// 按视图Id找已打开的文档窗口
        /// </summary>
        public UserDockForm FindView(Guid id)
        {
            // Searches the open documents in order and compares the MyId of each one's first
            // control. Documents whose first control is not an IDockView are skipped, and the
            // first match wins.
            return dockingManager.Documents.FirstOrDefault(f => f.Controls.Count > 0 && f.Controls[0] is IDockView && ((IDockView)f.Controls[0]).MyId == id);
        }

        /// <summary>
        /// All handlers are combined into one multicast delegate. excelEdit_SelCellChanged invokes
        /// it on every cell change while at least one handler is attached.
        /// </summary>
        public event CellPickerEventHandle OnCellPicker
        {
            add { ed = (CellPickerEventHandle)Delegate.Combine(ed, value); }
            remove { ed = (CellPickerEventHandle)Delegate.Remove(ed, value); }
        }

        /// <summary>
        /// Drops every attached handler at once rather than a single one, so no picker receives
        /// cells after this.
        /// </summary>
        public void ClearCellPickerEventHandle()
        {
            ed = null;
        }

        /// <summary>
        /// These properties expose the number-format ribbon elements so that code outside the form
        /// can read or update them.
        /// </summary>
        public RadComboBoxElement PrimaryFormatComboBoxElement { get { return primaryFormatComboBoxElement; } }
        public RadComboBoxElement SubsidiaryFormatComboBoxElement { get { return subsidiaryFormatComboBoxElement; } }
        public RadButtonElement CurrencyRadButtonElement { get { return currencyRadButtonElement; } }
        public RadButtonElement CurrencyRadButtonElement2 { get { return currencyRadButtonElement2; } }
        public RadButtonElement PercentRadButtonElement { get { return percentRadButtonElement; } }
        public RadToggleButtonElement CommaRadButtonElement { get { return commaRadButtonElement; } }
        public RadButtonElement NegativeRadButtonElement { get { return negativeRadButtonElement; } }
        public RadButtonElement NegativeRadButtonElement2 { get { return negativeRadButtonElement2; } }
        public RadButtonElement IncreaseDecimaRadButtonElement { get { return increaseDecimaRadButtonElement; } }
        public RadButtonElement DecreaseDecimaRadButtonElement { get { return decreaseDecimaRadButtonElement; } }

        #region 文档视图
        /// <summary>
        /// 把视图放进一个文档窗口并激活；同一Id的视图已打开时只激活它
        /// </summary>
        private UserDockForm showView(Control view, string title, Guid id)
        {
            // Guid.Empty never matches, so such views always get a new window. For example,
            // opening the same bill twice finds the first window by detail.Id, disposes the second
            // view that was just built, and only activates the existing window.
            UserDockForm form = id == Guid.Empty ? null : FindView(id);
            if (form != null)
            {
                // The existing window keeps its own instance, so the view passed in is disposed
                // and the caller must not use it afterwards.
                view.Dispose();
            }
            else
            {
                form = new UserDockForm(title);
                view.Dock = DockStyle.Fill;
                form.Controls.Add(view);
                // The save prompt can cancel Closing. Closed runs only when the close went ahead,
                // and it deactivates the view.
                form.Closing += dockForm_Closing;
                form.Closed += (s, e) => { if (view is IDockPanel) ((IDockPanel)view).Deactivate(true); };
                dockingManager.SetDock(form, DockPosition.Fill);
            }
            // Both new and reused windows become the active document, and their panel is then
            // activated explicitly with ribbon changes.
            dockingManager.ActiveDocument = form;
            if (form.Controls[0] is IDockPanel)
                ((IDockPanel)form.Controls[0]).Activate(true);
            return form;
        }

        /// <summary>
        /// 关闭文档前询问保存未保存的修改
        /// </summary>
        private void dockForm_Closing(object sender, CancelEventArgs e)
        {
            UserDockForm form = (UserDockForm)sender;
            ISave save = form.Controls.Count == 0 ? null : form.Controls[0] as ISave;
            // A document that is not an ISave, or has no unsaved changes, closes without a prompt.
            if (save == null || !save.IsDirty)
                return;
            // Yes saves, and cancels the close when Save returns false or throws. No falls through
            // and closes without saving. Cancel keeps the document open.
            switch (MessageBox.Show(this, "“" + form.Text + "”已修改，是否保存？", "E-Cell设计器", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    try { e.Cancel = !save.Save(true); }
                    catch (Exception ee) { s_log.Error("保存", ee); RadUIUtility.S_ErrorMessageBox(this, ee.Message); e.Cancel = true; }
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    return;
            }
            // The access lock is released only when the document will really close: after Yes with
            // a successful save, or after No.
            if (!e.Cancel)
                save.ReleaseAccessLock();
        }

        /// <summary>
        /// Builds a new, unsaved form record in the current business package. Its fresh Id becomes
        /// the document Id in showView, so each new form gets its own window.
        /// </summary>
        private static FormListInfo s_NewForm(FormBaseType type, string name)
        {
            FormListInfo f = new FormListInfo();
            f.Id = Guid.NewGuid();
            f.Bpid = ServerHelper.Instance.CurrentBussinessPkg;
            f.FormName = name;
            f.FormType = (short)type;
            f.CreateTime = f.UpdTime = DateTime.Now;
            f.CreaterUserid = ServerHelper.Instance.CurrentUserId;   // 修改人空着：视图以它标记尚未保存过
            return f;
        }

        public void OpenBillOfDocumentView(DockViewActivateEventArgs e)
        {
            // Any dataInfo that is not a FormListInfo produces a new bill record titled strTitle.
            // Rights and data are loaded from the server only when an existing bill is opened.
            FormListInfo detail = e.dataInfo as FormListInfo ?? s_NewForm(FormBaseType.Bill, e.strTitle);
            BillOfDocumentView view = new BillOfDocumentView(detail, null);
            if (e.fileOperation == FileOperation.open)
            {
                view.LoadRTRight();
                view.InitData();
            }
            // These callbacks connect the view to the ribbon tabs and the format bar. The package
            // tree is refreshed when the bill is added to it.
            view.BillOfDocumentViewActivate = dockView_Activate;
            view.ExcelEditSelCellChanged = excelEdit_SelCellChanged;
            view.AddBillOfDocument2Tree = (s, a) => _businessDesignPage.Fresh();
            showView(view, e.strTitle, detail.Id);
        }

        public void OpenBaseDataView(DockViewActivateEventArgs e)
        {
            FormListInfo detail = e.dataInfo as FormListInfo ?? s_NewForm(FormBaseType.BaseData, e.strTitle);
            BaseDataRTRight right = null;
            // New base data needs the settings dialog first, and cancelling it returns before any
            // view or window exists. The chosen name replaces both the record name and the window
            // title, and the dialog's rights go to the view. When an existing record is opened,
            // right stays null and LoadRTRight reads the saved rights.
            if (e.fileOperation != FileOperation.open)
            {
                // 新的基础档案：先设置名称和权限
                BaseDataSettingDlg dlg = BaseDataSettingDlg.S_Singleton(null);
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                detail.FormName = e.strTitle = dlg.BillName;
                right = dlg.RTRight;
            }
            BaseDataView view = new BaseDataView(detail, right);
            if (e.fileOperation == FileOperation.open)
            {
                view.LoadRTRight();
                view.BillCell.CellData = ServerHelper.Instance.BillServer.GetByFormId(detail.Id);   // 设计时的数据项表
            }
            view.BaseDataViewViewActivate = dockView_Activate;
            // This event drives view_UIEnabled, which enables the base data buttons when a row is
            // selected.
            view.UIEnabledEvent += view_UIEnabled;
            view.ExcelEditSelCellChanged = excelEdit_SelCellChanged;
            view.CellSelChanging += (s, a) => { if (_cellFormat != null) _cellFormat.Finish(); };   // 离开一行前，当前格式未写入的设置写入该行
            view.AddBaseData2Tree = (s, a) => _businessDesignPage.Fresh();
            showView(view, e.strTitle, detail.Id);
        }

        public void OpenReportingView(DockViewActivateEventArgs e)
        {
            FormListInfo detail = e.dataInfo as FormListInfo ?? s_NewForm(FormBaseType.GeneralReport, e.strTitle);
            ReportView view = new ReportView(detail, new ReportRTRight());   // 新报表的权限为空设置；打开的报表从服务端读入
            // Order matters here. The saved sheet is set before the rights and the data are
            // loaded, and ReportDirty is cleared only after InitData has run.
            if (e.fileOperation == FileOperation.open)
            {
                view.BillCell.CellData = ServerHelper.Instance.BillServer.GetByFormId(detail.Id);   // 保存的表样
                view.LoadRTRight();
                view.InitData();
                view.ReportDirty = false;   // 面板装入保存的列和过滤不算修改
            }
            view.ReportViewActivate = dockView_Activate;
            view.ExcelEditSelCellChanged = excelEdit_SelCellChanged;
            view.AddBillOfDocument2Tree = (s, a) => _businessDesignPage.Fresh();
            showView(view, e.strTitle, detail.Id);
        }

        /// <summary>
        /// Shared entry point for the New commands; without a current business package it only
        /// shows a message. Otherwise it builds a visible new-view event that carries a fresh
        /// record, so the dataInfo check in the open delegate finds a FormListInfo and uses it as
        /// it is.
        /// </summary>
        private void openNew(FormBaseType type, string title, Action<DockViewActivateEventArgs> open)
        {
            if (ServerHelper.Instance.CurrentBussinessPkg == Guid.Empty)
            {
                RadUIUtility.S_ShowMessageBox(this, "请先选择一个业务包。");
                return;
            }
            DockViewActivateEventArgs e = new DockViewActivateEventArgs();
            e.bCreateNewView = true;
            e.bTabItemVisible = true;
            e.strTitle = title;
            e.dataInfo = s_NewForm(type, title);
            open(e);
        }

        private void openDataSource(DataSourceInfo dsi)
        {
            // The data source Id is also the document Id given to showView, so each data source
            // opens at most one settings window.
            DataInterfaceSettingView s = new DataInterfaceSettingView(dsi.Id);
            s.DockViewActivateEvent = dockView_Activate;
            // 选中的表已启用时发送者为视图，未启用时为null：启用、停用按钮随之
            s.UIEnabledEvent += (o, a) => { radImageButtonElement1.Enabled = o == null; radImageButtonElement2.Enabled = o != null; };
            showView(s, dsi.DsName, dsi.Id);
        }

        /// <summary>
        /// 表格的当前单元格改变：格式栏、字体按钮跟随单元格
        /// </summary>
        private void excelEdit_SelCellChanged(object obj, ExcelEditSelCellChangedEventArgs e)
        {
            // The flag is raised while the ribbon controls are set from code and is cleared in
            // finally even if a setter throws. The subsidiary format is selected only after the
            // flag is cleared.
            _ignoreOperation = true;
            try
            {
                string name = CellBasePage.S_GetPrimaryFormatName(e);
                primaryFormatComboBoxElement.SelectedIndex = RadUIUtility.S_FindComboBoxItem(primaryFormatComboBoxElement, name);
                // The format is looked up by the same name the combo box shows. When nothing
                // matches, _cellFormat keeps the previous format and its subsidiary list.
                CellFormat f = cellFormats().FirstOrDefault(c => c.CellFormatName == name);
                if (f != null && f != _cellFormat)
                    (_cellFormat = f).FillSubsidiaryFormatComboBoxElement();   // 子格式表换成该格式的，再选中单元格的子格式
                if (f != null)
                    f.UpdateUI();
                // The font and toggle buttons are updated only when xl() returns non-null.
                IExcelEdit x = xl();
                if (x != null)
                {
                    fontRadComboBoxElement.Text = x.FontName;
                    fontSizeRadComboBoxElement.Text = x.FontSize.ToString();
                    fontBoldRadButtonElement.ToggleState = x.FontBold ? ToggleState.On : ToggleState.Off;
                    fontItalicRadButtonElement.ToggleState = x.FontItalic ? ToggleState.On : ToggleState.Off;
                    fontUnderlineRadButtonElement.ToggleState = x.FontUnderline ? ToggleState.On : ToggleState.Off;
                    fontStrikethroughRadButtonElement.ToggleState = x.FontStrikethrough ? ToggleState.On : ToggleState.Off;
                    mergeAndMidRadButtonElement.ToggleState = e.bMerged ? ToggleState.On : ToggleState.Off;
                    autoEnterRadButtonElement.ToggleState = e.bAutoEnter ? ToggleState.On : ToggleState.Off;
                }
            }
            finally { _ignoreOperation = false; }
            if (_cellFormat != null)
                _cellFormat.SelSubsidaryFormatComboBoxItem(e);
            // Only a CellBasePage sender can feed the picker. Its NewCoordinate Y and then X are
            // passed twice, so the range starts and ends at the same cell; for example X=3, Y=5
            // gives (5, 3, 5, 3).
            CellBasePage page = obj as CellBasePage;
            if (ed != null && page != null)   // 选取单元格的对话框开着：选中的单元格交给它
                ed(this, new CellPickerEventArgs(page.BillCell.NewCoordinate.Y, page.BillCell.NewCoordinate.X, page.BillCell.NewCoordinate.Y, page.BillCell.NewCoordinate.X));
        }

        /// <summary>
        /// 管理类视图的选择改变：有选中项时才能修改、删除
        /// </summary>
        private void view_UIEnabled(object sender, UIEnabledEventArgs e)
        {
            // A null Obj means nothing is selected, so every button in the group is disabled. The
            // Name picks the group, and an unknown name yields an empty group that changes
            // nothing. For example, "数据接口管理" with a selected item enables btnDIMgrModify and
            // btnDIMgrDel.
            bool on = e.Obj != null;
            RadItem[] items;
            switch (e.Name)
            {
                case "编码规则": items = new RadItem[] { SNRuleDelte, SNRuleUpdate, SNRuleReset, SNRuleAbandonSNRec }; break;
                case "basedata": items = new RadItem[] { baseDataInsertButton, baseDataDeleteButton, baseDataRenameButton, baseDataNecessaryCheckBox, baseDataOnlyCheckBox }; break;
                case "业务包管理": items = new RadItem[] { radButtonElement111, radButtonElement112, radButtonElement114 }; break;
                case "数据接口管理": items = new RadItem[] { btnDIMgrModify, btnDIMgrDel }; break;
                case "视图": items = new RadItem[] { radButtonElement117, radButtonElement118 }; break;
                default: items = new RadItem[0]; break;
            }
            foreach (RadItem i in items)
                i.Enabled = on;
        }

        /// <summary>
        /// 视图激活/失去焦点时：显示或隐藏与视图对应的功能页
        /// </summary>
        private void dockView_Activate(object obj, DockViewActivateEventArgs e)
        {
            // Shows or hides the tabs that viewTabs lists for the sender's type, and selects the
            // first one when showing. Hiding also collapses every contextual tab group, so none
            // stays visible after its view loses focus.
            TabItem[] tabs = viewTabs(obj);
            foreach (TabItem t in tabs)
                t.Visibility = e.bTabItemVisible ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            if (e.bTabItemVisible && tabs.Length > 0)
                tabs[0].IsSelected = true;
            if (!e.bTabItemVisible)
                foreach (ContextualTabGroup g in new[] { contextualTabGroup1, contextualTabGroup2, contextualTabGroup3, contextualTabGroup4, contextualTabGroup5, contextualTabGroup6, contextualTabGroup7 })
                    g.Visibility = ElementVisibility.Collapsed;
        }

        /// <summary>
        /// dockView_Activate selects the first tab in each array, so order matters; a report, for
        /// example, opens on reportSettingTabItem. Unknown view types get no tabs.
        /// </summary>
        private TabItem[] viewTabs(object view)
        {
            if (view is BillOfDocumentView)
                return new[] { excelTabItem, billOfDocumentInsertTabItem, pageLayoutTabItem };
            if (view is ReportView)
                return new[] { reportSettingTabItem, excelTabItem, reportInsertTabItem, pageLayoutTabItem, settingTabItem };
            if (view is BaseDataView)
                return new[] { baseDataTabItem };
            if (view is AutoSNManagerView)
                return new[] { SNRuleManagertabItem };
            if (view is VMView)
                return new[] { vmTabItem };
            if (view is BusinessManagerSettingView)
                return new[] { bpTabItem };
            if (view is DataInterfaceMgrView)
                return new[] { tabDIMgr };
            if (view is DataInterfaceSettingView)
                return new[] { tabItemDataTables };
            if (view is OrganizationView)
                return new[] { deptAndPersonnelSettingTabItem, groupSettingTabItem, designerPurviewTabItem };
            return new TabItem[0];
        }

        private void dockingManager_DockTabChanging(object sender, DockTabChangingEventArgs e)
        {
            // A view whose PreDeactivate returns false vetoes the switch and stays active.
            // Otherwise it is kept in _preDockView so that DockTabChanged can deactivate it.
            IDockView old = e.OldForm == null || e.OldForm.Controls.Count == 0 ? null : e.OldForm.Controls[0] as IDockView;
            if (old != null && !old.PreDeactivate())
            {
                e.Cancel = true;
                return;
            }
            _preDockView = old;
        }

        private void dockingManager_DockTabChanged(object sender, DockTabChangedEventArgs e)
        {
            // While _ignoreActivePage is set, a switch neither deactivates the previous view nor
            // activates the new one.
            if (_ignoreActivePage)
                return;
            // The previous view is deactivated before the new panel is activated, so its tabs are
            // hidden before the new view shows its own.
            if (_preDockView != null)
                _preDockView.Deactivate(true);
            IDockPanel now = e.NewForm == null || e.NewForm.Controls.Count == 0 ? null : e.NewForm.Controls[0] as IDockPanel;
            if (now != null)
                now.Activate(true);
        }

        /// <summary>
        /// 显示某个单元格类型的上下文功能页组（空名隐藏全部）
        /// </summary>
        public void ShowContextualTabGroups(IList<string> names)
        {
            // A group is shown only if its Text appears in names, so a null or empty list hides
            // every group. Each group's tab items get the same visibility as the group.
            foreach (ContextualTabGroup g in new[] { contextualTabGroup1, contextualTabGroup2, contextualTabGroup3, contextualTabGroup4, contextualTabGroup5, contextualTabGroup6, contextualTabGroup7 })
            {
                bool show = names != null && names.Contains(g.Text);
                g.Visibility = show ? ElementVisibility.Visible : ElementVisibility.Collapsed;
                foreach (RadItem t in g.TabItems)
                    t.Visibility = g.Visibility;
            }
        }
        #endregion

        /// <summary>
        /// 有当前业务包时才能新建表单、报表、档案等
        /// </summary>
        public void EnableBussinessUI(bool enable)
        {
            // One switch covers all the creation buttons and menu items; the constructor calls it
            // with false.
            foreach (RadItem item in new RadItem[] { newBillButton, newCommonReportButtonElement, newComplexReportButton, newBaseDataButtonElement, newBaseDataButtonElement2, newBaseDataButtonElement3,
                radMenuItem99, radMenuItem102, radMenuItem103, radMenuItem104, radMenuItem105, radMenuItem106, radMenuItem88, radMenuItem89, radMenuItem90 })
                item.Enabled = enable;
        }

        #region 系统函数
        /// <summary>
        /// 表格的系统函数（按类别）：函数名和参数
        /// </summary>
        public IList<Functions> Funcs
        {
            get
            {
                // Built once on the first read and cached in _funcs, so later reads return the
                // same list.
                if (_funcs == null)
                {
                    _funcs = new List<Functions>();
                    // Each row holds the category name first, followed by signatures written as
                    // Name(param,...).
                    string[][] table = {
                        new[] { "自动求和", "Sum(n1,n2)", "Avg(n1,n2)", "Count(n1,n2)", "Max(n1,n2)", "Min(n1,n2)" },
                        new[] { "财务", "Pmt(rate,nper,pv)", "Pv(rate,nper,pmt)", "Fv(rate,nper,pmt)" },
                        new[] { "逻辑", "If(condition,n1,n2)", "And(b1,b2)", "Or(b1,b2)", "Not(b)" },
                        new[] { "文本", "Len(s)", "Left(s,n)", "Right(s,n)", "Mid(s,start,n)", "Trim(s)", "Upper(s)", "Lower(s)" },
                        new[] { "日期和时间", "Year(d)", "Month(d)", "Day(d)", "Date(y,m,d)", "Now()", "Today()" },
                        new[] { "查找与引用", "Lookup(v,range1,range2)", "Rows(range)", "Cols(range)" },
                        new[] { "数学和三角函数", "Abs(n)", "Round(n,digits)", "Int(n)", "Mod(n1,n2)", "Sqrt(n)", "Power(n1,n2)", "Sin(n)", "Cos(n)", "Tan(n)" },
                        new[] { "其它", "IsNull(v)", "Value(s)" },
                        new[] { "环境函数", "CurrentUser()", "CurrentDept()", "CurrentDate()", "CurrentTime()" },
                    };
                    foreach (string[] row in table)
                    {
                        Functions fs = new Functions(row[0]);
                        foreach (string f in row.Skip(1))
                        {
                            // Every signature must contain '('. For example, "Mid(s,start,n)"
                            // gives p=3 and the name Mid, and "s,start,n)" is trimmed to
                            // "s,start,n" and split into three parameters. "Now()" leaves ")",
                            // which trims to empty, so RemoveEmptyEntries yields no parameters.
                            int p = f.IndexOf('(');
                            FunctionDetail fd = new FunctionDetail(f.Substring(0, p), fs);
                            foreach (string a in f.Substring(p + 1).TrimEnd(')').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                fd.Params.Add(new ParamDetail(a, "any", a, true));
                            fs.Funcs.Add(fd);
                        }
                        _funcs.Add(fs);
                    }
                }
                return _funcs;
            }
        }

        public IEnumerable<FunctionDetail> GetNoParamSysFun()
        {
            // Flattens all categories. With the table above this yields Now, Today, CurrentUser,
            // CurrentDept, CurrentDate and CurrentTime.
            return Funcs.SelectMany(f => f.Funcs).Where(f => f.Params.Count == 0);
        }

        public bool IsSysFun(string name)
        {
            // The match ignores case, so "sum" and "SUM" both match Sum. Only names are compared,
            // never parameter counts.
            return Funcs.SelectMany(f => f.Funcs).Any(f => string.Equals(f.FunctionName, name, StringComparison.OrdinalIgnoreCase));
        }
        #endregion

        #region 窗体
        private void MainForm_Load(object sender, EventArgs e)
        {
            // A read failure is logged and shown, and the window stays open with whatever was
            // loaded before it.
            try
            {
                _businessDesignPage.Fresh();
                _diPage.Fresh();
                bpView();       // 业务包管理页（它的功能页只在它打开时显示）
            }
            catch (Exception ee)
            {
                s_log.Error("读入业务包", ee);
                RadUIUtility.S_ErrorMessageBox(this, ee.Message);
            }
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the ribbon as wide as the client area whenever the window is resized.
            radRibbonBar1.Width = this.ClientSize.Width;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs the same save prompt used when a single document closes, over a fixed snapshot
            // of the documents. The first cancel stops the loop and keeps the application open,
            // and documents saved before it stay saved.
            foreach (UserDockForm f in dockingManager.Documents.ToList())
            {
                CancelEventArgs c = new CancelEventArgs();
                dockForm_Closing(f, c);
                if (c.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Logs out only when a login id is set. A failure is only logged, because the
                // window has already closed.
                if (!string.IsNullOrEmpty(ServerHelper.Instance.LoginId))
                    ServerHelper.Instance.SystemServer.Logout();
            }
            catch (Exception ee)
            {
                s_log.Error("注销", ee);
            }
        }
        #endregion
    }
}
