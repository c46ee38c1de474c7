// The event delegates that tlbimp generates next to the CellWeb control's event interface
// (_DCellWebEvents): one per event, with the event method's parameters.
namespace CELLWEB50Lib
{
    /// <summary>
    /// Notifications like this one send nothing back to the control. Every parameter is passed by
    /// value, so a handler can only read col and row.
    /// </summary>
    public delegate void _DCellWebEvents_DropCellSelectedEventHandler(int col, int row);
    public delegate void _DCellWebEvents_CheckCellChangedEventHandler(int col, int row);
    /// <summary>
    /// approve is a ref object, so whatever the handler assigns flows back to the control when the
    /// handler returns. If the handler leaves it untouched, the value passed in goes back
    /// unchanged.
    /// </summary>
    public delegate void _DCellWebEvents_AllowMoveEventHandler(int oldcol, int oldrow, int newcol, int newrow, ref object approve);
    public delegate void _DCellWebEvents_AllowSizeColEventHandler(int col, int row, ref object approve);
    public delegate void _DCellWebEvents_AllowInputFormulaEventHandler(int col, int row, ref object approve);
    public delegate void _DCellWebEvents_AllowEditCellEventHandler(int col, int row, ref object approve);
    public delegate void _DCellWebEvents_AllowDelCellEventHandler(int col, int row, ref object approve);
    public delegate void _DCellWebEvents_AllowChartGuideEventHandler(int col, int row, ref object approve);
    /// <summary>
    /// LeftColChange and TopRowChange report only an old and a new index, not a cell.
    /// </summary>
    public delegate void _DCellWebEvents_LeftColChangeEventHandler(int oldcol, int newcol);
    public delegate void _DCellWebEvents_TopRowChangeEventHandler(int oldrow, int newrow);
    public delegate void _DCellWebEvents_MouseLClickEventHandler(int col, int row, int updn);
    public delegate void _DCellWebEvents_MouseRClickEventHandler(int col, int row, int updn);
    public delegate void _DCellWebEvents_MouseDClickEventHandler(int col, int row);
    /// <summary>
    /// nFlags comes first, then col and row, then x and y, and a handler must take them in exactly
    /// this order.
    /// </summary>
    public delegate void _DCellWebEvents_MouseMovingEventHandler(int nFlags, int col, int row, int x, int y);
    /// <summary>
    /// Both text and approve are passed by ref, so a handler can replace the finished text as well
    /// as set approve.
    /// </summary>
    public delegate void _DCellWebEvents_EditFinishEventHandler(ref string text, ref object approve);
    public delegate void _DCellWebEvents_AllowSizeRowEventHandler(int col, int row, ref object approve);
    public delegate void _DCellWebEvents_SheetChangedEventHandler(int oldsheet, int newsheet);
    /// <summary>
    /// Here processed is a ref int, unlike the ref object processed of PrintFromPreview, so one
    /// handler cannot serve both events.
    /// </summary>
    public delegate void _DCellWebEvents_InputFormulaEventHandler(int col, int row, ref int processed);
    public delegate void _DCellWebEvents_SpinCellScrolledEventHandler(int col, int row);
    public delegate void _DCellWebEvents_StartPrintDocEventHandler(int dc);
    public delegate void _DCellWebEvents_EndPrintDocEventHandler(int dc);
    public delegate void _DCellWebEvents_RadioCellChangedEventHandler(int col, int row);
    public delegate void _DCellWebEvents_SelChangedEventHandler(int oldcol, int oldrow, int newcol, int newrow);
    public delegate void _DCellWebEvents_PrintFromPreviewEventHandler(ref object processed);
    public delegate void _DCellWebEvents_MenuStartEventHandler(int col, int row, int Section);
    public delegate void _DCellWebEvents_MenuCommandEventHandler(int col, int row, int itemid);
    /// <summary>
    /// hasguide is the only value a handler can send back for this event; name is passed by value.
    /// </summary>
    public delegate void _DCellWebEvents_QueryFuncGuideEventHandler(string name, ref object hasguide);
    public delegate void _DCellWebEvents_FuncGuideEventHandler(int parentwnd, string name);
    /// <summary>
    /// CalcFunc names no cell. CalcFuncEx adds col, row and sheet in front of the same name, return
    /// type and count.
    /// </summary>
    public delegate void _DCellWebEvents_CalcFuncEventHandler(string name, int rettype, int paranum);
    public delegate void _DCellWebEvents_ButtonCellClickedEventHandler(int col, int row, int sheetindex);
    public delegate void _DCellWebEvents_AllowMergeEventHandler(int c1, int r1, int c2, int r2, ref object approve);
    /// <summary>
    /// The seven parameters are the col1/row1 to col2/row2 range, then dropcol and droprow, with
    /// ref approve last.
    /// </summary>
    public delegate void _DCellWebEvents_AllowDropEventHandler(int col1, int row1, int col2, int row2, int dropcol, int droprow, ref object approve);
    public delegate void _DCellWebEvents_AllowEditSheetLabelEventHandler(int sheet, ref object approve);
    public delegate void _DCellWebEvents_ChangeCellEventHandler(int col, int row, string text);
    public delegate void _DCellWebEvents_CompageExpandedEventHandler(int type, int start, int end, int expand);
    public delegate void _DCellWebEvents_ChartItemActivedEventHandler(int col, int row, int sheet);
    public delegate void _DCellWebEvents_ChartSeriesActivedEventHandler(int col1, int row1, int col2, int row2, int sheet);
    public delegate void _DCellWebEvents_OnBeforePrintOnePageEventHandler(int PageNo, int TotalPages);
    /// <summary>
    /// This delegate takes no parameters, so a handler learns nothing from the event about which
    /// page was printed.
    /// </summary>
    public delegate void _DCellWebEvents_OnAfterPrintOnePageEventHandler();
    public delegate void _DCellWebEvents_CalcFuncExEventHandler(int col, int row, int sheet, string name, int rettype, int paramnum);
    /// <summary>
    /// KeyCode is a ref short, so a handler can change it; Shift is passed by value.
    /// </summary>
    public delegate void _DCellWebEvents_KeyDownEventHandler(ref short KeyCode, short Shift);
    public delegate void _DCellWebEvents_FormulaEditEventHandler(int col, int row, string formula);
    /// <summary>
    /// bAccepted is an int passed by value, so assigning it inside the handler does not reach the
    /// control.
    /// </summary>
    public delegate void _DCellWebEvents_DroptreeItemSelectedEventHandler(int col, int row, int sheet, string szItemData, int bAccepted);
    public delegate void _DCellWebEvents_OnAddFloatImageEventHandler(int sheet, string name, int imgindex);
    public delegate void _DCellWebEvents_OnSelectFloatImageEventHandler(int sheet, string name, int imgindex);
    public delegate void _DCellWebEvents_OnDelFloatImageEventHandler(int sheet, string name, int imgindex);
    public delegate void _DCellWebEvents_InputCellFormulaEventHandler(int col, int row, int sheet, string formula);
    /// <summary>
    /// point is a short, unlike the int page, chartIndex and series before it.
    /// </summary>
    public delegate void _DCellWebEvents_ChartItemSelectedEventHandler(int page, int chartIndex, int series, short point);
}
