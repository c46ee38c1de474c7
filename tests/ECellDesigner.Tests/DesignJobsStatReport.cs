using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PELRILOR.Model;
using Xunit;

namespace ECellDesigner.Tests
{
    // 设计器的作业：统计报表（行、列、值区与统计方式）
    public class DesignJobsStatReport
    {
        static DragListBoxItem Item(DragListBox l, string text) { return Designer.Get(() => l.Items.Cast<DragListBoxItem>().Single(i => i.RealText == text)); }
        static string[] Texts(DragListBox l) { return Designer.Get(() => l.Items.Cast<DragListBoxItem>().Select(i => i.RealText + ":" + i.Tag).ToArray()); }
        static void Mouse(DragListBox l, string handler, MouseButtons b, Point screen)
        {
            Cursor.Position = screen;
            typeof(DragListBox).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l, new object[] { new MouseEventArgs(b, 1, l.PointToClient(screen).X, l.PointToClient(screen).Y, 0) });
        }
        /// <summary>用鼠标把项拖到另一个列表：按下、拖动、经过另一项（放下的位置跟着它）、到目标列表里放开</summary>
        static void Drag(DragListBox from, DragListBoxItem item, DragListBoxItem over, DragListBox to)
        {
            Designer.Do(() =>
            {
                Point p = item.PointToScreen(new Point(30, 6));
                Mouse(from, "OnMouseMove", MouseButtons.None, p);
                Mouse(from, "OnMouseDown", MouseButtons.Left, p);
                Mouse(from, "OnMouseMove", MouseButtons.Left, p + new Size(10, 0));   // 拖动开始
                Mouse(from, "OnMouseMove", MouseButtons.Left, over.PointToScreen(new Point(30, 6)));
                Point q = to.PointToScreen(new Point(20, 10));
                Mouse(from, "OnMouseMove", MouseButtons.Left, q);
                Mouse(from, "OnMouseUp", MouseButtons.Left, q);
            });
        }

        [Fact]
        public void StatisticsReportIsDesignedSavedAndReopened()
        {
            Guid bp = Designer.Bp();
            string name = "统计" + Guid.NewGuid().ToString("N").Substring(0, 8);
            TableMapInfo table;
            ReportView v = DesignJobsReport.NewReport("newComplexReportButton", bp, Designer.SavedBill(bp, out table, "名称", "文本", "数量", "数字").FormName, name);
            ComplexReportRightPage page = Designer.Get(() => (ComplexReportRightPage)v.RightDockPanel.Controls[0]);
            DragListBox fields = Designer.Of<DragListBox>(page, "radListBox1"), rows = Designer.Of<DragListBox>(page, "radListBox2"), cols = Designer.Of<DragListBox>(page, "_cols"), values = Designer.Of<DragListBox>(page, "_values");
            DragListBoxItem amount = Item(fields, "数量"), title = Item(fields, "名称");
            Designer.Do(() => { Cursor.Position = title.PointToScreen(new Point(4, 4)); title.PerformClick(); });   // 勾选：成为行
            Drag(fields, amount, title, values);                  // 拖到值区：数字默认求和
            Designer.Wait(Designer.Click("radButtonElement61"));                // 刷新：服务端按行、值生成表样
            Assert.Contains("求和：数量", DesignJobsReport.Texts(v));
            Drag(fields, amount, title, cols);                    // 也拖到列区：交叉表
            Assert.Equal(new[] { "名称:{0}" }, Texts(rows));
            Assert.Equal(new[] { "数量:SUM({0})" }, Texts(cols));
            Assert.Equal(new[] { "数量:SUM({0})" }, Texts(values));
            Designer.Shot("statreport");

            IAsyncResult r = Designer.Click("saveButtonElement");
            Assert.Equal("保存后是否发布？", Designer.Box());
            Designer.Wait(r);
            FormListInfo saved = ServerHelper.Instance.BillServer.GetListReport(bp).Single(f => f.FormName == name);
            Assert.Equal((short)FormBaseType.ComplexReport, saved.FormType);
            Func<Guid, string> fieldName = id => ServerHelper.Instance.BillServer.GetFieldMap(id).Name;
            Assert.Equal(new[] { "名称:0", "数量:1" }, ServerHelper.Instance.BillServer.GetRowColListByFormId(saved.Id).Select(c => fieldName(c.Fieldid) + ":" + c.RcType).OrderBy(c => c));
            Assert.Equal(new[] { "数量:SUM({0})" }, ServerHelper.Instance.BillServer.GetReportValueListByFormId(saved.Id).Select(c => fieldName(c.Fieldid) + ":" + c.Total));

            Designer.Wait(Designer.Form.BeginInvoke(new Action(() => v.Close())));
            Designer.Do(() => ServerHelper.Instance.OpenBill(saved.Id));          // 重新打开：行、列、值区从服务端恢复
            v = Designer.Get(() => (ReportView)Designer.Form.FindView(saved.Id).Controls[0]);
            page = Designer.Get(() => (ComplexReportRightPage)v.RightDockPanel.Controls[0]);
            Assert.Equal(new[] { "名称:{0}" }, Texts(Designer.Of<DragListBox>(page, "radListBox2")));
            Assert.Equal(new[] { "数量:SUM({0})" }, Texts(Designer.Of<DragListBox>(page, "_cols")));
            Assert.Equal(new[] { "数量:SUM({0})" }, Texts(Designer.Of<DragListBox>(page, "_values")));
            Designer.Wait(Designer.Form.BeginInvoke(new Action(() => v.Close())));
        }
    }
}
