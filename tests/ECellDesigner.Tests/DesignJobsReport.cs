/*
 * Designs a detail report through the UI, saves it, checks the stored report records on
 * BillServer, then reopens it and checks that the side panel is restored from the server.
 * NewReport is shared: it opens a new report page, checks that the settings dialog refuses an
 * empty name and one already used by a form, and chooses the form's table as the data source.
 * Clicks on list items go through ClickItem, which moves the real cursor first, because an item
 * decides from the mouse position whether its check box, sort arrow or drop-down was hit. Texts
 * flattens the cell sheet for checks of the generated layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;
using ECellDesigner;
using PELRILOR.Model;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace ECellDesigner.Tests
{
    // 设计器的作业：明细报表、统计报表（数据项面板、过滤、排序、分组、报表设置）
    public class DesignJobsReport
    {
        /// <summary>点列表项上的一处（项内坐标）：鼠标移到那里再点，项按鼠标位置判断点的是勾选框、排序还是下拉</summary>
        static IAsyncResult ClickItem(RadItem item, Func<RadItem, Point> at)
        {
            // Converts the item-relative point to screen coordinates and clicks there on the UI
            // thread; BeginInvoke returns at once, and the caller waits on the result.
            return Designer.Form.BeginInvoke(new Action(() => { Cursor.Position = item.PointToScreen(at(item)); item.PerformClick(); }));
        }
        /// <summary>点弹出菜单的一项（在菜单自己的条上点）：菜单收起并交回键盘，再执行该项（可能打开对话框，不等待）</summary>
        static IAsyncResult Menu(RadMenuItem item)
        {
            // Clicks the ToolStripItem held in the item's Strip field rather than the RadMenuItem,
            // so the menu closes and gives back the keyboard before the command runs.
            ToolStripItem shown = Designer.Of<ToolStripItem>(item, "Strip");
            return Designer.Form.BeginInvoke(new Action(() => shown.PerformClick()));
        }
        internal static List<string> Texts(ReportView v)
        {
            // Walks sheet 0 row by row, with rows and columns counted from 1, and returns every
            // cell's string including empty cells.
            return Designer.Get(() => { AxCell c = v.BillCell.CellControl; return Enumerable.Range(1, c.GetRows(0)).SelectMany(row => Enumerable.Range(1, c.GetCols(0)).Select(col => c.GetCellString(col, row, 0))).ToList(); });
        }
        /// <summary>
        /// When the text is missing, throws with the item count and each item's RealText/Text pair
        /// to show what the list held.
        /// </summary>
        static DragListBoxItem Item(DragListBox l, string text) { return Designer.Get(() => l.Items.Cast<DragListBoxItem>().SingleOrDefault(i => i.RealText == text)) ?? throw new Exception(Designer.Get(() => l.Items.Count + ":" + string.Join("|", l.Items.Cast<DragListBoxItem>().Select(i => i.RealText + "/" + i.Text)))); }

        /// <summary>新报表：报表设置（空名称、已被使用的名称被拒绝，再起一个名字）、在右侧面板选数据源（表单的主表）</summary>
        internal static ReportView NewReport(string button, Guid bp, string bill, string name)
        {
            // Fills the primary screen, keeping the right panel on screen so cursor-based item
            // clicks land on real positions.
            Designer.Do(() => Designer.Form.Bounds = Screen.PrimaryScreen.Bounds);   // 右侧面板在屏幕内：列表项按鼠标位置响应
            Designer.Wait(Designer.Click(button));
            ReportView v = Designer.Get(() => (ReportView)Designer.Form.ActivePage());
            IAsyncResult r = Designer.Click("billPropertiesBtnElmt");          // 设置 / 属性
            ReportSettingDlg rs = Designer.Find<ReportSettingDlg>();
            TextBox nameBox = Designer.Of<TextBox>(Designer.Of<BillRoutineInfoControl>(rs, "billRoutineInfoControl1"), "_name");
            Designer.Do(() => nameBox.Text = "");
            // The refusal is a message box and the settings dialog stays open, so r is not waited
            // until a valid name is saved.
            Designer.Press(rs);
            Assert.Equal("名称不能为空。", Designer.Box());
            // A report may not reuse a form's name, so the name of the bill just saved must be
            // refused.
            Designer.Do(() => nameBox.Text = bill);                              // 表单已用的名字
            Designer.Press(rs);
            Assert.Equal("名称已经被使用，请重新输入。", Designer.Box());
            Designer.Do(() => nameBox.Text = name);
            Designer.Press(rs);
            Designer.Wait(r);
            // The accepted name becomes the view's Monicker.
            Assert.Equal(name, Designer.Get(() => v.Monicker));

            OrdinaryReportRightPage page = Designer.Get(() => (OrdinaryReportRightPage)v.RightDockPanel.Controls[0]);
            Designer.FreshMenus();
            IAsyncResult drop = Designer.Press(Designer.Of<ResourceComboBox>(page, "resourceComboBox"), "▼");   // 选择数据源
            RefChooseDlg dlg = Designer.Find<RefChooseDlg>();
            string bpName = ServerHelper.Instance.BillServer.GetBusinessPackage(bp).BusinessName;
            Designer.Do(() =>
            {
                TabControl tabs = Designer.All(dlg).OfType<TabControl>().Single();
                // The chooser has one tab per business package; the one named after bp is
                // selected.
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Text == bpName);
                RadListBox bills = Designer.All(tabs.SelectedTab).OfType<RadListBox>().Single(l => l.Items.Cast<RadListBoxItem>().Any(i => i.Text == bill));
                bills.SelectedItem = bills.Items.Cast<RadListBoxItem>().Single(i => i.Text == bill);   // 只有一张表：选中表单即选中它的表
            });
            Designer.Press(dlg);
            Designer.Wait(drop);
            return v;
        }

        [Fact]
        public void DetailReportIsDesignedSavedAndReopened()
        {
            Guid bp = Designer.Bp();
            string name = "明细" + Guid.NewGuid().ToString("N").Substring(0, 8);
            TableMapInfo table;
            // The form has a text field 名称 and a numeric field 数量; the numeric one gets the number
            // filter menu.
            ReportView v = NewReport("newCommonReportButtonElement", bp, Designer.SavedBill(bp, out table, "名称", "文本", "数量", "数字").FormName, name);
            OrdinaryReportRightPage page = Designer.Get(() => (OrdinaryReportRightPage)v.RightDockPanel.Controls[0]);
            DragListBox fields = Designer.Of<DragListBox>(page, "radListBox1"), cols = Designer.Of<DragListBox>(page, "radListBox2");
            // Clicking near the item's left edge hits its check box, which adds the field as a
            // report column.
            Designer.Wait(ClickItem(Item(fields, "名称"), i => new Point(4, 4)));         // 勾选：成为报表列
            Designer.Wait(ClickItem(Item(fields, "数量"), i => new Point(4, 4)));
            Assert.Equal(new[] { "名称", "数量" }, Designer.Get(() => cols.Items.Cast<DragListBoxItem>().Select(i => i.RealText).ToArray()));
            // Clicking 8 pixels from the right edge hits the drop-down, which opens the filter
            // menu of the field's type.
            Designer.Wait(ClickItem(Item(fields, "数量"), i => new Point(i.Bounds.Width - 8, 4)));   // 数量的下拉：数字过滤菜单
            DataFilterMenu filters = Designer.Of<DataFilterMenu>(page, "_dataFilterMenu");
            // Menu does not wait, because 大于 opens Input2Dlg, which is filled and confirmed before
            // r is waited.
            IAsyncResult r = Menu(Designer.Of<RadMenuItem>(filters, "radMenuItem58"));   // 大于
            Input2Dlg input = Designer.Find<Input2Dlg>();
            Designer.Do(() => Designer.Of<RadTextBox>(input, "radTextBox1").Text = "5");
            Designer.Press(input);
            Designer.Wait(r);
            // 24 pixels from the right edge is the sort arrow; one click gives 名称 the SortType 1
            // checked after saving, while 数量 stays 0.
            Designer.Wait(ClickItem(Item(cols, "名称"), i => new Point(i.Bounds.Width - 24, 4)));   // 名称的排序箭头：升序 → 降序
            // The layout is made by the server from the report columns, so the column header
            // appears only after this refresh.
            Designer.Wait(Designer.Click("radButtonElement61"));                // 刷新：服务端按报表列生成表样
            Assert.Contains("名称", Texts(v));
            Designer.Wait(Designer.Click("radButtonElement55"));                // 分类小计菜单：在组的底部显示
            RadDropDownMenu gather = Designer.Of<RadDropDownMenu>(Designer.Of<ReportViewSameMenu>(v.SettingDropDownMenu, "_sameMenu"), "_gatherMenu");
            // The subtotal item is found by its text; choosing it stores SubTotal 2, as checked
            // after saving.
            Designer.Wait(Menu(Designer.Get(() => gather.Items.Cast<RadMenuItem>().Single(i => i.Text == "在组的底部显示分类小计"))));
            Designer.Shot("report");

            r = Designer.Click("saveButtonElement");
            // Saving asks whether to publish; Designer.Box reads that prompt before the save
            // handler is waited on.
            Assert.Equal("保存后是否发布？", Designer.Box());
            Designer.Wait(r);
            FormListInfo saved = ServerHelper.Instance.BillServer.GetListReport(bp).Single(f => f.FormName == name);
            Assert.Equal((short)FormBaseType.GeneralReport, saved.FormType);
            Func<Guid, string> fieldName = id => ServerHelper.Instance.BillServer.GetFieldMap(id).Name;
            // Sorted by OrderNo, so the assertion also checks the order in which the columns were
            // chosen.
            List<ReportrcInfo> rc = ServerHelper.Instance.BillServer.GetRowColListByFormId(saved.Id).OrderBy(c => c.OrderNo).ToList();
            Assert.Equal(new[] { "名称:1", "数量:0" }, rc.Select(c => fieldName(c.Fieldid) + ":" + c.SortType));
            Assert.Equal(2, ServerHelper.Instance.BillServer.GetReportSet(saved.Id).SubTotal);
            ReportFilterInfo filter = ServerHelper.Instance.BillServer.GetReportFilterListByFormId(saved.Id).Single();
            // The filter is stored with field, operator and the typed value as the string 5.
            Assert.Equal(new object[] { "数量", (short)OpSignType.大于, "5" }, new object[] { fieldName(filter.Fieldid), filter.OperSign, filter.Value1 });

            // Closed on the UI thread and waited on, so that reopening creates a fresh view that
            // FindView then returns.
            Designer.Wait(Designer.Form.BeginInvoke(new Action(() => v.Close())));
            Designer.Do(() => ServerHelper.Instance.OpenBill(saved.Id));          // 重新打开：面板从服务端恢复
            v = Designer.Get(() => (ReportView)Designer.Form.FindView(saved.Id).Controls[0]);
            page = Designer.Get(() => (OrdinaryReportRightPage)v.RightDockPanel.Controls[0]);
            cols = Designer.Of<DragListBox>(page, "radListBox2");
            Assert.Contains("名称", Texts(v));                                       // 保存的表样
            // After reopening, the column items are StatisticListBoxItem, and their Sort must
            // match the stored SortType.
            Assert.Equal(new[] { "名称:1", "数量:0" }, Designer.Get(() => cols.Items.Cast<StatisticListBoxItem>().Select(i => i.RealText + ":" + i.Sort).ToArray()));
            DataListBoxItem amount = (DataListBoxItem)Item(Designer.Of<DragListBox>(page, "radListBox1"), "数量");
            // The enum name 大于 is joined with the single parameter's value, so the restored filter
            // must read 大于5.
            Assert.Equal(OpSignType.大于 + "5", Designer.Get(() => amount.Condition.Op + amount.Condition.Params.Single().Value));
            Designer.Wait(Designer.Form.BeginInvoke(new Action(() => v.Close())));
        }
    }
}
