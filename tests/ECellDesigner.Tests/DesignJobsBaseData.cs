/*
 * UI tests for base data forms. List, tree and combined kinds are created from their ribbon
 * buttons, given data items, saved, and checked both on the server and in the designer. A coding
 * rule is also made, listed and given to a bill cell. create, table and close are the shared
 * steps: create returns the open view after saving, table reads the stored table and its field
 * names, and close shuts a view while refusing every save prompt it raises. A view's FormID is
 * what links the designer to the server records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ECellDesigner;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.Model;
using Xunit;

namespace ECellDesigner.Tests
{
    // 设计器的作业：基础档案（列表、层次、组合），编码规则与自动编号
    public class DesignJobsBaseData
    {
        /// <summary>A new base data of the ribbon button's kind: named in its settings dialog, data items added from the ribbon, saved.</summary>
        static BaseDataView create(string button, string name, params string[] items)
        {
            // The settings dialog belongs to this click, so the click is awaited only after the
            // dialog is pressed.
            IAsyncResult r = Designer.Click(button);
            BaseDataSettingDlg dlg = Designer.Find<BaseDataSettingDlg>();
            Designer.Do(() => Designer.Of<BillRoutineInfoControl>(dlg, "_info").BillName = name);
            Designer.Press(dlg);
            Designer.Wait(r);
            BaseDataView v = Designer.Get(() => (BaseDataView)Designer.Form.ActivePage());
            // Each data item is its own ribbon command with its own name dialog, and each is
            // awaited before the next one starts.
            foreach (string n in items)
            {
                r = Designer.Click("baseDataNewButton");                      // 新建数据项
                Input1Dlg d = Designer.Find<Input1Dlg>();
                Designer.Do(() => Designer.Of<TextBox>(d, "_textBox").Text = n);
                Designer.Press(d);
                Designer.Wait(r);
            }
            r = Designer.Click("saveButtonElement");
            // Save asks whether to publish. The question text is checked before the save is
            // awaited.
            Assert.Equal("保存后是否发布？", Designer.Box());
            Designer.Wait(r);
            return v;
        }

        /// <summary>The saved table of a base data and its fields' names.</summary>
        static TableMapInfo table(Guid formId, out List<string> fields)
        {
            TableMapInfo t = System.Threading.Tasks.Task.Run(() => TableMapDao.Instance.GetBaseData(formId)).Result;   // 服务端的线程上
            // Field names are looked up by the table's id, so the form must already have been
            // saved.
            fields = ServerHelper.Instance.BillServer.GetListByTableId2(t.Id).Select(f => f.Name).ToList();
            return t;
        }

        /// <summary>Closes the view, not saving again if it asks (the grid keeps its modified mark after saving).</summary>
        static void close(Guid id)
        {
            // The view is found by its id rather than a held reference, so close also works for a
            // view reopened from the tree.
            IAsyncResult r = Designer.Form.BeginInvoke(new Action(() => Designer.Form.FindView(id).Close()));
            // Every 300 ms until Close returns, any open message box is answered No. However many
            // prompts Close raises, none of them saves.
            while (!r.AsyncWaitHandle.WaitOne(300))
                Designer.Do(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) f.DialogResult = DialogResult.No; });
            Designer.Form.EndInvoke(r);
        }

        [Fact]
        public void BaseDataIsDesignedSavedAndReopened()
        {
            Designer.Bp();
            string name = "档案" + Guid.NewGuid().ToString("N").Substring(0, 8);
            IAsyncResult r = Designer.Click("newBaseDataButtonElement2");        // 新建层次型基础档案
            BaseDataSettingDlg dlg = Designer.Find<BaseDataSettingDlg>();
            // An empty name exercises the dialog's check. Cancel then ends the click, so no view
            // opens.
            Designer.Do(() => Designer.Of<BillRoutineInfoControl>(dlg, "_info").BillName = "");
            Designer.Press(dlg);                                                // 名称为空：对话框提示，不打开
            Assert.Equal("名称不能为空。", Designer.Box());
            Designer.Press(dlg, "取消");
            Designer.Wait(r);
            // The active page is not a BaseDataView, so nothing was created.
            Assert.Null(Designer.Get(() => Designer.Form.ActivePage() as BaseDataView));

            BaseDataView v = create("newBaseDataButtonElement2", name, "编码", "名称");
            Guid id = v.FormID;
            FormListInfo f = ServerHelper.Instance.BillServer.GetFormList(id);
            Assert.Equal(name, f.FormName);
            // The tree-kind button stores FormBaseType.TreeBaseData in FormType.
            Assert.Equal((short)FormBaseType.TreeBaseData, f.FormType);
            List<string> fields;
            table(id, out fields);
            // Subset means the table holds at least the two items plus ParentId. Other fields may
            // also exist.
            Assert.Subset(new HashSet<string>(fields), new HashSet<string> { "编码", "名称", "ParentId" });
            close(id);

            // The tree's private double-click handler is invoked by reflection with a two-click
            // left-button event on the node whose key is the form id. TreeNodeCollection.Find
            // searches all levels for that key.
            Designer.Do(() =>                                                   // 左侧树中双击它
            {
                TreeView tree = Designer.Of<TreeView>(BusinessDesignPage2.S_Singleton, "_tree");
                TreeNode node = tree.Nodes.Find(id.ToString(), true).Single();
                typeof(BusinessDesignPage2).GetMethod("tree_NodeMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(BusinessDesignPage2.S_Singleton, new object[] { tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
            });
            v = Designer.Get(() => (BaseDataView)Designer.Form.ActivePage());
            AxCELL50Lib_ECELL.AxCell grid = Designer.Of<AxCELL50Lib_ECELL.AxCell>(v, "axCell1");
            // Grid rows 1 to GetRows(0)-1, column 1, list the data items in the order they were
            // added.
            Assert.Equal(new[] { "编码", "名称" }, Designer.Get(() => Enumerable.Range(1, grid.GetRows(0) - 1).Select(i => grid.GetCellString(1, i, 0)).ToArray()));
            Designer.Shot("basedata");
            close(id);
        }

        [Fact]
        public void KindOfBaseDataGivesItsTable()
        {
            Designer.Bp();
            string n = Guid.NewGuid().ToString("N").Substring(0, 8);
            BaseDataView list = create("newBaseDataButtonElement", "列表" + n, "名称");     // 列表型：没有上级
            BaseDataView subject = create("newBaseDataButtonElement3", "组合" + n, "名称"); // 组合型：有上级，自定义的视图定义方式
            List<string> fields;
            // DefineType is 0 for the list kind and 1 for the combined kind, and only the combined
            // kind's table has ParentId.
            Assert.Equal(0, table(list.FormID, out fields).DefineType);
            Assert.Contains("Id", fields);
            Assert.DoesNotContain("ParentId", fields);
            Assert.Equal(1, table(subject.FormID, out fields).DefineType);
            Assert.Contains("ParentId", fields);
            close(list.FormID);
            close(subject.FormID);
        }

        [Fact]
        public void CodingRuleIsCreatedListedAndGivenToACell()
        {
            Guid bp = Designer.Bp();
            string name = "规则" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Designer.Wait(Designer.Click("radButtonElement103"));               // 编码规则
            AutoSNManagerView v = Designer.Get(() => (AutoSNManagerView)Designer.Form.ActivePage());
            Designer.Wait(Designer.Click("SNRuleNew"));                          // 新增（不模态）
            AutoSNRuleSettingDlg dlg = Designer.Find<AutoSNRuleSettingDlg>();
            // A single space is refused with the same message as an empty name.
            Designer.Do(() => Designer.Of<TextBox>(dlg, "_name").Text = " ");
            Designer.Press(dlg);                                                // 名称为空：提示，不保存
            Assert.Equal("规则名称为空或已经存在。", Designer.Box());
            Designer.Do(() => { Designer.Of<TextBox>(dlg, "_name").Text = name; Designer.Of<TextBox>(dlg, "_pre").Text = "NO"; Designer.Of<ComboBox>(dlg, "_ymd").SelectedIndex = 1; });   // 年
            Designer.Wait(Designer.Press(dlg));
            // The new rule's id is found by name among the package's rules. Single fails if the
            // name matched no rule or several.
            Guid rule = ServerHelper.Instance.BillServer.GetByBusinessPackage(bp).Rows.Cast<System.Data.DataRow>().Where(x => (string)x["ruleName"] == name).Select(x => (Guid)x["id"]).Single();
            Assert.Equal("NO", ServerHelper.Instance.BillServer.GetCodeRule(rule).Pre);
            Designer.Do(() => v.Close());
            Designer.Wait(Designer.Click("radButtonElement103"));               // 再打开：规则在列
            v = Designer.Get(() => (AutoSNManagerView)Designer.Form.ActivePage());
            AxCELL50Lib_ECELL.AxCell grid = Designer.Of<AxCELL50Lib_ECELL.AxCell>(v, "axCell1");
            // Row 1 holds the name in column 1, the preview in column 3 and the rule id in column
            // 1's note. With prefix NO and the year choice, the preview is NO, then the current
            // two-digit year, then 0001.
            Assert.Equal(new[] { name, "NO" + DateTime.Now.ToString("yy") + "0001", rule.ToString() }, Designer.Get(() => new[] { grid.GetCellString(1, 1, 0), grid.GetCellString(3, 1, 0), grid.GetCellNote(1, 1, 0) }));
            Designer.Shot("codingrules");
            Designer.Do(() => grid.MoveToCell(2, 1));
            // The click is awaited before the dialog is handled, so the dialog is checked and
            // closed after the command has returned.
            Designer.Wait(Designer.Click("SNRuleUpdate"));                       // 修改：还是“年”
            Designer.Dialog<AutoSNRuleSettingDlg>(d => { Assert.Equal("年", Designer.Of<ComboBox>(d, "_ymd").Text); d.Close(); });
            Designer.Do(() => v.Close());

            Designer.Wait(Designer.Click("newBillButton"));                     // 表单的一个单元格用这条规则自动编号
            CellBasePage bill = Designer.Get(() => (CellBasePage)Designer.Form.ActivePage());
            AxCELL50Lib_ECELL.AxCell cell = bill.BillCell.CellControl;
            Telerik.WinControls.UI.RadComboBoxElement format = Designer.Field<Telerik.WinControls.UI.RadComboBoxElement>("primaryFormatComboBoxElement");
            Telerik.WinControls.UI.RadComboBoxElement rules = Designer.Field<Telerik.WinControls.UI.RadComboBoxElement>("radButtonElement26");
            Designer.Do(() =>
            {
                // B2 gets the auto-number primary format first. Only after that is the rule
                // chosen, which must put the rule's id in B2's note and its name in B2's text.
                cell.SelectRange(2, 2, 2, 2);
                format.SelectedIndex = format.Items.Cast<Telerik.WinControls.UI.RadComboBoxItem>().ToList().FindIndex(i => i.Text == "自动编号");   // 主格式
                rules.SelectedIndex = rules.Items.Cast<Telerik.WinControls.UI.RadComboBoxItem>().ToList().FindIndex(i => i.Text == name);
            });
            Assert.Equal(new[] { rule.ToString(), name }, Designer.Get(() => new[] { cell.GetCellNote(2, 2, 0), cell.GetCellString(2, 2, 0) }));
            // GetAutoSNToCell must give the chosen rule's id for the current cell.
            Assert.Equal(rule, Designer.Get(() => ((IECellType)bill).GetAutoSNToCell()));
            // The bill is shut through close with its dock id, so any save prompt is refused.
            close(((IDockView)bill).MyId);
        }
    }
}
