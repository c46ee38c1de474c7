using System;
using System.Linq;
using AxCELL50Lib_ECELL;
using ECellDesigner;
using PELRILOR.Model;
using PELRILOR.SysManager.Imp;
using Xunit;

namespace ECellDesigner.Tests
{
    // 设计器的作业：同一表单在一次设计中再次保存（修改保存到服务端，权限不重复）
    public class DesignJobsResave
    {
        [Fact]
        public void BillIsSavedTwiceInOneSession()
        {
            Guid bp = Designer.Bp();
            Designer.Wait(Designer.Click("newBillButton"));
            BillOfDocumentView v = Designer.Get(() => (BillOfDocumentView)Designer.Form.ActivePage());
            AxCell cell = v.BillCell.CellControl;
            Designer.Do(() => { v.Monicker = "表单" + bp.ToString("N"); cell.SetCellString(1, 1, 0, "金额："); cell.SelectRange(2, 1, 2, 1); });
            Designer.Wait(Designer.Click("singleDataItemButton"));
            IAsyncResult save = Designer.Click("saveButtonElement");
            Assert.Equal("保存后是否发布？", Designer.Box());
            Designer.Wait(save);

            Designer.Do(() => { cell.SetCellString(1, 2, 0, "日期："); cell.SelectRange(2, 2, 2, 2); });
            Designer.Wait(Designer.Click("singleDataItemButton"));
            Designer.Wait(Designer.Click("saveButtonElement"));             // 再次保存：不再问是否发布，也不出错
            Assert.False(Designer.Get(() => v.IsDirty));

            FormListInfo saved = ServerHelper.Instance.BillServer.GetListBill(bp).Single();
            Assert.Equal(2, ServerHelper.Instance.BillServer.GetListFormItem(saved.Id, v.SingleDataTable.Id).Count());
            int n = 0;   // 在新线程上连库：测试线程上 SQL Server 替身不接事务请求
            System.Threading.Thread th = new System.Threading.Thread(() => n = new Right().GetAll().Count(r => r.Code == saved.Id + "FormView"));
            th.Start(); th.Join();
            Assert.Equal(1, n);
            Designer.Do(() => v.Close());
        }
    }
}
