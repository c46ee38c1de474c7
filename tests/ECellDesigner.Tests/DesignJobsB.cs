using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ECellDesigner;
using PELRILOR.Model;
using Xunit;

namespace ECellDesigner.Tests
{
    // 设计器的作业（二）：业务包、视图、数据接口、部门人员与组、权限、工作流
    public class DesignJobsB
    {
        /// <summary>Answers the open message box (Yes/OK) and gives its text.</summary>
        static string Box()
        {
            Form box = null;
            for (int i = 0; i < 300 && box == null; i++)
            {
                box = Designer.Get(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm"));
                if (box == null) Thread.Sleep(100);
            }
            Assert.NotNull(box);
            MessageBoxButtons b = Designer.Of<MessageBoxButtons>(box, "msgbox_buttons");
            Designer.Do(() => box.DialogResult = b == MessageBoxButtons.YesNo || b == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK);
            return Designer.Of<string>(box, "msgbox_text");
        }

        /// <summary>The open dialog of type T.</summary>
        static T Find<T>() where T : Form { T f = null; Designer.Dialog<T>(d => f = d); return f; }

        /// <summary>Clicks the dialog's button of that text (not waiting: it may open a message box).</summary>
        static void Press(Control d, string text = "确定")
        {
            Control b = Designer.Get(() => all(d).First(c => c.Text == text && c.GetType().GetMethod("PerformClick", Type.EmptyTypes) != null));
            Designer.Form.BeginInvoke(new Action(() => b.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(b, null)));
        }
        static System.Collections.Generic.IEnumerable<Control> all(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x))); }

        /// <summary>Waits for a click's handler to end (saving a package rebuilds the whole rights tree on the server: slow).</summary>
        static void Wait(IAsyncResult r) { Assert.True(r.AsyncWaitHandle.WaitOne(300000), "handler still running"); Designer.Form.EndInvoke(r); }

        static void Shot(string job)
        {
            Designer.Do(() => Application.DoEvents());
            System.Diagnostics.Process.Start("import", "-window root /tmp/18b-" + job + ".png").WaitForExit(20000);
        }

        [Fact]
        public void BusinessPackageIsCreatedListedAndDeleted()
        {
            string name = "包" + Guid.NewGuid().ToString("N").Substring(0, 8);
            IAsyncResult r = Designer.Click("radButtonElement110");     // 新建业务包
            BPInfoDlg dlg = Find<BPInfoDlg>();
            Press(dlg);                                                    // 名称为空：对话框提示，不保存
            Assert.StartsWith("业务包名称不能为空。", Box());
            Designer.Do(() => Designer.Of<TextBox>(dlg, "_name").Text = name);
            Press(dlg);
            Wait(r);
            Assert.Contains(ServerHelper.Instance.BillServer.GetAllBusinessPackage(), p => p.BusinessName == name);
            BusinessManagerSettingView v = Designer.Get(() => (BusinessManagerSettingView)Designer.Form.ActivePage());
            AxCELL50Lib_ECELL.AxCell grid = Designer.Of<AxCELL50Lib_ECELL.AxCell>(v, "axCell1");
            int row = Designer.Get(() => Enumerable.Range(1, grid.GetRows(0) - 1).First(i => grid.GetCellString(1, i, 0) == name));
            Shot("packages");
            Designer.Do(() => { grid.SelectRange(1, 0, 1, 0); grid.SelectRange(1, row, 1, row); });   // 选中新业务包的行
            r = Designer.Click("radButtonElement111");                   // 删除业务包
            Assert.Equal("是否删除？", Box());
            Wait(r);
            Assert.DoesNotContain(ServerHelper.Instance.BillServer.GetAllBusinessPackage(), p => p.BusinessName == name);
        }
    }
}
