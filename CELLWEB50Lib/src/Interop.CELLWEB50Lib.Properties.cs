/*
 * These declarations expose the CellWeb control's options as get/set properties, so a caller reads
 * or writes them like ordinary .NET properties while each access goes to the control under the
 * DispId attached. The accessors have no managed body: MethodImplOptions.InternalCall with
 * MethodCodeType.Runtime leaves their implementation to the runtime, so no validation, clamping or
 * caching happens on this side. Every property repeats one DispId on itself and on both accessors.
 * The values 1 through 36 are each used exactly once, so a new property needs a number outside
 * that set. Declarations follow name order, not DispId order.
 */
namespace CELLWEB50Lib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>The dispinterface's properties, with the DISPIDs the wrapper (AxCELLWEB50Lib) gives them.</summary>
    public partial interface _DCellWeb
    {
        /// <summary>
        /// AllowCut (18), AllowCopy (19) and AllowPaste (20) take three consecutive DispIds.
        /// </summary>
        [DispId(19)]
        bool AllowCopy { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(19)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(19)] set; }
        /// <summary>
        /// The DispId 18 must be the same on the property and on both accessors.
        /// </summary>
        [DispId(18)]
        bool AllowCut { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(18)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(18)] set; }
        /// <summary>
        /// DispId 35; AllowDbClickTopLabel just below takes 36.
        /// </summary>
        [DispId(35)]
        bool AllowDbClickSideLabel { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(35)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(35)] set; }
        /// <summary>
        /// 0x24 is hexadecimal for 36, the highest DispId in this interface.
        /// </summary>
        [DispId(0x24)]
        bool AllowDbClickTopLabel { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x24)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x24)] set; }
        /// <summary>
        /// DispId 34. The property is a bool, so only true or false can reach the control.
        /// </summary>
        [DispId(34)]
        bool AllowDragChart { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(34)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(34)] set; }
        /// <summary>
        /// DispId 2, the lowest among the bool properties.
        /// </summary>
        [DispId(2)]
        bool AllowDragdrop { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] set; }
        /// <summary>
        /// DispId 31, separate from the int ExtendPaste at 15.
        /// </summary>
        [DispId(31)]
        bool AllowExtend { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(31)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(31)] set; }
        /// <summary>
        /// DispId 20, the last of the cut, copy and paste trio.
        /// </summary>
        [DispId(20)]
        bool AllowPaste { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(20)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(20)] set; }
        /// <summary>
        /// AllowSizeColInGrid (16) and AllowSizeRowInGrid (17) are adjacent DispIds, but each is
        /// read and written on its own.
        /// </summary>
        [DispId(16)]
        bool AllowSizeColInGrid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(16)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(16)] set; }
        /// <summary>
        /// DispId 17 sits directly after the column setting's 16.
        /// </summary>
        [DispId(17)]
        bool AllowSizeRowInGrid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(17)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(17)] set; }
        /// <summary>
        /// DispId 1. The property is an int, so any int value passes through unchecked to the
        /// control.
        /// </summary>
        [DispId(1)]
        int Border { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] set; }
        /// <summary>
        /// DispId 12; a bool whose get and set share that one number.
        /// </summary>
        [DispId(12)]
        bool CalcManaually { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(12)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(12)] set; }
        /// <summary>
        /// DispId 14. The property is int-typed, and this declaration enforces no range.
        /// </summary>
        [DispId(14)]
        int CurCellMoveDir { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(14)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(14)] set; }
        /// <summary>
        /// DispId 23, between HideFormulaErrorInfo's 22 and ShowVarInFormulaBar's 24.
        /// </summary>
        [DispId(23)]
        bool EnablePNMacro { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(23)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(23)] set; }
        /// <summary>
        /// DispId 15. The property is an int, unlike the bool AllowPaste, so it can carry more than
        /// two states.
        /// </summary>
        [DispId(15)]
        int ExtendPaste { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(15)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(15)] set; }
        /// <summary>
        /// DispId 8. This is one of six int ...Color properties, alongside NumCellColor 6,
        /// StrCellColor 7, RdonlyCellColor 9, WndBkColor 10 and SelectedCellColor 11.
        /// </summary>
        [DispId(8)]
        int ForCellColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(8)] set; }
        /// <summary>
        /// DispId 33; VScrollWidth, its vertical namesake, takes 32.
        /// </summary>
        [DispId(33)]
        int HScrollHeight { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(33)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(33)] set; }
        /// <summary>
        /// DispId 22, just after InputFormulaInCell at 21.
        /// </summary>
        [DispId(22)]
        bool HideFormulaErrorInfo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(22)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(22)] set; }
        /// <summary>
        /// DispId 21; a bool read and written through the same number.
        /// </summary>
        [DispId(21)]
        bool InputFormulaInCell { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(21)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(21)] set; }
        /// <summary>
        /// DispId 4. The property is int-typed even though its neighbours at 3 and 5 are bools.
        /// </summary>
        [DispId(4)]
        int Mergecell { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(4)] set; }
        /// <summary>
        /// DispId 6, the lowest of the ...Color run that spans 6 to 11.
        /// </summary>
        [DispId(6)]
        int NumCellColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(6)] set; }
        /// <summary>
        /// P25 to P30 take DispIds 25 through 30 in order, all as int get/set pairs.
        /// </summary>
        [DispId(25)]
        int P25 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(25)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(25)] set; }
        [DispId(26)]
        int P26 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(26)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(26)] set; }
        [DispId(27)]
        int P27 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(27)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(27)] set; }
        [DispId(28)]
        int P28 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(28)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(28)] set; }
        [DispId(29)]
        int P29 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(29)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(29)] set; }
        [DispId(30)]
        int P30 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(30)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(30)] set; }
        /// <summary>
        /// DispId 13, just after CalcManaually's 12.
        /// </summary>
        [DispId(13)]
        bool ProtectFormula { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(13)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(13)] set; }
        /// <summary>
        /// DispId 9, in the ...Color run after ForCellColor at 8.
        /// </summary>
        [DispId(9)]
        int RdonlyCellColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(9)] set; }
        /// <summary>
        /// DispId 11, which ends the ...Color run that starts at 6.
        /// </summary>
        [DispId(11)]
        int SelectedCellColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(11)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(11)] set; }
        /// <summary>
        /// DispId 5, between Mergecell at 4 and NumCellColor at 6.
        /// </summary>
        [DispId(5)]
        bool ShowCellTip { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(5)] set; }
        /// <summary>
        /// DispId 24. The property is int-typed despite its Show prefix, unlike the bool
        /// ShowCellTip at 5.
        /// </summary>
        [DispId(24)]
        int ShowVarInFormulaBar { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(24)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(24)] set; }
        /// <summary>
        /// DispId 7, in the ...Color run.
        /// </summary>
        [DispId(7)]
        int StrCellColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(7)] set; }
        /// <summary>
        /// DispId 32, one below HScrollHeight at 33.
        /// </summary>
        [DispId(32)]
        int VScrollWidth { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(32)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(32)] set; }
        /// <summary>
        /// DispId 10, in the ...Color run before SelectedCellColor at 11.
        /// </summary>
        [DispId(10)]
        int WndBkColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(10)] set; }
        /// <summary>
        /// DispId 3; a bool like the Allow... switches.
        /// </summary>
        [DispId(3)]
        bool WorkbookReadonly { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(3)] set; }
    }
}
