// Stands in for the enums of the Cell control's type library (CELL50Lib_ECELL) that the designer
// and the report writer use; values as the stand-in control (stubs/Cell) reads them.
namespace CELL50Lib_ECELL
{
    public enum SC50InputType { SC50_IT_TEXT = 1 }

    public enum SC50NumType { SC50_NT_GENERAL = 1 }

    public enum SC50LenType { SC50_LT_POINT = 1 }

    public enum Word_StyleExConstants { W_AllowInput = 1 }

    public enum AlignStyle { cellAlignLeft = 1, cellAlignRight = 2, cellAlignCenter = 4, cellAlignTop = 8, cellAlignBottom = 16, cellAlignVcenter = 32 }
}
