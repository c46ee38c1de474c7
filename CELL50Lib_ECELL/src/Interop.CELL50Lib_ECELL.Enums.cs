// Stands in for the enums of the Cell control's type library (CELL50Lib_ECELL) that the designer
// uses; the stand-in control (stubs/Cell) takes these values as plain ints.
namespace CELL50Lib_ECELL
{
    public enum SC50InputType { SC50_IT_TEXT = 1 }

    public enum SC50NumType { SC50_NT_GENERAL = 1 }

    public enum SC50LenType { SC50_LT_POINT = 1 }
}
