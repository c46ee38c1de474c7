/*
 * UI tests that drive the running designer: they make a new bill form, give its header cells
 * formats, sort and replace text from the ribbon, rename a data item, save, and reopen. Steps on
 * controls mostly go through Designer.Do or Designer.Get. A button press goes through Click, whose
 * pending result is passed to Wait only after any message box it raises has been read with Box.
 * newBill and discard bracket most tests. newBill makes a form whose B1:B2 become two header items
 * named from A1 and A2, and discard closes the form answering No to the save prompt.
 */
using System;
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
    // 设计器的作业（一）：表单、明细报表、基础档案、数据规范、编码规则
    public class DesignJobsA
    {
        // 新表单：A1“金额：”、A2“日期：”，B1:B2成为表头的两个数据项（名字取左边的文字）
        static BillOfDocumentView newBill(Guid bp)
        {
            // The new-bill command is awaited before the active page is taken as the new form.
            Designer.Wait(Designer.Click("newBillButton"));
            BillOfDocumentView v = Designer.Get(() => (BillOfDocumentView)Designer.Form.ActivePage());
            Designer.Do(() => v.Monicker = "表单" + bp.ToString("N"));   // 表单名和数据表名（取表单名）不能与别的表单重复
            AxCell cell = v.BillCell.CellControl;
            // Coordinates are column first, then row, so SelectRange(2,1,2,2) selects B1:B2, the
            // range singleDataItemButton turns into header items.
            Designer.Do(() => { cell.SetCellString(1, 1, 0, "金额："); cell.SetCellString(1, 2, 0, "日期："); cell.SelectRange(2, 1, 2, 2); });
            Designer.Wait(Designer.Click("singleDataItemButton"));
            return v;
        }

        static void primaryFormat(string name)
        {
            RadComboBoxElement combo = Designer.Field<RadComboBoxElement>("primaryFormatComboBoxElement");
            // The entry is picked by its shown text. FindIndex gives -1 when no item has that
            // text.
            Designer.Do(() => combo.SelectedIndex = combo.Items.Cast<RadItem>().ToList().FindIndex(i => i.Text == name));
        }

        static string formatAt(BillOfDocumentView v, int col, int row)
        {
            // The format name is read back from the cell itself, through the same event args the
            // designer builds on a selection change, not from the combo.
            return Designer.Get(() => CellBasePage.S_GetPrimaryFormatName(CellBasePage.S_GetCellExcelEditSelCellChangedEventArgs(v.BillCell, col, row)));
        }

        // 关闭不保存（“已修改，是否保存？”答否）
        internal static void discard(BillOfDocumentView v)
        {
            // Close is posted with BeginInvoke so this thread is free to answer the modal save
            // prompt. Waiting on Close before answering would not return.
            IAsyncResult r = Designer.Form.BeginInvoke(new Action(() => v.Close()));
            Designer.Dialog<Form>(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = DialogResult.No);
            Designer.Wait(r);
        }

        [Fact]
        public void BillFormIsDesignedSavedAndReopened()
        {
            Guid bp = Designer.Bp();
            BillOfDocumentView v = newBill(bp);
            Designer.Do(() => v.BillCell.CellControl.MoveToCell(2, 1));
            primaryFormat("百分比");
            Designer.Do(() => v.BillCell.CellControl.MoveToCell(2, 2));
            primaryFormat("短日期");
            Designer.Shot("bill");
            // The save is left pending while its publish question is read. Box returns the
            // question's text, and only then is the save awaited.
            IAsyncResult save = Designer.Click("saveButtonElement");
            Assert.Equal("保存后是否发布？", Designer.Box());
            Designer.Wait(save);

            // Single also proves that exactly one form exists for this business package after the
            // first save.
            FormListInfo saved = ServerHelper.Instance.BillServer.GetListBill(bp).Single();
            Assert.Equal(1, saved.WebUse);
            // Items are ordered by Y, the row, so B1 comes before B2. Their stored CellType names
            // must match the formats set above in that order.
            Assert.Equal(new[] { "百分比", "短日期" }, ServerHelper.Instance.BillServer.GetListFormItem(saved.Id, v.SingleDataTable.Id).OrderBy(i => i.Y).Select(i => i.CellType));
            Assert.False(Designer.Get(() => v.IsDirty));                    // 已保存：关闭时不再问
            Designer.Do(() => v.Close());
            // Reopening by id must give a new view object whose sheet still holds the label text
            // in A2.
            Designer.Do(() => ServerHelper.Instance.OpenBill(saved.Id));
            BillOfDocumentView v2 = Designer.Get(() => (BillOfDocumentView)Designer.Form.ActivePage());
            Assert.NotSame(v, v2);
            Assert.Equal("日期：", Designer.Get(() => v2.BillCell.CellControl.GetCellString(1, 2, 0)));
            Assert.Equal(new[] { "金额", "日期" }, v2.SingleDataTable.DataItems.Select(d => d.Name));
            Assert.Equal(new[] { "百分比", "短日期" }, new[] { formatAt(v2, 2, 1), formatAt(v2, 2, 2) });   // 百分比在控件上只记为数值输入
            Designer.Do(() => v2.Close());
        }

        [Fact]
        public void FormatComboNamesComeBackFromTheCell()
        {
            BillOfDocumentView v = newBill(Designer.Bp());
            Designer.Do(() => v.BillCell.CellControl.MoveToCell(2, 1));
            // Each format is set and read back on the same cell in turn, so each pick must also
            // replace the one before it.
            foreach (string name in new[] { "数字", "货币", "百分比", "科学计数", "短日期", "时间", "文本" })
            {
                primaryFormat(name);
                Assert.Equal(name, formatAt(v, 2, 1));
            }
            Assert.Equal("文本", formatAt(v, 3, 1));                        // 没设过格式的单元格
            discard(v);
        }

        // 排序、查找按钮的下拉菜单（MainFormMenu）中的一项
        static void menuItem(string button, string menu, string item)
        {
            Designer.Wait(Designer.Click(button));
            MainFormMenu m = Designer.Field<MainFormMenu>("_menu");
            // The button must have opened the named drop-down menu before its item is clicked.
            Assert.True(Designer.Get(() => Designer.Of<RadDropDownMenu>(m, menu).IsShown));
            // The menu item is clicked through its tool strip item, reached by the field name
            // Strip.
            ToolStripItem shown = Designer.Of<ToolStripItem>(Designer.Of<RadMenuItem>(m, item), "Strip");
            Designer.Wait(Designer.Form.BeginInvoke(new Action(() => shown.PerformClick())));   // 点击菜单中的项：菜单关闭（也交回键盘），项执行
        }

        [Fact]
        public void DescendingSortAndReplaceFromTheRibbon()
        {
            BillOfDocumentView v = newBill(Designer.Bp());
            AxCell cell = v.BillCell.CellControl;
            Designer.Do(() => { cell.SetCellString(3, 1, 0, "2"); cell.SetCellString(3, 2, 0, "10"); cell.SetCellString(3, 3, 0, "7"); cell.MoveToCell(3, 1); cell.SelectRange(3, 1, 3, 3); });
            // Column C rows 1 to 3 hold 2, 10 and 7. A numeric descending sort gives 10, 7, 2,
            // whereas a text sort would give 7, 2, 10.
            menuItem("sortRadButtonElement2", "sortDropDownMenu", "radMenuItem67");           // 降序
            Assert.Equal(new[] { "10", "7", "2" }, Designer.Get(() => new[] { 1, 2, 3 }.Select(row => cell.GetCellString(3, row, 0)).ToArray()));
            menuItem("findButton", "findDropDownMenu", "radMenuItem69");                      // 替换
            FindAndReplaceDlg dlg = Designer.Find<FindAndReplaceDlg>();
            Designer.Do(() => { Designer.Of<TextBox>(dlg, "_find").Text = "："; Designer.Of<TextBox>(dlg, "_replace").Text = ":"; });
            // Replacing the full-width colon in A1 and A2 reports two replacements. The dialog
            // stays open until it is closed explicitly.
            IAsyncResult r = Designer.Press(dlg, "全部替换");
            Assert.Equal("共替换了2处。", Designer.Box());
            Designer.Wait(r);
            Designer.Do(() => dlg.Close());
            Assert.Equal(new[] { "金额:", "日期:" }, Designer.Get(() => new[] { 1, 2 }.Select(row => cell.GetCellString(1, row, 0)).ToArray()));
            discard(v);
        }

        [Fact]
        public void DuplicateDataItemNameIsRefused()
        {
            BillOfDocumentView v = newBill(Designer.Bp());
            // The manage dialog is held open by this click, so r is awaited only after the
            // dialog's own press at the end.
            IAsyncResult r = Designer.Click("modifyDataItemButton");                  // 管理数据项
            ManageDataItemDlg dlg = Designer.Find<ManageDataItemDlg>();
            Designer.Do(() => Designer.Of<AxCell>(dlg, "axCell1").MoveToCell(2, 2));   // “日期”一行
            IAsyncResult rename = Designer.Press(dlg, "修改数据项名");
            Input1Dlg input = Designer.Find<Input1Dlg>();
            // Renaming the date row to the existing name must raise a refusal message, and the
            // rename press is awaited only after that message is read.
            Designer.Do(() => input.Input = "金额");
            Designer.Press(input);
            Assert.Equal("此数据项名称已存在！", Designer.Box());
            Designer.Wait(rename);
            Designer.Press(dlg);
            Designer.Wait(r);
            // Both names are unchanged, so the refused rename left the table's items as they were.
            Assert.Equal(new[] { "金额", "日期" }, v.SingleDataTable.DataItems.Select(d => d.Name));
            discard(v);
        }
    }
}
