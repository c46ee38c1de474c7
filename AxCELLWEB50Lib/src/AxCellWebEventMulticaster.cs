/*
 * Receives the spreadsheet control's event callbacks through the CELLWEB50Lib._DCellWebEvents
 * interface and forwards each one to the owning AxCellWeb. Every callback packs its arguments into
 * a matching event object, or a bare EventArgs when there are none. It then calls the parent's
 * RaiseOn method for that event, with the parent as sender. Callbacks with ref parameters read the
 * values back out of the event object after the Raise call, which is how handlers on the parent
 * answer the caller, for instance by vetoing a move or rewriting edited text. The only state is
 * the parent reference set at construction.
 */
namespace AxCELLWEB50Lib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ClassInterfaceType.None keeps COM interop from generating a class interface, so COM clients
    /// see this type only through the interfaces it implements, here _DCellWebEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxCellWebEventMulticaster : CELLWEB50Lib._DCellWebEvents {
        /// <summary>
        /// Owner that receives every forwarded event and is also passed as the sender; it is set
        /// once in the constructor and never reassigned.
        /// </summary>
        private AxCellWeb parent;
        
        /// <summary>
        /// No null check is made: with a null parent each callback throws NullReferenceException at
        /// its Raise call rather than at construction.
        /// </summary>
        public AxCellWebEventMulticaster(AxCellWeb parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Notification-only callback: nothing flows back to the caller, so once the parent's Raise
        /// returns, any change a handler makes to e is dropped.
        /// </summary>
        public virtual void DropCellSelected(int col, int row) {
            _DCellWebEvents_DropCellSelectedEvent e = new _DCellWebEvents_DropCellSelectedEvent(col, row);
            parent.RaiseOnDropCellSelected(this.parent, e);
        }
        
        public virtual void CheckCellChanged(int col, int row) {
            _DCellWebEvents_CheckCellChangedEvent e = new _DCellWebEvents_CheckCellChangedEvent(col, row);
            parent.RaiseOnCheckCellChanged(this.parent, e);
        }
        
        /// <summary>
        /// The approve value arrives from the caller, is stored in the event object so handlers can
        /// inspect or replace it, and is written back after the Raise call; moving the copy-back
        /// above the call would hand the caller its own value unchanged. Example: if a handler sets
        /// e.approve to false, the caller's approve is false when this method returns.
        /// </summary>
        public virtual void AllowMove(int oldcol, int oldrow, int newcol, int newrow, ref object approve) {
            _DCellWebEvents_AllowMoveEvent e = new _DCellWebEvents_AllowMoveEvent(oldcol, oldrow, newcol, newrow, approve);
            parent.RaiseOnAllowMove(this.parent, e);
            approve = e.approve;
        }
        
        /// <summary>
        /// Same ask-and-answer pattern as AllowMove, keyed on a single cell position; if the Raise
        /// call throws, the copy-back line is never reached and approve keeps the value it came in
        /// with.
        /// </summary>
        public virtual void AllowSizeCol(int col, int row, ref object approve) {
            _DCellWebEvents_AllowSizeColEvent e = new _DCellWebEvents_AllowSizeColEvent(col, row, approve);
            parent.RaiseOnAllowSizeCol(this.parent, e);
            approve = e.approve;
        }
        
        public virtual void AllowInputFormula(int col, int row, ref object approve) {
            _DCellWebEvents_AllowInputFormulaEvent e = new _DCellWebEvents_AllowInputFormulaEvent(col, row, approve);
            parent.RaiseOnAllowInputFormula(this.parent, e);
            approve = e.approve;
        }
        
        public virtual void AllowEditCell(int col, int row, ref object approve) {
            _DCellWebEvents_AllowEditCellEvent e = new _DCellWebEvents_AllowEditCellEvent(col, row, approve);
            parent.RaiseOnAllowEditCell(this.parent, e);
            approve = e.approve;
        }
        
        public virtual void AllowDelCell(int col, int row, ref object approve) {
            _DCellWebEvents_AllowDelCellEvent e = new _DCellWebEvents_AllowDelCellEvent(col, row, approve);
            parent.RaiseOnAllowDelCell(this.parent, e);
            approve = e.approve;
        }
        
        public virtual void AllowChartGuide(int col, int row, ref object approve) {
            _DCellWebEvents_AllowChartGuideEvent e = new _DCellWebEvents_AllowChartGuideEvent(col, row, approve);
            parent.RaiseOnAllowChartGuide(this.parent, e);
            approve = e.approve;
        }
        
        /// <summary>
        /// LeftColChange and TopRowChange forward an old and new index pair; no range or ordering
        /// check is made, so handlers get the values exactly as the caller gave them.
        /// </summary>
        public virtual void LeftColChange(int oldcol, int newcol) {
            _DCellWebEvents_LeftColChangeEvent e = new _DCellWebEvents_LeftColChangeEvent(oldcol, newcol);
            parent.RaiseOnLeftColChange(this.parent, e);
        }
        
        public virtual void TopRowChange(int oldrow, int newrow) {
            _DCellWebEvents_TopRowChangeEvent e = new _DCellWebEvents_TopRowChangeEvent(oldrow, newrow);
            parent.RaiseOnTopRowChange(this.parent, e);
        }
        
        /// <summary>
        /// updn is passed through untouched and is not interpreted here; MouseRClick below follows
        /// the same shape.
        /// </summary>
        public virtual void MouseLClick(int col, int row, int updn) {
            _DCellWebEvents_MouseLClickEvent e = new _DCellWebEvents_MouseLClickEvent(col, row, updn);
            parent.RaiseOnMouseLClick(this.parent, e);
        }
        
        public virtual void MouseRClick(int col, int row, int updn) {
            _DCellWebEvents_MouseRClickEvent e = new _DCellWebEvents_MouseRClickEvent(col, row, updn);
            parent.RaiseOnMouseRClick(this.parent, e);
        }
        
        public virtual void MouseDClick(int col, int row) {
            _DCellWebEvents_MouseDClickEvent e = new _DCellWebEvents_MouseDClickEvent(col, row);
            parent.RaiseOnMouseDClick(this.parent, e);
        }
        
        /// <summary>
        /// All five values, including nFlags and the x and y coordinates, are copied into the event
        /// object as is; nothing comes back to the caller.
        /// </summary>
        public virtual void MouseMoving(int nFlags, int col, int row, int x, int y) {
            _DCellWebEvents_MouseMovingEvent e = new _DCellWebEvents_MouseMovingEvent(nFlags, col, row, x, y);
            parent.RaiseOnMouseMoving(this.parent, e);
        }
        
        /// <summary>
        /// Two ref values come back here: both text and approve are read from e after the Raise
        /// call, so a handler may rewrite the finished text, decide approval, or both. A handler
        /// that only sets e.approve still causes e.text to be returned, holding whatever the event
        /// object carries.
        /// </summary>
        public virtual void EditFinish(ref string text, ref object approve) {
            _DCellWebEvents_EditFinishEvent e = new _DCellWebEvents_EditFinishEvent(text, approve);
            parent.RaiseOnEditFinish(this.parent, e);
            text = e.text;
            approve = e.approve;
        }
        
        public virtual void AllowSizeRow(int col, int row, ref object approve) {
            _DCellWebEvents_AllowSizeRowEvent e = new _DCellWebEvents_AllowSizeRowEvent(col, row, approve);
            parent.RaiseOnAllowSizeRow(this.parent, e);
            approve = e.approve;
        }
        
        public virtual void SheetChanged(int oldsheet, int newsheet) {
            _DCellWebEvents_SheetChangedEvent e = new _DCellWebEvents_SheetChangedEvent(oldsheet, newsheet);
            parent.RaiseOnSheetChanged(this.parent, e);
        }
        
        /// <summary>
        /// processed is an int here, unlike the object-typed approve values elsewhere, and is
        /// copied back from e.processed after the handlers run.
        /// </summary>
        public virtual void InputFormula(int col, int row, ref int processed) {
            _DCellWebEvents_InputFormulaEvent e = new _DCellWebEvents_InputFormulaEvent(col, row, processed);
            parent.RaiseOnInputFormula(this.parent, e);
            processed = e.processed;
        }
        
        public virtual void SpinCellScrolled(int col, int row) {
            _DCellWebEvents_SpinCellScrolledEvent e = new _DCellWebEvents_SpinCellScrolledEvent(col, row);
            parent.RaiseOnSpinCellScrolled(this.parent, e);
        }
        
        /// <summary>
        /// dc is forwarded as an int for handlers; StartPrintDoc and EndPrintDoc share this shape
        /// and return nothing.
        /// </summary>
        public virtual void StartPrintDoc(int dc) {
            _DCellWebEvents_StartPrintDocEvent e = new _DCellWebEvents_StartPrintDocEvent(dc);
            parent.RaiseOnStartPrintDoc(this.parent, e);
        }
        
        public virtual void EndPrintDoc(int dc) {
            _DCellWebEvents_EndPrintDocEvent e = new _DCellWebEvents_EndPrintDocEvent(dc);
            parent.RaiseOnEndPrintDoc(this.parent, e);
        }
        
        public virtual void RadioCellChanged(int col, int row) {
            _DCellWebEvents_RadioCellChangedEvent e = new _DCellWebEvents_RadioCellChangedEvent(col, row);
            parent.RaiseOnRadioCellChanged(this.parent, e);
        }
        
        public virtual void SelChanged(int oldcol, int oldrow, int newcol, int newrow) {
            _DCellWebEvents_SelChangedEvent e = new _DCellWebEvents_SelChangedEvent(oldcol, oldrow, newcol, newrow);
            parent.RaiseOnSelChanged(this.parent, e);
        }
        
        /// <summary>
        /// Here processed is object-typed, so a handler can place any value in e.processed for the
        /// caller to read back.
        /// </summary>
        public virtual void PrintFromPreview(ref object processed) {
            _DCellWebEvents_PrintFromPreviewEvent e = new _DCellWebEvents_PrintFromPreviewEvent(processed);
            parent.RaiseOnPrintFromPreview(this.parent, e);
            processed = e.processed;
        }
        
        public virtual void MenuStart(int col, int row, int section) {
            _DCellWebEvents_MenuStartEvent e = new _DCellWebEvents_MenuStartEvent(col, row, section);
            parent.RaiseOnMenuStart(this.parent, e);
        }
        
        public virtual void MenuCommand(int col, int row, int itemid) {
            _DCellWebEvents_MenuCommandEvent e = new _DCellWebEvents_MenuCommandEvent(col, row, itemid);
            parent.RaiseOnMenuCommand(this.parent, e);
        }
        
        /// <summary>
        /// hasguide is the only answer returned; name is passed by value and is not copied back.
        /// </summary>
        public virtual void QueryFuncGuide(string name, ref object hasguide) {
            _DCellWebEvents_QueryFuncGuideEvent e = new _DCellWebEvents_QueryFuncGuideEvent(name, hasguide);
            parent.RaiseOnQueryFuncGuide(this.parent, e);
            hasguide = e.hasguide;
        }
        
        public virtual void FuncGuide(int parentwnd, string name) {
            _DCellWebEvents_FuncGuideEvent e = new _DCellWebEvents_FuncGuideEvent(parentwnd, name);
            parent.RaiseOnFuncGuide(this.parent, e);
        }
        
        /// <summary>
        /// name, rettype and paranum are all passed by value with no ref parameter, so any result a
        /// handler computes cannot travel back through this method; CalcFuncEx below adds the cell
        /// position and sheet in the same way.
        /// </summary>
        public virtual void CalcFunc(string name, int rettype, int paranum) {
            _DCellWebEvents_CalcFuncEvent e = new _DCellWebEvents_CalcFuncEvent(name, rettype, paranum);
            parent.RaiseOnCalcFunc(this.parent, e);
        }
        
        public virtual void ButtonCellClicked(int col, int row, int sheetindex) {
            _DCellWebEvents_ButtonCellClickedEvent e = new _DCellWebEvents_ButtonCellClickedEvent(col, row, sheetindex);
            parent.RaiseOnButtonCellClicked(this.parent, e);
        }
        
        /// <summary>
        /// c1, r1, c2 and r2 go into the event object in that order; approve is copied back as in
        /// AllowMove.
        /// </summary>
        public virtual void AllowMerge(int c1, int r1, int c2, int r2, ref object approve) {
            _DCellWebEvents_AllowMergeEvent e = new _DCellWebEvents_AllowMergeEvent(c1, r1, c2, r2, approve);
            parent.RaiseOnAllowMerge(this.parent, e);
            approve = e.approve;
        }
        
        /// <summary>
        /// Forwards to RaiseOnAllowDropEvent rather than a name matching the callback; the six
        /// positions go into the event object and only approve is copied back.
        /// </summary>
        public virtual void AllowDrop(int col1, int row1, int col2, int row2, int dropcol, int droprow, ref object approve) {
            _DCellWebEvents_AllowDropEvent e = new _DCellWebEvents_AllowDropEvent(col1, row1, col2, row2, dropcol, droprow, approve);
            parent.RaiseOnAllowDropEvent(this.parent, e);
            approve = e.approve;
        }
        
        public virtual void AllowEditSheetLabel(int sheet, ref object approve) {
            _DCellWebEvents_AllowEditSheetLabelEvent e = new _DCellWebEvents_AllowEditSheetLabelEvent(sheet, approve);
            parent.RaiseOnAllowEditSheetLabel(this.parent, e);
            approve = e.approve;
        }
        
        /// <summary>
        /// text is passed by value here, unlike EditFinish, so handler edits to it do not reach the
        /// caller.
        /// </summary>
        public virtual void ChangeCell(int col, int row, string text) {
            _DCellWebEvents_ChangeCellEvent e = new _DCellWebEvents_ChangeCellEvent(col, row, text);
            parent.RaiseOnChangeCell(this.parent, e);
        }
        
        public virtual void CompageExpanded(int type, int start, int end, int expand) {
            _DCellWebEvents_CompageExpandedEvent e = new _DCellWebEvents_CompageExpandedEvent(type, start, end, expand);
            parent.RaiseOnCompageExpanded(this.parent, e);
        }
        
        public virtual void ChartItemActived(int col, int row, int sheet) {
            _DCellWebEvents_ChartItemActivedEvent e = new _DCellWebEvents_ChartItemActivedEvent(col, row, sheet);
            parent.RaiseOnChartItemActived(this.parent, e);
        }
        
        public virtual void ChartSeriesActived(int col1, int row1, int col2, int row2, int sheet) {
            _DCellWebEvents_ChartSeriesActivedEvent e = new _DCellWebEvents_ChartSeriesActivedEvent(col1, row1, col2, row2, sheet);
            parent.RaiseOnChartSeriesActived(this.parent, e);
        }
        
        public virtual void OnBeforePrintOnePage(int pageNo, int totalPages) {
            _DCellWebEvents_OnBeforePrintOnePageEvent e = new _DCellWebEvents_OnBeforePrintOnePageEvent(pageNo, totalPages);
            parent.RaiseOnOnBeforePrintOnePage(this.parent, e);
        }
        
        /// <summary>
        /// No arguments exist for this callback, so a plain System.EventArgs is created instead of
        /// a dedicated event class.
        /// </summary>
        public virtual void OnAfterPrintOnePage() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnAfterPrintOnePage(this.parent, e);
        }
        
        public virtual void CalcFuncEx(int col, int row, int sheet, string name, int rettype, int paramnum) {
            _DCellWebEvents_CalcFuncExEvent e = new _DCellWebEvents_CalcFuncExEvent(col, row, sheet, name, rettype, paramnum);
            parent.RaiseOnCalcFuncEx(this.parent, e);
        }
        
        /// <summary>
        /// Only keyCode is a ref parameter, so only it is written back; a handler can change
        /// e.keyCode to substitute the key the caller sees, while shift is passed by value and not
        /// copied back.
        /// </summary>
        public virtual void KeyDown(ref short keyCode, short shift) {
            _DCellWebEvents_KeyDownEvent e = new _DCellWebEvents_KeyDownEvent(keyCode, shift);
            parent.RaiseOnKeyDownEvent(this.parent, e);
            keyCode = e.keyCode;
        }
        
        public virtual void FormulaEdit(int col, int row, string formula) {
            _DCellWebEvents_FormulaEditEvent e = new _DCellWebEvents_FormulaEditEvent(col, row, formula);
            parent.RaiseOnFormulaEdit(this.parent, e);
        }
        
        /// <summary>
        /// bAccepted is passed by value, so a handler cannot report acceptance back through it; the
        /// caller sees no change.
        /// </summary>
        public virtual void DroptreeItemSelected(int col, int row, int sheet, string szItemData, int bAccepted) {
            _DCellWebEvents_DroptreeItemSelectedEvent e = new _DCellWebEvents_DroptreeItemSelectedEvent(col, row, sheet, szItemData, bAccepted);
            parent.RaiseOnDroptreeItemSelected(this.parent, e);
        }
        
        /// <summary>
        /// The three float-image callbacks share one shape: sheet, name and imgindex go out,
        /// nothing comes back.
        /// </summary>
        public virtual void OnAddFloatImage(int sheet, string name, int imgindex) {
            _DCellWebEvents_OnAddFloatImageEvent e = new _DCellWebEvents_OnAddFloatImageEvent(sheet, name, imgindex);
            parent.RaiseOnOnAddFloatImage(this.parent, e);
        }
        
        public virtual void OnSelectFloatImage(int sheet, string name, int imgindex) {
            _DCellWebEvents_OnSelectFloatImageEvent e = new _DCellWebEvents_OnSelectFloatImageEvent(sheet, name, imgindex);
            parent.RaiseOnOnSelectFloatImage(this.parent, e);
        }
        
        public virtual void OnDelFloatImage(int sheet, string name, int imgindex) {
            _DCellWebEvents_OnDelFloatImageEvent e = new _DCellWebEvents_OnDelFloatImageEvent(sheet, name, imgindex);
            parent.RaiseOnOnDelFloatImage(this.parent, e);
        }
        
        public virtual void InputCellFormula(int col, int row, int sheet, string formula) {
            _DCellWebEvents_InputCellFormulaEvent e = new _DCellWebEvents_InputCellFormulaEvent(col, row, sheet, formula);
            parent.RaiseOnInputCellFormula(this.parent, e);
        }
        
        /// <summary>
        /// point is a short while the other three values are int; they are forwarded as is and
        /// nothing is returned.
        /// </summary>
        public virtual void ChartItemSelected(int page, int chartIndex, int series, short point) {
            _DCellWebEvents_ChartItemSelectedEvent e = new _DCellWebEvents_ChartItemSelectedEvent(page, chartIndex, series, point);
            parent.RaiseOnChartItemSelected(this.parent, e);
        }
    }
}
