using System;
using System.Linq;
using System.Windows.Forms;
using ECellDesigner;
using PELRILOR.Model;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace ECellDesigner.Tests
{
    // 设计器的作业：数据规范的修改（自定义数据规范的对话框不交回它编的数据规范，见报告）
    public class DesignJobsUserRef
    {
        static ReferInfo Tree(Guid bp, params string[] values)
        {
            ReferInfo r = ServerHelper.Instance.BillServer.InitRefer(Guid.NewGuid(), "层次" + Guid.NewGuid().ToString("N").Substring(0, 8), 1, 0, bp, 0);
            r.IdType = (short)IdType.Bp;
            ServerHelper.Instance.BillServer.SaveRefer(r, values.Select(v => new ReferValueSetInfo { ReferId = r.Id, ReferValue = v.Split('|')[0], ParentReferValue = v.Split('|')[1] }).ToList());
            return r;
        }

        static string Error(Form dlg) { return Designer.Get(() => Designer.Of<ErrorProvider>(dlg, "errorProvider1").GetError(Designer.Of<Control>(dlg, "radTextBox2"))); }

        [Fact]
        public void TreeLookupIsModifiedFromTheRibbonUnderItsOwnName()
        {
            Guid bp = Designer.Bp();
            ReferInfo t = Tree(bp, "华东|", "上海|华东"), other = Tree(bp);
            Designer.Wait(Designer.Click("radButtonElement104"));                 // 数据规范页
            Designer.FreshMenus();
            IAsyncResult r = Designer.Click("refModifyListButton");                 // 修改：选数据规范
            RefChooseDlg c = Designer.Find<RefChooseDlg>();
            Designer.Do(() =>
            {
                RadListBox l = Designer.All(c).OfType<RadListBox>().Single(b => b.Items.Cast<RadItem>().Any(i => i.Text == t.Name));
                l.SelectedItem = l.Items.Cast<RadItem>().Single(i => i.Text == t.Name);
            });
            Designer.Press(c);

            RefFixedTreeDlg d = Designer.Find<RefFixedTreeDlg>();                  // 打开时带入已存的名称和节点
            Assert.Equal(t.Name, Designer.Get(() => Designer.Of<RadTextBox>(d, "radTextBox2").Text));
            Assert.Equal("1 华东>1 上海", Designer.Get(() => { var n = Designer.Of<RadTreeView>(d, "radTreeView1").Nodes[0].Nodes; return n.Count + " " + n[0].Text + ">" + n[0].Nodes.Count + " " + n[0].Nodes[0].Text; }));
            Designer.Do(() => Designer.Of<RadTextBox>(d, "radTextBox2").Text = other.Name);
            Designer.Press(d);                                                      // 别的数据规范的名字：提示，不保存
            Assert.Equal("名字已经被使用，不能重名！", Error(d));
            Designer.Do(() => Designer.Of<RadTextBox>(d, "radTextBox2").Text = t.Name);
            IAsyncResult add = Designer.Press(d, "添加节点");                       // 在占位根节点下
            Input1Dlg i = Designer.Find<Input1Dlg>();
            Designer.Do(() => Designer.Of<TextBox>(i, "_textBox").Text = "华北");
            Designer.Press(i);
            Designer.Wait(add);
            Designer.Shot("userref");
            Designer.Press(d);                                                      // 自己的名字不算重名
            Designer.Wait(r);

            Assert.Equal(t.Id, ServerHelper.Instance.BillServer.GetListReferByBusinessPackage(bp).Single(x => x.Name == t.Name).Id);
            Assert.Equal(new[] { "华东|", "上海|华东", "华北|" }, ServerHelper.Instance.BillServer.GetListReferValueSet(t.Id).Select(v => v.ReferValue + "|" + v.ParentReferValue));
        }

        [Fact]
        public void TreeWithAChildNamedLikeItsParentOpens()
        {
            Assert.NotNull(Designer.Form);
            string values = null;
            Designer.Wait(Designer.Form.BeginInvoke(new Action(() =>
            {
                using (RefFixedTreeDlg d = new RefFixedTreeDlg(true) { ReferValues = new[] { "华东|", "华东|华东" }.Select(v => new ReferValueSetInfo { ReferValue = v.Split('|')[0], ParentReferValue = v.Split('|')[1] }).ToList() })
                    values = string.Join(",", d.ReferValues.Select(v => v.ReferValue + "|" + v.ParentReferValue));
            })));
            Assert.Equal("华东|,华东|华东", values);                                   // 子节点与父节点同名：树照存时的样子建回
        }
    }
}
