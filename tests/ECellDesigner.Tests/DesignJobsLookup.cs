/*
 * Drives the designer's data-specification page the way a user would, creating fixed list, fixed
 * tree, business and user-defined lookups, and then reads back what BillServer stored for the
 * business package. Input, Pick and Choose each wrap one modal sequence: the press that opens a
 * dialog returns an IAsyncResult at once, the helper works the inner dialog, and only then waits
 * on the outer press. Every name gets a random suffix, so repeated runs in one business package
 * never collide. One test skips the UI and calls ConditionUserFun's non-public LoadRef through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ECellDesigner;
using PELRILOR.Model;
using DrameTix.SystemPlatReference;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace ECellDesigner.Tests
{
    // 设计器的作业：数据规范（预置列表、预置层次、业务、自定义）
    public class DesignJobsLookup
    {
        /// <summary>Presses the dialog's button that asks for a name (Input1Dlg) and enters text.</summary>
        static void Input(Form dlg, string button, string text)
        {
            // The press returns before the button's handler finishes, because Input1Dlg is modal;
            // waiting here instead would block on the open dialog.
            IAsyncResult r = Designer.Press(dlg, button);
            Input1Dlg i = Designer.Find<Input1Dlg>();
            Designer.Do(() => Designer.Of<TextBox>(i, "_textBox").Text = text);
            Designer.Press(i);
            // Completes only after Input1Dlg has been confirmed and the outer handler has
            // returned.
            Designer.Wait(r);
        }

        /// <summary>
        /// Reads the message that the dialog's errorProvider1 attached to the named control, which
        /// is how the dialogs report validation without closing.
        /// </summary>
        static string Error(Form dlg, string box) { return Designer.Get(() => Designer.Of<ErrorProvider>(dlg, "errorProvider1").GetError(Designer.Of<Control>(dlg, box))); }

        /// <summary>Picks the entry of that name in the open RefChooseDlg (the tree read afresh) and presses 确定.</summary>
        static void Pick(string text)
        {
            RefChooseDlg c = Designer.Find<RefChooseDlg>();
            Designer.Do(() =>
            {
                // Every RadListBox in the chooser is searched, and Single throws if the text is in
                // none or in several, so callers pass the unique suffixed names.
                RadListBox l = Designer.All(c).OfType<RadListBox>().Single(b => b.Items.Cast<RadItem>().Any(i => i.Text == text));
                l.SelectedItem = l.Items.Cast<RadItem>().Single(i => i.Text == text);   // 表单只有一张表：选中表单即选中它的表
            });
            Designer.Press(c);
        }

        /// <summary>Drops a dialog's ResourceComboBox down and picks the form's table.</summary>
        static void Choose(Form dlg, string combo, string form)
        {
            // Run before each chooser is opened, as also before the delete, so the tree is read
            // afresh and includes entries made earlier in the test.
            Designer.FreshMenus();
            // The ▼ button opens RefChooseDlg modally; the press is waited only after Pick has
            // confirmed it.
            IAsyncResult drop = Designer.Press(Designer.Of<ResourceComboBox>(dlg, combo), "▼");
            Pick(form);
            Designer.Wait(drop);
        }

        /// <summary>
        /// Compares RealText rather than Text, because the displayed text of a drag-list item can
        /// differ from the field name.
        /// </summary>
        static string[] Fields(Form dlg, string list) { return Designer.Get(() => Designer.Of<DragListBox>(dlg, list).Items.Cast<DragListBoxItem>().Select(i => i.RealText).ToArray()); }

        [Fact]
        public void FixedListAndTreeAreCreatedReadBackAndDeleted()
        {
            Guid bp = Designer.Bp();
            // Eight hex characters of a fresh GUID make each lookup name unique per run.
            string list = "列表" + Guid.NewGuid().ToString("N").Substring(0, 8), tree = "层次" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Designer.Wait(Designer.Click("radButtonElement104"));               // 数据规范页
            // Opening the page must also select the self-defined lookup tab, or the later ribbon
            // buttons would not apply.
            Assert.True(Designer.Get(() => Designer.Field<TabItem>("selfDefineRefTabItem").IsSelected));

            IAsyncResult r = Designer.Click("refNewFixedListButton");            // 列表型预置规范
            RefFixedListDlg ld = Designer.Find<RefFixedListDlg>();
            Designer.Do(() => Designer.Of<RadTextBox>(ld, "radTextBox2").Text = list);
            Input(ld, "添加", "红");
            Input(ld, "添加", "绿");
            Designer.Press(ld);
            Designer.Wait(r);

            r = Designer.Click("refNewFixedTreetButton");                         // 层次型预置规范
            RefFixedTreeDlg td = Designer.Find<RefFixedTreeDlg>();
            // Reuses the list's name on purpose: names must be unique across lookup kinds, so the
            // tree dialog must refuse it.
            Designer.Do(() => Designer.Of<RadTextBox>(td, "radTextBox2").Text = list);
            // A refused save leaves the dialog open, so r is not waited here; it completes only
            // after the later successful press.
            Designer.Press(td);                                                   // 重名：对话框提示，不保存
            Assert.Equal("名字已经被使用，不能重名！", Error(td, "radTextBox2"));
            Designer.Do(() => Designer.Of<RadTextBox>(td, "radTextBox2").Text = tree);
            Input(td, "添加节点", "华东");                                         // 在占位根节点下
            // Selects the node just added under the placeholder root, so the next added node
            // becomes its child, giving 上海 the parent 华东.
            Designer.Do(() => Designer.Of<RadTreeView>(td, "radTreeView1").Nodes[0].Nodes[0].Selected = true);
            Input(td, "添加节点", "上海");
            Designer.Shot("lookups");
            Designer.Press(td);
            Designer.Wait(r);

            var refers = ServerHelper.Instance.BillServer.GetListReferByBusinessPackage(bp);
            ReferInfo l = refers.Single(x => x.Name == list), t = refers.Single(x => x.Name == tree);
            // Both fixed lookups have SourceType 0, and DefineType tells them apart, 0 for the
            // list and 1 for the tree; the business lookup later gets SourceType 1.
            Assert.Equal(new short[] { 0, 0, 0, 1 }, new[] { l.SourceType, l.DefineType, t.SourceType, t.DefineType });
            // Each value is joined with its parent after a bar, so top-level entries end at the
            // bar; the order asserted is the order of entry.
            Assert.Equal(new[] { "红|", "绿|" }, ServerHelper.Instance.BillServer.GetListReferValueSet(l.Id).Select(v => v.ReferValue + "|" + v.ParentReferValue));
            Assert.Equal(new[] { "华东|", "上海|华东" }, ServerHelper.Instance.BillServer.GetListReferValueSet(t.Id).Select(v => v.ReferValue + "|" + v.ParentReferValue));

            Designer.FreshMenus();
            r = Designer.Click("refDelButton");                                   // 删除：选数据规范，确认
            Pick(list);
            // The confirmation text is read through Designer.Box before the delete handler is
            // waited on.
            Assert.Equal("确定删除数据规范“" + list + "”吗？", Designer.Box());
            Designer.Wait(r);
            Assert.DoesNotContain(ServerHelper.Instance.BillServer.GetListReferByBusinessPackage(bp), x => x.Name == list);
        }

        [Fact]
        public void BusinessLookupIsSavedOnAFormsTable()
        {
            Guid bp = Designer.Bp();
            TableMapInfo t;
            // Saves a form with a single text field 名称 and returns its table through t, for the
            // business lookup to bind to.
            string form = Designer.SavedBill(bp, out t, "名称", "文本").FormName;
            string name = "业务" + Guid.NewGuid().ToString("N").Substring(0, 8);

            Designer.Wait(Designer.Click("radButtonElement104"));
            IAsyncResult r = Designer.Click("refNewBusinessButton");             // 业务数据规范
            BusinessRefDlg d = Designer.Find<BusinessRefDlg>();
            Designer.Do(() => Designer.Of<RadTextBox>(d, "radTextBox1").Text = name);
            Choose(d, "resourceComboBox", form);                                  // 选数据表
            // The business dialog lists only the form's own field; the user-defined dialog also
            // shows system fields, so that check uses Contains.
            Assert.Equal(new[] { "名称" }, Fields(d, "radListBox1"));
            Designer.Press(d);
            Designer.Wait(r);

            ReferInfo b = ServerHelper.Instance.BillServer.GetListReferByBusinessPackage(bp).Single(x => x.Name == name);
            Assert.Equal(1, b.SourceType);
            // Exactly one table link is stored, and it points at the form's table.
            Assert.Equal(t.Id, ServerHelper.Instance.BillServer.GetListReferTableByReferId(b.Id).Single().Tableid);
        }

        [Fact]
        public void BusinessLookupFunctionsAreAllLoadedAgain()
        {
            // No UI is driven, but ConditionUserFun needs the designer form to be up.
            Assert.NotNull(Designer.Form);
            Guid refId = Guid.NewGuid();
            // Two functions tied to refId through FormId, with names carrying a refId suffix so
            // runs do not share names.
            List<UserFunctionsInfo> funs = new[] { "甲", "乙" }.Select(n => new UserFunctionsInfo { Id = Guid.NewGuid(), FormId = refId, Name = n + refId.ToString("N").Substring(0, 8), FillType = (short)ParameterEnumInfo.Refer, Source = 0, SourceId = Guid.NewGuid(), IsQuery = (short)FilterConditionEnumInfo.Refer }).ToList();
            // Each function gets one parameter named 数量, so the loaded parameter list must hold
            // one entry per function.
            ServerHelper.Instance.BillServer.SaveFunByRefer(refId, funs, funs.Select(f => new FunParameterInfo(Guid.NewGuid(), f.Id, "数量", 1, 1, "", "", 1, "")).ToList(),
                new List<FunFilterInfo>(), new List<FunSortInfo>(), new List<ParamRangeInfo>());
            ConditionUserFun c = new ConditionUserFun();
            // LoadRef is non-public, so reflection calls it on a fresh instance, as reopening a
            // business lookup does.
            typeof(ConditionUserFun).GetMethod("LoadRef", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(c, new object[] { refId });   // 重新打开业务数据规范
            // Both sides are sorted, so the check is order-free but requires every saved function
            // to come back, not just the first.
            Assert.Equal(funs.Select(f => f.Id).OrderBy(g => g), c.UserFunInfo.FunParamList.Select(p => p.FunId).OrderBy(g => g));   // 保存时写回的是这些
        }

        [Fact]
        public void UserDefinedLookupRefusesAnEmptyNameAndListsItsSourcesFields()
        {
            Guid bp = Designer.Bp();
            TableMapInfo t;
            string form = Designer.SavedBill(bp, out t, "名称", "文本").FormName;
            Designer.Wait(Designer.Click("radButtonElement104"));
            IAsyncResult r = Designer.Click("refNewUserDefineButton");          // 自定义数据规范
            UserDefineRefDlg d = Designer.Find<UserDefineRefDlg>();
            // An empty name shows an error and keeps the dialog open, so the choice of data source
            // can still go on in it.
            Designer.Press(d);                                                    // 名称为空：提示，不关闭
            Assert.Equal("请输入数据规范名称!", Error(d, "txtRefName"));
            Choose(d, "resourceCmbList", form);                                   // 列表部分的数据来源
            Assert.Contains("名称", Fields(d, "drglDataItems1"));                 // 表的字段（含系统字段）
            // Cancel closes the dialog, letting the outer click complete.
            Designer.Press(d, "取消");
            Designer.Wait(r);
        }
    }
}
