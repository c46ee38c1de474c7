/*
 * Exposes a spreadsheet ActiveX control's per-cell font, font style, font size, border and
 * border-color operations to .NET, and relays the control's COM events to .NET subscribers. Every
 * getter and setter checks that the typed COM interface in ocx has been obtained; if not, it
 * throws AxHost.InvalidActiveXStateException, and otherwise it forwards its arguments unchanged.
 * AttachInterfaces fills ocx from GetOcx, and CreateSink then uses that same ocx to connect an
 * event multicaster to the _DCellWebEvents connection point, keeping the cookie that DetachSink
 * later disconnects. The internal Raise methods pass each event on to the public event of the same
 * name. The remaining classes are plain argument holders whose constructors copy each parameter
 * into the field of the same name.
 */
namespace AxCELLWEB50Lib
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Windows Forms host for the spreadsheet ActiveX control.
    /// </summary>
    public partial class AxCellWeb : AxHost
    {
        
        /// <summary>
        /// Sets font of a cell.
        /// </summary>
        /// <param name="col">Column number.</param>
        /// <param name="row">Row number.</param>
        /// <param name="sheet">Sheet number.</param>
        /// <param name="para">Cell font index.</param>
        public virtual void SetCellFont(int col, int row, int sheet, int para)
        {
            // A null ocx means the typed interface was never obtained, either because the host has
            // not yet attached to the control or because the cast in AttachInterfaces failed and
            // its exception was discarded.
            if ((this.ocx == null))
            {
                // The exception names this wrapper and MethodInvoke, so the caller can see which
                // call was made against an unattached control; nothing is sent to the control in
                // that case.
                throw new AxHost.InvalidActiveXStateException("SetCellFont", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // col, row, sheet and para are passed through as given: nothing on this side checks
            // ranges or translates indexes, so only the control decides whether an out-of-range
            // cell or font index is accepted.
            this.ocx.SetCellFont(col, row, sheet, para);
        }
        
        /// <summary>
        /// Gets cell's font number.
        /// </summary>
        /// <param name="col">Column number.</param>
        /// <param name="row">Row number.</param>
        /// <param name="sheet">Sheet number.</param>
        /// <returns>int</returns>      
        public virtual int GetCellFont(int col, int row, int sheet)
        {
            // Same guard as the setter; a read on an unattached control throws rather than
            // returning a default such as 0.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetCellFont", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The result is whatever the control reports, with no conversion or caching on this
            // side, so two calls may differ if the cell was changed in between.
            int pRet = this.ocx.GetCellFont(col, row, sheet);
            return pRet;
        }
        
        /// <summary>
        /// Sets font style of a cell.
        /// </summary>
        /// <param name="col">Column number.</param>
        /// <param name="row">Row number.</param>
        /// <param name="sheet">Sheet number.</param>
        /// <param name="para">Cell font style.</param>
        public virtual void SetCellFontStyle(int col, int row, int sheet, int para)
        {
            // Checking ocx before the call keeps a null-reference failure from surfacing as a
            // NullReferenceException; callers get the AxHost exception type instead.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetCellFontStyle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The style travels as a plain int; these wrappers do not assign meaning to particular
            // values, so the set of valid styles is defined by the control alone.
            this.ocx.SetCellFontStyle(col, row, sheet, para);
        }
        
        /// <summary>
        /// Gets font style of a cell.
        /// </summary>
        /// <param name="col">Column number.</param>
        /// <param name="row">Row number.</param>
        /// <param name="sheet">Sheet number.</param>
        /// <returns>int</returns>  
        public virtual int GetCellFontStyle(int col, int row, int sheet)
        {
            // Guarded like every other accessor, so GetCellFontStyle cannot be used to probe
            // whether the control is attached without catching the exception.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetCellFontStyle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The style value is returned as received, in the same int form SetCellFontStyle
            // takes.
            int pRet = this.ocx.GetCellFontStyle(col, row, sheet);
            return pRet;
        }
        
        /// <summary>
        /// Sets font size of a cell.
        /// </summary>
        /// <param name="col">Column number.</param>
        /// <param name="row">Row number.</param>
        /// <param name="sheet">Sheet number.</param>
        /// <param name="para">Font size.</param>
        public virtual void SetCellFontSize(int col, int row, int sheet, float para)
        {
            // The same attachment guard applies even though only the parameter type differs from
            // the other setters.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetCellFontSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Unlike the int index and style parameters, the size is a float, so a value such as
            // 10.5 reaches the control without any rounding in this wrapper.
            this.ocx.SetCellFontSize(col, row, sheet, para);
        }
        
        /// <summary>
        /// Gets font size of a cell.
        /// </summary>
        /// <param name="col">Column number.</param>
        /// <param name="row">Row number.</param>
        /// <param name="sheet">Sheet number.</param>
        /// <returns>float</returns> 
        public virtual float GetCellFontSize(int col, int row, int sheet)
        {
            // A detached control throws here instead of yielding 0.0f, which keeps a missing
            // control from looking like a zero font size.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetCellFontSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The float comes back from the control unchanged; no rounding to whole points happens
            // here.
            float pRet = this.ocx.GetCellFontSize(col, row, sheet);
            return pRet;
        }
        
        /// <summary>
        /// Sets border of a cell.
        /// </summary>
        /// <param name="col">Column number.</param>
        /// <param name="row">Row number.</param>
        /// <param name="sheet">Sheet number.</param>
        /// <param name="pos">Cell border position.</param>
        /// <param name="para">Border style.</param>
        public virtual void SetCellBorder(int col, int row, int sheet, int pos, int para)
        {
            // Guarded like the font setters; with no control attached the border request is never
            // sent.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetCellBorder", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // pos and para are forwarded as two separate ints, so the caller supplies both the
            // border position and the style on every call; neither has a default here.
            this.ocx.SetCellBorder(col, row, sheet, pos, para);
        }
        
        /// <summary>
        /// Gets border of a cell.
        /// </summary>
        /// <param name="col">Column number.</param>
        /// <param name="row">Row number.</param>
        /// <param name="sheet">Sheet number.</param>
        /// <param name="pos">Cell border position.</param>
        /// <returns>int</returns>     
        public virtual int GetCellBorder(int col, int row, int sheet, int pos)
        {
            // The getter needs the same col, row, sheet and pos as the setter, because the border
            // style it reports is the one for the given position.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetCellBorder", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The style for just the given pos is returned; reading every position of a cell takes
            // one call per pos value.
            int pRet = this.ocx.GetCellBorder(col, row, sheet, pos);
            return pRet;
        }
        
        /// <summary>
        /// Sets border color of a cell.
        /// </summary>
        /// <param name="col">Column number.</param>
        /// <param name="row">Row number.</param>
        /// <param name="sheet">Sheet number.</param>
        /// <param name="pos">Cell border position.</param>
        /// <param name="para">Border color.</param>
        public virtual void SetCellBorderClr(int col, int row, int sheet, int pos, int para)
        {
            // Same guard as SetCellBorder; the color call has no separate attachment path.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetCellBorderClr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The color is a plain int; any conversion from a System.Drawing.Color to this int
            // must happen in the caller, because none happens here.
            this.ocx.SetCellBorderClr(col, row, sheet, pos, para);
        }
        
        /// <summary>
        /// Gets border color of a cell.
        /// </summary>
        /// <param name="col">Column number.</param>
        /// <param name="row">Row number.</param>
        /// <param name="sheet">Sheet number.</param>
        /// <param name="pos">Cell border position.</param>
        /// <returns>int</returns> 
        public virtual int GetCellBorderClr(int col, int row, int sheet, int pos)
        {
            // Throws with the name GetCellBorderClr when ocx is null, so the message points at the
            // color read rather than the style read.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetCellBorderClr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returned as the control's raw int color value, matching the form SetCellBorderClr
            // accepts.
            int pRet = this.ocx.GetCellBorderClr(col, row, sheet, pos);
            return pRet;
        }
        
        /// <summary>
        /// Called upon attach to the underlying ActiveX control.
        /// </summary>
        /// <remarks>
        /// Called upon attach to the underlying ActiveX control.
        /// </remarks>
        protected override void CreateSink()
        {
            // Both steps share one try, so if building the multicaster or connecting it throws,
            // the exception is discarded and the host keeps running with no events arriving from
            // the control.
            try
            {
                // The multicaster is built with a reference to this host and stored in a field, so
                // it stays reachable for as long as the connection made on the next line exists.
                this.eventMulticaster = new AxCellWebEventMulticaster(this);
                // ConnectionPointCookie connects the multicaster as the sink for the
                // _DCellWebEvents interface on ocx; the cookie is kept because DetachSink needs it
                // to undo the connection. Because this uses ocx, AttachInterfaces must already
                // have set it, or the call fails and is swallowed.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(CELLWEB50Lib._DCellWebEvents));
            }
            catch (System.Exception)
            {//eat it...
            }
        }
        
        /// <summary>
        /// Called just before having called DestroyHandle
        /// </summary>
        protected override void DetachSink()
        {
            // If CreateSink failed before the cookie was assigned, Disconnect cannot succeed; the
            // try discards whatever exception results, so detaching never throws out of this
            // method.
            try
            {
                // After Disconnect the control no longer calls the multicaster through this
                // connection; a later CreateSink builds a fresh multicaster and cookie.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {//eat it....
            }
        }
        
        /// <summary>
        /// Called when attaching to the underlying ActiveX control.
        /// </summary>
        /// <remarks>
        /// Called when attaching to the underlying ActiveX control.
        /// </remarks>
        protected override void AttachInterfaces()
        {
            // A failure in GetOcx or in the cast is discarded and ocx keeps its previous value, so
            // every wrapper above then throws InvalidActiveXStateException instead of surfacing
            // the original error.
            try
            {
                // The cast to _DCellWeb is what gives the wrappers typed access to calls such as
                // SetCellFont and GetCellBorderClr; CreateSink also depends on this field being
                // set.
                this.ocx = ((CELLWEB50Lib._DCellWeb)(this.GetOcx()));
            }
            catch (System.Exception)
            {//eat it...
            }
        }
        
        /// <summary>
        /// Invokes the event's handlers with sender and e unchanged, but only when one is attached.
        /// With none attached, the call is dropped and no error is raised. Every Raise method below
        /// follows this pattern with its own event.
        /// </summary>
        internal void RaiseOnDropCellSelected(object sender, _DCellWebEvents_DropCellSelectedEvent e)
        {
            // The event is a multicast delegate, so handlers run in subscription order on the
            // calling thread; if one throws, the rest are skipped and the exception leaves this
            // method.
            if (this.DropCellSelected != null)
            {
                DropCellSelected(sender, e);
            }
        }
        
        /// <summary>
        /// e carries the col and row the control reported; the same instance reaches every handler.
        /// </summary>
        internal void RaiseOnCheckCellChanged(object sender, _DCellWebEvents_CheckCellChangedEvent e)
        {
            if (this.CheckCellChanged != null)
            {
                CheckCellChanged(sender, e);
            }
        }
        
        /// <summary>
        /// AllowMove hands over both the old and new col/row along with approve; because e is a
        /// class instance, a handler that reassigns approve changes it for every later handler too.
        /// </summary>
        internal void RaiseOnAllowMove(object sender, _DCellWebEvents_AllowMoveEvent e)
        {
            if (this.AllowMove != null)
            {
                AllowMove(sender, e);
            }
        }
        
        /// <summary>
        /// Same approve pattern as AllowMove, with a single col and row instead of an old and new
        /// pair.
        /// </summary>
        internal void RaiseOnAllowSizeCol(object sender, _DCellWebEvents_AllowSizeColEvent e)
        {
            if (this.AllowSizeCol != null)
            {
                AllowSizeCol(sender, e);
            }
        }
        
        /// <summary>
        /// Handlers receive the target cell and the approve object; nothing here reads approve
        /// after the handlers return.
        /// </summary>
        internal void RaiseOnAllowInputFormula(object sender, _DCellWebEvents_AllowInputFormulaEvent e)
        {
            if (this.AllowInputFormula != null)
            {
                AllowInputFormula(sender, e);
            }
        }
        
        /// <summary>
        /// As with the other Allow events, whether a reassigned approve has any effect is decided
        /// outside this method, which only forwards e.
        /// </summary>
        internal void RaiseOnAllowEditCell(object sender, _DCellWebEvents_AllowEditCellEvent e)
        {
            if (this.AllowEditCell != null)
            {
                AllowEditCell(sender, e);
            }
        }
        
        internal void RaiseOnAllowDelCell(object sender, _DCellWebEvents_AllowDelCellEvent e)
        {
            if (this.AllowDelCell != null)
            {
                AllowDelCell(sender, e);
            }
        }
        
        internal void RaiseOnAllowChartGuide(object sender, _DCellWebEvents_AllowChartGuideEvent e)
        {
            if (this.AllowChartGuide != null)
            {
                AllowChartGuide(sender, e);
            }
        }
        
        /// <summary>
        /// LeftColChange reports the old and new column values only; no row is included.
        /// </summary>
        internal void RaiseOnLeftColChange(object sender, _DCellWebEvents_LeftColChangeEvent e)
        {
            if (this.LeftColChange != null)
            {
                LeftColChange(sender, e);
            }
        }
        
        /// <summary>
        /// The row counterpart of LeftColChange, carrying oldrow and newrow.
        /// </summary>
        internal void RaiseOnTopRowChange(object sender, _DCellWebEvents_TopRowChangeEvent e)
        {
            if (this.TopRowChange != null)
            {
                TopRowChange(sender, e);
            }
        }
        
        /// <summary>
        /// The left, right and double click events share col and row, but only the left and right
        /// ones carry updn as well.
        /// </summary>
        internal void RaiseOnMouseLClick(object sender, _DCellWebEvents_MouseLClickEvent e)
        {
            if (this.MouseLClick != null)
            {
                MouseLClick(sender, e);
            }
        }
        
        internal void RaiseOnMouseRClick(object sender, _DCellWebEvents_MouseRClickEvent e)
        {
            if (this.MouseRClick != null)
            {
                MouseRClick(sender, e);
            }
        }
        
        internal void RaiseOnMouseDClick(object sender, _DCellWebEvents_MouseDClickEvent e)
        {
            if (this.MouseDClick != null)
            {
                MouseDClick(sender, e);
            }
        }
        
        /// <summary>
        /// MouseMoving has the widest payload of the mouse events: nFlags plus both cell
        /// coordinates and x and y values.
        /// </summary>
        internal void RaiseOnMouseMoving(object sender, _DCellWebEvents_MouseMovingEvent e)
        {
            if (this.MouseMoving != null)
            {
                MouseMoving(sender, e);
            }
        }
        
        /// <summary>
        /// EditFinish carries the edited text and an approve object but no cell coordinates.
        /// </summary>
        internal void RaiseOnEditFinish(object sender, _DCellWebEvents_EditFinishEvent e)
        {
            if (this.EditFinish != null)
            {
                EditFinish(sender, e);
            }
        }
        
        internal void RaiseOnAllowSizeRow(object sender, _DCellWebEvents_AllowSizeRowEvent e)
        {
            if (this.AllowSizeRow != null)
            {
                AllowSizeRow(sender, e);
            }
        }
        
        /// <summary>
        /// Reports the sheet change as oldsheet and newsheet, with no cell position.
        /// </summary>
        internal void RaiseOnSheetChanged(object sender, _DCellWebEvents_SheetChangedEvent e)
        {
            if (this.SheetChanged != null)
            {
                SheetChanged(sender, e);
            }
        }
        
        /// <summary>
        /// processed arrives as a plain int copied into e, unlike the object-typed processed of
        /// PrintFromPreview.
        /// </summary>
        internal void RaiseOnInputFormula(object sender, _DCellWebEvents_InputFormulaEvent e)
        {
            if (this.InputFormula != null)
            {
                InputFormula(sender, e);
            }
        }
        
        internal void RaiseOnSpinCellScrolled(object sender, _DCellWebEvents_SpinCellScrolledEvent e)
        {
            if (this.SpinCellScrolled != null)
            {
                SpinCellScrolled(sender, e);
            }
        }
        
        /// <summary>
        /// StartPrintDoc and EndPrintDoc each carry a single int in e and are forwarded the same
        /// way.
        /// </summary>
        internal void RaiseOnStartPrintDoc(object sender, _DCellWebEvents_StartPrintDocEvent e)
        {
            if (this.StartPrintDoc != null)
            {
                StartPrintDoc(sender, e);
            }
        }
        
        internal void RaiseOnEndPrintDoc(object sender, _DCellWebEvents_EndPrintDocEvent e)
        {
            if (this.EndPrintDoc != null)
            {
                EndPrintDoc(sender, e);
            }
        }
        
        internal void RaiseOnRadioCellChanged(object sender, _DCellWebEvents_RadioCellChangedEvent e)
        {
            if (this.RadioCellChanged != null)
            {
                RadioCellChanged(sender, e);
            }
        }
        
        /// <summary>
        /// SelChanged gives both the previous and the new col/row, so a handler can compare them
        /// without keeping its own state.
        /// </summary>
        internal void RaiseOnSelChanged(object sender, _DCellWebEvents_SelChangedEvent e)
        {
            if (this.SelChanged != null)
            {
                SelChanged(sender, e);
            }
        }
        
        /// <summary>
        /// The only payload is processed, typed as object, so a handler can store any value there.
        /// </summary>
        internal void RaiseOnPrintFromPreview(object sender, _DCellWebEvents_PrintFromPreviewEvent e)
        {
            if (this.PrintFromPreview != null)
            {
                PrintFromPreview(sender, e);
            }
        }
        
        internal void RaiseOnMenuStart(object sender, _DCellWebEvents_MenuStartEvent e)
        {
            if (this.MenuStart != null)
            {
                MenuStart(sender, e);
            }
        }
        
        /// <summary>
        /// MenuCommand pairs the cell col and row with an itemid; MenuStart instead supplies a
        /// section value.
        /// </summary>
        internal void RaiseOnMenuCommand(object sender, _DCellWebEvents_MenuCommandEvent e)
        {
            if (this.MenuCommand != null)
            {
                MenuCommand(sender, e);
            }
        }
        
        /// <summary>
        /// QueryFuncGuide passes a function name and a hasguide object, the same settable object
        /// pattern as approve.
        /// </summary>
        internal void RaiseOnQueryFuncGuide(object sender, _DCellWebEvents_QueryFuncGuideEvent e)
        {
            if (this.QueryFuncGuide != null)
            {
                QueryFuncGuide(sender, e);
            }
        }
        
        internal void RaiseOnFuncGuide(object sender, _DCellWebEvents_FuncGuideEvent e)
        {
            if (this.FuncGuide != null)
            {
                FuncGuide(sender, e);
            }
        }
        
        /// <summary>
        /// CalcFunc carries name, rettype and paranum but no cell position; CalcFuncEx adds col,
        /// row and sheet.
        /// </summary>
        internal void RaiseOnCalcFunc(object sender, _DCellWebEvents_CalcFuncEvent e)
        {
            if (this.CalcFunc != null)
            {
                CalcFunc(sender, e);
            }
        }
        
        internal void RaiseOnButtonCellClicked(object sender, _DCellWebEvents_ButtonCellClickedEvent e)
        {
            if (this.ButtonCellClicked != null)
            {
                ButtonCellClicked(sender, e);
            }
        }
        
        /// <summary>
        /// AllowMerge passes four int bounds plus approve, forwarded untouched.
        /// </summary>
        internal void RaiseOnAllowMerge(object sender, _DCellWebEvents_AllowMergeEvent e)
        {
            if (this.AllowMerge != null)
            {
                AllowMerge(sender, e);
            }
        }
        
        /// <summary>
        /// The Event suffix keeps this event's name apart from other members; its arguments are two
        /// corner pairs, a drop cell and approve.
        /// </summary>
        internal void RaiseOnAllowDropEvent(object sender, _DCellWebEvents_AllowDropEvent e)
        {
            if (this.AllowDropEvent != null)
            {
                AllowDropEvent(sender, e);
            }
        }
        
        internal void RaiseOnAllowEditSheetLabel(object sender, _DCellWebEvents_AllowEditSheetLabelEvent e)
        {
            if (this.AllowEditSheetLabel != null)
            {
                AllowEditSheetLabel(sender, e);
            }
        }
        
        /// <summary>
        /// ChangeCell gives the cell position and its text as a string, which may be null if the
        /// control supplies none.
        /// </summary>
        internal void RaiseOnChangeCell(object sender, _DCellWebEvents_ChangeCellEvent e)
        {
            if (this.ChangeCell != null)
            {
                ChangeCell(sender, e);
            }
        }
        
        internal void RaiseOnCompageExpanded(object sender, _DCellWebEvents_CompageExpandedEvent e)
        {
            if (this.CompageExpanded != null)
            {
                CompageExpanded(sender, e);
            }
        }
        
        internal void RaiseOnChartItemActived(object sender, _DCellWebEvents_ChartItemActivedEvent e)
        {
            if (this.ChartItemActived != null)
            {
                ChartItemActived(sender, e);
            }
        }
        
        internal void RaiseOnChartSeriesActived(object sender, _DCellWebEvents_ChartSeriesActivedEvent e)
        {
            if (this.ChartSeriesActived != null)
            {
                ChartSeriesActived(sender, e);
            }
        }
        
        /// <summary>
        /// The doubled On comes from prefixing Raise On to an event already named
        /// OnBeforePrintOnePage; e holds pageNo and totalPages.
        /// </summary>
        internal void RaiseOnOnBeforePrintOnePage(object sender, _DCellWebEvents_OnBeforePrintOnePageEvent e)
        {
            if (this.OnBeforePrintOnePage != null)
            {
                OnBeforePrintOnePage(sender, e);
            }
        }
        
        /// <summary>
        /// This one takes plain System.EventArgs, so handlers of OnAfterPrintOnePage receive no
        /// page number or total.
        /// </summary>
        internal void RaiseOnOnAfterPrintOnePage(object sender, System.EventArgs e)
        {
            if (this.OnAfterPrintOnePage != null)
            {
                OnAfterPrintOnePage(sender, e);
            }
        }
        
        internal void RaiseOnCalcFuncEx(object sender, _DCellWebEvents_CalcFuncExEvent e)
        {
            if (this.CalcFuncEx != null)
            {
                CalcFuncEx(sender, e);
            }
        }

        /// <summary>
        /// Handlers receive the key as two Int16 values, keyCode and shift, not as Windows Forms
        /// KeyEventArgs.
        /// </summary>
        internal void RaiseOnKeyDownEvent(object sender, _DCellWebEvents_KeyDownEvent e)
        {
            if (this.KeyDownEvent != null)
            {
                KeyDownEvent(sender, e);
            }
        }
        
        internal void RaiseOnFormulaEdit(object sender, _DCellWebEvents_FormulaEditEvent e)
        {
            if (this.FormulaEdit != null)
            {
                FormulaEdit(sender, e);
            }
        }
        
        /// <summary>
        /// bAccepted is an int copied into e, so a handler can change it on the instance other
        /// handlers see.
        /// </summary>
        internal void RaiseOnDroptreeItemSelected(object sender, _DCellWebEvents_DroptreeItemSelectedEvent e)
        {
            if (this.DroptreeItemSelected != null)
            {
                DroptreeItemSelected(sender, e);
            }
        }
        
        /// <summary>
        /// The three float-image events share one payload shape: sheet, name and imgindex.
        /// </summary>
        internal void RaiseOnOnAddFloatImage(object sender, _DCellWebEvents_OnAddFloatImageEvent e)
        {
            if (this.OnAddFloatImage != null)
            {
                OnAddFloatImage(sender, e);
            }
        }
        
        internal void RaiseOnOnSelectFloatImage(object sender, _DCellWebEvents_OnSelectFloatImageEvent e)
        {
            if (this.OnSelectFloatImage != null)
            {
                OnSelectFloatImage(sender, e);
            }
        }
        
        internal void RaiseOnOnDelFloatImage(object sender, _DCellWebEvents_OnDelFloatImageEvent e)
        {
            if (this.OnDelFloatImage != null)
            {
                OnDelFloatImage(sender, e);
            }
        }
        
        /// <summary>
        /// InputCellFormula adds sheet to the col, row and formula that FormulaEdit carries.
        /// </summary>
        internal void RaiseOnInputCellFormula(object sender, _DCellWebEvents_InputCellFormulaEvent e)
        {
            if (this.InputCellFormula != null)
            {
                InputCellFormula(sender, e);
            }
        }
        
        /// <summary>
        /// The last relay; its payload identifies a chart item by page, chartIndex, series and
        /// point.
        /// </summary>
        internal void RaiseOnChartItemSelected(object sender, _DCellWebEvents_ChartItemSelectedEvent e)
        {
            if (this.ChartItemSelected != null)
            {
                ChartItemSelected(sender, e);
            }
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_DropCellSelectedEvent
    /// </summary>
    public class _DCellWebEvents_DropCellSelectedEvent
    {
        
        /// <summary>
        /// Public mutable fields, not properties; any handler can overwrite them on the shared
        /// instance.
        /// </summary>
        public int col;
        
        public int row;
        
        /// <summary>
        /// Copies both coordinates with no range check, so negative or out-of-range values pass
        /// through as the control sent them.
        /// </summary>
        public _DCellWebEvents_DropCellSelectedEvent(int col, int row)
        {
            this.col = col;
            this.row = row;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_CheckCellChangedEvent
    /// </summary>
    public class _DCellWebEvents_CheckCellChangedEvent
    {
        
        public int col;
        
        public int row;
        
        /// <summary>
        /// Same shape as the drop-cell arguments; a class rather than a struct, so handlers share
        /// one instance.
        /// </summary>
        public _DCellWebEvents_CheckCellChangedEvent(int col, int row)
        {
            this.col = col;
            this.row = row;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_AllowMoveEvent
    /// </summary>
    public class _DCellWebEvents_AllowMoveEvent
    {
        
        public int oldcol;
        
        public int oldrow;
        
        public int newcol;
        
        public int newrow;
        
        /// <summary>
        /// Typed as object so it can hold any value the control supplies; this class never reads or
        /// converts it.
        /// </summary>
        public object approve;
        
        /// <summary>
        /// All five parameters are stored in order with no validation; approve may be null.
        /// </summary>
        public _DCellWebEvents_AllowMoveEvent(int oldcol, int oldrow, int newcol, int newrow, object approve)
        {
            this.oldcol = oldcol;
            this.oldrow = oldrow;
            this.newcol = newcol;
            this.newrow = newrow;
            this.approve = approve;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_AllowSizeColEvent
    /// </summary>
    public class _DCellWebEvents_AllowSizeColEvent
    {
        
        public int col;
        
        public int row;
        
        /// <summary>
        /// The shared approve field; a handler can reassign it, and later handlers in the same
        /// invocation see the new value.
        /// </summary>
        public object approve;
        
        /// <summary>
        /// Stores col, row and approve as given.
        /// </summary>
        public _DCellWebEvents_AllowSizeColEvent(int col, int row, object approve)
        {
            this.col = col;
            this.row = row;
            this.approve = approve;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_AllowInputFormulaEvent
    /// </summary>
    public class _DCellWebEvents_AllowInputFormulaEvent
    {
        
        public int col;
        
        public int row;
        
        public object approve;
        
        /// <summary>
        /// Same three fields and same copying as the column-size arguments.
        /// </summary>
        public _DCellWebEvents_AllowInputFormulaEvent(int col, int row, object approve)
        {
            this.col = col;
            this.row = row;
            this.approve = approve;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_AllowEditCellEvent
    /// </summary>
    public class _DCellWebEvents_AllowEditCellEvent
    {
        
        public int col;
        
        public int row;
        
        public object approve;
        
        /// <summary>
        /// No defaulting: an approve of null stays null.
        /// </summary>
        public _DCellWebEvents_AllowEditCellEvent(int col, int row, object approve)
        {
            this.col = col;
            this.row = row;
            this.approve = approve;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_AllowDelCellEvent
    /// </summary>
    public class _DCellWebEvents_AllowDelCellEvent
    {
        
        public int col;
        
        public int row;
        
        public object approve;
        
        /// <summary>
        /// Plain copy of the cell position and approve.
        /// </summary>
        public _DCellWebEvents_AllowDelCellEvent(int col, int row, object approve)
        {
            this.col = col;
            this.row = row;
            this.approve = approve;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_AllowChartGuideEvent
    /// </summary>
    public class _DCellWebEvents_AllowChartGuideEvent
    {
        
        public int col;
        
        public int row;
        
        public object approve;
        
        /// <summary>
        /// Same pattern as the other Allow argument classes.
        /// </summary>
        public _DCellWebEvents_AllowChartGuideEvent(int col, int row, object approve)
        {
            this.col = col;
            this.row = row;
            this.approve = approve;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_LeftColChangeEvent
    /// </summary>
    public class _DCellWebEvents_LeftColChangeEvent
    {
        
        public int oldcol;
        
        public int newcol;
        
        /// <summary>
        /// Only column values are stored; the row is not part of this event.
        /// </summary>
        public _DCellWebEvents_LeftColChangeEvent(int oldcol, int newcol)
        {
            this.oldcol = oldcol;
            this.newcol = newcol;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_TopRowChangeEvent
    /// </summary>
    public class _DCellWebEvents_TopRowChangeEvent
    {
        
        public int oldrow;
        
        public int newrow;
        
        /// <summary>
        /// Stores the old and new row values.
        /// </summary>
        public _DCellWebEvents_TopRowChangeEvent(int oldrow, int newrow)
        {
            this.oldrow = oldrow;
            this.newrow = newrow;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_MouseLClickEvent
    /// </summary>
    public class _DCellWebEvents_MouseLClickEvent
    {
        
        public int col;
        
        public int row;
        
        /// <summary>
        /// updn is stored as given; this class assigns no meaning to its values.
        /// </summary>
        public int updn;
        
        /// <summary>
        /// Copies col, row and updn, the same layout as the right-click arguments.
        /// </summary>
        public _DCellWebEvents_MouseLClickEvent(int col, int row, int updn)
        {
            this.col = col;
            this.row = row;
            this.updn = updn;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_MouseRClickEvent
    /// </summary>
    public class _DCellWebEvents_MouseRClickEvent
    {
        
        public int col;
        
        public int row;
        
        public int updn;
        
        /// <summary>
        /// Identical layout to the left-click arguments.
        /// </summary>
        public _DCellWebEvents_MouseRClickEvent(int col, int row, int updn)
        {
            this.col = col;
            this.row = row;
            this.updn = updn;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_MouseDClickEvent
    /// </summary>
    public class _DCellWebEvents_MouseDClickEvent
    {
        
        public int col;
        
        public int row;
        
        /// <summary>
        /// The double-click payload omits updn.
        /// </summary>
        public _DCellWebEvents_MouseDClickEvent(int col, int row)
        {
            this.col = col;
            this.row = row;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_MouseMovingEvent
    /// </summary>
    public class _DCellWebEvents_MouseMovingEvent
    {
        
        /// <summary>
        /// nFlags is copied unchanged and its bits are not interpreted anywhere in this class.
        /// </summary>
        public int nFlags;
        
        public int col;
        
        public int row;
        
        public int x;
        
        public int y;
        
        /// <summary>
        /// Stores nFlags, the cell and x, y in parameter order.
        /// </summary>
        public _DCellWebEvents_MouseMovingEvent(int nFlags, int col, int row, int x, int y)
        {
            this.nFlags = nFlags;
            this.col = col;
            this.row = row;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_EditFinishEvent
    /// </summary>
    public class _DCellWebEvents_EditFinishEvent
    {
        
        /// <summary>
        /// text may be null if the control supplies none; nothing here substitutes an empty string.
        /// </summary>
        public string text;
        
        public object approve;
        
        /// <summary>
        /// Keeps the text and approve together so a handler can decide on approve from the text.
        /// </summary>
        public _DCellWebEvents_EditFinishEvent(string text, object approve)
        {
            this.text = text;
            this.approve = approve;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_AllowSizeRowEvent
    /// </summary>
    public class _DCellWebEvents_AllowSizeRowEvent
    {
        
        public int col;
        
        public int row;
        
        public object approve;
        
        /// <summary>
        /// Mirrors the column-size arguments, with col, row and approve.
        /// </summary>
        public _DCellWebEvents_AllowSizeRowEvent(int col, int row, object approve)
        {
            this.col = col;
            this.row = row;
            this.approve = approve;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_SheetChangedEvent
    /// </summary>
    public class _DCellWebEvents_SheetChangedEvent
    {
        
        public int oldsheet;
        
        public int newsheet;
        
        /// <summary>
        /// Stores the old and new sheet numbers exactly as passed.
        /// </summary>
        public _DCellWebEvents_SheetChangedEvent(int oldsheet, int newsheet)
        {
            this.oldsheet = oldsheet;
            this.newsheet = newsheet;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_InputFormulaEvent
    /// </summary>
    public class _DCellWebEvents_InputFormulaEvent
    {
        
        public int col;
        
        public int row;
        
        /// <summary>
        /// An int field, so writing it in a handler changes only this instance's copy.
        /// </summary>
        public int processed;
        
        /// <summary>
        /// Copies col, row and processed with no checks.
        /// </summary>
        public _DCellWebEvents_InputFormulaEvent(int col, int row, int processed)
        {
            this.col = col;
            this.row = row;
            this.processed = processed;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_SpinCellScrolledEvent
    /// </summary>
    public class _DCellWebEvents_SpinCellScrolledEvent
    {
        
        public int col;
        
        public int row;
        
        /// <summary>
        /// Stores only the spin cell's position.
        /// </summary>
        public _DCellWebEvents_SpinCellScrolledEvent(int col, int row)
        {
            this.col = col;
            this.row = row;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_StartPrintDocEvent
    /// </summary>
    public class _DCellWebEvents_StartPrintDocEvent
    {
        
        public int dc;
        
        /// <summary>
        /// Holds the single value passed in, unchanged.
        /// </summary>
        public _DCellWebEvents_StartPrintDocEvent(int dc)
        {
            this.dc = dc;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_EndPrintDocEvent
    /// </summary>
    public class _DCellWebEvents_EndPrintDocEvent
    {
        
        public int dc;
        
        /// <summary>
        /// Same single-field layout as the start-print arguments.
        /// </summary>
        public _DCellWebEvents_EndPrintDocEvent(int dc)
        {
            this.dc = dc;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_RadioCellChangedEvent
    /// </summary>
    public class _DCellWebEvents_RadioCellChangedEvent
    {
        
        public int col;
        
        public int row;
        
        /// <summary>
        /// Stores the radio cell's position.
        /// </summary>
        public _DCellWebEvents_RadioCellChangedEvent(int col, int row)
        {
            this.col = col;
            this.row = row;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_SelChangedEvent
    /// </summary>
    public class _DCellWebEvents_SelChangedEvent
    {
        
        public int oldcol;
        
        public int oldrow;
        
        public int newcol;
        
        public int newrow;
        
        /// <summary>
        /// Four values are copied, letting handlers see both ends of the selection change at once.
        /// </summary>
        public _DCellWebEvents_SelChangedEvent(int oldcol, int oldrow, int newcol, int newrow)
        {
            this.oldcol = oldcol;
            this.oldrow = oldrow;
            this.newcol = newcol;
            this.newrow = newrow;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_PrintFromPreviewEvent
    /// </summary>
    public class _DCellWebEvents_PrintFromPreviewEvent
    {
        
        public object processed;
        
        /// <summary>
        /// processed is stored as an object reference, so null is accepted.
        /// </summary>
        public _DCellWebEvents_PrintFromPreviewEvent(object processed)
        {
            this.processed = processed;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_MenuStartEvent
    /// </summary>
    public class _DCellWebEvents_MenuStartEvent
    {
        
        public int col;
        
        public int row;
        
        public int section;
        
        /// <summary>
        /// section is kept alongside the cell coordinates without interpretation.
        /// </summary>
        public _DCellWebEvents_MenuStartEvent(int col, int row, int section)
        {
            this.col = col;
            this.row = row;
            this.section = section;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_MenuCommandEvent
    /// </summary>
    public class _DCellWebEvents_MenuCommandEvent
    {
        
        public int col;
        
        public int row;
        
        public int itemid;
        
        /// <summary>
        /// itemid is copied unchanged; this class does not check it.
        /// </summary>
        public _DCellWebEvents_MenuCommandEvent(int col, int row, int itemid)
        {
            this.col = col;
            this.row = row;
            this.itemid = itemid;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_QueryFuncGuideEvent
    /// </summary>
    public class _DCellWebEvents_QueryFuncGuideEvent
    {
        
        public string name;
        
        /// <summary>
        /// Object-typed like approve, so a handler can assign a value of any type.
        /// </summary>
        public object hasguide;
        
        public _DCellWebEvents_QueryFuncGuideEvent(string name, object hasguide)
        {
            this.name = name;
            this.hasguide = hasguide;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_FuncGuideEvent
    /// </summary>
    public class _DCellWebEvents_FuncGuideEvent
    {
        
        public int parentwnd;
        
        public string name;
        
        /// <summary>
        /// parentwnd is stored as an int alongside the function name.
        /// </summary>
        public _DCellWebEvents_FuncGuideEvent(int parentwnd, string name)
        {
            this.parentwnd = parentwnd;
            this.name = name;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_CalcFuncEvent
    /// </summary>
    public class _DCellWebEvents_CalcFuncEvent
    {
        
        public string name;
        
        public int rettype;
        
        public int paranum;
        
        /// <summary>
        /// rettype and paranum are stored unchecked; a zero paranum is kept as zero.
        /// </summary>
        public _DCellWebEvents_CalcFuncEvent(string name, int rettype, int paranum)
        {
            this.name = name;
            this.rettype = rettype;
            this.paranum = paranum;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_ButtonCellClickedEvent
    /// </summary>
    public class _DCellWebEvents_ButtonCellClickedEvent
    {
        
        public int col;
        
        public int row;
        
        public int sheetindex;
        
        /// <summary>
        /// Unlike most cell events, this one also carries a sheetindex.
        /// </summary>
        public _DCellWebEvents_ButtonCellClickedEvent(int col, int row, int sheetindex)
        {
            this.col = col;
            this.row = row;
            this.sheetindex = sheetindex;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_AllowMergeEvent
    /// </summary>
    public class _DCellWebEvents_AllowMergeEvent
    {
        
        public int c1;
        
        public int r1;
        
        public int c2;
        
        public int r2;
        
        public object approve;
        
        /// <summary>
        /// The four bounds and approve are copied in order; no ordering between the pairs is
        /// enforced here.
        /// </summary>
        public _DCellWebEvents_AllowMergeEvent(int c1, int r1, int c2, int r2, object approve)
        {
            this.c1 = c1;
            this.r1 = r1;
            this.c2 = c2;
            this.r2 = r2;
            this.approve = approve;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_AllowDropEvent
    /// </summary>
    public class _DCellWebEvents_AllowDropEvent
    {
        
        public int col1;
        
        public int row1;
        
        public int col2;
        
        public int row2;
        
        public int dropcol;
        
        public int droprow;
        
        public object approve;
        
        /// <summary>
        /// Seven values copied in order: two corners, the drop position, then approve.
        /// </summary>
        public _DCellWebEvents_AllowDropEvent(int col1, int row1, int col2, int row2, int dropcol, int droprow, object approve)
        {
            this.col1 = col1;
            this.row1 = row1;
            this.col2 = col2;
            this.row2 = row2;
            this.dropcol = dropcol;
            this.droprow = droprow;
            this.approve = approve;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_AllowEditSheetLabelEvent
    /// </summary>
    public class _DCellWebEvents_AllowEditSheetLabelEvent
    {
        
        public int sheet;
        
        public object approve;
        
        /// <summary>
        /// Stores the sheet number and approve; no cell position is involved.
        /// </summary>
        public _DCellWebEvents_AllowEditSheetLabelEvent(int sheet, object approve)
        {
            this.sheet = sheet;
            this.approve = approve;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_ChangeCellEvent
    /// </summary>
    public class _DCellWebEvents_ChangeCellEvent
    {
        
        public int col;
        
        public int row;
        
        public string text;
        
        /// <summary>
        /// Stores the position and text as given.
        /// </summary>
        public _DCellWebEvents_ChangeCellEvent(int col, int row, string text)
        {
            this.col = col;
            this.row = row;
            this.text = text;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_CompageExpandedEvent
    /// </summary>
    public class _DCellWebEvents_CompageExpandedEvent
    {
        
        public int type;
        
        public int start;
        
        public int end;
        
        public int expand;
        
        /// <summary>
        /// type, start, end and expand are ints copied without validation, so start may exceed end.
        /// </summary>
        public _DCellWebEvents_CompageExpandedEvent(int type, int start, int end, int expand)
        {
            this.type = type;
            this.start = start;
            this.end = end;
            this.expand = expand;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_ChartItemActivedEvent
    /// </summary>
    public class _DCellWebEvents_ChartItemActivedEvent
    {
        
        public int col;
        
        public int row;
        
        public int sheet;
        
        /// <summary>
        /// Copies col, row and sheet for the activated chart item.
        /// </summary>
        public _DCellWebEvents_ChartItemActivedEvent(int col, int row, int sheet)
        {
            this.col = col;
            this.row = row;
            this.sheet = sheet;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_ChartSeriesActivedEvent
    /// </summary>
    public class _DCellWebEvents_ChartSeriesActivedEvent
    {
        
        public int col1;
        
        public int row1;
        
        public int col2;
        
        public int row2;
        
        public int sheet;
        
        /// <summary>
        /// Stores a cell range plus its sheet, with no check that the first corner precedes the
        /// second.
        /// </summary>
        public _DCellWebEvents_ChartSeriesActivedEvent(int col1, int row1, int col2, int row2, int sheet)
        {
            this.col1 = col1;
            this.row1 = row1;
            this.col2 = col2;
            this.row2 = row2;
            this.sheet = sheet;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_OnBeforePrintOnePageEvent
    /// </summary>
    public class _DCellWebEvents_OnBeforePrintOnePageEvent
    {
        
        public int pageNo;
        
        public int totalPages;
        
        /// <summary>
        /// pageNo and totalPages are copied as given; nothing checks that pageNo stays within
        /// totalPages.
        /// </summary>
        public _DCellWebEvents_OnBeforePrintOnePageEvent(int pageNo, int totalPages)
        {
            this.pageNo = pageNo;
            this.totalPages = totalPages;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_CalcFuncExEvent
    /// </summary>
    public class _DCellWebEvents_CalcFuncExEvent
    {
        
        public int col;
        
        public int row;
        
        public int sheet;
        
        public string name;
        
        public int rettype;
        
        public int paramnum;
        
        /// <summary>
        /// Six values copied in order; rettype and paramnum are kept as raw ints.
        /// </summary>
        public _DCellWebEvents_CalcFuncExEvent(int col, int row, int sheet, string name, int rettype, int paramnum)
        {
            this.col = col;
            this.row = row;
            this.sheet = sheet;
            this.name = name;
            this.rettype = rettype;
            this.paramnum = paramnum;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_KeyDownEvent
    /// </summary>
    public class _DCellWebEvents_KeyDownEvent
    {
        
        /// <summary>
        /// Int16, not int: keyCode values are held in 16 bits.
        /// </summary>
        public System.Int16 keyCode;
        
        public System.Int16 shift;
        
        /// <summary>
        /// Stores keyCode and shift unchanged.
        /// </summary>
        public _DCellWebEvents_KeyDownEvent(System.Int16 keyCode, System.Int16 shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_FormulaEditEvent
    /// </summary>
    public class _DCellWebEvents_FormulaEditEvent
    {
        
        public int col;
        
        public int row;
        
        public string formula;
        
        /// <summary>
        /// formula is stored as received and may be null.
        /// </summary>
        public _DCellWebEvents_FormulaEditEvent(int col, int row, string formula)
        {
            this.col = col;
            this.row = row;
            this.formula = formula;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_DroptreeItemSelectedEvent
    /// </summary>
    public class _DCellWebEvents_DroptreeItemSelectedEvent
    {
        
        public int col;
        
        public int row;
        
        public int sheet;
        
        public string szItemData;
        
        public int bAccepted;
        
        /// <summary>
        /// szItemData and bAccepted are copied as they stand; bAccepted is an int, not a bool.
        /// </summary>
        public _DCellWebEvents_DroptreeItemSelectedEvent(int col, int row, int sheet, string szItemData, int bAccepted)
        {
            this.col = col;
            this.row = row;
            this.sheet = sheet;
            this.szItemData = szItemData;
            this.bAccepted = bAccepted;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_OnAddFloatImageEvent
    /// </summary>
    public class _DCellWebEvents_OnAddFloatImageEvent
    {
        
        public int sheet;
        
        public string name;
        
        public int imgindex;
        
        /// <summary>
        /// Stores sheet, name and imgindex; the select and delete arguments use the same layout.
        /// </summary>
        public _DCellWebEvents_OnAddFloatImageEvent(int sheet, string name, int imgindex)
        {
            this.sheet = sheet;
            this.name = name;
            this.imgindex = imgindex;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_OnSelectFloatImageEvent
    /// </summary>
    public class _DCellWebEvents_OnSelectFloatImageEvent
    {
        
        public int sheet;
        
        public string name;
        
        public int imgindex;
        
        /// <summary>
        /// Same fields as the add-image arguments.
        /// </summary>
        public _DCellWebEvents_OnSelectFloatImageEvent(int sheet, string name, int imgindex)
        {
            this.sheet = sheet;
            this.name = name;
            this.imgindex = imgindex;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_OnDelFloatImageEvent
    /// </summary>
    public class _DCellWebEvents_OnDelFloatImageEvent
    {
        
        public int sheet;
        
        public string name;
        
        public int imgindex;
        
        /// <summary>
        /// Same fields as the add-image arguments.
        /// </summary>
        public _DCellWebEvents_OnDelFloatImageEvent(int sheet, string name, int imgindex)
        {
            this.sheet = sheet;
            this.name = name;
            this.imgindex = imgindex;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_InputCellFormulaEvent
    /// </summary>
    public class _DCellWebEvents_InputCellFormulaEvent
    {
        
        public int col;
        
        public int row;
        
        public int sheet;
        
        public string formula;
        
        /// <summary>
        /// Copies the cell position, its sheet and the formula text.
        /// </summary>
        public _DCellWebEvents_InputCellFormulaEvent(int col, int row, int sheet, string formula)
        {
            this.col = col;
            this.row = row;
            this.sheet = sheet;
            this.formula = formula;
        }
    }
    
    /// <summary>
    /// struct _DCellWebEvents_ChartItemSelectedEvent
    /// </summary>
    public class _DCellWebEvents_ChartItemSelectedEvent
    {
        
        public int page;
        
        public int chartIndex;
        
        public int series;
        
        /// <summary>
        /// point is a short while the other chart fields are int, so values beyond the Int16 range
        /// cannot be held here.
        /// </summary>
        public short point;
        
        /// <summary>
        /// Copies page, chartIndex, series and point in order.
        /// </summary>
        public _DCellWebEvents_ChartItemSelectedEvent(int page, int chartIndex, int series, short point)
        {
            this.page = page;
            this.chartIndex = chartIndex;
            this.series = series;
            this.point = point;
        }
    }
}
