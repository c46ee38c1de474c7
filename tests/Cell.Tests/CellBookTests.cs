using AxCELL50Lib_ECELL;
using Xunit;

namespace Cell.Tests
{
    // The sheet buffer the bill engine and report writer keep in the database (SaveToBuffer/ReadFromBuffer).
    public class CellBookTests
    {
        [Fact]
        public void InsertedRowsMoveCellsMergesAndAreaAndSurviveTheBuffer()
        {
            CellBook book = new CellBook();
            CellBook.Sheet s = book.Sheets[0];
            s.At(1, 2).Text = "字段"; s.At(1, 2).Note = "guid"; s.At(2, 2).Num = 1.5; s.At(6, 2).Formula = "SUM(A1)";
            s.Merges.Add(new[] { 1, 2, 2, 3 });
            book.DefineVar(new CellBook.Var { Name = "明细表区域", Type = 3, C1 = 1, R1 = 1, C2 = 5, R2 = 2 });
            book.Shift(0, true, 2, 2);

            CellBook back = CellBook.Load(book.Save());
            CellBook.Sheet t = back.Sheets[0];
            Assert.Equal("字段", t.Get(1, 4).Text);
            Assert.Equal("guid", t.Get(1, 4).Note);
            Assert.Equal(1.5, t.Get(2, 4).Num);
            Assert.Equal("SUM(A1)", t.Get(6, 4).Formula);
            Assert.Null(t.Get(1, 2));
            Assert.Equal(new[] { 1, 4, 2, 5 }, t.MergeAt(2, 5));
            Assert.Equal(4, back.FindVar("明细表区域", 3).R2);
            Assert.Equal(22, t.Rows);
            Assert.Null(CellBook.Load(new byte[] { 1, 2, 3 }));
        }
    }
}
