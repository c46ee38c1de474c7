// Stands in for the Cell control's constants that callers name beside AxCell (014 ReportDao,
// 009 FunManagerDlg, ManageDataItemDlg): the alignment flags SetCellAlign takes, as AxCell draws
// them, the text style flag of SetCellTextStyle, and the input type, drop-down and check-box options
// of SetCellInput, SetDroplistCell and SetCheckCell (input type 5 makes a cell read-only in AxCell).
namespace AxCELL50Lib_ECELL
{
    public enum AlignStyle { cellAlignLeft = 1, cellAlignRight = 2, cellAlignCenter = 4, cellAlignTop = 8, cellAlignBottom = 16, cellAlignVcenter = 32 }

    public enum Word_StyleExConstants { W_AllowInput = 1 }
}

namespace CellFunction
{
    public enum emCInputType { c_itString = 1, c_itCalculate = 5 }

    public enum emCDropList { c_dlEditable = 1 }

    public enum emCCheckCell { c_dfNorPlus = 1 }
}
