// The event delegates that aximp generates in the CellWeb wrapper (AxCELLWEB50Lib): one per event,
// taking the sender and the event's argument class.
namespace AxCELLWEB50Lib
{
    /// <summary>
    /// This delegate shares its name with the CELLWEB50Lib delegate that takes col, row and ref
    /// approve, but not its signature. Code that imports both namespaces must qualify which one it
    /// means.
    /// </summary>
    public delegate void _DCellWebEvents_AllowChartGuideEventHandler(object sender, _DCellWebEvents_AllowChartGuideEvent e);
    /// <summary>
    /// Its CELLWEB50Lib namesake passes col, row and a ref approve object.
    /// </summary>
    public delegate void _DCellWebEvents_AllowDelCellEventHandler(object sender, _DCellWebEvents_AllowDelCellEvent e);
    /// <summary>
    /// Its CELLWEB50Lib namesake passes seven values: col1, row1, col2, row2, dropcol, droprow and
    /// ref approve.
    /// </summary>
    public delegate void _DCellWebEvents_AllowDropEventHandler(object sender, _DCellWebEvents_AllowDropEvent e);
    /// <summary>
    /// The namesake passes col, row and ref approve, like AllowDelCell.
    /// </summary>
    public delegate void _DCellWebEvents_AllowEditCellEventHandler(object sender, _DCellWebEvents_AllowEditCellEvent e);
    /// <summary>
    /// The namesake passes only a sheet index and ref approve, with no cell.
    /// </summary>
    public delegate void _DCellWebEvents_AllowEditSheetLabelEventHandler(object sender, _DCellWebEvents_AllowEditSheetLabelEvent e);
    public delegate void _DCellWebEvents_AllowInputFormulaEventHandler(object sender, _DCellWebEvents_AllowInputFormulaEvent e);
    /// <summary>
    /// The namesake gives the range corners c1, r1, c2 and r2, then ref approve.
    /// </summary>
    public delegate void _DCellWebEvents_AllowMergeEventHandler(object sender, _DCellWebEvents_AllowMergeEvent e);
    /// <summary>
    /// The namesake gives oldcol, oldrow, newcol and newrow, then ref approve.
    /// </summary>
    public delegate void _DCellWebEvents_AllowMoveEventHandler(object sender, _DCellWebEvents_AllowMoveEvent e);
    public delegate void _DCellWebEvents_AllowSizeColEventHandler(object sender, _DCellWebEvents_AllowSizeColEvent e);
    public delegate void _DCellWebEvents_AllowSizeRowEventHandler(object sender, _DCellWebEvents_AllowSizeRowEvent e);
    /// <summary>
    /// The namesake adds sheetindex to col and row.
    /// </summary>
    public delegate void _DCellWebEvents_ButtonCellClickedEventHandler(object sender, _DCellWebEvents_ButtonCellClickedEvent e);
    /// <summary>
    /// The namesake passes name, rettype and paranum but no cell. CalcFuncEx's namesake puts col,
    /// row and sheet in front of the same values.
    /// </summary>
    public delegate void _DCellWebEvents_CalcFuncEventHandler(object sender, _DCellWebEvents_CalcFuncEvent e);
    public delegate void _DCellWebEvents_CalcFuncExEventHandler(object sender, _DCellWebEvents_CalcFuncExEvent e);
    /// <summary>
    /// The namesake passes text as a by-value string after col and row.
    /// </summary>
    public delegate void _DCellWebEvents_ChangeCellEventHandler(object sender, _DCellWebEvents_ChangeCellEvent e);
    public delegate void _DCellWebEvents_ChartItemActivedEventHandler(object sender, _DCellWebEvents_ChartItemActivedEvent e);
    public delegate void _DCellWebEvents_ChartItemSelectedEventHandler(object sender, _DCellWebEvents_ChartItemSelectedEvent e);
    public delegate void _DCellWebEvents_ChartSeriesActivedEventHandler(object sender, _DCellWebEvents_ChartSeriesActivedEvent e);
    /// <summary>
    /// CheckCellChanged, RadioCellChanged, SpinCellScrolled and DropCellSelected all have
    /// CELLWEB50Lib namesakes that pass only col and row.
    /// </summary>
    public delegate void _DCellWebEvents_CheckCellChangedEventHandler(object sender, _DCellWebEvents_CheckCellChangedEvent e);
    /// <summary>
    /// The namesake passes four ints: type, start, end and expand.
    /// </summary>
    public delegate void _DCellWebEvents_CompageExpandedEventHandler(object sender, _DCellWebEvents_CompageExpandedEvent e);
    public delegate void _DCellWebEvents_DropCellSelectedEventHandler(object sender, _DCellWebEvents_DropCellSelectedEvent e);
    /// <summary>
    /// The namesake passes col, row, sheet, the szItemData string and an int bAccepted.
    /// </summary>
    public delegate void _DCellWebEvents_DroptreeItemSelectedEventHandler(object sender, _DCellWebEvents_DroptreeItemSelectedEvent e);
    /// <summary>
    /// The namesake passes both text and approve by ref.
    /// </summary>
    public delegate void _DCellWebEvents_EditFinishEventHandler(object sender, _DCellWebEvents_EditFinishEvent e);
    /// <summary>
    /// EndPrintDoc's and StartPrintDoc's namesakes each take a single int named dc.
    /// </summary>
    public delegate void _DCellWebEvents_EndPrintDocEventHandler(object sender, _DCellWebEvents_EndPrintDocEvent e);
    public delegate void _DCellWebEvents_FormulaEditEventHandler(object sender, _DCellWebEvents_FormulaEditEvent e);
    public delegate void _DCellWebEvents_FuncGuideEventHandler(object sender, _DCellWebEvents_FuncGuideEvent e);
    public delegate void _DCellWebEvents_InputCellFormulaEventHandler(object sender, _DCellWebEvents_InputCellFormulaEvent e);
    public delegate void _DCellWebEvents_InputFormulaEventHandler(object sender, _DCellWebEvents_InputFormulaEvent e);
    /// <summary>
    /// The namesake passes KeyCode by ref as a short and Shift by value.
    /// </summary>
    public delegate void _DCellWebEvents_KeyDownEventHandler(object sender, _DCellWebEvents_KeyDownEvent e);
    public delegate void _DCellWebEvents_LeftColChangeEventHandler(object sender, _DCellWebEvents_LeftColChangeEvent e);
    public delegate void _DCellWebEvents_MenuCommandEventHandler(object sender, _DCellWebEvents_MenuCommandEvent e);
    public delegate void _DCellWebEvents_MenuStartEventHandler(object sender, _DCellWebEvents_MenuStartEvent e);
    public delegate void _DCellWebEvents_MouseDClickEventHandler(object sender, _DCellWebEvents_MouseDClickEvent e);
    public delegate void _DCellWebEvents_MouseLClickEventHandler(object sender, _DCellWebEvents_MouseLClickEvent e);
    /// <summary>
    /// The namesake passes five ints: nFlags, col, row, x and y.
    /// </summary>
    public delegate void _DCellWebEvents_MouseMovingEventHandler(object sender, _DCellWebEvents_MouseMovingEvent e);
    public delegate void _DCellWebEvents_MouseRClickEventHandler(object sender, _DCellWebEvents_MouseRClickEvent e);
    public delegate void _DCellWebEvents_OnAddFloatImageEventHandler(object sender, _DCellWebEvents_OnAddFloatImageEvent e);
    /// <summary>
    /// The namesake passes PageNo and TotalPages.
    /// </summary>
    public delegate void _DCellWebEvents_OnBeforePrintOnePageEventHandler(object sender, _DCellWebEvents_OnBeforePrintOnePageEvent e);
    public delegate void _DCellWebEvents_OnDelFloatImageEventHandler(object sender, _DCellWebEvents_OnDelFloatImageEvent e);
    /// <summary>
    /// The OnAddFloatImage, OnSelectFloatImage and OnDelFloatImage namesakes all pass sheet, name
    /// and imgindex.
    /// </summary>
    public delegate void _DCellWebEvents_OnSelectFloatImageEventHandler(object sender, _DCellWebEvents_OnSelectFloatImageEvent e);
    /// <summary>
    /// The namesake takes only a ref processed object.
    /// </summary>
    public delegate void _DCellWebEvents_PrintFromPreviewEventHandler(object sender, _DCellWebEvents_PrintFromPreviewEvent e);
    public delegate void _DCellWebEvents_QueryFuncGuideEventHandler(object sender, _DCellWebEvents_QueryFuncGuideEvent e);
    public delegate void _DCellWebEvents_RadioCellChangedEventHandler(object sender, _DCellWebEvents_RadioCellChangedEvent e);
    /// <summary>
    /// The namesake passes oldcol, oldrow, newcol and newrow, and has no approval value.
    /// </summary>
    public delegate void _DCellWebEvents_SelChangedEventHandler(object sender, _DCellWebEvents_SelChangedEvent e);
    public delegate void _DCellWebEvents_SheetChangedEventHandler(object sender, _DCellWebEvents_SheetChangedEvent e);
    public delegate void _DCellWebEvents_SpinCellScrolledEventHandler(object sender, _DCellWebEvents_SpinCellScrolledEvent e);
    public delegate void _DCellWebEvents_StartPrintDocEventHandler(object sender, _DCellWebEvents_StartPrintDocEvent e);
    /// <summary>
    /// The namesake passes oldrow and newrow, as LeftColChange's namesake passes oldcol and newcol.
    /// </summary>
    public delegate void _DCellWebEvents_TopRowChangeEventHandler(object sender, _DCellWebEvents_TopRowChangeEvent e);
}
