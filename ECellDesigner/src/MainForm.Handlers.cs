/*
 * Connects the main window's ribbon and start menu to the active document. Most handlers fetch
 * ActivePage() and cast it to the interface they need. Cell edits go through edit() on IExcelEdit,
 * cell-type settings through type() on IECellType, and management buttons through view<T>() on the
 * matching page, so a button does nothing when the active page is of another kind. The Update…UI
 * methods copy a cell's settings into ribbon controls with _ignoreOperation set, which stops the
 * controls' change handlers from writing those values back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrameTix;
using PELRILOR.Model;
using PELRILOR.SysManager.Model;
using Telerik.WinControls;
using Telerik.WinControls.Docking;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    /// <summary>
    /// 主窗体功能区、开始菜单的事件处理：编辑操作经当前视图（IExcelEdit/IECellType），管理类操作经各视图和对话框
    /// </summary>
    public partial class MainForm
    {
        #region 帮助函数
        /// <summary>
        /// Null when no page is active or the page lacks the interface; every handler below checks
        /// for that.
        /// </summary>
        private IExcelEdit xl() { return ActivePage() as IExcelEdit; }
        private IECellType cellType() { return ActivePage() as IECellType; }

        /// <summary>
        /// 对当前表格视图执行一个编辑动作，出错时提示
        /// </summary>
        private void edit(Action<IExcelEdit> a)
        {
            // Without an editable page the action does nothing. Exceptions from the action,
            // including ones thrown while computing its arguments inside the lambda, are logged
            // and shown instead of leaving the handler.
            IExcelEdit x = xl();
            if (x == null)
                return;
            try { a(x); }
            catch (Exception ee) { s_log.Error("编辑", ee); RadUIUtility.S_ErrorMessageBox(this, ee.Message); }
        }

        private void type(Action<IECellType> a)
        {
            IECellType t = cellType();
            // Also skips while _ignoreOperation is set, so controls changed by the Update…UI
            // methods do not write the values they just read back into the cell.
            if (t == null || _ignoreOperation)
                return;
            try { a(t); }
            catch (Exception ee) { s_log.Error("单元格类型", ee); RadUIUtility.S_ErrorMessageBox(this, ee.Message); }
        }

        /// <summary>
        /// False for any other sender type, so handlers wired to plain buttons read as off.
        /// </summary>
        private static bool isOn(object sender) { return sender is RadToggleButtonElement && ((RadToggleButtonElement)sender).ToggleState == ToggleState.On; }
        /// <summary>
        /// Returns an empty string when the sender is not an element or has no Tag. Tag-driven
        /// switches treat that as an unknown tag.
        /// </summary>
        private static string tagOf(object sender) { return sender is RadElement && ((RadElement)sender).Tag != null ? ((RadElement)sender).Tag.ToString() : string.Empty; }

        private void showTool(Control view, string title)
        {
            // Tool pages are shown with an empty id.
            showView(view, title, Guid.Empty);
        }

        /// <summary>
        /// 当前的单表视图（管理类视图的按钮作用其上）
        /// </summary>
        private T view<T>() where T : class { return ActivePage() as T; }

        private Color pickColor(Color c)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = c;
                // Color.Empty signals a cancelled dialog; callers keep the old colour when they
                // get it.
                return dlg.ShowDialog(this) == DialogResult.OK ? dlg.Color : Color.Empty;
            }
        }
        #endregion

        #region 开始菜单
        private void loginMenuItem_Click(object sender, EventArgs e)
        {
            ProgressHelper ph = new ProgressHelper();
            using (LoginDlg dlg = new LoginDlg(ph))
            {
                // Only a successful login refreshes the package tree and brings up the package
                // management page.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _businessDesignPage.Fresh();
                    bpView();
                }
            }
        }

        private void logoutMenuItem_Click(object sender, EventArgs e)
        {
            // Iterates over a copy because closing removes documents from the collection.
            foreach (UserDockForm f in dockingManager.Documents.ToList())
            {
                f.Close();
                // A page still present after Close refused to close, so logout stops there and the
                // session is left as it was.
                if (dockingManager.Documents.Contains(f))
                    return;
            }
            // A failed server logout is only logged. The local session state is still cleared and
            // the login dialog is shown again.
            try { ServerHelper.Instance.SystemServer.Logout(); }
            catch (Exception ee) { s_log.Error("注销", ee); }
            ServerHelper.Instance.LoginId = null;
            ServerHelper.Instance.CurrentBussinessPkg = Guid.Empty;
            loginMenuItem_Click(sender, e);
        }

        private void radMenuItem41_Click(object sender, EventArgs e) { Close(); }

        private void radMenuItem27_Click_1(object sender, EventArgs e) { radBtnHelp_Click(sender, e); }

        private void radMenuItem28_Click(object sender, EventArgs e)
        {
            // Shows the version of the assembly that holds MainForm.
            RadUIUtility.S_ShowMessageBox(this, "E-Cell设计器\n版本 " + GetType().Assembly.GetName().Version, "关于");
        }

        private void radBtnHelp_Click(object sender, EventArgs e)
        {
            // This button looks for a single help.chm in the application folder, unlike
            // ECellHelper, which opens pages under the help folder.
            string help = System.IO.Path.Combine(ServerHelper.S_AppPath, "help.chm");
            if (System.IO.File.Exists(help))
                Help.ShowHelp(this, help);
            else
                RadUIUtility.S_ShowMessageBox(this, "找不到帮助文件：" + help);
        }
        #endregion

        #region 新建与打开
        /// <summary>
        /// Each new-document button passes its form type, tab title and the method that opens that
        /// kind of view. The matching start-menu items forward to these handlers.
        /// </summary>
        private void newBillButton_Click(object sender, EventArgs e) { openNew(FormBaseType.Bill, "新建表单", OpenBillOfDocumentView); }
        private void newCommonReportButtonElement_Click(object sender, EventArgs e) { openNew(FormBaseType.GeneralReport, "新建明细报表", OpenReportingView); }
        private void newComplexReportButton_Click(object sender, EventArgs e) { openNew(FormBaseType.ComplexReport, "新建统计报表", OpenReportingView); }
        private void newBaseDataButtonElement_Click(object sender, EventArgs e) { openNew(FormBaseType.BaseData, "新建列表型基础档案", OpenBaseDataView); }
        private void newBaseDataButtonElement2_Click(object sender, EventArgs e) { openNew(FormBaseType.TreeBaseData, "新建层次型基础档案", OpenBaseDataView); }
        private void newBaseDataButtonElement3_Click(object sender, EventArgs e) { openNew(FormBaseType.SubjectBaseData, "新建组合型基础档案", OpenBaseDataView); }
        private void radMenuItem99_Click(object sender, EventArgs e) { newBillButton_Click(sender, e); }
        private void radMenuItem102_Click(object sender, EventArgs e) { newCommonReportButtonElement_Click(sender, e); }
        private void radMenuItem103_Click(object sender, EventArgs e) { newComplexReportButton_Click(sender, e); }
        private void radMenuItem104_Click(object sender, EventArgs e) { newBaseDataButtonElement_Click(sender, e); }
        private void radMenuItem105_Click(object sender, EventArgs e) { newBaseDataButtonElement2_Click(sender, e); }
        private void radMenuItem106_Click(object sender, EventArgs e) { newBaseDataButtonElement3_Click(sender, e); }

        // 编码规则、数据规范、视图管理、数据表、关系视图、业务包、数据接口
        private void radButtonElement103_Click(object sender, EventArgs e)
        {
            // Tool pages are wired to dockView_Activate for activation and to view_UIEnabled for
            // ribbon state before they are shown.
            AutoSNManagerView v = new AutoSNManagerView() { AutoSNManagerViewActivate = dockView_Activate };
            v.UIEnabledEvent += view_UIEnabled;
            showTool(v, "编码规则");
        }
        private void radMenuItem88_Click(object sender, EventArgs e) { radButtonElement103_Click(sender, e); }
        private void radButtonElement104_Click(object sender, EventArgs e)
        {
            // “数据规范”页：新建预置（列表、层次）、业务、自定义数据规范，修改、删除
            selfDefineRefTabItem.Visibility = ElementVisibility.Visible;
            // Shows and selects the data-definition ribbon tab instead of opening a page.
            selfDefineRefTabItem.IsSelected = true;
        }
        private void radButtonElement107_Click(object sender, EventArgs e) { radButtonElement104_Click(sender, e); }
        private void radMenuItem89_Click(object sender, EventArgs e) { radButtonElement104_Click(sender, e); }
        private void radButtonElement119_Click(object sender, EventArgs e)
        {
            // The view is bound to the current business package when it is created, and it is
            // initialised before it is shown.
            VMView v = new VMView(ServerHelper.Instance.CurrentBussinessPkg);
            v.VMViewActivate += dockView_Activate;
            v.UIEnabledEvent += view_UIEnabled;
            v.Init();
            showTool(v, "视图管理");
        }
        private void radMenuItem90_Click(object sender, EventArgs e) { radButtonElement119_Click(sender, e); }
        private void radButtonElement106_Click(object sender, EventArgs e)
        {
            // Nothing opens until a package is selected in the business design page.
            BusinessPackageInfo bp = _businessDesignPage.SelectedPackage;
            if (bp == null)
                return;
            using (RDVDlg dlg = new RDVDlg(bp))
                dlg.ShowDialog(this);
        }
        private void radButtonElement105_Click(object sender, EventArgs e)
        {
            DataInterfaceMgrView v = new DataInterfaceMgrView();
            v.DataInterfaceMgrSetting = dockView_Activate;
            v.UIEnabledEvent += view_UIEnabled;
            // One lambda serves add, delete and rename, refreshing the data-interface side page
            // after any of them.
            v.OnDIAdded = v.OnDIDeleted = v.OnDIChangedName = (s, a) => _diPage.Fresh();
            showTool(v, "数据接口管理");
            v.Init();       // 显示（Load 把表格设成只有表头）之后再列出数据接口
        }
        private void radImageButtonElement9_Click(object sender, EventArgs e) { radButtonElement105_Click(sender, e); }
        #endregion

        #region 保存、撤销、关闭
        private void saveButtonElement_Click(object sender, EventArgs e)
        {
            // Pages that implement ISave are saved with false, and a SelfDefineGroupControl page
            // uses its own Save. Other pages ignore the button.
            ISave s = ActivePage() as ISave;
            if (s != null)
                s.Save(false);
            else if (ActivePage() is SelfDefineGroupControl)
                ((SelfDefineGroupControl)(object)ActivePage()).Save();
        }

        private void undoButtonElement_Click(object sender, EventArgs e) { IUndo u = ActivePage() as IUndo; if (u != null) u.Undo(); }
        private void redoButtonElement_Click(object sender, EventArgs e) { IUndo u = ActivePage() as IUndo; if (u != null) u.Redo(); }

        private void dockViewCloseButton_Click(object sender, EventArgs e)
        {
            IDockView v = ActivePage();
            if (v != null)
                v.Close();
        }
        private void radImageButtonElement4_Click(object sender, EventArgs e) { dockViewCloseButton_Click(sender, e); }
        #endregion

        #region 编辑：剪贴板、字体、对齐、边框
        private void cutRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.Cut()); }
        private void copyRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.Copy()); }
        /// <summary>
        /// Both paste buttons pass the same argument; the paste menu items pass their own argument
        /// from their Tag.
        /// </summary>
        private void pasteRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.Paste(100)); }
        private void pasteRadButtonElement2_Click(object sender, EventArgs e) { edit(x => x.Paste(100)); }
        /// <summary>
        /// int.Parse runs inside the lambda, so a non-numeric Tag throws inside edit() and is
        /// reported as an edit error.
        /// </summary>
        private void PasteMenuItem_Click(object sender, EventArgs e) { edit(x => x.Paste(int.Parse(tagOf(sender)))); }
        /// <summary>
        /// Format brush mode follows the toggle's new state rather than flipping the page's value.
        /// </summary>
        private void formatBrushRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FormatBrush = isOn(sender)); }

        private void fontRadComboBoxElement_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty font text is ignored, so clearing the box never sets an empty font name.
            if (fontRadComboBoxElement.Text.Length > 0)
                edit(x => x.FontName = fontRadComboBoxElement.Text);
        }

        private void setFontSize(string text)
        {
            float size;
            // Only sizes above 0 and below 410 are accepted. 12 or 10.5 apply, while 0, 500, or
            // text that does not parse leave the size unchanged.
            if (float.TryParse(text, out size) && size > 0 && size < 410)
                edit(x => x.FontSize = size);
        }
        private void fontSizeRadComboBoxElement_SelectedIndexChanged(object sender, EventArgs e) { setFontSize(fontSizeRadComboBoxElement.Text); }
        /// <summary>
        /// A typed size is applied on Enter or when the box loses mouse capture, as well as when an
        /// item is picked from the list.
        /// </summary>
        private void fontSizeRadComboBoxElement_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) setFontSize(fontSizeRadComboBoxElement.Text); }
        private void fontSizeRadComboBoxElement_LostMouseCapture(object sender, MouseEventArgs e) { setFontSize(fontSizeRadComboBoxElement.Text); }
        private void fontSizeRadComboBoxElement_TextChanging(object sender, TextChangingEventArgs e)
        {
            // 只接受数字
            float f;
            // An empty value is allowed so the box can be cleared while typing. Any other text
            // that float.TryParse rejects is cancelled.
            e.Cancel = e.NewValue.Length > 0 && !float.TryParse(e.NewValue, out f);
        }
        private void increaseFontSizeRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontSize = fontStep(x.FontSize, 1)); }
        private void decreaseFontSizeRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontSize = fontStep(x.FontSize, -1)); }
        /// <summary>
        /// 字号表中的上一个/下一个字号
        /// </summary>
        private static float fontStep(float size, int step)
        {
            // Steps through the size list from FontSizeHelper. With sizes 8, 9, 10, 11, 12: going
            // up from 11 finds 11 and moves to 12. Going up from 11.5 finds 12 and stays there.
            // Going down from 11.5 finds 12 and moves to 11. Any size above the last maps to the
            // last.
            List<float> sizes = FontSizeHelper.Singleton.GetSizeArr();
            int i = sizes.FindIndex(f => f >= size);
            if (i < 0) i = sizes.Count - 1;
            else if (step < 0 || sizes[i] == size) i += step;
            // Clamping keeps both ends in range, so going down from 8 stays at 8 and going up from
            // 12 stays at 12.
            return sizes[Math.Max(0, Math.Min(sizes.Count - 1, i))];
        }
        /// <summary>
        /// Each style button reads the current value and writes back its negation.
        /// </summary>
        private void fontBoldRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontBold = !x.FontBold); }
        private void fontItalicRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontItalic = !x.FontItalic); }
        private void fontUnderlineRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontUnderline = !x.FontUnderline); }
        private void fontStrikethroughRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontStrikethrough = !x.FontStrikethrough); }

        /// <summary>
        /// Writes the current font colour back through the setter. The second part of the button
        /// picks a new colour.
        /// </summary>
        private void fontColorRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontColor = x.FontColor); }
        private void fontColorRadButtonElement2_Click(object sender, EventArgs e) { edit(x => { Color c = pickColor(x.FontColor); if (!c.IsEmpty) x.FontColor = c; }); }
        private void bkColorRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.BkColor = x.BkColor); }
        private void bkColorRadButtonElement2_Click(object sender, EventArgs e) { edit(x => { Color c = pickColor(x.BkColor); if (!c.IsEmpty) x.BkColor = c; }); }

        private void AlignRadButtonElement_click(object sender, EventArgs e)
        {
            edit(x =>
            {
                // Horizontal buttons set the whole alignment value. Vertical buttons keep the low
                // three bits and add 8 for top, 32 for middle, or 16 otherwise. For example, a
                // value of 17 becomes 17 & 7 | 8 = 9 after pressing top.
                if (sender == leftAlignRadButtonElement) x.CellAlign = CellWrap.Align.left;
                else if (sender == hmidAlignRadButtonElement) x.CellAlign = CellWrap.Align.center;
                else if (sender == rightAlignRadButtonElement) x.CellAlign = CellWrap.Align.right;
                else x.CellAlign = (CellWrap.Align)((int)x.CellAlign & 7 | (sender == topAlignRadButtonElement ? 8 : sender == vmidAlignRadButtonElement ? 32 : 16));
            });
        }
        private void autoEnterRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.AutoEnter = !x.AutoEnter); }
        /// <summary>
        /// One button toggles merging: merged selections are unmerged, and other selections are
        /// merged and centred.
        /// </summary>
        private void mergeAndMidRadButtonElement_Click(object sender, EventArgs e) { edit(x => { if (x.IsCellsMerged()) x.UnmergeCells(); else x.MergeCellsAndAlignMiddle(); }); }
        private void mergeAndMidRadButtonElement2_Click(object sender, EventArgs e) { mergeAndMidRadButtonElement_Click(sender, e); }
        private void radButtonElement14_Click(object sender, EventArgs e) { edit(x => x.MergeCellsByRow()); }
        private void radButtonElement16_Click(object sender, EventArgs e) { edit(x => x.MergeCellsWithoutAlignMiddle()); }
        private void radButtonElement19_Click(object sender, EventArgs e) { edit(x => x.UnmergeCells()); }

        /// <summary>
        /// Line style used by the border menu. GridLineType_Click changes it, and _gridColor
        /// supplies the colour.
        /// </summary>
        private CellWrap.BorderLinetype _gridLineType = CellWrap.BorderLinetype.thin;
        private Color _gridColor = Color.Black;
        private void gridMunuItem_Click(object sender, EventArgs e)
        {
            // Only the sides listed for the clicked tag are put into the dictionary passed to
            // SetCellBorder.
            Dictionary<CellWrap.BorderParam, CellWrap.BorderLinetype> b = new Dictionary<CellWrap.BorderParam, CellWrap.BorderLinetype>();
            CellWrap.BorderLinetype t = _gridLineType, thick = CellWrap.BorderLinetype.thick;
            switch (tagOf(sender))
            {
                case "grido": b[CellWrap.BorderParam.bottom] = t; break;
                case "gridp": b[CellWrap.BorderParam.top] = t; break;
                case "gridl": b[CellWrap.BorderParam.left] = t; break;
                case "gridr": b[CellWrap.BorderParam.right] = t; break;
                // grida includes the inner lines and grids only the outline. gridt draws the
                // outline thick whatever style is chosen, and gride sets every line to none.
                case "grida": b[CellWrap.BorderParam.left] = b[CellWrap.BorderParam.top] = b[CellWrap.BorderParam.right] = b[CellWrap.BorderParam.bottom] = b[CellWrap.BorderParam.inner] = t; break;
                case "grids": b[CellWrap.BorderParam.left] = b[CellWrap.BorderParam.top] = b[CellWrap.BorderParam.right] = b[CellWrap.BorderParam.bottom] = t; break;
                case "gridt": b[CellWrap.BorderParam.left] = b[CellWrap.BorderParam.top] = b[CellWrap.BorderParam.right] = b[CellWrap.BorderParam.bottom] = thick; break;
                case "gridh": b[CellWrap.BorderParam.bottom] = thick; break;
                case "gridd": b[CellWrap.BorderParam.top] = b[CellWrap.BorderParam.bottom] = t; break;
                case "gridc": b[CellWrap.BorderParam.top] = t; b[CellWrap.BorderParam.bottom] = thick; break;
                case "gride": b[CellWrap.BorderParam.left] = b[CellWrap.BorderParam.top] = b[CellWrap.BorderParam.right] = b[CellWrap.BorderParam.bottom] = b[CellWrap.BorderParam.inner] = CellWrap.BorderLinetype.none; break;
                default: return; // 正斜线、反斜线：表格控件无此边框
            }
            edit(x => x.SetCellBorder(b, _gridColor));
        }
        /// <summary>
        /// The toolbar buttons reuse the Tag of radMenuItem5 by passing that item as the sender.
        /// </summary>
        private void gridRadButtonElement_Click(object sender, EventArgs e) { gridMunuItem_Click(radMenuItem5, e); }
        private void gridRadButtonElement2_Click(object sender, EventArgs e) { gridMunuItem_Click(radMenuItem5, e); }
        private void GridLineType_Click(object sender, EventArgs e)
        {
            int n;
            // Tags up to 2 give thin lines, 3 to 6 give dotted lines, and higher values give thick
            // lines, so a tag of 4 selects dotted. A non-numeric tag leaves the style unchanged.
            if (int.TryParse(tagOf(sender), out n))
                _gridLineType = n <= 2 ? CellWrap.BorderLinetype.thin : n <= 6 ? CellWrap.BorderLinetype.dotted : CellWrap.BorderLinetype.thick;
        }
        private void punctuation_Click(object sender, EventArgs e)
        {
            IExcelEdit x = xl();
            CellBasePage page = ActivePage() as CellBasePage;
            if (x == null || page == null)
                return;
            // Works directly on the current sheet's current cell through the cell control, so the
            // page is then marked dirty by hand.
            AxCELL50Lib_ECELL.AxCell cell = page.BillCell.CellControl;
            int col = cell.GetCurrentCol(), row = cell.GetCurrentRow(), sheet = cell.GetCurSheet();
            // The item's text is appended to the end of the cell's existing string.
            cell.SetCellString(col, row, sheet, cell.GetCellString(col, row, sheet) + ((RadItem)sender).Text);
            page.SetDirtyFlag();
        }
        #endregion

        #region 单元格、行列、函数、排序、查找
        private void cellInsertRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.Insert()); }
        private void cellInsertRadButtonElement2_Click(object sender, EventArgs e) { edit(x => x.Insert()); }
        private void cellDeleteRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.Delete()); }
        private void cellDeleteRadButtonElement2_Click(object sender, EventArgs e) { edit(x => x.Delete()); }
        private void radButtonElement20_Click(object sender, EventArgs e) { edit(x => x.InsertRow(1)); }
        private void radButtonElement23_Click(object sender, EventArgs e) { edit(x => x.InsertRow(0)); }
        private void radButtonElement24_Click(object sender, EventArgs e) { edit(x => x.InsertCol(0)); }
        private void radButtonElement25_Click(object sender, EventArgs e) { edit(x => x.InsertCol(1)); }
        private void cellFormatRadButtonElement2_Click(object sender, EventArgs e) { edit(x => { x.RowBestHeight(); x.ColBestWidth(); }); }
        private void clearRadButtonElement2_Click(object sender, EventArgs e) { edit(x => x.Clear(0)); }
        private void fillRadButtonElement2_Click(object sender, EventArgs e) { edit(x => x.Fill(0)); }
        /// <summary>
        /// The drop-down menus share one MainFormMenu, created on first use and again after it has
        /// been disposed.
        /// </summary>
        private void sortRadButtonElement2_Click(object sender, EventArgs e) { menu().ShowSortDropDownMenu((RadItem)sender); }   // 升序、降序
        private void findButton_Click(object sender, EventArgs e) { menu().ShowFindDropDownMenu((RadItem)sender); }   // 查找、替换
        private MainFormMenu _menu;
        private MainFormMenu menu() { return _menu == null || _menu.IsDisposed ? (_menu = new MainFormMenu()) : _menu; }
        private void funRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.Sum()); }
        private void funRadButtonElement2_Click(object sender, EventArgs e) { radButtonElement29_Click(sender, e); }
        private void commonFunctionDropDownMenuItem_Click(object sender, EventArgs e)
        {
            // Maps the menu text to a function name. Any text other than the first four falls
            // through to Min.
            string fn = ((RadItem)sender).Text == "合计" ? "Sum" : ((RadItem)sender).Text == "计数" ? "Count" : ((RadItem)sender).Text == "平均" ? "Avg" : ((RadItem)sender).Text == "最大" ? "Max" : "Min";
            CellBasePage page = ActivePage() as CellBasePage;
            if (page == null)
                return;
            AxCELL50Lib_ECELL.AxCell cell = page.BillCell.CellControl;
            int c1 = 0, r1 = 0, c2 = 0, r2 = 0;
            // For a selection B2:C5 the range is (2,2)-(3,5), so Sum(B2:C5) is written into B6, in
            // the first column one row below the selection.
            cell.GetSelectRange(ref c1, ref r1, ref c2, ref r2);
            // 公式写在选择区下方一格
            cell.SetFormula(c1, r2 + 1, cell.GetCurSheet(), fn + "(" + s_CellName(c1, r1) + ":" + s_CellName(c2, r2) + ")");
            page.SetDirtyFlag();
        }
        private static string s_CellName(int col, int row)
        {
            // Builds the column letters from right to left in base 26 with no zero digit. Column
            // 28 gives 27 % 26 = 1, which is B, and then 27 / 26 = 1 gives A, so (28, 3) becomes
            // AB3. Column 26 gives Z. Column 0 yields just the row number.
            string s = string.Empty;
            for (; col > 0; col = (col - 1) / 26)
                s = (char)('A' + (col - 1) % 26) + s;
            return s + row;
        }
        private void radButtonElement29_Click(object sender, EventArgs e)
        {
            using (FunManagerDlg dlg = new FunManagerDlg())
                dlg.ShowDialog(this);
        }
        private void radButtonElement94_Click(object sender, EventArgs e) { radButtonElement29_Click(sender, e); }
        private void radCheckBoxElement1_Click(object sender, EventArgs e) { edit(x => x.FunctionEditable = !x.FunctionEditable); }
        private void showGridLineCheckBox_Click(object sender, EventArgs e) { edit(x => x.ShowGridLine = !x.ShowGridLine); }
        // 冻结窗格、导入Excel：表格控件的替身没有冻结和Excel读入
        private void radButtonElement47_Click(object sender, EventArgs e) { notAvailable("冻结窗格"); }
        private void importExcelBtnElmt_Click(object sender, EventArgs e) { notAvailable("导入Excel文件"); }

        // 页面设置和打印：当前表格按其显示打印，一页一张
        private System.Drawing.Printing.PageSettings _pageSettings = new System.Drawing.Printing.PageSettings();
        /// <summary>
        /// Returns null when the active page is not a cell page. The page handler prints one
        /// snapshot of the cell control as drawn on screen and never sets HasMorePages, so each
        /// print is one page.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument()
        {
            CellBasePage page = ActivePage() as CellBasePage;
            if (page == null)
                return null;
            Control cell = page.BillCell.CellControl;
            System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument { DefaultPageSettings = _pageSettings, DocumentName = page.BillCell.Detail == null ? "E-Cell" : page.BillCell.Detail.FormName };
            doc.PrintPage += (s, a) =>
            {
                // Math.Max keeps the bitmap at least 1 × 1, since Bitmap rejects a zero width or
                // height.
                using (Bitmap bmp = new Bitmap(Math.Max(1, cell.Width), Math.Max(1, cell.Height)))
                {
                    cell.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                    // Scales down to fit the margins but never enlarges. A 1000 × 500 snapshot
                    // within 650 × 900 margins gets k = min(1, 0.65, 1.8) = 0.65 and prints as 650
                    // × 325.
                    float k = Math.Min(1f, Math.Min((float)a.MarginBounds.Width / bmp.Width, (float)a.MarginBounds.Height / bmp.Height));
                    a.Graphics.DrawImage(bmp, a.MarginBounds.Left, a.MarginBounds.Top, bmp.Width * k, bmp.Height * k);
                }
            };
            return doc;
        }
        /// <summary>
        /// Flips the orientation in the shared page settings that every printDocument uses as its
        /// defaults.
        /// </summary>
        private void radButtonElement42_Click(object sender, EventArgs e) { _pageSettings.Landscape = !_pageSettings.Landscape; }
        private void radButtonElement45_Click(object sender, EventArgs e)
        {
            // The setup dialog edits _pageSettings in place, so later previews and prints pick up
            // its changes.
            using (PageSetupDialog dlg = new PageSetupDialog { PageSettings = _pageSettings })
                dlg.ShowDialog(this);
        }
        private void radButtonElement85_Click(object sender, EventArgs e)
        {
            System.Drawing.Printing.PrintDocument doc = printDocument();
            if (doc != null)
                using (PrintPreviewDialog dlg = new PrintPreviewDialog { Document = doc })
                    dlg.ShowDialog(this);
        }
        private void radButtonElement137_Click(object sender, EventArgs e)
        {
            System.Drawing.Printing.PrintDocument doc = printDocument();
            if (doc == null)
                return;
            // Prints only when the print dialog is confirmed.
            using (PrintDialog dlg = new PrintDialog { Document = doc })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    doc.Print();
        }
        private void notAvailable(string what)
        {
            RadUIUtility.S_WarningMessageBox(this, "表格控件不支持“" + what + "”。");
        }
        private void newPostilButton_Click(object sender, EventArgs e)
        {
            IExcelEdit x = xl();
            if (x == null)
                return;
            // A fresh instance, not Singleton, so it starts with the default restriction and
            // rejects empty input.
            using (Input1Dlg dlg = new Input1Dlg())
            {
                dlg.Title = "新建批注";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    x.CellNote = dlg.Input;
            }
        }
        private void delPostilButton_Click(object sender, EventArgs e) { edit(x => x.CellNote = string.Empty); }
        #endregion
            #region 单元格格式
        /// <summary>
        /// Built once on first use, and every format gets a back reference to this form. The first
        /// entry is the fallback that format() uses when none is chosen.
        /// </summary>
        private CellFormat[] _cellFormats;
        private CellFormat[] cellFormats()
        {
            if (_cellFormats == null)
            {
                _cellFormats = new CellFormat[] { new RoutineCellFormat(), new TextCellFormat(), new NumberCellFormat(), new CurrencyCellFormat(), new PercentCellFormat(),
                    new ScienceCellFormat(), new ShortDateCellFormat(), new LongDateCellFormat(), new TimeCellFormat(), new LongTextCellFormat(), new ComboboxCellFormat(),
                    new RadioCellFormat(), new CheckBoxCellFormat(), new PictureCellFormat(), new FileCellFormat(), new BarCodeCellFormat(), new AutocodingCellFormat() };
                foreach (CellFormat f in _cellFormats)
                    f.MainForm = this;
            }
            return _cellFormats;
        }

        /// <summary>
        /// 主格式改变：切换到该格式（格式可拒绝改变，此时恢复原格式）
        /// </summary>
        private void primaryFormatComboBoxElement_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadComboBoxElement combo = (RadComboBoxElement)sender;
            // The format is found by its display name. An unknown name, a change made while
            // _ignoreOperation is set, or re-selecting the current format does nothing.
            CellFormat f = cellFormats().FirstOrDefault(c => c.CellFormatName == combo.Text);
            if (f == null || _ignoreOperation || f == _cellFormat)
                return;
            // A null result from the new format's check vetoes the switch. The combo box is set
            // back to the current format's name with _ignoreOperation raised, so this handler does
            // not act again.
            if (_cellFormat != null && f.PrePrimaryFormatComboBoxSelectedChange() == null)
            {
                _ignoreOperation = true;
                combo.SelectedIndex = RadUIUtility.S_FindComboBoxItem(combo, _cellFormat.CellFormatName);
                _ignoreOperation = false;
                return;
            }
            // The outgoing format is notified before _cellFormat switches, and then the new format
            // handles the change.
            if (_cellFormat != null)
                _cellFormat.BeforeFormatChanged();
            _cellFormat = f;
            f.OnPrimaryFormatComboBoxSelectedChanged();
        }
        private void subsidiaryFormatComboBoxElement_SelectedIndexChanged(object sender, EventArgs e) { if (_cellFormat != null && !_ignoreOperation) _cellFormat.OnSubsidiaryFormatComboBoxSelectedChanged(); }
        private CellFormat format() { return _cellFormat ?? cellFormats()[0]; }
        private void currencyRadButtonElement_Click(object sender, EventArgs e) { format().OnCurrency(); }
        private void currencyRadButtonElement2_Click(object sender, EventArgs e) { format().OnCurrency(); }
        private void percentRadButtonElement_Click(object sender, EventArgs e) { format().OnPercent(); }
        private void commaRadButtonElement_Click(object sender, EventArgs e) { format().OnComma(); }
        private void negativeRadButtonElement_Click(object sender, EventArgs e) { format().OnNegative(); }
        private void negativeRadButtonElement2_Click(object sender, EventArgs e) { format().OnNegative(); }
        private void increaseDecimaRadButtonElement_Click(object sender, EventArgs e) { format().OnDecima(true); }
        private void decreaseDecimaRadButtonElement_Click(object sender, EventArgs e) { format().OnDecima(false); }
        #endregion

        #region 有效性
        /// <summary>
        /// Validity type taken from the Tag of the chosen menu item. Types 0 and 7 have no value
        /// range.
        /// </summary>
        private int _vldType;

        /// <summary>
        /// 只启用列出的有效性类型（按菜单项的Tag）；null时全部启用
        /// </summary>
        public void EnableAllowDropDownButtonItems(List<int> forbids)
        {
            foreach (RadItem item in allowDropDownButton.Items)
            {
                int n;
                // Items whose numeric Tag is in the list are enabled. The rest, including items
                // with a non-numeric Tag, are disabled unless the list is null.
                item.Enabled = forbids == null || (int.TryParse(tagOf(item), out n) && forbids.Contains(n));
            }
        }
        /// <summary>
        /// The validity menu does not open unless the active page supports cell types.
        /// </summary>
        private void allowDropDownButton_DropDownOpening(object sender, CancelEventArgs e) { e.Cancel = cellType() == null; }
        private void allowDropDownButtonItem_Click(object sender, EventArgs e)
        {
            // A Tag that does not parse sets the type to 0, which disables the range controls.
            int.TryParse(tagOf(sender), out _vldType);
            allowDropDownButton.Text = ((RadItem)sender).Text;
            bool range = _vldType != 0 && _vldType != 7;
            cmpComboBox.Enabled = minTextBox.Enabled = maxTextBox.Enabled = minMergeCheckBox.Enabled = maxMergeCheckBox.Enabled = range;
            if (_cellFormat == null || _cellFormat.CellVld())
                return;
        }
        /// <summary>
        /// Comparison indexes 0 and 1 use both bounds, so the maximum box and its checkbox are
        /// enabled only for those two.
        /// </summary>
        private void cmpComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 介于/未介于需要两个值，其它比较只用最小值框
            maxTextBox.Enabled = maxMergeCheckBox.Enabled = cmpComboBox.SelectedIndex <= 1;
        }
        private void minFunctionButton_Click(object sender, EventArgs e) { pickFunction(minTextBox); }
        private void maxFunctionButton_Click(object sender, EventArgs e) { pickFunction(maxTextBox); }
        private void pickFunction(RadTextBoxItem box)
        {
            // The shared Input2Dlg is loaded with the box's text and writes back only on OK.
            Input2Dlg dlg = Input2Dlg.Singleton(1, ActivePage() as IUserFun);
            dlg.Input1 = box.Text;
            if (dlg.ShowDialog(this) == DialogResult.OK)
                box.Text = dlg.Input1;
        }

        /// <summary>
        /// 检查有效性的值：整数、小数、日期、时间、长度按类型可解析
        /// </summary>
        public bool CheckCellVld()
        {
            if (_vldType == 0 || _vldType == 7)
                return true;
            foreach (RadTextBoxItem box in new RadTextBoxItem[] { minTextBox, maxTextBox })
            {
                // Boxes that are disabled, empty, start with =, or that Input2Dlg.ValueType
                // classes as non-zero are not type-checked here.
                if (!box.Enabled || box.Text.Length == 0 || box.Text.StartsWith("=") || Input2Dlg.ValueType(box.Text) != 0)   // 公式、函数（pickFunction）
                    continue;
                long l; double d; DateTime t;
                // Types 1 and 6 must parse as long, type 2 as double, and every other ranged type
                // as DateTime. With type 1, 3.5 fails, and the message names the chosen type from
                // the button text.
                bool ok = _vldType == 1 || _vldType == 6 ? long.TryParse(box.Text, out l) : _vldType == 2 ? double.TryParse(box.Text, out d) : DateTime.TryParse(box.Text, out t);
                if (!ok)
                {
                    RadUIUtility.S_ErrorMessageBox(this, "“" + box.Text + "”不是有效的" + allowDropDownButton.Text + "。");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 把有效性页的设置写到当前单元格
        /// </summary>
        public void CellVld()
        {
            // Runs through type(), so nothing is written while _ignoreOperation is set. Input and
            // error texts are written as empty when their checkbox is off, and a missing warning
            // style becomes 0.
            type(t =>
            {
                t.SetVld(_vldType, cmpComboBox.SelectedIndex, minTextBox.Text, minMergeCheckBox.IsChecked, maxTextBox.Text, maxMergeCheckBox.IsChecked, ignoreNullValueCheckBox.IsChecked);
                t.SetVldInput(inputCheckBox.IsChecked ? inputTitleTextBox.Text : string.Empty, inputCheckBox.IsChecked ? inputTextBox.Text : string.Empty);
                t.SetVldError(warningCheckBox.IsChecked ? warningTitleTextBox.Text : string.Empty, warningCheckBox.IsChecked ? warningTextBox.Text : string.Empty, Math.Max(0, warningStyleComboBox.SelectedIndex));
            });
        }

        /// <summary>
        /// 当前单元格的有效性显示到有效性页
        /// </summary>
        public void UpdateCellVld()
        {
            IECellType t = cellType();
            if (t == null)
                return;
            // The flag is cleared in finally, so an exception while reading does not leave every
            // type() handler disabled.
            _ignoreOperation = true;
            try
            {
                int check, cmp, errType; string min, max, title, content; bool mergeMin, mergeMax, ignoreNull;
                if (!t.GetVld(out check, out cmp, out min, out mergeMin, out max, out mergeMax, out ignoreNull))
                {
                    // A cell without validity shows as type 0 with empty bounds and unchecked
                    // options.
                    check = 0; cmp = 0; min = max = string.Empty; mergeMin = mergeMax = ignoreNull = false;
                }
                _vldType = check;
                RadItem item = allowDropDownButton.Items.Cast<RadItem>().FirstOrDefault(i => tagOf(i) == check.ToString());
                allowDropDownButton.Text = item == null ? string.Empty : item.Text;
                // Stored indexes are capped at the last item, so a larger stored value shows the
                // last entry.
                cmpComboBox.SelectedIndex = Math.Min(cmp, cmpComboBox.Items.Count - 1);
                minTextBox.Text = min; maxTextBox.Text = max;
                minMergeCheckBox.IsChecked = mergeMin; maxMergeCheckBox.IsChecked = mergeMax; ignoreNullValueCheckBox.IsChecked = ignoreNull;
                inputCheckBox.IsChecked = t.GetVldInput(out title, out content);
                inputTitleTextBox.Text = title ?? string.Empty; inputTextBox.Text = content ?? string.Empty;
                warningCheckBox.IsChecked = t.GetVldError(out title, out content, out errType);
                warningTitleTextBox.Text = title ?? string.Empty; warningTextBox.Text = content ?? string.Empty;
                warningStyleComboBox.SelectedIndex = Math.Min(errType, warningStyleComboBox.Items.Count - 1);
            }
            finally { _ignoreOperation = false; }
        }
        private void inputCheckBox_ToggleStateChanged(object sender, StateChangedEventArgs args) { inputTitleTextBox.Enabled = inputTextBox.Enabled = inputCheckBox.IsChecked; }
        private void warningCheckBox_ToggleStateChanged(object sender, StateChangedEventArgs args) { warningTitleTextBox.Enabled = warningTextBox.Enabled = warningStyleComboBox.Enabled = warningCheckBox.IsChecked; }
        #endregion

        #region 单选框、下拉框
        /// <summary>
        /// Splits on both ASCII and full-width commas, drops empty parts and trims each item, so
        /// 甲,乙，丙 gives three items.
        /// </summary>
        private static List<string> s_Items(string text) { return text.Split(new[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList(); }

        public void UpdateRadioContextualTabGroupUI()
        {
            IECellType t = cellType();
            if (t == null)
                return;
            _ignoreOperation = true;
            UserDefineFun2 refRadio = t.GetRefRadio();
            // A cell without a reference function counts as fixed data.
            radioFixedData_Radio1.IsChecked = refRadio == null;
            radioFixedData_Radio2.IsChecked = refRadio != null;
            showRef(refRadio, dynamicRefTextBox_Radio, dataFieldComboBox_Radio, dataFieldComboBox_Radio2);
            // Fixed items are shown joined with ASCII commas, whichever comma was typed.
            radioFixedDateTextBox.Text = string.Join(",", t.GetRadio() ?? new List<string>());
            radRadioButtonElement1.IsChecked = t.EnableRadioHorizon;
            radRadioButtonElement2.IsChecked = !t.EnableRadioHorizon;
            _ignoreOperation = false;
        }

        public bool SaveExtendRadio()
        {
            IECellType t = cellType();
            // Saves the fixed list only in fixed-data mode. The result is always true.
            if (t != null && radioFixedData_Radio1.IsChecked)
                t.SetRadio(s_Items(radioFixedDateTextBox.Text), radRadioButtonElement1.IsChecked);
            return true;
        }
        private void radioFixedData_Radio1_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            radioFixedDateTextBox.Enabled = radioFixedData_Radio1.IsChecked;
            dynamicRefButton_Radio.Enabled = dataFieldComboBox_Radio.Enabled = dataFieldComboBox_Radio2.Enabled = dynamicRefCondition_Radio.Enabled = distinctCheckBox_radio.Enabled = !radioFixedData_Radio1.IsChecked;
        }
        /// <summary>
        /// Every edit of the list is saved at once, except while the UI is being filled.
        /// </summary>
        private void radioFixedDateTextBox_TextChanged(object sender, EventArgs e) { if (!_ignoreOperation) SaveExtendRadio(); }
        private void radRadioButtonElement1_ToggleStateChanged(object sender, StateChangedEventArgs args) { type(t => t.EnableRadioHorizon = radRadioButtonElement1.IsChecked); }
        /// <summary>
        /// Both orientation radios write the same flag, which is true for horizontal.
        /// </summary>
        private void radRadioButtonElement2_ToggleStateChanged(object sender, StateChangedEventArgs args) { type(t => t.EnableRadioHorizon = !radRadioButtonElement2.IsChecked); }

        /// <summary>
        /// 选择引用的数据表，并把它的字段填入数据项、条件项下拉框
        /// </summary>
        private Guid chooseRefTable(RadTextBoxItem box, params RadComboBoxElement[] fieldCombos)
        {
            using (RefChooseDlg dlg = new RefChooseDlg(DropDownListRefUIBuilder.Instance))
            {
                // A cancelled choice returns Guid.Empty and leaves the boxes unchanged.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return Guid.Empty;
                // Passes Guid.Empty as the field, so no data field is selected after a new table
                // is chosen.
                showRefTable(dlg.PrimaryRefName, dlg.PrimaryRefId, Guid.Empty, box, fieldCombos);
                return dlg.PrimaryRefId;
            }
        }

        /// <summary>
        /// 表名框显示引用的数据表，它的字段填入数据项、条件项下拉框，数据项选中取数的字段
        /// </summary>
        private void showRefTable(string name, Guid table, Guid field, RadTextBoxItem box, params RadComboBoxElement[] fieldCombos)
        {
            box.Text = name;
            // Every combo box gets the same field list, with each item carrying its FieldMapInfo
            // as its value.
            List<FieldMapInfo> fields = ServerHelper.Instance.BillServer.GetListByTableId(table);
            foreach (RadComboBoxElement c in fieldCombos)
            {
                c.Items.Clear();
                foreach (FieldMapInfo f in fields)
                    c.Items.Add(new RadComboBoxItem(f.Name, f));
            }
            // Only the first combo box is matched to the stored field. FindIndex gives -1 when
            // none matches, which leaves it unselected.
            fieldCombos[0].SelectedIndex = fields.FindIndex(f => f.Id == field);
        }
        /// <summary>
        /// With no reference function, the table box is emptied and fields are loaded for
        /// Guid.Empty.
        /// </summary>
        private void showRef(UserDefineFun2 f, RadTextBoxItem box, params RadComboBoxElement[] fieldCombos) { showRefTable(f == null ? string.Empty : f.GetReferSourceName(), f == null ? Guid.Empty : f.SourceId, f == null ? Guid.Empty : f.ReturnBy, box, fieldCombos); }
        /// <summary>
        /// Null when nothing is selected, so the handlers below skip writing.
        /// </summary>
        private static FieldMapInfo s_Field(object combo) { RadComboBoxItem i = ((RadComboBoxElement)combo).SelectedItem as RadComboBoxItem; return i == null ? null : i.Value as FieldMapInfo; }

        private void dynamicRefButton_Radio_Click(object sender, EventArgs e)
        {
            bool drop = sender == dynamicRefButton || sender == dynamicRefTextBox;   // 下拉框的引用也接在这里
            Guid id = drop ? chooseRefTable(dynamicRefTextBox, dataFieldComboBox, dataFieldComboBox2) : chooseRefTable(dynamicRefTextBox_Radio, dataFieldComboBox_Radio, dataFieldComboBox_Radio2);
            // The cell is updated only when a table was actually chosen. The drop-down path and
            // the radio path store the choice through different calls.
            if (id != Guid.Empty && drop)
                type(t => t.RefDropDownListType("下拉列表", allowManualCheckBox.IsChecked));   // 表随选定的取数字段记下（CellWrap.refFun）
            else if (id != Guid.Empty)
                type(t => t.SetRefRadioTemp(id, 0, "单选钮", radRadioButtonElement1.IsChecked));   // 取数函数的填写方式（UserDefineFun2.Temp2Instance）
        }
        private void dynamicRefTextBox_Radio_MouseDown(object sender, MouseEventArgs e) { dynamicRefButton_Radio_Click(sender, e); }
        private void dataFieldComboBox_Radio_SelectedIndexChanged(object sender, EventArgs e) { FieldMapInfo f = s_Field(sender); if (f != null) type(t => t.SetRefRadio(f)); }
        private void dataFieldComboBox_Radio2_SelectedIndexChanged(object sender, EventArgs e) { FieldMapInfo f = s_Field(sender); if (f != null) type(t => t.SetRefRadioCondition(f.Id)); }
        private void dynamicRefCondition_Radio_TextChanged(object sender, EventArgs e) { type(t => t.SetRefRadioCondition(dynamicRefCondition_Radio.Text)); }
        private void distinctCheckBox_radio_ToggleStateChanged(object sender, StateChangedEventArgs args) { type(t => t.SetRefRadio(distinctCheckBox_radio.IsChecked)); }

        /// <summary>
        /// 条件取自单元格：按下后在表格上选取的单元格名写入条件框
        /// </summary>
        private void dynamicRefConditionPickerButton_Radio_Click(object sender, EventArgs e)
        {
            // Earlier picker handlers are removed first, so at most one pick target is live.
            // Turning the toggle off leaves none.
            ClearCellPickerEventHandle();
            // Only the top-left cell of a picked range is written, as a name such as B3.
            if (isOn(sender))
                OnCellPicker += (o, a) => dynamicRefCondition_Radio.Text = s_CellName(a.BeginCol, a.BeginRow);
        }

        public void UpdateDropDownListContextualTabGroupUI()
        {
            IECellType t = cellType();
            if (t == null)
                return;
            _ignoreOperation = true;
            // A non-empty DropTree means tree mode.
            bool tree = !string.IsNullOrEmpty(t.DropTree);
            dropdownTypeRadio1.IsChecked = !tree;
            dropdownTypeRadio3.IsChecked = tree;
            UserDefineFun2 refList = t.GetRefDropDownList();
            dropDownFixedData_Radio.IsChecked = refList == null;
            dropDownFixedData_Radio2.IsChecked = refList != null;
            showRef(refList, dynamicRefTextBox, dataFieldComboBox, dataFieldComboBox2);
            dropDownFixedDateTextBox.Text = string.Join(",", t.GetDropList() ?? new List<string>());
            allowManualCheckBox.IsChecked = t.GetDroplistCellType();
            _ignoreOperation = false;
        }

        public bool SaveExtendDropDownList()
        {
            IECellType t = cellType();
            // Writes the fixed list and the manual-entry flag only for a fixed, list-type
            // drop-down.
            if (t != null && dropDownFixedData_Radio.IsChecked && dropdownTypeRadio1.IsChecked)
            {
                t.SetDropList(s_Items(dropDownFixedDateTextBox.Text));
                t.SetDroplistCellType(allowManualCheckBox.IsChecked);
            }
            return true;
        }
        private void dropdownTypeRadio1_ToggleStateChanged(object sender, StateChangedEventArgs args) { dropDownFixedDateTextBox.Enabled = dropdownTypeRadio1.IsChecked; dropDownEditTreeButton.Enabled = !dropdownTypeRadio1.IsChecked; }
        private void dropdownTypeRadio3_ToggleStateChanged(object sender, StateChangedEventArgs args) { dropdownTypeRadio1_ToggleStateChanged(sender, args); }
        private void dropDownFixedData_Radio_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            dropDownFixedDateTextBox.Enabled = dropDownFixedData_Radio.IsChecked;
            dynamicRefButton.Enabled = dataFieldComboBox.Enabled = dataFieldComboBox2.Enabled = dynamicRefCondition_dropdown.Enabled = takeOutRepeatedCheckBox.Enabled = !dropDownFixedData_Radio.IsChecked;
        }
        private void dropDownFixedDateTextBox_TextChanged(object sender, EventArgs e) { if (!_ignoreOperation) SaveExtendDropDownList(); }
        private void allowManualCheckBox_ToggleStateChanged(object sender, StateChangedEventArgs args) { type(t => t.SetDroplistCellType(allowManualCheckBox.IsChecked)); }
        private void dropDownEditTreeButton_Click(object sender, EventArgs e)
        {
            IECellType t = cellType();
            if (t == null)
                return;
            using (RefFixedTreeDlg dlg = new RefFixedTreeDlg(false))
            {
                // The tree text goes into the dialog and comes back only when the dialog is
                // confirmed.
                dlg.CellTree = t.DropTree;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    t.DropTree = dlg.CellTree;
            }
        }
        private void dataFieldComboBox_SelectedIndexChanged(object sender, EventArgs e) { FieldMapInfo f = s_Field(sender); if (f != null) type(t => t.SetRefDropDownList(f)); }
        private void dataFieldComboBox2_SelectedIndexChanged(object sender, EventArgs e) { FieldMapInfo f = s_Field(sender); if (f != null) type(t => t.SetRefDropDownListCondition(f.Id)); }
        private void dynamicRefCondition_dropdown_TextChanged(object sender, EventArgs e) { type(t => t.SetRefDropDownListCondition(dynamicRefCondition_dropdown.Text)); }
        private void takeOutRepeatedCheckBox_ToggleStateChanged(object sender, StateChangedEventArgs args) { type(t => t.SetRefDropDownList(takeOutRepeatedCheckBox.IsChecked)); }
        /// <summary>
        /// The checkbox switches the reference type between 模糊 and 列表, keeping the manual-entry
        /// setting.
        /// </summary>
        private void illegibilitySearchCheckBox2_ToggleStateChanged(object sender, StateChangedEventArgs args) { type(t => t.RefDropDownListType(illegibilitySearchCheckBox2.IsChecked ? "模糊" : "列表", allowManualCheckBox.IsChecked)); }
        #endregion

        #region 图片、附件、条形码、自动编号
        /// <summary>
        /// Reads the leading digits and dots of the text. 2.5MB gives 2.5, while 不限 or text that
        /// does not parse gives 0.
        /// </summary>
        private static decimal s_SizeLimit(RadComboBoxElement c) { decimal d; return decimal.TryParse(new string(c.Text.TakeWhile(ch => char.IsDigit(ch) || ch == '.').ToArray()), out d) ? d : 0; }
        /// <summary>
        /// 不限 is stored as an empty string. The Update…UI methods map empty back to 不限, so the pair
        /// round-trips.
        /// </summary>
        private static string s_TypeLimit(RadComboBoxElement c) { return c.Text == "不限" ? string.Empty : c.Text; }

        public void UpdateImageContextualTabGroupUI()
        {
            IECellType t = cellType();
            if (t == null)
                return;
            int layout, extend; string typeRestrict; decimal sizeRestrict;
            t.GetImage(out layout, out extend, out typeRestrict, out sizeRestrict);
            _ignoreOperation = true;
            // Layouts 0, 1 and 2 check the extend, tile and centre radios, and saveImage writes
            // the same numbers back.
            picExtendRadioButton.IsChecked = layout == 0;
            picTileRadioButton.IsChecked = layout == 1;
            picCenterRadioButton.IsChecked = layout == 2;
            picCenterComboBox.SelectedIndex = Math.Min(extend, picCenterComboBox.Items.Count - 1);
            picRunTimeRestrictTypeComboBox.Text = string.IsNullOrEmpty(typeRestrict) ? "不限" : typeRestrict;
            picRunTimeRestrictSizeComboBox.Text = sizeRestrict == 0 ? "不限" : sizeRestrict.ToString();
            _ignoreOperation = false;
        }
        /// <summary>
        /// Image path kept between saves. Every saveImage call writes it again, so a layout change
        /// keeps the picture.
        /// </summary>
        private string _imagePath = string.Empty;
        private void saveImage()
        {
            int layout = picTileRadioButton.IsChecked ? 1 : picCenterRadioButton.IsChecked ? 2 : 0;
            type(t => t.SetImage(layout, Math.Max(0, picCenterComboBox.SelectedIndex), _imagePath, s_TypeLimit(picRunTimeRestrictTypeComboBox), s_SizeLimit(picRunTimeRestrictSizeComboBox)));
        }
        private void pickImage(bool embedded)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "图像文件|*.bmp;*.jpg;*.jpeg;*.gif;*.png|所有文件|*.*" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // A linked image is stored as its path prefixed with link:, and an embedded one as
                // the bare path.
                _imagePath = embedded ? dlg.FileName : "link:" + dlg.FileName;
                saveImage();
            }
        }
        private void picEmbeddedButton_Click(object sender, EventArgs e) { pickImage(true); }
        private void picLinkButton_Click(object sender, EventArgs e) { pickImage(false); }
        private void picClearButton_Click(object sender, EventArgs e) { _imagePath = string.Empty; saveImage(); }
        /// <summary>
        /// Each layout radio saves only when it turns on, so switching layout saves once rather
        /// than once per radio.
        /// </summary>
        private void picExtendRadioButton_ToggleStateChanged(object sender, StateChangedEventArgs args) { if (isOn(sender)) saveImage(); }
        private void picTileRadioButton_ToggleStateChanged(object sender, StateChangedEventArgs args) { if (isOn(sender)) saveImage(); }
        /// <summary>
        /// The centre option list is enabled only in centre mode.
        /// </summary>
        private void picCenterRadioButton_ToggleStateChanged(object sender, StateChangedEventArgs args) { picCenterComboBox.Enabled = isOn(sender); if (isOn(sender)) saveImage(); }
        private void picCenterComboBox_SelectedIndexChanged(object sender, EventArgs e) { saveImage(); }
        private void picABALCheckBox_ToggleStateChanged(object sender, StateChangedEventArgs args) { saveImage(); }
        private void picRunTimeRestrictTypeComboBox_SelectedIndexChanged(object sender, EventArgs e) { saveImage(); }
        private void picRunTimeRestrictSizeComboBox_SelectedIndexChanged(object sender, EventArgs e) { saveImage(); }

        public void UpdateFileContextualTabGroupUI()
        {
            IECellType t = cellType();
            if (t == null)
                return;
            string typeRestrict; decimal sizeRestrict;
            t.GetFile(out typeRestrict, out sizeRestrict);
            _ignoreOperation = true;
            fileRunTimeRestrictTypeComboBox.Text = string.IsNullOrEmpty(typeRestrict) ? "不限" : typeRestrict;
            fileRunTimeRestrictSizeComboBox.Text = sizeRestrict == 0 ? "不限" : sizeRestrict.ToString();
            _ignoreOperation = false;
        }
        private void saveFile() { type(t => t.SetFile(s_TypeLimit(fileRunTimeRestrictTypeComboBox), s_SizeLimit(fileRunTimeRestrictSizeComboBox))); }
        private void fileRunTimeRestrictTypeComboBox_SelectedIndexChanged(object sender, EventArgs e) { saveFile(); }
        private void fileRunTimeRestrictSizeComboBox_SelectedIndexChanged(object sender, EventArgs e) { saveFile(); }

        /// <summary>
        /// 条形码的码制列在副格式框中
        /// </summary>
        public void UpdateBarCodeContextualTabGroupUI()
        {
            IECellType t = cellType();
            // Bar code numbers start at 1, so code 3 selects item 2. A code of 0 gives -1 and
            // clears the selection, and codes past the end of the list are not shown.
            if (t != null && t.BarCode <= subsidiaryFormatComboBoxElement.Items.Count)
                subsidiaryFormatComboBoxElement.SelectedIndex = t.BarCode - 1;   // 码制从1数起
        }

        /// <summary>
        /// 业务包的编码规则填入自动编号选择框，选中当前单元格的规则
        /// </summary>
        public void FillAutoSNRuleToCombox()
        {
            IECellType t = cellType();
            // The flag makes the selection below skip writing back, since
            // radButtonElement26_SelectedValueChanged goes through type().
            _ignoreOperation = true;
            radButtonElement26.Items.Clear();
            // Rules arrive as rows with ruleName and id columns. The id is cast to Guid and kept
            // as each item's value.
            foreach (System.Data.DataRow rule in ServerHelper.Instance.BillServer.GetByBusinessPackage(ServerHelper.Instance.CurrentBussinessPkg).Rows)
                radButtonElement26.Items.Add(new RadComboBoxItem(rule["ruleName"].ToString(), (Guid)rule["id"]));
            if (t != null)
                radButtonElement26.SelectedValue = t.GetAutoSNToCell();
            _ignoreOperation = false;
        }
        private void radButtonElement26_SelectedValueChanged(object sender, EventArgs e)
        {
            RadComboBoxItem i = radButtonElement26.SelectedItem as RadComboBoxItem;
            if (i != null)
                type(t => t.SetAutoSNToCell(i.Value.ToString(), i.Text));
        }
        #endregion
            #region 基础档案
        /// <summary>
        /// Returns the trimmed text, or null when cancelled. The singleton is reset when read,
        /// before Title and Input are set.
        /// </summary>
        private string askName(string title, string value)
        {
            Input1Dlg dlg = Input1Dlg.Singleton;
            dlg.Title = title;
            dlg.Input = value;
            return dlg.ShowDialog(this) == DialogResult.OK ? dlg.Input : null;
        }
        private void baseDataNewButton_Click(object sender, EventArgs e) { BaseDataView v = view<BaseDataView>(); string n; if (v != null && (n = askName("新建数据项", string.Empty)) != null) v.AddData(n); }
        private void baseDataInsertButton_Click(object sender, EventArgs e) { BaseDataView v = view<BaseDataView>(); string n; if (v != null && (n = askName("插入数据项", string.Empty)) != null) v.Insert(n); }
        private void baseDataRenameButton_Click(object sender, EventArgs e) { BaseDataView v = view<BaseDataView>(); string n; if (v != null && (n = askName("重命名", v.GetCurrentName())) != null) v.Rename(n); }
        private void baseDataDeleteButton_Click(object sender, EventArgs e) { BaseDataView v = view<BaseDataView>(); if (v != null) v.DeleteData(); }
        private void baseDataNecessaryCheckBox_ToggleStateChanged(object sender, StateChangedEventArgs args) { BaseDataView v = view<BaseDataView>(); if (v != null && !_ignoreOperation) v.Necessary(args.ToggleState); }
        private void baseDataOnlyCheckBox_ToggleStateChanged(object sender, StateChangedEventArgs args) { BaseDataView v = view<BaseDataView>(); if (v != null && !_ignoreOperation) v.Only(args.ToggleState); }
        private void baseDataDepthComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 第一项为“无限”（0），其余为层数
            BaseDataView v = view<BaseDataView>();
            // The index is the depth, with 0 meaning unlimited. An index of -1 is ignored.
            if (v != null && !_ignoreOperation && baseDataDepthComboBox.SelectedIndex >= 0)
                v.Depth = (short)baseDataDepthComboBox.SelectedIndex;
        }
        #endregion

        #region 表单：数据项、属性、启用、删除、工作流
        private void singleDataItemButton_Click(object sender, EventArgs e) { BillOfDocumentView v = view<BillOfDocumentView>(); if (v != null) v.NewSingleDataItem(); }
        private void mulitlineDataItemButton_Click(object sender, EventArgs e) { BillOfDocumentView v = view<BillOfDocumentView>(); if (v != null) v.NewMultiDataItem(); }
        private void modifyDataItemButton_Click(object sender, EventArgs e)
        {
            BillOfDocumentView v = view<BillOfDocumentView>();
            if (v != null)
                using (ManageDataItemDlg dlg = new ManageDataItemDlg(v))
                    dlg.ShowDialog(this);
        }
        private void billPropertiesBtnElmt_Click(object sender, EventArgs e)
        {
            // When a report is active, this button shows report properties instead and stops here.
            if (reportProperties())
                return;
            BillOfDocumentView v = view<BillOfDocumentView>();
            if (v == null)
                return;
            BillSettingDlg dlg = BillSettingDlg.S_Singleton(v);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                v.RTRight = dlg.RTRight;
                // The new name is applied to the view and to the caption of its parent.
                v.Monicker = dlg.BillName;
                ((Control)v).Parent.Text = dlg.BillName;
            }
        }
        private FormListInfo activeForm() { CellBasePage p = ActivePage() as CellBasePage; return p == null ? null : p.BillCell.Detail; }
        /// <summary>
        /// Start and halt set the form's web-use flag on the server to true or false.
        /// </summary>
        private void startupBillBtnElmt_Click(object sender, EventArgs e) { FormListInfo f = activeForm(); if (f != null) ServerHelper.Instance.BillServer.FormWebUse(f.Id, true); }
        private void haltBillBtnElmt_Click(object sender, EventArgs e) { FormListInfo f = activeForm(); if (f != null) ServerHelper.Instance.BillServer.FormWebUse(f.Id, false); }
        private void deleteBtnElmt_Click(object sender, EventArgs e)
        {
            FormListInfo f = activeForm();
            if (f == null || MessageBox.Show(this, "确定删除“" + f.FormName + "”吗？", "E-Cell设计器", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Deletion uses the same event args as dock views. The package tree refreshes only
            // when the delete succeeds.
            DockViewActivateEventArgs a = new DockViewActivateEventArgs();
            a.dataInfo = f;
            a.myId = f.Id;
            a.dockView = ActivePage();
            if (ServerHelper.Instance.DelCellFile(a))
                _businessDesignPage.Fresh();
        }
        private void wfDesignButton_Click(object sender, EventArgs e)
        {
            BillOfDocumentView v = view<BillOfDocumentView>();
            if (v == null)
                return;
            // 设计器读入表单已存的流程图和各任务的配置（起始任务的配置存在StarWorkflow状态名下），关闭时把流程、流程图和配置存回。
            // 它不是模态的：打开任务配置时它隐藏自己，配置完再显示
            Guid formId = v.BillCell.Detail.Id;
            WorkflowClient.WorkflowDesignerReferences.WorkflowDesignerClient server = ServerHelper.Instance.WFDesigner;
            Workflow.WfDesignerDlg dlg = new Workflow.WfDesignerDlg(v);
            Dictionary<string, PELRILOR.Workflows.Configure> configs = new Dictionary<string, PELRILOR.Workflows.Configure>();
            dlg.BillOneData = server.GetWorkflowDesignes(formId);
            // The name StarWorkflow is replaced by the dialog's StartPart key on load and restored
            // on save, so each side sees its own name for the start task.
            foreach (WorkflowClient.WorkflowDesignerReferences.WorkflowConfigers c in server.getWorkflowConfigures(formId))
                configs[c.ActivityName == "StarWorkflow" ? dlg.StartPart : c.ActivityName] = PELRILOR.Common.SerializerUtil.ObjectDeserialize<PELRILOR.Workflows.Configure>(c.Configure.Bytes);
            // The dialog gets this very dictionary, and the close handler serialises it, so any
            // entries the dialog stores in it are saved.
            dlg.Configs = configs;
            dlg.FormClosed += delegate
            {
                try
                {
                    PELRILOR.Workflows.Activities.UserStateMachineWorkflowActivity flow = dlg.WFData;
                    // No workflow from the dialog means nothing is saved.
                    if (flow == null)
                        return;
                    server.SaveDesigner(formId, PELRILOR.Common.SerializerUtil.WorkflowSerialize(flow), dlg.BillOneData);
                    server.SaveConfigures(formId, configs.Select(c => new WorkflowClient.WorkflowDesignerReferences.WorkflowConfigers { FormId = formId,
                        ActivityName = c.Key == dlg.StartPart ? "StarWorkflow" : c.Key,
                        Configure = new WorkflowClient.WorkflowDesignerReferences.Binary { Bytes = PELRILOR.Common.SerializerUtil.ObjectSerializerTobyte(c.Value) } }).ToList());
                }
                catch (Exception ee) { s_log.Error("工作流设计", ee); RadUIUtility.S_ErrorMessageBox(this, ee.Message); }
            };
            // Shown modeless; saving happens in the FormClosed handler above.
            dlg.Show(this);
        }
        private void wfClearButton_Click(object sender, EventArgs e)
        {
            BillOfDocumentView v = view<BillOfDocumentView>();
            if (v == null || MessageBox.Show(this, "确定清除表单的工作流设置吗？", "E-Cell设计器", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Removes the stored workflow design of the form after confirmation.
            ServerHelper.Instance.WFDesigner.DeleteDesigner(v.BillCell.Detail.Id);
        }
        #endregion

        #region 报表
        private void radButtonElement61_Click(object sender, EventArgs e) { ReportView v = view<ReportView>(); if (v != null) v.Refurbish(); }
        private void radButtonElement62_Click(object sender, EventArgs e) { ReportView v = view<ReportView>(); if (v != null) v.Clear(); }
        private void radButtonElement58_Click(object sender, EventArgs e) { reportMenu(m => m.LayoutShow((RadItem)sender)); }
        /// <summary>
        /// 报表属性（名称、权限）：设置页的“属性”按钮作用于当前报表
        /// </summary>
        private bool reportProperties()
        {
            ReportView v = view<ReportView>();
            if (v == null)
                return false;
            // Returns true whenever a report is active, even on cancel, so
            // billPropertiesBtnElmt_Click stops there.
            ReportSettingDlg rs = ReportSettingDlg.Singleton(v);
            if (rs.ShowDialog(this) == DialogResult.OK)
            {
                v.Monicker = rs.BillName;
                v.RTRight = rs.RTRight;
                v.Parent.Text = rs.BillName;
            }
            return true;
        }
        private void reportSettingShowHideRightPanelButton_Click(object sender, EventArgs e) { CellBasePage p = ActivePage() as CellBasePage; if (p != null) p.RightDockPanel.Visible = !p.RightDockPanel.Visible; }
        /// <summary>
        /// Side and top labels are switched on the current sheet, passing 1 when the toggle is on
        /// and 0 when it is off.
        /// </summary>
        private void radCheckBoxElement9_ToggleStateChanged(object sender, StateChangedEventArgs args) { CellBasePage p = ActivePage() as CellBasePage; if (p != null) p.BillCell.CellControl.ShowSideLabel(isOn(sender) ? 1 : 0, p.BillCell.CellControl.GetCurSheet()); }
        private void radCheckBoxElement10_ToggleStateChanged(object sender, StateChangedEventArgs args) { CellBasePage p = ActivePage() as CellBasePage; if (p != null) p.BillCell.CellControl.ShowTopLabel(isOn(sender) ? 1 : 0, p.BillCell.CellControl.GetCurSheet()); }
        // 分类小计、总计、报表布局、空行、数据区：报表的设置菜单（明细/统计各一种）
        private void radButtonElement55_Click(object sender, EventArgs e) { reportMenu(m => m.GatherShow((RadItem)sender)); }
        private void radButtonElement56_Click(object sender, EventArgs e) { reportMenu(m => m.TotalShow((RadItem)sender)); }
        private void radButtonElement59_Click(object sender, EventArgs e) { reportMenu(m => m.BlankLineShow((RadItem)sender)); }
        /// <summary>
        /// The data-section menu opens only when the report enables it.
        /// </summary>
        private void radButtonElement60_Click(object sender, EventArgs e) { reportMenu(m => { if (m.IsDataSectionEnabel) m.DataSectionShow((RadItem)sender); }); }
        /// <summary>
        /// Does nothing unless a report page is active; the report supplies its own settings menu.
        /// </summary>
        private void reportMenu(Action<IReportViewMenu> show) { ReportView v = view<ReportView>(); if (v != null) show(v.SettingDropDownMenu); }
        // 计算字段由右侧数据项面板设置
        private void radButtonElement63_Click(object sender, EventArgs e) { reportPanel(); }
        private void reportPanel()
        {
            ReportView v = view<ReportView>();
            if (v == null)
                return;
            v.RightDockPanel.Visible = true;
            // The right panel is shown first. Its first control, when it is an IReportRightPage,
            // regenerates its items.
            IReportRightPage page = v.RightDockPanel.Controls.Count > 0 ? v.RightDockPanel.Controls[0] as IReportRightPage : null;
            if (page != null)
                page.GenerateAll();
        }
        private ChartMenu _chartMenu;
        /// <summary>
        /// The chart menu is created on first use and again after it has been disposed.
        /// </summary>
        private ChartMenu chartMenu() { return _chartMenu == null || _chartMenu.IsDisposed ? (_chartMenu = new ChartMenu()) : _chartMenu; }
        private void radButtonElement95_Click(object sender, EventArgs e) { chartMenu().HistogramChartShow((RadItem)sender); }
        private void radButtonElement96_Click(object sender, EventArgs e) { chartMenu().HoldChartShow((RadItem)sender); }
        private void radButtonElement97_Click(object sender, EventArgs e) { chartMenu().CakyChartShow((RadItem)sender); }
        private void radButtonElement98_Click(object sender, EventArgs e) { chartMenu().StripChartShow((RadItem)sender); }
        private void radButtonElement99_Click(object sender, EventArgs e) { chartMenu().AreaChartShow((RadItem)sender); }
        private void radButtonElement100_Click(object sender, EventArgs e) { chartMenu().DotChartShow((RadItem)sender); }
        #endregion

        #region 编码规则、数据规范
        private void SNRuleManager_Click(object sender, EventArgs e)
        {
            AutoSNManagerView v = view<AutoSNManagerView>();
            if (v == null)
                return;
            // The sender decides the action; any other sender resets the code rule.
            if (sender == SNRuleNew) v.AddAutoSN();
            else if (sender == SNRuleDelte) v.DelAutoSN();
            else if (sender == SNRuleUpdate) v.ModifyAutoSN();
            else v.ResetCodeRule();
        }
        private void radButtonElement32_Click(object sender, EventArgs e)
        {
            using (AutoSNRuleSettingDlg dlg = new AutoSNRuleSettingDlg())
            {
                dlg.BpId = ServerHelper.Instance.CurrentBussinessPkg;
                // The auto-number combo box is refilled after the rule dialog is confirmed, so new
                // rules can be picked at once.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    FillAutoSNRuleToCombox();
            }
        }
        private void refNewtButton_Click(object sender, EventArgs e)
        {
            Guid bp = ServerHelper.Instance.CurrentBussinessPkg, id = Guid.NewGuid();
            // New references need a current business package. The new id is created up front and
            // handed to the dialog.
            if (bp == Guid.Empty)
            {
                RadUIUtility.S_ShowMessageBox(this, "请先选择一个业务包。");
                return;
            }
            // The clicked button chooses the dialog. Any other sender gets the user-defined
            // reference dialog, which takes the package but no id.
            Form dlg = sender == refNewFixedListButton ? new RefFixedListDlg { RefId = id }
                : sender == refNewFixedTreetButton ? new RefFixedTreeDlg(true) { RefId = id }
                : sender == refNewBusinessButton ? new BusinessRefDlg { RefId = id }
                : (Form)new UserDefineRefDlg(bp);
            editRef(dlg, id, bp);
        }
        /// <summary>
        /// 新建、修改数据规范：显示对话框，确定后保存（服务端按编号新增或更新）
        /// </summary>
        private void editRef(Form dlg, Guid id, Guid bp)
        {
            // The using block disposes the dialog passed in, including dialogs built by the
            // caller.
            using (dlg)
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // 数据规范属于当前业务包（IdType 1）；SourceType 0固定值、1业务表，DefineType 0列表、1层次
                RefFixedListDlg list = dlg as RefFixedListDlg;
                RefFixedTreeDlg tree = dlg as RefFixedTreeDlg;
                BusinessRefDlg business = dlg as BusinessRefDlg;
                // List dialogs save with defineType 0 and sourceType 0, tree dialogs with 1 and 0,
                // and business dialogs with 0 and 1. Any other dialog is only shown and disposed
                // here.
                if (list != null)
                    ServerHelper.Instance.BillServer.SaveRefer(newRefer(id, list.RefName, 0, 0, bp), list.ReferValues);
                else if (tree != null)
                    ServerHelper.Instance.BillServer.SaveRefer(newRefer(id, tree.RefName, 1, 0, bp), tree.ReferValues.ToList());
                else if (business != null)
                    ServerHelper.Instance.BillServer.SaveBusinessRefer(newRefer(id, business.RefName, 0, 1, bp), business.ReferTables, new List<ReferDataSchemaInfo>(), business.ReferFilters, business.ReferSorts);
            }
        }
        private static ReferInfo newRefer(Guid id, string name, short defineType, short sourceType, Guid bp)
        {
            ReferInfo r = ServerHelper.Instance.BillServer.InitRefer(id, name, defineType, sourceType, bp, 0);
            r.IdType = (short)IdType.Bp;
            return r;
        }
        private Guid chooseRef(out string name)
        {
            name = null;
            using (RefChooseDlg dlg = new RefChooseDlg(SelfDefineRefRefUIBuilder.S_Instance))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return Guid.Empty;
                name = dlg.PrimaryRefName;
                return dlg.PrimaryRefId;
            }
        }
        private void refModifyListButton_Click(object sender, EventArgs e)
        {
            string name;
            // Only references of the current package are searched. A cancelled choice gives
            // Guid.Empty, which finds nothing, so the method returns.
            Guid id = chooseRef(out name), bp = ServerHelper.Instance.CurrentBussinessPkg;
            ReferInfo r = ServerHelper.Instance.BillServer.GetListReferByBusinessPackage(bp).FirstOrDefault(x => x.Id == id);
            if (r == null)
                return;
            // 打开新建它的对话框并带入已存的内容（RefId 使重名检查不算它自己）
            if (r.SourceType == 1)
            {
                // Loads the stored tables, filters and sorts into the dialog and calls Init before
                // the dialog is shown.
                BusinessRefDlg b = new BusinessRefDlg { RefId = id, RefName = r.Name, ReferTables = ServerHelper.Instance.BillServer.GetListReferTableByReferId(id),
                    ReferFilters = ServerHelper.Instance.BillServer.GetListReferFilterByReferId(id), ReferSorts = ServerHelper.Instance.BillServer.GetListReferSortByReferId(id) };
                b.Init();
                editRef(b, id, bp);
            }
            else if (r.SourceType == 0)
            {
                List<ReferValueSetInfo> values = ServerHelper.Instance.BillServer.GetListReferValueSet(id);
                // Fixed references open the list or tree dialog according to DefineType, prefilled
                // with the stored values.
                editRef(r.DefineType == 0 ? new RefFixedListDlg { RefId = id, RefName = r.Name, ReferValues = values } : (Form)new RefFixedTreeDlg(true) { RefId = id, RefName = r.Name, ReferValues = values }, id, bp);
            }
        }
        private void refDelButton_Click(object sender, EventArgs e)
        {
            string name;
            Guid id = chooseRef(out name);
            // Deletes only after the user confirms the named reference.
            if (id != Guid.Empty && MessageBox.Show(this, "确定删除数据规范“" + name + "”吗？", "E-Cell设计器", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                ServerHelper.Instance.BillServer.DeleteRefer(id);
        }
        #endregion

        #region 业务包、视图、数据接口
        private BusinessManagerSettingView bpView()
        {
            // Reuses the active package page. Otherwise it opens a new one and wires its events so
            // that package changes refresh the side tree.
            BusinessManagerSettingView v = view<BusinessManagerSettingView>();
            if (v != null)
                return v;
            v = new BusinessManagerSettingView();
            v.BusinessManagerSetting += dockView_Activate;
            v.UIEnabledEvent += view_UIEnabled;
            v.OnBPkAdded = v.OnBPkDeleted = v.OnBPkChangedName = (s, a) => _businessDesignPage.Fresh();
            showTool(v, "业务包管理");
            v.Init();       // 显示（Load 把表格设成只有表头）之后再列出业务包
            return v;
        }
        private void radButtonElement110_Click(object sender, EventArgs e) { bpView().AddBp(); }
        private void radButtonElement111_Click(object sender, EventArgs e) { bpView().DelBp(); }
        private void radButtonElement112_Click(object sender, EventArgs e) { bpView().ModifyBp(); }
        private void radButtonElement114_Click(object sender, EventArgs e) { bpView().Export(); }
        private void radButtonElement113_Click(object sender, EventArgs e)
        {
            // 导出的业务包是同名的 .xml（数据）和 .xsd（结构）两个文件：服务端取不带扩展名的路径
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "业务包(*.xml)|*.xml|所有文件|*.*" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // ChangeExtension with null drops the extension, so pkg.xml is passed as pkg.
                ServerHelper.Instance.BillServer.ImpBusinessPackage(System.IO.Path.ChangeExtension(dlg.FileName, null));
                BusinessManagerSettingView v = view<BusinessManagerSettingView>();
                if (v != null)
                    v.Close();      // 重新打开列出全部业务包（Init 只往表格后面添加）
                // A new package page lists every package again, and the side tree is refreshed.
                bpView();
                _businessDesignPage.Fresh();
            }
        }
        private void radButtonElement116_Click(object sender, EventArgs e) { VMView v = view<VMView>(); if (v != null) v.AddView(); }
        private void radButtonElement117_Click(object sender, EventArgs e) { VMView v = view<VMView>(); if (v != null) v.ModifyView(); }
        private void radButtonElement118_Click(object sender, EventArgs e) { VMView v = view<VMView>(); if (v != null) v.DelView(); }
        private void btnDIMgrNew_Click(object sender, EventArgs e) { DataInterfaceMgrView v = view<DataInterfaceMgrView>(); if (v != null) v.AddDataSource(); }
        private void btnDIMgrModify_Click(object sender, EventArgs e) { DataInterfaceMgrView v = view<DataInterfaceMgrView>(); if (v != null) v.ModifyDataSource(); }
        private void btnDIMgrDel_Click(object sender, EventArgs e) { DataInterfaceMgrView v = view<DataInterfaceMgrView>(); if (v != null) v.DelDataSource(); }
        private void radImageButtonElement1_Click(object sender, EventArgs e) { DataInterfaceSettingView v = view<DataInterfaceSettingView>(); if (v != null) v.SetUsed(true); }
        private void radImageButtonElement2_Click(object sender, EventArgs e) { DataInterfaceSettingView v = view<DataInterfaceSettingView>(); if (v != null) v.SetUsed(false); }
        private void radImageButtonElement3_Click(object sender, EventArgs e) { DataInterfaceSettingView v = view<DataInterfaceSettingView>(); if (v != null) v.ReFresh(); }
        private void radImageButtonElement5_Click(object sender, EventArgs e) { radImageButtonElement3_Click(sender, e); }
        private void radImageButtonElement6_Click(object sender, EventArgs e) { dockViewCloseButton_Click(sender, e); }
        /// <summary>
        /// Opens the data source selected in the side page, if one is selected.
        /// </summary>
        private void radImageButtonElement7_Click(object sender, EventArgs e) { DataSourceInfo d = _diPage.SelectedDataSource; if (d != null) openDataSource(d); }
        #endregion
            #region 部门人员、岗位、组、设计器权限
        /// <summary>
        /// 当前的机构页；没有时打开（部门或组）
        /// </summary>
        private OrganizationView orgView(PELRILOR.SysManager.OrganizationType type)
        {
            // Returns the active page only when its type matches. Otherwise it opens a new page of
            // that type and returns null, so org() runs its action only when the matching page was
            // already active.
            OrganizationView v = view<OrganizationView>();
            if (v != null && v.Type == type)
                return v;
            v = new OrganizationView(type);
            v.OrganizationViewActivate = dockView_Activate;
            showTool(v, type == PELRILOR.SysManager.OrganizationType.Groups ? "组设置" : "部门人员设置");
            return null;
        }
        /// <summary>
        /// Department pages are the default, and group buttons pass Groups. Errors from the action
        /// are logged and shown.
        /// </summary>
        private void org(Action<OrganizationView> a, PELRILOR.SysManager.OrganizationType type = PELRILOR.SysManager.OrganizationType.Departement)
        {
            OrganizationView v = orgView(type);
            if (v == null)
                return;
            try { a(v); }
            catch (Exception ee) { s_log.Error("机构设置", ee); RadUIUtility.S_ErrorMessageBox(this, ee.Message); }
        }
        private void deptNewButton_Click(object sender, EventArgs e) { org(v => v.NewOrg()); }
        private void deptModifyButton_Click(object sender, EventArgs e) { org(v => v.ModifyOrg()); }
        private void deptDelButton_Click(object sender, EventArgs e) { org(v => v.DelOrg()); }
        private void personAddButton_Click(object sender, EventArgs e) { org(v => v.AddPerson()); }
        private void personModifyButton_Click(object sender, EventArgs e) { org(v => v.ModifyPerson()); }
        private void personDelButton_Click(object sender, EventArgs e) { org(v => v.DelPerson()); }
        private void personChangeDeptButton_Click(object sender, EventArgs e) { org(v => v.ChangePersonDept()); }
        private void personChangeStationButton_Click(object sender, EventArgs e) { org(v => v.ChangePersonPost()); }
        private void stationAddButton_Click(object sender, EventArgs e) { org(v => v.AddPost()); }
        private void stationModifyButton_Click(object sender, EventArgs e) { org(v => v.ModifyPost()); }
        private void stationDelButton_Click(object sender, EventArgs e) { org(v => v.DelPost()); }
        private void stationBrowseButton_Click(object sender, EventArgs e) { org(v => v.BrowsePost()); }
        private void stationLevelButton_Click(object sender, EventArgs e)
        {
            using (Form f = new Form { Text = "级别维护", Width = 600, Height = 450, StartPosition = FormStartPosition.CenterParent })
            {
                // The level control is filled by Load before the modal window opens.
                StationLevelControl c = new StationLevelControl { Dock = DockStyle.Fill };
                f.Controls.Add(c);
                c.Load();
                f.ShowDialog(this);
            }
        }
        private void groupNewButton_Click(object sender, EventArgs e) { org(v => v.NewOrg(), PELRILOR.SysManager.OrganizationType.Groups); }
        private void groupModifyButton_Click(object sender, EventArgs e) { org(v => v.ModifyOrg(), PELRILOR.SysManager.OrganizationType.Groups); }
        private void groupDelButton_Click(object sender, EventArgs e) { org(v => v.DelOrg(), PELRILOR.SysManager.OrganizationType.Groups); }
        private void groupMemberNewButton_Click(object sender, EventArgs e) { org(v => v.AddMember(), PELRILOR.SysManager.OrganizationType.Groups); }
        private void groupMemberModifyButton_Click(object sender, EventArgs e) { org(v => v.ModifyPerson(), PELRILOR.SysManager.OrganizationType.Groups); }
        private void groupMemberDelButton_Click(object sender, EventArgs e) { org(v => v.DelPerson(), PELRILOR.SysManager.OrganizationType.Groups); }
        // 机构扩展属性：机构信息没有扩展属性的存储
        private void organizationAddExtendButton_Click(object sender, EventArgs e) { notAvailable("增加扩展属性"); }
        private void organizationDelExtendButton_Click(object sender, EventArgs e) { notAvailable("删除扩展属性"); }
        // 设计器权限：管理员即有设计器权限的人员
        private void radButtonElement134_Click(object sender, EventArgs e) { org(v => v.DesignerRights(v.SelectedPerson)); }
        private void radButtonElement135_Click(object sender, EventArgs e) { org(v => v.DesignerRights(v.SelectedPerson)); }
        private void radButtonElement136_Click(object sender, EventArgs e)
        {
            org(v =>
            {
                PersonInfo p = v.SelectedPerson;
                // After confirmation, an empty rights list is saved once for each RightCategory
                // value.
                if (p != null && MessageBox.Show(this, "确定取消“" + p.RealName + "”的设计器权限吗？", "E-Cell设计器", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    foreach (PELRILOR.SysManager.RightCategory c in Enum.GetValues(typeof(PELRILOR.SysManager.RightCategory)))
                        ServerHelper.Instance.SystemServer.SaveManagerRights(p, new List<RightInfo>(), c, true);
            });
        }
        #endregion
    }
}
