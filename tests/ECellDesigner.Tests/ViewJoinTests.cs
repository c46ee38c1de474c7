/*
 * Builds a chart in memory with labels A and B bound to tables t1 and t2, and a line linked from A
 * to B. It then checks that ViewJoinInfoEx, once the line is registered, redraws it when the join
 * sign is set to 2: the line gets draw-arrow value 2, its arrow on B (the second table) and its
 * tail on A.
 */
using System;
using AxBILLONELib;
using BILLONELib;
using ECellDesigner;
using PELRILOR.Model;
using Xunit;

namespace ECellDesigner.Tests
{
    // 视图设计（RDVView）：表间连接线的方向跟随连接方式（ViewJoinInfoEx 经流程图控件重画）
    public class ViewJoinTests
    {
        [Fact]
        public void JoinSignRedrawsTheLineAndPointsItAtTheSecondTable()
        {
            Guid t1 = Guid.NewGuid(), t2 = Guid.NewGuid();
            using (AxBillOne canvas = new AxBillOne())
            {
                canvas.NewBill();
                int a = canvas.AddPart("A", PartFlags.Labelex, 0, 0, 100, 20);
                int b = canvas.AddPart("B", PartFlags.Labelex, 200, 0, 100, 20);
                canvas.SetPartExtend(a, "dataSourceId", t1.ToString());
                canvas.SetPartExtend(b, "dataSourceId", t2.ToString());
                int line = canvas.AddPart("L", PartFlags.Lineex, 0, 0, 0, 0);
                canvas.SetPartLineExLink(line, "A", "B");   // 箭头在表1上

                ViewJoinInfoEx join = new ViewJoinInfoEx(canvas, Guid.NewGuid(), Guid.NewGuid(), t1, 1, t2);
                join.RegistLineEx(line);
                // The sign is set with t1 first and t2 second; the asserts expect the arrow to end
                // on t2's label, B.
                join.SetJoinSign(2, t1, t2);

                Assert.Equal(2, canvas.GetPartLineExDrawArrow(line));
                Assert.Equal("B", canvas.GetPartLineExArrowLabelExName(line));
                Assert.Equal("A", canvas.GetPartLineExTailLabelExName(line));
            }
        }
    }
}
