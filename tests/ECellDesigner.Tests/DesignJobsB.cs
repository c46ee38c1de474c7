/*
 * Creates a business package through its dialog, after first checking that an empty name is
 * refused. It then finds the new package's row in the manager grid, deletes it with confirmation,
 * and checks that the server's package list no longer holds the name. Eight GUID characters in the
 * name keep runs from sharing one.
 */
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
        [Fact]
        public void BusinessPackageIsCreatedListedAndDeleted()
        {
            Assert.Contains("BusinessManagerSettingView", Designer.StartViews);    // 启动时打开业务包管理（它的功能页只在它打开时显示）
            string name = "包" + Guid.NewGuid().ToString("N").Substring(0, 8);
            IAsyncResult r = Designer.Click("radButtonElement110");     // 新建业务包
            BPInfoDlg dlg = Designer.Find<BPInfoDlg>();
            Designer.Press(dlg);                                                    // 名称为空：对话框提示，不保存
            Assert.StartsWith("业务包名称不能为空。", Designer.Box());
            Designer.Do(() => Designer.Of<TextBox>(dlg, "_name").Text = name);
            Designer.Press(dlg);
            Designer.Wait(r);
            Assert.Contains(ServerHelper.Instance.BillServer.GetAllBusinessPackage(), p => p.BusinessName == name);
            BusinessManagerSettingView v = Designer.Get(() => (BusinessManagerSettingView)Designer.Form.ActivePage());
            AxCELL50Lib_ECELL.AxCell grid = Designer.Of<AxCELL50Lib_ECELL.AxCell>(v, "axCell1");
            // Row 0 is skipped, so the range covers rows 1 to GetRows(0)-1. The first row whose
            // column 1 shows the name is taken.
            int row = Designer.Get(() => Enumerable.Range(1, grid.GetRows(0) - 1).First(i => grid.GetCellString(1, i, 0) == name));
            Designer.Shot("packages");
            Designer.Do(() => { grid.SelectRange(1, 0, 1, 0); grid.SelectRange(1, row, 1, row); });   // 选中新业务包的行
            r = Designer.Click("radButtonElement111");                   // 删除业务包
            // Delete asks for confirmation, and the click completes only after the question is
            // read.
            Assert.Equal("是否删除？", Designer.Box());
            Designer.Wait(r);
            Assert.DoesNotContain(ServerHelper.Instance.BillServer.GetAllBusinessPackage(), p => p.BusinessName == name);
        }
    }
}
