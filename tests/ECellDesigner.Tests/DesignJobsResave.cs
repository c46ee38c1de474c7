using System;
using System.Linq;
using AxCELL50Lib_ECELL;
using ECellDesigner;
using PELRILOR.Model;
using PELRILOR.SysManager.Imp;
using Xunit;

namespace ECellDesigner.Tests
{
    // 设计器的作业：同一表单在一次设计中一再保存（修改保存到服务端，表单的权限随数据项重建）
    public class DesignJobsResave
    {
        [Fact]
        public void BillIsSavedAgainAndAgainInOneSession()
        {
            Guid bp = Designer.Bp();
            Designer.Wait(Designer.Click("newBillButton"));
            BillOfDocumentView v = Designer.Get(() => (BillOfDocumentView)Designer.Form.ActivePage());
            AxCell cell = v.BillCell.CellControl;
            Designer.Do(() => v.Monicker = "表单" + bp.ToString("N"));
            string[] labels = { "金额：", "日期：", "备注：" };
            for (int row = 1; row <= labels.Length; row++)                      // 每次加一个数据项再保存
            {
                Designer.Do(() => { cell.SetCellString(1, row, 0, labels[row - 1]); cell.SelectRange(2, row, 2, row); });
                Designer.Wait(Designer.Click("singleDataItemButton"));
                IAsyncResult save = Designer.Click("saveButtonElement");
                if (row == 1)
                    Assert.Equal("保存后是否发布？", Designer.Box());               // 只在第一次保存时问
                Designer.Wait(save);
            }
            Assert.False(Designer.Get(() => v.IsDirty));

            FormListInfo saved = ServerHelper.Instance.BillServer.GetListBill(bp).Single();
            Guid[] fields = ServerHelper.Instance.BillServer.GetListFormItem(saved.Id, v.SingleDataTable.Id).Select(i => i.Fieldid).ToArray();
            Assert.Equal(3, fields.Length);
            string[] codes = null;   // 在新线程上连库：测试线程上 SQL Server 替身不接事务请求
            System.Threading.Thread th = new System.Threading.Thread(() => codes = new Right().GetAll().Select(r => r.Code).ToArray());
            th.Start(); th.Join();
            Assert.Single(codes, saved.Id + "FormView");                     // 每次保存按数据项重建表单的权限
            Assert.All(fields, f => Assert.Contains(saved.Id.ToString() + f + "FormView", codes));
            Designer.Do(() => v.Close());
        }
    }
}
