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
        private IExcelEdit xl() { return ActivePage() as IExcelEdit; }
        private IECellType cellType() { return ActivePage() as IECellType; }

        /// <summary>
        /// 对当前表格视图执行一个编辑动作，出错时提示
        /// </summary>
        private void edit(Action<IExcelEdit> a)
        {
            IExcelEdit x = xl();
            if (x == null)
                return;
            try { a(x); }
            catch (Exception ee) { s_log.Error("编辑", ee); RadUIUtility.S_ErrorMessageBox(this, ee.Message); }
        }

        private void type(Action<IECellType> a)
        {
            IECellType t = cellType();
            if (t == null || _ignoreOperation)
                return;
            try { a(t); }
            catch (Exception ee) { s_log.Error("单元格类型", ee); RadUIUtility.S_ErrorMessageBox(this, ee.Message); }
        }

        private static bool isOn(object sender) { return sender is RadItem && ((dynamic)sender).ToggleState == ToggleState.On; }
        private static string tagOf(object sender) { return sender is RadElement && ((RadElement)sender).Tag != null ? ((RadElement)sender).Tag.ToString() : string.Empty; }

        private void showTool(Control view, string title)
        {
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
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    _businessDesignPage.Fresh();
            }
        }

        private void logoutMenuItem_Click(object sender, EventArgs e)
        {
            foreach (UserDockForm f in dockingManager.Documents.ToList())
            {
                f.Close();
                if (dockingManager.Documents.Contains(f))
                    return;
            }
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
            RadUIUtility.S_ShowMessageBox(this, "E-Cell设计器\n版本 " + GetType().Assembly.GetName().Version, "关于");
        }

        private void radBtnHelp_Click(object sender, EventArgs e)
        {
            string help = System.IO.Path.Combine(ServerHelper.S_AppPath, "help.chm");
            if (System.IO.File.Exists(help))
                Help.ShowHelp(this, help);
            else
                RadUIUtility.S_ShowMessageBox(this, "找不到帮助文件：" + help);
        }
        #endregion

        #region 新建与打开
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
        private void radButtonElement103_Click(object sender, EventArgs e) { showTool(new AutoSNManagerView() { AutoSNManagerViewActivate = dockView_Activate }, "编码规则"); }
        private void radMenuItem88_Click(object sender, EventArgs e) { radButtonElement103_Click(sender, e); }
        private void radButtonElement104_Click(object sender, EventArgs e)
        {
            using (UserDefineRefDlg dlg = new UserDefineRefDlg(ServerHelper.Instance.CurrentBussinessPkg))
                dlg.ShowDialog(this);
        }
        private void radButtonElement107_Click(object sender, EventArgs e) { radButtonElement104_Click(sender, e); }
        private void radMenuItem89_Click(object sender, EventArgs e) { radButtonElement104_Click(sender, e); }
        private void radButtonElement119_Click(object sender, EventArgs e)
        {
            VMView v = new VMView(ServerHelper.Instance.CurrentBussinessPkg);
            v.VMViewActivate += dockView_Activate;
            v.Init();
            showTool(v, "视图管理");
        }
        private void radMenuItem90_Click(object sender, EventArgs e) { radButtonElement119_Click(sender, e); }
        private void radButtonElement106_Click(object sender, EventArgs e)
        {
            BusinessPackageInfo bp = _businessDesignPage.SelectedPackage;
            if (bp == null)
                return;
            using (RDVDlg dlg = new RDVDlg(bp))
                dlg.ShowDialog(this);
        }
        private void radButtonElement105_Click(object sender, EventArgs e)
        {
            DataInterfaceMgrView v = new DataInterfaceMgrView();
            v.DataInterfaceMgrSetting = (o, a) =>
            {
                if (a.dataInfo is DataSourceInfo)
                {
                    DataInterfaceSettingView s = new DataInterfaceSettingView(((DataSourceInfo)a.dataInfo).Id);
                    s.DockViewActivateEvent = dockView_Activate;
                    showView(s, a.strTitle, ((DataSourceInfo)a.dataInfo).Id);
                }
                else
                    dockView_Activate(o, a);
            };
            v.Init();
            showTool(v, "数据接口管理");
        }
        private void radImageButtonElement9_Click(object sender, EventArgs e) { radButtonElement105_Click(sender, e); }
        #endregion

        #region 保存、撤销、关闭
        private void saveButtonElement_Click(object sender, EventArgs e)
        {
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
        private void pasteRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.Paste(100)); }
        private void pasteRadButtonElement2_Click(object sender, EventArgs e) { edit(x => x.Paste(100)); }
        private void PasteMenuItem_Click(object sender, EventArgs e) { edit(x => x.Paste(int.Parse(tagOf(sender)))); }
        private void formatBrushRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FormatBrush = isOn(sender)); }

        private void fontRadComboBoxElement_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fontRadComboBoxElement.Text.Length > 0)
                edit(x => x.FontName = fontRadComboBoxElement.Text);
        }

        private void setFontSize(string text)
        {
            float size;
            if (float.TryParse(text, out size) && size > 0 && size < 410)
                edit(x => x.FontSize = size);
        }
        private void fontSizeRadComboBoxElement_SelectedIndexChanged(object sender, EventArgs e) { setFontSize(fontSizeRadComboBoxElement.Text); }
        private void fontSizeRadComboBoxElement_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) setFontSize(fontSizeRadComboBoxElement.Text); }
        private void fontSizeRadComboBoxElement_LostMouseCapture(object sender, MouseEventArgs e) { setFontSize(fontSizeRadComboBoxElement.Text); }
        private void fontSizeRadComboBoxElement_TextChanging(object sender, TextChangingEventArgs e)
        {
            // 只接受数字
            float f;
            e.Cancel = e.NewValue.Length > 0 && !float.TryParse(e.NewValue, out f);
        }
        private void increaseFontSizeRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontSize = fontStep(x.FontSize, 1)); }
        private void decreaseFontSizeRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontSize = fontStep(x.FontSize, -1)); }
        /// <summary>
        /// 字号表中的上一个/下一个字号
        /// </summary>
        private static float fontStep(float size, int step)
        {
            List<float> sizes = FontSizeHelper.Singleton.GetSizeArr();
            int i = sizes.FindIndex(f => f >= size);
            if (i < 0) i = sizes.Count - 1;
            else if (step < 0 || sizes[i] == size) i += step;
            return sizes[Math.Max(0, Math.Min(sizes.Count - 1, i))];
        }
        private void fontBoldRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontBold = !x.FontBold); }
        private void fontItalicRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontItalic = !x.FontItalic); }
        private void fontUnderlineRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontUnderline = !x.FontUnderline); }
        private void fontStrikethroughRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontStrikethrough = !x.FontStrikethrough); }

        private void fontColorRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.FontColor = x.FontColor); }
        private void fontColorRadButtonElement2_Click(object sender, EventArgs e) { edit(x => { Color c = pickColor(x.FontColor); if (!c.IsEmpty) x.FontColor = c; }); }
        private void bkColorRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.BkColor = x.BkColor); }
        private void bkColorRadButtonElement2_Click(object sender, EventArgs e) { edit(x => { Color c = pickColor(x.BkColor); if (!c.IsEmpty) x.BkColor = c; }); }

        private void AlignRadButtonElement_click(object sender, EventArgs e)
        {
            edit(x =>
            {
                if (sender == leftAlignRadButtonElement) x.CellAlign = CellWrap.Align.left;
                else if (sender == hmidAlignRadButtonElement) x.CellAlign = CellWrap.Align.center;
                else if (sender == rightAlignRadButtonElement) x.CellAlign = CellWrap.Align.right;
                else x.CellAlign = (CellWrap.Align)((int)x.CellAlign & 7 | (sender == topAlignRadButtonElement ? 8 : sender == vmidAlignRadButtonElement ? 32 : 16));
            });
        }
        private void autoEnterRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.AutoEnter = !x.AutoEnter); }
        private void mergeAndMidRadButtonElement_Click(object sender, EventArgs e) { edit(x => { if (x.IsCellsMerged()) x.UnmergeCells(); else x.MergeCellsAndAlignMiddle(); }); }
        private void mergeAndMidRadButtonElement2_Click(object sender, EventArgs e) { mergeAndMidRadButtonElement_Click(sender, e); }
        private void radButtonElement14_Click(object sender, EventArgs e) { edit(x => x.MergeCellsByRow()); }
        private void radButtonElement16_Click(object sender, EventArgs e) { edit(x => x.MergeCellsWithoutAlignMiddle()); }
        private void radButtonElement19_Click(object sender, EventArgs e) { edit(x => x.UnmergeCells()); }

        private CellWrap.BorderLinetype _gridLineType = CellWrap.BorderLinetype.thin;
        private Color _gridColor = Color.Black;
        private void gridMunuItem_Click(object sender, EventArgs e)
        {
            Dictionary<CellWrap.BorderParam, CellWrap.BorderLinetype> b = new Dictionary<CellWrap.BorderParam, CellWrap.BorderLinetype>();
            CellWrap.BorderLinetype t = _gridLineType, thick = CellWrap.BorderLinetype.thick;
            switch (tagOf(sender))
            {
                case "grido": b[CellWrap.BorderParam.bottom] = t; break;
                case "gridp": b[CellWrap.BorderParam.top] = t; break;
                case "gridl": b[CellWrap.BorderParam.left] = t; break;
                case "gridr": b[CellWrap.BorderParam.right] = t; break;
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
        private void gridRadButtonElement_Click(object sender, EventArgs e) { gridMunuItem_Click(radMenuItem5, e); }
        private void gridRadButtonElement2_Click(object sender, EventArgs e) { gridMunuItem_Click(radMenuItem5, e); }
        private void GridLineType_Click(object sender, EventArgs e)
        {
            int n;
            if (int.TryParse(tagOf(sender), out n))
                _gridLineType = n <= 2 ? CellWrap.BorderLinetype.thin : n <= 6 ? CellWrap.BorderLinetype.dotted : CellWrap.BorderLinetype.thick;
        }
        private void punctuation_Click(object sender, EventArgs e)
        {
            IExcelEdit x = xl();
            CellBasePage page = ActivePage() as CellBasePage;
            if (x == null || page == null)
                return;
            AxCELL50Lib_ECELL.AxCell cell = page.BillCell.CellControl;
            int col = cell.GetCurrentCol(), row = cell.GetCurrentRow(), sheet = cell.GetCurSheet();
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
        private void sortRadButtonElement2_Click(object sender, EventArgs e) { edit(x => x.Sort(true)); }
        private void findButton_Click(object sender, EventArgs e) { edit(x => x.Find()); }
        private void funRadButtonElement_Click(object sender, EventArgs e) { edit(x => x.Sum()); }
        private void funRadButtonElement2_Click(object sender, EventArgs e) { radButtonElement29_Click(sender, e); }
        private void commonFunctionDropDownMenuItem_Click(object sender, EventArgs e)
        {
            string fn = ((RadItem)sender).Text == "合计" ? "Sum" : ((RadItem)sender).Text == "计数" ? "Count" : ((RadItem)sender).Text == "平均" ? "Avg" : ((RadItem)sender).Text == "最大" ? "Max" : "Min";
            CellBasePage page = ActivePage() as CellBasePage;
            if (page == null)
                return;
            AxCELL50Lib_ECELL.AxCell cell = page.BillCell.CellControl;
            int c1 = 0, r1 = 0, c2 = 0, r2 = 0;
            cell.GetSelectRange(ref c1, ref r1, ref c2, ref r2);
            // 公式写在选择区下方一格
            cell.SetFormula(c1, r2 + 1, cell.GetCurSheet(), fn + "(" + s_CellName(c1, r1) + ":" + s_CellName(c2, r2) + ")");
            page.SetDirtyFlag();
        }
        private static string s_CellName(int col, int row)
        {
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
        // 冻结窗格、页面设置、打印、导入Excel：表格控件的替身没有打印和Excel读入
        private void radButtonElement47_Click(object sender, EventArgs e) { notAvailable("冻结窗格"); }
        private void radButtonElement42_Click(object sender, EventArgs e) { notAvailable("纸张方向"); }
        private void radButtonElement45_Click(object sender, EventArgs e) { notAvailable("页面设置"); }
        private void radButtonElement85_Click(object sender, EventArgs e) { notAvailable("打印预览"); }
        private void radButtonElement137_Click(object sender, EventArgs e) { notAvailable("打印"); }
        private void importExcelBtnElmt_Click(object sender, EventArgs e) { notAvailable("导入Excel文件"); }
        private void notAvailable(string what)
        {
            RadUIUtility.S_WarningMessageBox(this, "表格控件不支持“" + what + "”。");
        }
        private void newPostilButton_Click(object sender, EventArgs e)
        {
            IExcelEdit x = xl();
            if (x == null)
                return;
            using (Input1Dlg dlg = new Input1Dlg())
            {
                dlg.Title = "新建批注";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    x.CellNote = dlg.Input;
            }
        }
        private void delPostilButton_Click(object sender, EventArgs e) { edit(x => x.CellNote = string.Empty); }
        #endregion
    }
}
