/*
 * Receives event calls from a COM cell-grid control and passes them to .NET delegates.
 * _DCellWebEvents declares 48 event methods as a dispatch-only interface, and each method is tied
 * to a DispId: 47 of them use ids 1 through 0x2f, and KeyDown uses -602.
 * _DCellWebEvents_SinkHelper implements that interface and holds one delegate field per event.
 * Each of its methods checks its own field and, when the field is set, calls the delegate with the
 * same arguments in the same order. Arguments passed by ref (the approval VARIANTs, the edited
 * text, the key code and the processed flags) go to the delegate by ref, so whatever the handler
 * writes returns through the COM call. A new sink starts with every field cleared, so no event has
 * any effect until its delegate field is set.
 */
namespace CELLWEB50Lib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;

    /// <summary>
    /// This dispatch-only interface is the event source the control calls through
    /// IDispatch::Invoke, so each method is matched by its DispId, not by its position or name.
    /// Methods can be reordered or renamed safely, but changing a DispId sends that notification to
    /// the wrong handler or drops it.
    /// </summary>
    [ComImport, Guid("9AE4B8A6-73EC-41C0-98E9-A6E79620F6D1"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DCellWebEvents
    {
        /// <summary>
        /// DropCellSelected opens the sequence at DispId 1. Events that carry a single cell
        /// position pass col before row, and every forwarder in the sink keeps that order.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DropCellSelected(int col, int row);
        /// <summary>
        /// The order of attributes inside the brackets changes from one method to the next and has
        /// no effect. Only the DispId value ties a method to a notification.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void CheckCellChanged(int col, int row);
        /// <summary>
        /// Every Allow... event ends with an approve argument marshalled as a VARIANT by reference,
        /// so anything a handler assigns to it is visible to the caller once the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void AllowMove(int oldcol, int oldrow, int newcol, int newrow, [MarshalAs(UnmanagedType.Struct)] ref object approve);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void AllowSizeCol(int col, int row, [MarshalAs(UnmanagedType.Struct)] ref object approve);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AllowInputFormula(int col, int row, [MarshalAs(UnmanagedType.Struct)] ref object approve);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void AllowEditCell(int col, int row, [MarshalAs(UnmanagedType.Struct)] ref object approve);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AllowDelCell(int col, int row, [MarshalAs(UnmanagedType.Struct)] ref object approve);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        void AllowChartGuide(int col, int row, [MarshalAs(UnmanagedType.Struct)] ref object approve);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void LeftColChange(int oldcol, int newcol);
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TopRowChange(int oldrow, int newrow);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        void MouseLClick(int col, int row, int updn);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseRClick(int col, int row, int updn);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        void MouseDClick(int col, int row);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        void MouseMoving(int nFlags, int col, int row, int x, int y);
        /// <summary>
        /// EditFinish is the only event with two in/out arguments. text is a BSTR passed by
        /// reference, so a handler can replace the edited string and set approve in the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
        void EditFinish([MarshalAs(UnmanagedType.BStr)] ref string text, [MarshalAs(UnmanagedType.Struct)] ref object approve);
        /// <summary>
        /// 0x10 is 16, so AllowSizeRow directly follows EditFinish at 15. Hex and decimal literals
        /// are mixed in this list, so read 0x15 as 21, not 15, when checking for gaps or clashes.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AllowSizeRow(int col, int row, [MarshalAs(UnmanagedType.Struct)] ref object approve);
        [DispId(0x11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetChanged(int oldsheet, int newsheet);
        /// <summary>
        /// processed is a plain int by reference, not a VARIANT like the Allow... flags, so a
        /// handler writes an int here rather than an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
        void InputFormula(int col, int row, ref int processed);
        [DispId(0x13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SpinCellScrolled(int col, int row);
        /// <summary>
        /// 20 is written in decimal and falls between 0x13 (19) and 0x15 (21). Any new id has to
        /// differ in value, not only in spelling, from the ids already used here: 1 through 0x2f
        /// and -602.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
        void StartPrintDoc(int dc);
        [DispId(0x15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EndPrintDoc(int dc);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x16)]
        void RadioCellChanged(int col, int row);
        [DispId(0x17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelChanged(int oldcol, int oldrow, int newcol, int newrow);
        /// <summary>
        /// PrintFromPreview carries no cell position. Its only argument is a VARIANT by reference,
        /// named processed rather than approve.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x18)]
        void PrintFromPreview([MarshalAs(UnmanagedType.Struct)] ref object processed);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x19)]
        void MenuStart(int col, int row, int Section);
        [DispId(0x1a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MenuCommand(int col, int row, int itemid);
        /// <summary>
        /// name is passed in only, as a BSTR. hasguide is the in/out VARIANT through which a
        /// handler answers the query.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1b)]
        void QueryFuncGuide([MarshalAs(UnmanagedType.BStr)] string name, [MarshalAs(UnmanagedType.Struct)] ref object hasguide);
        /// <summary>
        /// parentwnd arrives as a 32-bit int. FuncGuide shares the name argument with
        /// QueryFuncGuide, at 0x1b and 0x1c (27 and 28).
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FuncGuide(int parentwnd, [MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// CalcFunc passes only the function name, return type and parameter count. CalcFuncEx at
        /// 40 passes col, row and sheet first, then those same three values.
        /// </summary>
        [DispId(0x1d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CalcFunc([MarshalAs(UnmanagedType.BStr)] string name, int rettype, int paranum);
        /// <summary>
        /// 30 is decimal, equal to 0x1e, so ButtonCellClicked sits between 0x1d (29) and 0x1f (31).
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ButtonCellClicked(int col, int row, int sheetindex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1f)]
        void AllowMerge(int c1, int r1, int c2, int r2, [MarshalAs(UnmanagedType.Struct)] ref object approve);
        /// <summary>
        /// AllowDrop has the most arguments of any event: seven, with the four corner values of the
        /// source range first, then the target cell, then approve.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AllowDrop(int col1, int row1, int col2, int row2, int dropcol, int droprow, [MarshalAs(UnmanagedType.Struct)] ref object approve);
        [DispId(0x21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AllowEditSheetLabel(int sheet, [MarshalAs(UnmanagedType.Struct)] ref object approve);
        [DispId(0x22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ChangeCell(int col, int row, [MarshalAs(UnmanagedType.BStr)] string text);
        /// <summary>
        /// All four arguments are ints passed by value, so a handler gets nothing back to the
        /// caller from this event.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x23)]
        void CompageExpanded(int type, int start, int end, int expand);
        [DispId(0x24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ChartItemActived(int col, int row, int sheet);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x25)]
        void ChartSeriesActived(int col1, int row1, int col2, int row2, int sheet);
        [DispId(0x26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnBeforePrintOnePage(int PageNo, int TotalPages);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x27)]
        void OnAfterPrintOnePage();
        /// <summary>
        /// 40 in decimal equals 0x28. Setting KeyDown's -602 aside, the ids therefore run from 1 to
        /// 0x2f (47) with no gap.
        /// </summary>
        [DispId(40), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CalcFuncEx(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr)] string name, int rettype, int paramnum);
        /// <summary>
        /// -602 is the standard stock key-down dispatch id, not part of the control's own 1..0x2f
        /// sequence. The control raises the stock event under this id, so it must stay as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-602)]
        void KeyDown(ref short KeyCode, short Shift);
        /// <summary>
        /// FormulaEdit takes 0x29 (41), the next number after CalcFuncEx at 40. KeyDown is declared
        /// between them but takes no number from the sequence.
        /// </summary>
        [DispId(0x29), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FormulaEdit(int col, int row, [MarshalAs(UnmanagedType.BStr)] string formula);
        /// <summary>
        /// bAccepted is passed by value, unlike the approve arguments, so a handler cannot change
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2a)]
        void DroptreeItemSelected(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr)] string szItemData, int bAccepted);
        /// <summary>
        /// The three float-image events (0x2b, 0x2c, 0x2d) share the same arguments: sheet, image
        /// name and imgindex, all passed in only.
        /// </summary>
        [DispId(0x2b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnAddFloatImage(int sheet, [MarshalAs(UnmanagedType.BStr)] string name, int imgindex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2c)]
        void OnSelectFloatImage(int sheet, [MarshalAs(UnmanagedType.BStr)] string name, int imgindex);
        [DispId(0x2d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnDelFloatImage(int sheet, [MarshalAs(UnmanagedType.BStr)] string name, int imgindex);
        /// <summary>
        /// InputCellFormula passes the sheet and the formula text and returns nothing. InputFormula
        /// at 0x12 passes only a cell and returns an int through processed.
        /// </summary>
        [DispId(0x2e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void InputCellFormula(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr)] string formula);
        /// <summary>
        /// 0x2f is 47, the highest id in the sequence. point is a 16-bit short, so it can hold only
        /// values from -32768 to 32767.
        /// </summary>
        [DispId(0x2f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ChartItemSelected(int page, int chartIndex, int series, short point);
    }

    /// <summary>
    /// This class implements the event interface and forwards each call to at most one stored
    /// delegate. ClassInterfaceType.None exposes only _DCellWebEvents to COM, so the control sees
    /// only the event methods.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DCellWebEvents_SinkHelper : _DCellWebEvents
    {
        /// <summary>
        /// This field holds the connection-point cookie for this sink. It starts at 0 here.
        /// </summary>
        private int m_dwCookie;
        /// <summary>
        /// There is one delegate field per event. A null field means no handler is attached, and
        /// that event is then ignored.
        /// </summary>
        private _DCellWebEvents_AllowChartGuideEventHandler m_AllowChartGuideDelegate;
        /// <summary>
        /// The fields are listed alphabetically, while the constructor clears them in DispId order.
        /// A new event therefore needs a field here, a null assignment in the constructor, a
        /// forwarder below and a DispId entry in the interface.
        /// </summary>
        private _DCellWebEvents_AllowDelCellEventHandler m_AllowDelCellDelegate;
        private _DCellWebEvents_AllowDropEventHandler m_AllowDropDelegate;
        private _DCellWebEvents_AllowEditCellEventHandler m_AllowEditCellDelegate;
        private _DCellWebEvents_AllowEditSheetLabelEventHandler m_AllowEditSheetLabelDelegate;
        private _DCellWebEvents_AllowInputFormulaEventHandler m_AllowInputFormulaDelegate;
        private _DCellWebEvents_AllowMergeEventHandler m_AllowMergeDelegate;
        private _DCellWebEvents_AllowMoveEventHandler m_AllowMoveDelegate;
        private _DCellWebEvents_AllowSizeColEventHandler m_AllowSizeColDelegate;
        private _DCellWebEvents_AllowSizeRowEventHandler m_AllowSizeRowDelegate;
        private _DCellWebEvents_ButtonCellClickedEventHandler m_ButtonCellClickedDelegate;
        private _DCellWebEvents_CalcFuncEventHandler m_CalcFuncDelegate;
        private _DCellWebEvents_CalcFuncExEventHandler m_CalcFuncExDelegate;
        private _DCellWebEvents_ChangeCellEventHandler m_ChangeCellDelegate;
        private _DCellWebEvents_ChartItemActivedEventHandler m_ChartItemActivedDelegate;
        private _DCellWebEvents_ChartItemSelectedEventHandler m_ChartItemSelectedDelegate;
        private _DCellWebEvents_ChartSeriesActivedEventHandler m_ChartSeriesActivedDelegate;
        private _DCellWebEvents_CheckCellChangedEventHandler m_CheckCellChangedDelegate;
        private _DCellWebEvents_CompageExpandedEventHandler m_CompageExpandedDelegate;
        private _DCellWebEvents_DropCellSelectedEventHandler m_DropCellSelectedDelegate;
        private _DCellWebEvents_DroptreeItemSelectedEventHandler m_DroptreeItemSelectedDelegate;
        private _DCellWebEvents_EditFinishEventHandler m_EditFinishDelegate;
        private _DCellWebEvents_EndPrintDocEventHandler m_EndPrintDocDelegate;
        private _DCellWebEvents_FormulaEditEventHandler m_FormulaEditDelegate;
        private _DCellWebEvents_FuncGuideEventHandler m_FuncGuideDelegate;
        private _DCellWebEvents_InputCellFormulaEventHandler m_InputCellFormulaDelegate;
        private _DCellWebEvents_InputFormulaEventHandler m_InputFormulaDelegate;
        private _DCellWebEvents_KeyDownEventHandler m_KeyDownDelegate;
        private _DCellWebEvents_LeftColChangeEventHandler m_LeftColChangeDelegate;
        private _DCellWebEvents_MenuCommandEventHandler m_MenuCommandDelegate;
        private _DCellWebEvents_MenuStartEventHandler m_MenuStartDelegate;
        private _DCellWebEvents_MouseDClickEventHandler m_MouseDClickDelegate;
        private _DCellWebEvents_MouseLClickEventHandler m_MouseLClickDelegate;
        private _DCellWebEvents_MouseMovingEventHandler m_MouseMovingDelegate;
        private _DCellWebEvents_MouseRClickEventHandler m_MouseRClickDelegate;
        private _DCellWebEvents_OnAddFloatImageEventHandler m_OnAddFloatImageDelegate;
        private _DCellWebEvents_OnAfterPrintOnePageEventHandler m_OnAfterPrintOnePageDelegate;
        private _DCellWebEvents_OnBeforePrintOnePageEventHandler m_OnBeforePrintOnePageDelegate;
        private _DCellWebEvents_OnDelFloatImageEventHandler m_OnDelFloatImageDelegate;
        private _DCellWebEvents_OnSelectFloatImageEventHandler m_OnSelectFloatImageDelegate;
        private _DCellWebEvents_PrintFromPreviewEventHandler m_PrintFromPreviewDelegate;
        private _DCellWebEvents_QueryFuncGuideEventHandler m_QueryFuncGuideDelegate;
        private _DCellWebEvents_RadioCellChangedEventHandler m_RadioCellChangedDelegate;
        private _DCellWebEvents_SelChangedEventHandler m_SelChangedDelegate;
        private _DCellWebEvents_SheetChangedEventHandler m_SheetChangedDelegate;
        private _DCellWebEvents_SpinCellScrolledEventHandler m_SpinCellScrolledDelegate;
        private _DCellWebEvents_StartPrintDocEventHandler m_StartPrintDocDelegate;
        private _DCellWebEvents_TopRowChangeEventHandler m_TopRowChangeDelegate;

        /// <summary>
        /// The constructor is internal, so only code in this assembly creates sinks. Every field
        /// starts cleared: no cookie and no handlers. The sink therefore does nothing until
        /// delegates are assigned.
        /// </summary>
        internal _DCellWebEvents_SinkHelper()
        {
            // These assignments give the same values the runtime already gives new fields, so the
            // state after construction does not depend on their order.
            this.m_dwCookie = 0;
            // The 48 assignments that follow, one per event, match the interface's declaration
            // order, so a missing event is easy to spot when comparing the two lists.
            this.m_DropCellSelectedDelegate = null;
            this.m_CheckCellChangedDelegate = null;
            this.m_AllowMoveDelegate = null;
            this.m_AllowSizeColDelegate = null;
            this.m_AllowInputFormulaDelegate = null;
            this.m_AllowEditCellDelegate = null;
            this.m_AllowDelCellDelegate = null;
            this.m_AllowChartGuideDelegate = null;
            this.m_LeftColChangeDelegate = null;
            this.m_TopRowChangeDelegate = null;
            this.m_MouseLClickDelegate = null;
            this.m_MouseRClickDelegate = null;
            this.m_MouseDClickDelegate = null;
            this.m_MouseMovingDelegate = null;
            this.m_EditFinishDelegate = null;
            this.m_AllowSizeRowDelegate = null;
            this.m_SheetChangedDelegate = null;
            this.m_InputFormulaDelegate = null;
            this.m_SpinCellScrolledDelegate = null;
            this.m_StartPrintDocDelegate = null;
            this.m_EndPrintDocDelegate = null;
            this.m_RadioCellChangedDelegate = null;
            this.m_SelChangedDelegate = null;
            this.m_PrintFromPreviewDelegate = null;
            this.m_MenuStartDelegate = null;
            this.m_MenuCommandDelegate = null;
            this.m_QueryFuncGuideDelegate = null;
            this.m_FuncGuideDelegate = null;
            this.m_CalcFuncDelegate = null;
            this.m_ButtonCellClickedDelegate = null;
            this.m_AllowMergeDelegate = null;
            this.m_AllowDropDelegate = null;
            this.m_AllowEditSheetLabelDelegate = null;
            this.m_ChangeCellDelegate = null;
            this.m_CompageExpandedDelegate = null;
            this.m_ChartItemActivedDelegate = null;
            this.m_ChartSeriesActivedDelegate = null;
            this.m_OnBeforePrintOnePageDelegate = null;
            this.m_OnAfterPrintOnePageDelegate = null;
            this.m_CalcFuncExDelegate = null;
            // KeyDown sits in the position where the interface declares it, between CalcFuncEx and
            // FormulaEdit, even though its DispId is -602.
            this.m_KeyDownDelegate = null;
            this.m_FormulaEditDelegate = null;
            this.m_DroptreeItemSelectedDelegate = null;
            this.m_OnAddFloatImageDelegate = null;
            this.m_OnSelectFloatImageDelegate = null;
            this.m_OnDelFloatImageDelegate = null;
            this.m_InputCellFormulaDelegate = null;
            this.m_ChartItemSelectedDelegate = null;
        }

        /// <summary>
        /// Parameters keep the interface's names and order. Here col is the column, row is the row,
        /// and approve is the approval VARIANT. Every forwarder below follows the same positional
        /// mapping.
        /// </summary>
        public void AllowChartGuide(int col, int row, ref object approve)
        {
            // The null check matters because calling an empty delegate throws
            // NullReferenceException, and that exception would surface inside the control's event
            // call. Every forwarder guards the same way.
            if (this.m_AllowChartGuideDelegate != null)
            {
                // approve is passed by ref, so whatever the handler stores reaches the control's
                // VARIANT.
                this.m_AllowChartGuideDelegate(col, row, ref approve);
            }
        }

        /// <summary>
        /// AllowDelCell has the same shape as AllowChartGuide: col, row, then approve by ref.
        /// </summary>
        public void AllowDelCell(int col, int row, ref object approve)
        {
            if (this.m_AllowDelCellDelegate != null)
            {
                // If the stored delegate combines several handlers, they run in turn on the same
                // approve variable, so each sees the value left by the one before and the last
                // writer decides the result.
                this.m_AllowDelCellDelegate(col, row, ref approve);
            }
        }

        /// <summary>
        /// The arguments are the source range (col1, row1)–(col2, row2), then the drop target
        /// (dropcol, droprow), then the approval, approve, in that order.
        /// </summary>
        public void AllowDrop(int col1, int row1, int col2, int row2, int dropcol, int droprow, ref object approve)
        {
            if (this.m_AllowDropDelegate != null)
            {
                // approve is forwarded by ref, so a handler's refusal reaches the control.
                this.m_AllowDropDelegate(col1, row1, col2, row2, dropcol, droprow, ref approve);
            }
        }

        /// <summary>
        /// AllowEditCell forwards col, row and approve in the same way as the other single-cell
        /// Allow events.
        /// </summary>
        public void AllowEditCell(int col, int row, ref object approve)
        {
            if (this.m_AllowEditCellDelegate != null)
            {
                this.m_AllowEditCellDelegate(col, row, ref approve);
            }
        }

        /// <summary>
        /// AllowEditSheetLabel is the only Allow forwarder that is keyed by a sheet index alone,
        /// with no cell position.
        /// </summary>
        public void AllowEditSheetLabel(int sheet, ref object approve)
        {
            if (this.m_AllowEditSheetLabelDelegate != null)
            {
                this.m_AllowEditSheetLabelDelegate(sheet, ref approve);
            }
        }

        /// <summary>
        /// AllowInputFormula returns a VARIANT approval, which sets it apart from InputFormula
        /// further down, which returns an int flag.
        /// </summary>
        public void AllowInputFormula(int col, int row, ref object approve)
        {
            if (this.m_AllowInputFormulaDelegate != null)
            {
                this.m_AllowInputFormulaDelegate(col, row, ref approve);
            }
        }

        /// <summary>
        /// The merge range corners arrive as (c1, r1) and (c2, r2).
        /// </summary>
        public void AllowMerge(int c1, int r1, int c2, int r2, ref object approve)
        {
            // The corners are passed on exactly as received, with no sorting. A handler must not
            // assume that c1 <= c2 or r1 <= r2.
            if (this.m_AllowMergeDelegate != null)
            {
                this.m_AllowMergeDelegate(c1, r1, c2, r2, ref approve);
            }
        }

        /// <summary>
        /// The old position arrives as (oldcol, oldrow) and the new one as (newcol, newrow).
        /// </summary>
        public void AllowMove(int oldcol, int oldrow, int newcol, int newrow, ref object approve)
        {
            // No check compares the old and new positions, so the event is forwarded even when
            // they are equal.
            if (this.m_AllowMoveDelegate != null)
            {
                this.m_AllowMoveDelegate(oldcol, oldrow, newcol, newrow, ref approve);
            }
        }

        /// <summary>
        /// AllowSizeCol also receives a row. Both size forwarders pass a (col, row) pair, so a
        /// handler tells column sizing from row sizing only by which delegate fires.
        /// </summary>
        public void AllowSizeCol(int col, int row, ref object approve)
        {
            if (this.m_AllowSizeColDelegate != null)
            {
                this.m_AllowSizeColDelegate(col, row, ref approve);
            }
        }

        /// <summary>
        /// AllowSizeRow matches AllowSizeCol argument for argument. Only the field it reads is
        /// different.
        /// </summary>
        public void AllowSizeRow(int col, int row, ref object approve)
        {
            if (this.m_AllowSizeRowDelegate != null)
            {
                this.m_AllowSizeRowDelegate(col, row, ref approve);
            }
        }

        /// <summary>
        /// sheetindex comes third, after col and row. ChartItemActived uses the same layout but
        /// names its third argument sheet.
        /// </summary>
        public void ButtonCellClicked(int col, int row, int sheetindex)
        {
            if (this.m_ButtonCellClickedDelegate != null)
            {
                this.m_ButtonCellClickedDelegate(col, row, sheetindex);
            }
        }

        /// <summary>
        /// name, rettype and paranum are passed by value, so a handler cannot return a result
        /// through this call.
        /// </summary>
        public void CalcFunc(string name, int rettype, int paranum)
        {
            if (this.m_CalcFuncDelegate != null)
            {
                this.m_CalcFuncDelegate(name, rettype, paranum);
            }
        }

        /// <summary>
        /// The order is column, row, sheet, function name, return type and parameter count. Keep it
        /// aligned with CalcFuncEx on the interface.
        /// </summary>
        public void CalcFuncEx(int col, int row, int sheet, string name, int rettype, int paramnum)
        {
            if (this.m_CalcFuncExDelegate != null)
            {
                this.m_CalcFuncExDelegate(col, row, sheet, name, rettype, paramnum);
            }
        }

        /// <summary>
        /// text is passed by value, and .NET strings are immutable, so nothing a handler does to it
        /// reaches the control. EditFinish, by contrast, takes its text by ref.
        /// </summary>
        public void ChangeCell(int col, int row, string text)
        {
            if (this.m_ChangeCellDelegate != null)
            {
                this.m_ChangeCellDelegate(col, row, text);
            }
        }

        /// <summary>
        /// ChartItemActived passes col, row and sheet through unchanged.
        /// </summary>
        public void ChartItemActived(int col, int row, int sheet)
        {
            if (this.m_ChartItemActivedDelegate != null)
            {
                this.m_ChartItemActivedDelegate(col, row, sheet);
            }
        }

        /// <summary>
        /// point is a short here, unlike the int arguments around it, because the interface
        /// declares the point index as short.
        /// </summary>
        public void ChartItemSelected(int page, int chartIndex, int series, short point)
        {
            if (this.m_ChartItemSelectedDelegate != null)
            {
                this.m_ChartItemSelectedDelegate(page, chartIndex, series, point);
            }
        }

        /// <summary>
        /// The first four arguments are the range corners (col1, row1) and (col2, row2), and sheet
        /// comes last. No argument is adjusted before the call.
        /// </summary>
        public void ChartSeriesActived(int col1, int row1, int col2, int row2, int sheet)
        {
            if (this.m_ChartSeriesActivedDelegate != null)
            {
                this.m_ChartSeriesActivedDelegate(col1, row1, col2, row2, sheet);
            }
        }

        /// <summary>
        /// CheckCellChanged and RadioCellChanged take the same (col, row) pair and differ only in
        /// which delegate they call.
        /// </summary>
        public void CheckCellChanged(int col, int row)
        {
            if (this.m_CheckCellChangedDelegate != null)
            {
                this.m_CheckCellChangedDelegate(col, row);
            }
        }

        /// <summary>
        /// The four int arguments are forwarded in the interface's order: type, start, end, expand.
        /// </summary>
        public void CompageExpanded(int type, int start, int end, int expand)
        {
            if (this.m_CompageExpandedDelegate != null)
            {
                this.m_CompageExpandedDelegate(type, start, end, expand);
            }
        }

        /// <summary>
        /// DropCellSelected forwards col and row by value. It is DispId 1 in the interface.
        /// </summary>
        public void DropCellSelected(int col, int row)
        {
            if (this.m_DropCellSelectedDelegate != null)
            {
                this.m_DropCellSelectedDelegate(col, row);
            }
        }

        /// <summary>
        /// bAccepted carries the control's int unchanged. This forwarder does not convert it to a
        /// bool.
        /// </summary>
        public void DroptreeItemSelected(int col, int row, int sheet, string szItemData, int bAccepted)
        {
            // szItemData may arrive as null from the control. This forwarder passes it on without
            // a check.
            if (this.m_DroptreeItemSelectedDelegate != null)
            {
                this.m_DroptreeItemSelectedDelegate(col, row, sheet, szItemData, bAccepted);
            }
        }

        /// <summary>
        /// Both arguments are forwarded by ref. Dropping ref here would hide the handler's new text
        /// and its approval from the control.
        /// </summary>
        public void EditFinish(ref string text, ref object approve)
        {
            if (this.m_EditFinishDelegate != null)
            {
                // When no handler is stored, text and approve keep exactly the values the control
                // passed in.
                this.m_EditFinishDelegate(ref text, ref approve);
            }
        }

        /// <summary>
        /// EndPrintDoc forwards dc unchanged, just as StartPrintDoc does.
        /// </summary>
        public void EndPrintDoc(int dc)
        {
            if (this.m_EndPrintDocDelegate != null)
            {
                this.m_EndPrintDocDelegate(dc);
            }
        }

        /// <summary>
        /// formula is passed in only, so this event reports the formula text but cannot replace it.
        /// </summary>
        public void FormulaEdit(int col, int row, string formula)
        {
            if (this.m_FormulaEditDelegate != null)
            {
                this.m_FormulaEditDelegate(col, row, formula);
            }
        }

        /// <summary>
        /// parentwnd is forwarded as the raw int the control supplied.
        /// </summary>
        public void FuncGuide(int parentwnd, string name)
        {
            if (this.m_FuncGuideDelegate != null)
            {
                this.m_FuncGuideDelegate(parentwnd, name);
            }
        }

        /// <summary>
        /// The sheet index sits between the cell and the formula text. That order differs from
        /// FormulaEdit, which has no sheet argument.
        /// </summary>
        public void InputCellFormula(int col, int row, int sheet, string formula)
        {
            if (this.m_InputCellFormulaDelegate != null)
            {
                this.m_InputCellFormulaDelegate(col, row, sheet, formula);
            }
        }

        /// <summary>
        /// processed is forwarded by ref, so the handler's flag returns to the control.
        /// </summary>
        public void InputFormula(int col, int row, ref int processed)
        {
            if (this.m_InputFormulaDelegate != null)
            {
                // When no handler is stored, processed keeps the int the control set before the
                // call.
                this.m_InputFormulaDelegate(col, row, ref processed);
            }
        }

        /// <summary>
        /// KeyCode is forwarded by ref so that a key code changed by the handler reaches the
        /// control.
        /// </summary>
        public void KeyDown(ref short KeyCode, short Shift)
        {
            // Shift is passed by value, so a handler can change only KeyCode. With no handler,
            // KeyCode comes back unchanged.
            if (this.m_KeyDownDelegate != null)
            {
                this.m_KeyDownDelegate(ref KeyCode, Shift);
            }
        }

        /// <summary>
        /// The old leftmost column comes first and the new one second.
        /// </summary>
        public void LeftColChange(int oldcol, int newcol)
        {
            if (this.m_LeftColChangeDelegate != null)
            {
                this.m_LeftColChangeDelegate(oldcol, newcol);
            }
        }

        /// <summary>
        /// MenuCommand and MenuStart both pass col and row first. The third argument is itemid here
        /// and Section in MenuStart.
        /// </summary>
        public void MenuCommand(int col, int row, int itemid)
        {
            if (this.m_MenuCommandDelegate != null)
            {
                this.m_MenuCommandDelegate(col, row, itemid);
            }
        }

        public void MenuStart(int col, int row, int Section)
        {
            if (this.m_MenuStartDelegate != null)
            {
                this.m_MenuStartDelegate(col, row, Section);
            }
        }

        /// <summary>
        /// MouseDClick passes only the cell. Unlike the left and right click events, it has no updn
        /// argument.
        /// </summary>
        public void MouseDClick(int col, int row)
        {
            if (this.m_MouseDClickDelegate != null)
            {
                this.m_MouseDClickDelegate(col, row);
            }
        }

        /// <summary>
        /// updn is passed on as the raw int, with no mapping to a bool or enum.
        /// </summary>
        public void MouseLClick(int col, int row, int updn)
        {
            if (this.m_MouseLClickDelegate != null)
            {
                this.m_MouseLClickDelegate(col, row, updn);
            }
        }

        /// <summary>
        /// The argument order differs from the click events: nFlags comes before col and row, and x
        /// and y come last.
        /// </summary>
        public void MouseMoving(int nFlags, int col, int row, int x, int y)
        {
            if (this.m_MouseMovingDelegate != null)
            {
                this.m_MouseMovingDelegate(nFlags, col, row, x, y);
            }
        }

        /// <summary>
        /// MouseRClick mirrors MouseLClick: cell first, then updn.
        /// </summary>
        public void MouseRClick(int col, int row, int updn)
        {
            if (this.m_MouseRClickDelegate != null)
            {
                this.m_MouseRClickDelegate(col, row, updn);
            }
        }

        /// <summary>
        /// OnAddFloatImage, OnSelectFloatImage and OnDelFloatImage all forward (sheet, name,
        /// imgindex) unchanged.
        /// </summary>
        public void OnAddFloatImage(int sheet, string name, int imgindex)
        {
            if (this.m_OnAddFloatImageDelegate != null)
            {
                this.m_OnAddFloatImageDelegate(sheet, name, imgindex);
            }
        }

        /// <summary>
        /// This is the only event with no arguments. It pairs with OnBeforePrintOnePage, which
        /// supplies the page number and total pages.
        /// </summary>
        public void OnAfterPrintOnePage()
        {
            // A handler here cannot tell which page has finished except from state it kept itself
            // during OnBeforePrintOnePage.
            if (this.m_OnAfterPrintOnePageDelegate != null)
            {
                this.m_OnAfterPrintOnePageDelegate();
            }
        }

        /// <summary>
        /// PageNo and TotalPages are forwarded without any check, so this code does not enforce
        /// PageNo &lt;= TotalPages.
        /// </summary>
        public void OnBeforePrintOnePage(int PageNo, int TotalPages)
        {
            if (this.m_OnBeforePrintOnePageDelegate != null)
            {
                this.m_OnBeforePrintOnePageDelegate(PageNo, TotalPages);
            }
        }

        /// <summary>
        /// OnDelFloatImage uses the same argument layout as the add and select image events.
        /// </summary>
        public void OnDelFloatImage(int sheet, string name, int imgindex)
        {
            if (this.m_OnDelFloatImageDelegate != null)
            {
                this.m_OnDelFloatImageDelegate(sheet, name, imgindex);
            }
        }

        /// <summary>
        /// OnSelectFloatImage forwards the image name and index without looking them up.
        /// </summary>
        public void OnSelectFloatImage(int sheet, string name, int imgindex)
        {
            if (this.m_OnSelectFloatImageDelegate != null)
            {
                this.m_OnSelectFloatImageDelegate(sheet, name, imgindex);
            }
        }

        /// <summary>
        /// processed is forwarded by ref so the control can read the handler's value.
        /// </summary>
        public void PrintFromPreview(ref object processed)
        {
            // When no handler is stored, processed is returned exactly as the control passed it.
            if (this.m_PrintFromPreviewDelegate != null)
            {
                this.m_PrintFromPreviewDelegate(ref processed);
            }
        }

        /// <summary>
        /// hasguide is forwarded by ref. It stays at the control's value if no handler answers.
        /// </summary>
        public void QueryFuncGuide(string name, ref object hasguide)
        {
            if (this.m_QueryFuncGuideDelegate != null)
            {
                // If a combined delegate is stored, each handler in turn sees the hasguide value
                // left by the one before.
                this.m_QueryFuncGuideDelegate(name, ref hasguide);
            }
        }

        /// <summary>
        /// RadioCellChanged has the same signature as CheckCellChanged.
        /// </summary>
        public void RadioCellChanged(int col, int row)
        {
            if (this.m_RadioCellChangedDelegate != null)
            {
                this.m_RadioCellChangedDelegate(col, row);
            }
        }

        /// <summary>
        /// The arguments are old column, old row, new column, new row, in that order.
        /// </summary>
        public void SelChanged(int oldcol, int oldrow, int newcol, int newrow)
        {
            if (this.m_SelChangedDelegate != null)
            {
                // Old and new positions are not compared, so the call is forwarded even when the
                // selection did not move.
                this.m_SelChangedDelegate(oldcol, oldrow, newcol, newrow);
            }
        }

        /// <summary>
        /// oldsheet and newsheet are forwarded unchanged, old first.
        /// </summary>
        public void SheetChanged(int oldsheet, int newsheet)
        {
            if (this.m_SheetChangedDelegate != null)
            {
                this.m_SheetChangedDelegate(oldsheet, newsheet);
            }
        }

        /// <summary>
        /// SpinCellScrolled passes only the cell position.
        /// </summary>
        public void SpinCellScrolled(int col, int row)
        {
            if (this.m_SpinCellScrolledDelegate != null)
            {
                this.m_SpinCellScrolledDelegate(col, row);
            }
        }

        /// <summary>
        /// dc is the value the control passes as an int. It is forwarded without any conversion,
        /// as is EndPrintDoc's.
        /// </summary>
        public void StartPrintDoc(int dc)
        {
            if (this.m_StartPrintDocDelegate != null)
            {
                this.m_StartPrintDocDelegate(dc);
            }
        }

        /// <summary>
        /// TopRowChange mirrors LeftColChange for the top row: old value first, then new.
        /// </summary>
        public void TopRowChange(int oldrow, int newrow)
        {
            if (this.m_TopRowChangeDelegate != null)
            {
                this.m_TopRowChangeDelegate(oldrow, newrow);
            }
        }
    }
}
