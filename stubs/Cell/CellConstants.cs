// Stands in for the Cell control's constants that callers name beside AxCell (014 ReportDao,
// 009 FunManagerDlg): the alignment flags SetCellAlign takes, as AxCell draws them, and the text
// style flag SetCellTextStyle takes.
namespace AxCELL50Lib_ECELL
{
    public enum AlignStyle { cellAlignLeft = 1, cellAlignRight = 2, cellAlignCenter = 4, cellAlignTop = 8, cellAlignBottom = 16, cellAlignVcenter = 32 }

    public enum Word_StyleExConstants { W_AllowInput = 1 }
}
