/*
 * UI tests that set cell-level features on a new bill, then save, close, reopen, and check both
 * the ribbon display and the server's stored records. The features are validity rules, function
 * bounds, reference drop-downs and radios, fixed lists, check boxes, subsidiary formats, every
 * primary format, and auto-numbering. newBill makes B1:B2 header items and moves to a chosen row,
 * and pick and F reach ribbon controls by field name. refTable completes the table chooser. reopen
 * saves, closes and opens the same form id, so checks run on a freshly loaded view. After reopen,
 * only the returned view is used.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;
using PELRILOR.Model;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace ECellDesigner.Tests
{
    // 表单单元格的有效性、引用函数、自动编号：保存后重新打开还在
    public class DesignJobsCell
    {
        // 新表单：B1、B2为表头数据项，当前单元格为第row行的B列
        static BillOfDocumentView newBill(Guid bp, int row)
        {
            Designer.Wait(Designer.Click("newBillButton"));
            var v = Designer.Get(() => (BillOfDocumentView)Designer.Form.ActivePage());
            // A GUID name keeps the form distinct. Unlike newBill in DesignJobsA, column A gets no
            // label text here.
            Designer.Do(() => { v.Monicker = "表单" + Guid.NewGuid().ToString("N"); v.BillCell.CellControl.SelectRange(2, 1, 2, 2); });
            Designer.Wait(Designer.Click("singleDataItemButton"));
            // row picks the current cell, B1 or B2, for the test's first setting.
            Designer.Do(() => v.BillCell.CellControl.MoveToCell(2, row));
            return v;
        }

        static void pick(string combo, string text)
        {
            var c = F<RadComboBoxElement>(combo);
            Designer.Do(() => c.SelectedIndex = c.Items.Cast<RadItem>().ToList().FindIndex(i => i.Text == text));
        }

        static void save()
        {
            IAsyncResult r = Designer.Click("saveButtonElement");
            Assert.Equal("保存后是否发布？", Designer.Box());
            Designer.Wait(r);
        }

        static BillOfDocumentView reopen(BillOfDocumentView v)
        {
            // reopen saves first. Close followed by OpenBill with the same FormID gives a view
            // loaded from the server, returned as the new active page.
            save();
            Designer.Do(() => { v.Close(); ServerHelper.Instance.OpenBill(v.BillCell.FormID); });
            return Designer.Get(() => (BillOfDocumentView)Designer.Form.ActivePage());
        }

        static T F<T>(string name) { return Designer.Field<T>(name); }

        // 按钮打开的数据表选择中选定表单的表
        static void refTable(string button, string form)
        {
            Designer.FreshMenus();
            var r = Designer.Click(button);
            var c = Designer.Find<RefChooseDlg>();
            Designer.Do(() =>
            {
                // The list box chosen is the one that contains form. Single requires exactly one
                // such list and one such item.
                var l = Designer.All(c).OfType<RadListBox>().Single(b => b.Items.Cast<RadItem>().Any(i => i.Text == form));
                l.SelectedItem = l.Items.Cast<RadItem>().Single(i => i.Text == form);
            });
            Designer.Press(c);
            Designer.Wait(r);
        }

        [Fact]
        public void ValidityRuleIsSavedWithTheSheet()
        {
            var v = newBill(Designer.Bp(), 1);
            Designer.Do(() => { F<RadTextBoxItem>("minTextBox").Text = "abc"; F<RadComboBoxElement>("cmpComboBox").SelectedIndex = 0; });   // 介于
            var r = Designer.Click("radMenuItem80");                           // 允许：文本长度范围
            // A non-numeric minimum is refused for the text-length rule, and the message is read
            // before the click is awaited.
            Assert.Equal("“abc”不是有效的文本长度范围。", Designer.Box());
            Designer.Wait(r);
            Designer.Do(() =>
            {
                F<RadTextBoxItem>("minTextBox").Text = "1";
                // The maximum may be a formula such as =A1, and it comes back as that text.
                F<RadTextBoxItem>("maxTextBox").Text = "=A1";
                F<RadCheckBoxElement>("inputCheckBox").IsChecked = true;
                F<RadTextBoxItem>("inputTitleTextBox").Text = "金额";
            });
            Designer.Wait(Designer.Click("radMenuItem80"));
            Designer.Do(() => F<TabItem>("validityTabItem").IsSelected = true);
            Designer.Shot("cell");
            var v2 = reopen(v);
            int check = 0, cmp = 0; string min = null, max = null, title = null, content; bool m1, m2, ignore;
            // GetVld and GetVldInput are joined with & rather than &&, so both run and fill their
            // out values even if the first returns false.
            Assert.True(Designer.Get(() => v2.BillCell.GetVld(2, 1, out check, out cmp, out min, out m1, out max, out m2, out ignore) & v2.BillCell.GetVldInput(2, 1, out title, out content)));
            // The text-length item stores check kind 6, and cmp stays 0, the index picked. min,
            // max and the input title come back exactly as typed.
            Assert.Equal(new object[] { 6, 0, "1", "=A1", "金额" }, new object[] { check, cmp, min, max, title });
            Designer.Do(() => v2.Close());
        }

        // 有效性：当前单元格按最小、最大值框写入规则（点“允许”的一项），重新打开后读回
        static object[] vld(BillOfDocumentView v, string item, string min, string max)
        {
            // A null min keeps whatever the min box already holds, so a bound set beforehand, such
            // as a function, is kept.
            Designer.Do(() => { F<RadTextBoxItem>("minTextBox").Text = min ?? F<RadTextBoxItem>("minTextBox").Text; F<RadTextBoxItem>("maxTextBox").Text = max; F<RadComboBoxElement>("cmpComboBox").SelectedIndex = 0; });   // 介于
            Designer.Wait(Designer.Click(item));
            var v2 = reopen(v);
            // B1 is made current again so the allow button shows this cell's rule.
            Designer.Do(() => v2.BillCell.CellControl.MoveToCell(2, 1));
            int check = 0, cmp = 0; bool m1, m2, ignore;
            Assert.True(Designer.Get(() => v2.BillCell.GetVld(2, 1, out check, out cmp, out min, out m1, out max, out m2, out ignore)));
            // The result holds check kind, min, max and the allow button's text, all read after
            // reopening.
            var r = new object[] { check, min, max, Designer.Get(() => F<RadDropDownButtonElement>("allowDropDownButton").Text) };
            Designer.Do(() => v2.Close());
            return r;
        }

        [Fact]
        public void FunctionIsAValidityBound()
        {
            var v = newBill(Designer.Bp(), 1);
            pick("primaryFormatComboBoxElement", "数字");
            // The minimum comes from the function dialog by choosing Today. vld then receives null
            // for min so that value stays.
            var r = Designer.Click("minFunctionButton");                         // 最小值：函数 Today
            var d = Designer.Find<Input2Dlg>();
            Designer.Do(() => Designer.Of<RadDropDownButton>(d, "radDropDownButton1").Items.Cast<RadItem>().Single(i => i.Text == "Today").PerformClick());
            Designer.Press(d);
            Designer.Wait(r);
            // With the number format, radMenuItem77 stores check kind 2 and the allow button shows
            // 小数.
            Assert.Equal(new object[] { 2, "Today", "30", "小数" }, vld(v, "radMenuItem77", null, "30"));
        }

        [Fact]
        public void DateValidityRuleIsSaved()
        {
            var v = newBill(Designer.Bp(), 1);
            pick("primaryFormatComboBoxElement", "短日期");
            // With the short date format, radMenuItem78 stores check kind 4, and both bounds come
            // back as the same strings.
            Assert.Equal(new object[] { 4, "2024-01-01", "2024-12-31", "日期" }, vld(v, "radMenuItem78", "2024-01-01", "2024-12-31"));
        }

        [Fact]
        public void RefFunctionOfACellIsLoadedAgain()
        {
            Guid bp = Designer.Bp();                                            // 引用的来源表
            TableMapInfo t;
            // A source form is saved in the same package from field and format pairs, and t
            // receives its table.
            var f = Designer.SavedBill(bp, out t, "名称", "文本");
            var v = newBill(bp, 1);
            pick("primaryFormatComboBoxElement", "单选框");
            // For the radio, the reference option is a button whose click is awaited. For the
            // drop-down, by contrast, the radio element is checked directly.
            Designer.Wait(Designer.Click("radioFixedData_Radio2"));           // 单选：引用数据
            refTable("dynamicRefButton_Radio", f.FormName);
            Designer.Do(() => F<RadComboBoxElement>("dataFieldComboBox_Radio").SelectedIndex = 0);   // 取数字段
            var v2 = reopen(v);
            // The server must hold exactly one fill function for the form.
            Guid fun = ServerHelper.Instance.BillServer.GetFillUserFunList(v2.BillCell.FormID).Single().Id;
            var udf = Designer.Get(() => v2.BillCell.UDF2s.Single());
            int col = 0, row = 0, sheet = 0;
            // GetCellVar resolves the function's cell variable to a column and row, which must
            // lead back to B1, that is (2,1).
            Assert.True(Designer.Get(() => v2.BillCell.CellControl.GetCellVar(udf.CellVar, ref col, ref row, ref sheet)));
            Assert.Equal(new object[] { fun, 2, 1 }, new object[] { udf.Id, col, row });   // 回到它的单元格
            // Saving the reopened form again must keep the same function id.
            save();                                                         // 再保存：函数还是那一个
            Assert.Equal(fun, ServerHelper.Instance.BillServer.GetFillUserFunList(v2.BillCell.FormID).Single().Id);
            Designer.Do(() => v2.Close());
        }

        [Fact]
        public void RefDropDownGetsItsTableAndField()
        {
            Guid bp = Designer.Bp();
            TableMapInfo t;
            var f = Designer.SavedBill(bp, out t, "名称", "文本");
            var v = newBill(bp, 2);
            pick("primaryFormatComboBoxElement", "下拉框");
            Designer.Do(() => F<RadRadioButtonElement>("dropDownFixedData_Radio2").IsChecked = true);   // 引用数据
            refTable("dynamicRefButton", f.FormName);
            Designer.Do(() => F<RadComboBoxElement>("dataFieldComboBox").SelectedIndex = 0);   // 取数字段
            save();
            var fun = ServerHelper.Instance.BillServer.GetFillUserFunList(v.BillCell.FormID).Single();
            string type = ServerHelper.Instance.BillServer.GetListFormItem(v.BillCell.FormID, v.SingleDataTable.Id).Single(i => i.Y == 2).CellType;
            // SourceId must be the source table's id and FillType 1 for the drop-down, and the B2
            // item keeps the drop-down cell type.
            Assert.Equal(new object[] { t.Id, (short)1, "下拉框" }, new object[] { fun.SourceId, fun.FillType, type });   // 下拉列表
            Designer.Do(() => v.Close());
        }

        [Fact]
        public void RefDropDownAndRadioKeepTheirKindsWhenSavedAgain()
        {
            Guid bp = Designer.Bp();
            TableMapInfo t;
            var f = Designer.SavedBill(bp, out t, "名称", "文本");
            var v = newBill(bp, 1);
            pick("primaryFormatComboBoxElement", "下拉框");
            Designer.Do(() => F<RadRadioButtonElement>("dropDownFixedData_Radio2").IsChecked = true);   // 引用数据
            refTable("dynamicRefButton", f.FormName);
            Designer.Do(() => { F<RadComboBoxElement>("dataFieldComboBox").SelectedIndex = 0; v.BillCell.CellControl.MoveToCell(2, 2); });
            pick("primaryFormatComboBoxElement", "单选框");
            Designer.Wait(Designer.Click("radioFixedData_Radio2"));
            refTable("dynamicRefButton_Radio", f.FormName);
            Designer.Do(() => F<RadComboBoxElement>("dataFieldComboBox_Radio").SelectedIndex = 0);
            var v2 = reopen(v);
            // For a row, the cell in column B is made current. The result is the format text plus
            // the FillType of whichever reference the cell has, trying the drop-down first. If
            // both return null, nothing follows the space.
            Func<int, string> shown = row => Designer.Get(() => { v2.BillCell.CellControl.MoveToCell(2, row); return F<RadComboBoxElement>("primaryFormatComboBoxElement").Text + " " + (((IECellType)v2).GetRefDropDownList() ?? ((IECellType)v2).GetRefRadio())?.FillType; });
            Assert.Equal(new[] { "下拉框 下拉列表", "单选框 单选钮" }, new[] { shown(1), shown(2) });   // 重新打开：格式栏显示引用下拉、引用单选
            save();                                                         // 再保存：两个函数、两个单元格的格式都还在
            var funs = ServerHelper.Instance.BillServer.GetFillUserFunList(v2.BillCell.FormID).OrderBy(i => i.FillType).Select(i => i.FillType);
            var types = ServerHelper.Instance.BillServer.GetListFormItem(v2.BillCell.FormID, v2.SingleDataTable.Id).OrderBy(i => i.Y).Select(i => i.CellType);
            // FillTypes sorted give 1 for the drop-down and 3 for the radio, followed by the item
            // types by row. Both functions and both formats must survive a second save.
            Assert.Equal(new object[] { (short)1, (short)3, "下拉框", "单选框" }, funs.Cast<object>().Concat(types));
            Designer.Do(() => v2.Close());
        }

        // 第row行引用表单form的字段field：引用下拉或引用单选
        static void refCell(BillOfDocumentView v, int row, bool drop, string form, string field)
        {
            // Drop-down and radio use parallel controls, named with or without the _Radio suffix,
            // and the field is picked by its shown name.
            Designer.Do(() => v.BillCell.CellControl.MoveToCell(2, row));
            pick("primaryFormatComboBoxElement", drop ? "下拉框" : "单选框");
            Designer.Do(() => F<RadRadioButtonElement>(drop ? "dropDownFixedData_Radio2" : "radioFixedData_Radio2").IsChecked = true);   // 引用数据
            refTable(drop ? "dynamicRefButton" : "dynamicRefButton_Radio", form);
            pick(drop ? "dataFieldComboBox" : "dataFieldComboBox_Radio", field);
        }

        [Fact]
        public void SelectedRefCellShowsItsOwnTableAndField()
        {
            Guid bp = Designer.Bp();
            TableMapInfo t1, t2;
            var f1 = Designer.SavedBill(bp, out t1, "名称", "文本", "规格", "文本");
            var f2 = Designer.SavedBill(bp, out t2, "部门", "文本");
            var v = newBill(bp, 1);
            refCell(v, 1, true, f1.FormName, "名称");
            refCell(v, 2, true, f2.FormName, "部门");
            refCell(v, 3, false, f1.FormName, "规格");
            var v2 = reopen(v);
            Func<BillOfDocumentView, int, string> shown = (w, row) => Designer.Get(() =>
            {
                w.BillCell.CellControl.MoveToCell(2, row);   // 选中它：它的功能页显示它的表和字段
                // Rows 1 and 2 are drop-downs and row 3 is the radio, so only row 3 reads the
                // _Radio controls.
                string s = row < 3 ? "" : "_Radio";
                return F<RadTextBoxItem>("dynamicRefTextBox" + s).Text + " " + F<RadComboBoxElement>("dataFieldComboBox" + s).Text;
            });
            // Each cell shows its own table and field, so moving from B1 to B2 must replace t1's
            // name and field with t2's.
            Assert.Equal(new[] { t1.Name + " 名称", t2.Name + " 部门", t1.Name + " 规格" }, new[] { shown(v2, 1), shown(v2, 2), shown(v2, 3) });
            // Selecting B1 makes the drop-down tab available. The tab is selected, then B3, the
            // radio cell, is chosen.
            Designer.Do(() => { shown(v2, 1); F<TabItem>("dropDownTabItem").IsSelected = true; shown(v2, 3); });
            Assert.False(Designer.Get(() => F<TabItem>("dropDownTabItem").IsSelected));   // 选中单选框单元格：下拉框的页随它的标签隐去
            shown(v2, 1);
            // A different field is picked on B1, and after reopening the new field must be stored,
            // not the first one.
            pick("dataFieldComboBox", "规格");                                 // 改取另一个字段，保存后重新打开
            Assert.Equal(t1.Name + " 规格", shown(reopen(v2), 1));
            // reopen left a new view active, so the view closed here is taken from the form rather
            // than from v2.
            Designer.Do(() => ((BillOfDocumentView)Designer.Form.ActivePage()).Close());
        }

        [Fact]
        public void FixedDropDownAndRadioAreSaved()
        {
            var v = newBill(Designer.Bp(), 1);
            pick("primaryFormatComboBoxElement", "检查框");   // 用方向键选下拉框、单选框时途经检查框
            pick("primaryFormatComboBoxElement", "下拉框");
            Designer.Do(() => F<RadTextBoxItem>("dropDownFixedDateTextBox").Text = "甲,乙");   // 固定数据
            Designer.Do(() => v.BillCell.CellControl.MoveToCell(2, 2));
            pick("primaryFormatComboBoxElement", "检查框");
            pick("primaryFormatComboBoxElement", "单选框");
            Designer.Do(() => F<RadTextBoxItem>("radioFixedDateTextBox").Text = "是,否");
            Designer.Do(() => v.BillCell.CellControl.MoveToCell(2, 3));
            pick("primaryFormatComboBoxElement", "检查框");
            pick("primaryFormatComboBoxElement", "文本");
            Designer.Do(() => v.BillCell.CellControl.MoveToCell(2, 4));
            pick("primaryFormatComboBoxElement", "检查框");
            var v2 = reopen(v);
            // Simulates a left click inside B-row. The private ColLeft and RowTop methods give the
            // cell's left and top pixels, 5 is added to land inside the cell, and OnMouseDown is
            // called by reflection. The result is the change in the cell's numeric value, which is
            // 1 when a check box was ticked.
            Func<int, double> click = row => Designer.Get(() =>   // 鼠标点B列第row行：检查框打勾，值变1
            {
                AxCell c = v2.BillCell.CellControl;
                double before = c.GetCellDouble(2, row, 0);
                Func<string, int, int> at = (edge, i) => (int)typeof(AxCell).GetMethod(edge, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { i }) + 5;
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at("ColLeft", 2), at("RowTop", row), 0) });
                return c.GetCellDouble(2, row, 0) - before;
            });
            Assert.Equal(new double[] { 0, 0, 0, 1 }, new[] { click(1), click(2), click(3), click(4) });   // 只有一直是检查框的B4
            // Each stored special cell becomes type name plus X plus Y. FormDropInfo21 is the drop
            // list at column 2 row 1 and FormRadioInfo22 the radio at B2, and B3 and B4 leave no
            // such record.
            var types = ServerHelper.Instance.BillServer.GetCellTypeList(v2.BillCell.FormID).OrderBy(i => i.Y).Select(i => i.GetType().Name + i.X + i.Y);
            Assert.Equal(new[] { "FormDropInfo21", "FormRadioInfo22" }, types);
            Designer.Do(() => v2.BillCell.CellControl.MoveToCell(2, 1));
            // The fixed list comes back as the items entered in one comma-separated text.
            Assert.Equal("下拉框 甲,乙", Designer.Get(() => F<RadComboBoxElement>("primaryFormatComboBoxElement").Text + " " + string.Join(",", ((IECellType)v2).GetDropList())));
            Designer.Do(() => v2.BillCell.CellControl.MoveToCell(2, 2));
            Assert.Equal("单选框 是,否", Designer.Get(() => F<RadComboBoxElement>("primaryFormatComboBoxElement").Text + " " + string.Join(",", ((IECellType)v2).GetRadio())));
            DesignJobsA.discard(v2);   // 点过的格改了表单：关闭不保存
        }

        [Fact]
        public void CapitalSubFormatIsSavedWithTheSheet()
        {
            var v = newBill(Designer.Bp(), 1);
            pick("primaryFormatComboBoxElement", "数字");
            pick("subsidiaryFormatComboBoxElement", "中文大写");
            Designer.Do(() => v.BillCell.CellControl.MoveToCell(2, 2));
            pick("primaryFormatComboBoxElement", "货币");
            pick("subsidiaryFormatComboBoxElement", "英文大写(样式2)");
            Designer.Do(() => v.BillCell.CellControl.MoveToCell(2, 3));
            pick("primaryFormatComboBoxElement", "短日期");
            pick("subsidiaryFormatComboBoxElement", "6-8-08");
            var v2 = reopen(v);
            Func<BillOfDocumentView, int, string> shown = (w, row) => Designer.Get(() => { w.BillCell.CellControl.MoveToCell(2, row); return F<RadComboBoxElement>("primaryFormatComboBoxElement").Text + " " + F<RadComboBoxElement>("subsidiaryFormatComboBoxElement").Text; });
            Assert.Equal(new[] { "数字 中文大写", "货币 英文大写(样式2)", "短日期 6-8-08" }, new[] { shown(v2, 1), shown(v2, 2), shown(v2, 3) });   // 重新打开：格式栏显示存的子格式
            shown(v2, 1);
            // B1's subsidiary format is set back to 数字, and B3's primary format becomes text.
            pick("subsidiaryFormatComboBoxElement", "数字");
            shown(v2, 3);
            pick("primaryFormatComboBoxElement", "文本");
            var v3 = reopen(v2);                                                 // 改过的格式不带回旧的大写、日期样式
            // B2 is untouched and keeps its style. B3, now text, shows the default subsidiary
            // format 普通.
            Assert.Equal(new[] { "数字 数字", "货币 英文大写(样式2)", "文本 普通" }, new[] { shown(v3, 1), shown(v3, 2), shown(v3, 3) });
            Designer.Do(() => v3.Close());
        }

        [Fact]
        public void EveryPrimaryFormatIsShownAndKeptAfterTwoSaves()
        {
            var v = newBill(Designer.Bp(), 1);
            // Selecting B1:B7 and pressing again turns all seven cells into header items, not just
            // the two newBill made.
            Designer.Do(() => v.BillCell.CellControl.SelectRange(2, 1, 2, 7));
            Designer.Wait(Designer.Click("singleDataItemButton"));               // B1:B7 数据项
            // Each entry holds the primary format and, when present, a second choice. Rows 1 and 2
            // get a subsidiary format, and row 7 gets a second primary format.
            string[][] picks = { new[] { "长日期", "2008年6月" }, new[] { "条形码框", "EAN8" }, new[] { "检查框" }, new[] { "图片" }, new[] { "附件" }, new[] { "长文本" }, new[] { "单选框", "下拉框" } };
            for (int row = 1; row <= 7; row++)
            {
                Designer.Do(() => v.BillCell.CellControl.MoveToCell(2, row));
                pick("primaryFormatComboBoxElement", picks[row - 1][0]);
                if (picks[row - 1].Length > 1)
                    pick(row == 7 ? "primaryFormatComboBoxElement" : "subsidiaryFormatComboBoxElement", picks[row - 1][1]);   // B7：方向键选下拉框途经单选框
            }
            Func<BillOfDocumentView, string[]> shown = w => Enumerable.Range(1, 7).Select(row => Designer.Get(() =>
            {
                w.BillCell.CellControl.MoveToCell(2, row);
                // Only rows 1 to 3 add the subsidiary combo's text. For example, row 3's check box
                // shows 检查框 3D形状 although no subsidiary format was picked.
                return F<RadComboBoxElement>("primaryFormatComboBoxElement").Text + (row <= 3 ? " " + F<RadComboBoxElement>("subsidiaryFormatComboBoxElement").Text : "");
            })).ToArray();
            // Item rows are joined to their fields by field id and give CellType and DataType in
            // row order. Then come the special cell records as type name and row, plus the
            // IsPicture flag for image records.
            Func<BillOfDocumentView, string[]> stored = w => ServerHelper.Instance.BillServer.GetListFormItem(w.BillCell.FormID, w.SingleDataTable.Id).OrderBy(i => i.Y)
                .Join(ServerHelper.Instance.BillServer.GetListByTableId(w.SingleDataTable.Id), i => i.Fieldid, f => f.Id, (i, f) => i.CellType + " " + f.DataType)
                .Concat(ServerHelper.Instance.BillServer.GetCellTypeList(w.BillCell.FormID).OrderBy(i => i.Y).Select(i => i.GetType().Name + i.Y + ((i as FormImageInfo) == null ? "" : " " + ((FormImageInfo)i).IsPicture))).ToArray();
            string[] formats = { "长日期 2008年6月", "条形码框 EAN8", "检查框 3D形状", "图片", "附件", "长文本", "下拉框" };
            Assert.Equal(formats, shown(v));                                     // 保存前点回各格
            Assert.Equal("", Designer.Get(() => v.BillCell.CellControl.GetCellString(2, 7, 0)));
            var v2 = reopen(v);
            Assert.Equal(formats, shown(v2));
            string[] first = stored(v2);
            // Item rows are compared on CellType only. The extra records are B4 as an image record
            // with IsPicture 1, B5 as an image record with 0, and B7's drop list.
            Assert.Equal(new[] { "长日期", "条形码框", "检查框", "图片", "附件", "长文本", "下拉框", "FormImageInfo4 1", "FormImageInfo5 0", "FormDropInfo7" }, first.Select(t => t.StartsWith("Form") ? t : t.Split(' ')[0]));
            var v3 = reopen(v2);                                                 // 不改再存一次
            Assert.Equal(formats, shown(v3));
            // A second save without changes must store exactly the same strings, data types
            // included.
            Assert.Equal(first, stored(v3));
            Designer.Do(() => v3.BillCell.CellControl.MoveToCell(2, 3));
            pick("primaryFormatComboBoxElement", "文本");                        // 重新打开的检查框改为文本
            // Once the reopened check box is switched to text, the cell's type reads 0.
            Assert.Equal(0, Designer.Get(() => v3.BillCell.CellControl.GetCellType(2, 3, 0)));
            DesignJobsA.discard(v3);
        }

        [Fact]
        public void AutoNumberRuleIsSavedAsFormCode()
        {
            Guid bp = Designer.Bp();
            // The rule is saved on the server directly, with prefix NO, start 1 and step 1, so the
            // bill can pick it by name.
            var rule = new CodeRuleInfo { Id = Guid.NewGuid(), Bpid = bp, RuleName = "规则" + bp.ToString("N").Remove(8), Pre = "NO", OrderNo = 4, InitNum = 1, StepLength = 1 };
            ServerHelper.Instance.BillServer.SaveCodeRule(rule);
            var v = newBill(bp, 2);
            pick("primaryFormatComboBoxElement", "自动编号");
            pick("radButtonElement26", rule.RuleName);                          // 编码规则
            var v2 = reopen(v);
            var code = ServerHelper.Instance.BillServer.GetCellTypeList(v2.BillCell.FormID).OfType<FormCodeInfo>().Single();
            // The stored code record points at the rule and sits at X 2, Y 2, which is B2.
            Assert.Equal(new object[] { rule.Id, 2, 2 }, new object[] { code.Ruleid, code.X, code.Y });
            Designer.Do(() => v2.BillCell.CellControl.MoveToCell(2, 2));        // 选中它不改它
            Assert.Equal(rule.Id, Designer.Get(() => ((IECellType)v2).GetAutoSNToCell()));
            Designer.Do(() => v2.Close());
        }

        [Fact]
        public void FunctionDetailLeavesTheFunctionsRemark()
        {
            // ToFunctionDetail must return a detail for the named function and leave that
            // function's Remark as it was.
            var info = new UserFunInfo();
            info.UserFunList.Add(new UserFunctionsInfo { Id = Guid.NewGuid(), Name = "取数1", Remark = "月报" });
            Assert.NotNull(Designer.Get(() => info.ToFunctionDetail("取数1")));
            Assert.Equal("月报", info.UserFunList[0].Remark);                    // 保存本页函数时存的就是它
        }
    }
}
