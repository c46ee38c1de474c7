/*
 * Exposes a spreadsheet-style ActiveX control to Windows Forms code as a set of forwarding methods
 * on an AxHost subclass. Each method first checks the interface held in ocx. If ocx is null, it
 * throws AxHost.InvalidActiveXStateException carrying that method's name. Otherwise it calls the
 * member of the same name on ocx with the same arguments, in the same order, and returns its
 * result unchanged. Nothing here keeps state beyond ocx, and no argument is validated, converted
 * or clamped, so every index, range and flag rule is enforced, if at all, by the control. The
 * methods whose names end in Dlg take no arguments and return either nothing or an int from the
 * control.
 */
namespace AxCELLWEB50Lib {
    public partial class AxCellWeb : System.Windows.Forms.AxHost {

        /// <summary>
        /// Returns the control's int exactly as received; the wrapper gives the value no meaning,
        /// so callers must read it by the control's own conventions. Declared virtual, so a
        /// subclass can override it, but an override that skips base also skips the null guard
        /// below.
        /// </summary>
        public virtual int RangeClassSumDlg() {
            // The guard runs before ocx is touched; without it a missing interface would surface
            // as a NullReferenceException instead of the AxHost exception that hosting code can
            // catch by type.
            if ((this.ocx == null)) {
                // The string argument is this method's own name, so the exception message
                // identifies which call found the control unavailable, and MethodInvoke marks it
                // as a method call rather than a property get or set.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RangeClassSumDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No try/catch surrounds the call, so any exception raised while crossing into the
            // control reaches the caller unaltered.
            int ret = this.ocx.RangeClassSumDlg();
            return ret;
        }

        /// <summary>
        /// Same guard-then-forward shape as RangeClassSumDlg; the int result passes through
        /// untouched.
        /// </summary>
        public virtual int Range3DEasySumDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Range3DEasySumDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.Range3DEasySumDlg();
            return ret;
        }

        /// <summary>
        /// Takes no arguments, so whatever range or sheet the control acts on is chosen inside the
        /// control, not by the caller.
        /// </summary>
        public virtual int Range3DViewDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Range3DViewDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.Range3DViewDlg();
            return ret;
        }

        /// <summary>
        /// Forwards with no arguments and returns the control's int without interpretation.
        /// </summary>
        public virtual int Range3DSumDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Range3DSumDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.Range3DSumDlg();
            return ret;
        }

        /// <summary>
        /// As with the other Range3D methods, the wrapper adds nothing between caller and control
        /// apart from the null check.
        /// </summary>
        public virtual int Range3DQueryDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Range3DQueryDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.Range3DQueryDlg();
            return ret;
        }

        /// <summary>
        /// Returns void, so finishing the call is the only signal the caller gets; any outcome must
        /// be read back through other methods.
        /// </summary>
        public virtual void FillSerialDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FillSerialDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FillSerialDlg();
        }

        /// <summary>
        /// Void and argument-free; the call blocks until the control returns.
        /// </summary>
        public virtual void WzdBarCodeDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WzdBarCodeDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.WzdBarCodeDlg();
        }

        /// <summary>
        /// Unlike WzdBarCodeDlg, this one hands back an int, passed through as is.
        /// </summary>
        public virtual int WzdChartDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WzdChartDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.WzdChartDlg();
            return ret;
        }

        /// <summary>
        /// Returns the control's int unchanged; compare SetCellHyperLink and GetCellHyperLink below
        /// for the argument-driven path.
        /// </summary>
        public virtual int HyperlinkDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HyperlinkDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.HyperlinkDlg();
            return ret;
        }

        /// <summary>
        /// No sheet arguments are passed, so which sheets take part is decided entirely by the
        /// control's current state.
        /// </summary>
        public virtual void FillBetweenSheet() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FillBetweenSheet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FillBetweenSheet();
        }

        /// <summary>
        /// sheetindex is forwarded without a bounds check: SaveSheet(-1) or an index past
        /// GetTotalSheets() reaches the control exactly as written, and the int it returns comes
        /// back untouched.
        /// </summary>
        public virtual int SaveSheet(int sheetindex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveSheet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.SaveSheet(sheetindex);
            return ret;
        }

        /// <summary>
        /// Void, no arguments; the target cells come from the control's own state.
        /// </summary>
        public virtual void FormulaFillSerial() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FormulaFillSerial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FormulaFillSerial();
        }

        /// <summary>
        /// Forwarded with no arguments and no result.
        /// </summary>
        public virtual void DrawLineDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawLineDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawLineDlg();
        }

        /// <summary>
        /// Argument-free; the argument-driven counterparts are SetCellImage and RemoveCellImage.
        /// </summary>
        public virtual void SetCellImageDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellImageDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellImageDlg();
        }

        /// <summary>
        /// The address order is col, row, sheet, the same as in SetCellImage, SetCellHyperLink and
        /// SetCellNote. All three are plain ints, so swapping col and row compiles and silently
        /// targets a different cell, for example (3, 7, 0) versus (7, 3, 0).
        /// </summary>
        public virtual void RemoveCellImage(int col, int row, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveCellImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveCellImage(col, row, sheet);
        }

        /// <summary>
        /// Void and argument-free; a caller can compare GetTotalSheets() before and after to see
        /// whether the sheet count changed.
        /// </summary>
        public virtual void InsertSheetDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertSheetDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InsertSheetDlg();
        }

        /// <summary>
        /// Forwards with no arguments; nothing is returned.
        /// </summary>
        public virtual void AppendSheetDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppendSheetDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AppendSheetDlg();
        }

        /// <summary>
        /// Void; any change in sheet count is visible only through GetTotalSheets afterward.
        /// </summary>
        public virtual void DeleteSheetDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteSheetDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteSheetDlg();
        }

        /// <summary>
        /// Argument-free; SetSheetLabel and GetSheetLabel are the argument-driven path to the same
        /// label text.
        /// </summary>
        public virtual void SheetLabelRenameDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SheetLabelRenameDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SheetLabelRenameDlg();
        }

        /// <summary>
        /// Void; SetDefaultRowHeight and SetDefaultColWidth set sizes directly from code instead.
        /// </summary>
        public virtual void SetSheetSizeDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSheetSizeDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSheetSizeDlg();
        }

        /// <summary>
        /// Returns void, while its counterpart SheetUnprotectDlg returns an int, so only the
        /// unprotect path gives the caller a value.
        /// </summary>
        public virtual void SheetProtectDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SheetProtectDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SheetProtectDlg();
        }

        /// <summary>
        /// The int comes straight from the control and is not mapped to a bool here.
        /// </summary>
        public virtual int SheetUnprotectDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SheetUnprotectDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.SheetUnprotectDlg();
            return ret;
        }

        /// <summary>
        /// Void, no arguments; the row position used is the control's current one.
        /// </summary>
        public virtual void InsertRowDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertRowDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InsertRowDlg();
        }

        /// <summary>
        /// Forwarded unchanged with no arguments.
        /// </summary>
        public virtual void DeleteRowDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteRowDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteRowDlg();
        }

        /// <summary>
        /// Argument-free and void like the other row dialogs.
        /// </summary>
        public virtual void AppendRowDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppendRowDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AppendRowDlg();
        }

        /// <summary>
        /// Column counterpart of InsertRowDlg; same forwarding shape.
        /// </summary>
        public virtual void InsertColDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertColDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InsertColDlg();
        }

        /// <summary>
        /// Void and argument-free.
        /// </summary>
        public virtual void DeleteColDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteColDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteColDlg();
        }

        /// <summary>
        /// Forwards with no arguments and no result.
        /// </summary>
        public virtual void AppendColDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppendColDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AppendColDlg();
        }

        /// <summary>
        /// Argument-free; SetDefaultRowHeight is the direct route that takes explicit values.
        /// </summary>
        public virtual void RowHeightDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RowHeightDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RowHeightDlg();
        }

        /// <summary>
        /// Void; SetDefaultColWidth is the direct route.
        /// </summary>
        public virtual void ColWidthDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ColWidthDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ColWidthDlg();
        }

        /// <summary>
        /// Both ends are passed in the order given, with no swap when startcol exceeds endCol:
        /// SetColHidden(5, 2) reaches the control as 5 then 2.
        /// </summary>
        public virtual void SetColHidden(int startcol, int endCol) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetColHidden", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetColHidden(startcol, endCol);
        }

        /// <summary>
        /// Mirror of SetColHidden with the same unchecked start/end pair.
        /// </summary>
        public virtual void SetColUnhidden(int startcol, int endCol) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetColUnhidden", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetColUnhidden(startcol, endCol);
        }

        /// <summary>
        /// Row counterpart of SetColHidden; neither endpoint is checked or reordered.
        /// </summary>
        public virtual void SetRowHidden(int startrow, int endRow) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRowHidden", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRowHidden(startrow, endRow);
        }

        /// <summary>
        /// Takes the same pair shape as SetRowHidden, forwarded as given.
        /// </summary>
        public virtual void SetRowUnhidden(int startrow, int endRow) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRowUnhidden", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRowUnhidden(startrow, endRow);
        }

        /// <summary>
        /// No arguments; the source and target of the formatting are whatever the control has
        /// selected.
        /// </summary>
        public virtual void FormatPainter() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FormatPainter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FormatPainter();
        }

        /// <summary>
        /// Each call crosses into the control; no label is cached here, so repeated calls for the
        /// same (col, row) ask the control again.
        /// </summary>
        public virtual string CellToLabel(int col, int row) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CellToLabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.CellToLabel(col, row);
            return ret;
        }

        /// <summary>
        /// col and row are typed object because the control's signature uses variant references.
        /// The caller must pass its own variables, and after the call must cast or convert whatever
        /// they hold, for example with Convert.ToInt32(col).
        /// </summary>
        public virtual bool LabelToCell(string cellLabel, ref System.Object col, ref System.Object row) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LabelToCell", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Passing by ref means any value the control stores in col or row is written back to
            // the caller's variables when this returns; the bool result is returned as is.
            bool ret = this.ocx.LabelToCell(cellLabel, ref col, ref row);
            return ret;
        }

        /// <summary>
        /// All names arrive in one string whose layout is set by the control; the wrapper does not
        /// split or trim it.
        /// </summary>
        public virtual string GetDisplayFontnames() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDisplayFontnames", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetDisplayFontnames();
            return ret;
        }

        /// <summary>
        /// deftext goes across in one piece with no parsing here, and the int the control returns
        /// is handed back unchanged.
        /// </summary>
        public virtual int DefineFunctions(string deftext) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DefineFunctions", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.DefineFunctions(deftext);
            return ret;
        }

        /// <summary>
        /// guidestr and cursorpos are forwarded as given; cursorpos is not checked against the
        /// string's length.
        /// </summary>
        public virtual void SetFuncGuide(string guidestr, int cursorpos) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFuncGuide", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFuncGuide(guidestr, cursorpos);
        }

        /// <summary>
        /// Both floatvalue and strValue are sent on every call, and type is forwarded unchecked, so
        /// the wrapper never decides which of the two values the control uses.
        /// </summary>
        public virtual void SetFuncResult(double floatvalue, string strValue, int type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFuncResult", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFuncResult(floatvalue, strValue, type);
        }

        /// <summary>
        /// isdefault is a ref object in the same way as LabelToCell's outputs: whatever the control
        /// stores there is visible to the caller on return, and the string result is returned
        /// separately.
        /// </summary>
        public virtual string GetFuncStringPara(int index, ref System.Object isdefault) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFuncStringPara", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetFuncStringPara(index, ref isdefault);
            return ret;
        }

        /// <summary>
        /// Numeric twin of GetFuncStringPara; index is not range-checked and isdefault travels by
        /// reference.
        /// </summary>
        public virtual double GetFuncDoublePara(int index, ref System.Object isdefault) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFuncDoublePara", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double ret = this.ocx.GetFuncDoublePara(index, ref isdefault);
            return ret;
        }

        /// <summary>
        /// withReplaceButton is an int, not a bool, and is forwarded without normalising, so any
        /// value the caller passes reaches the control.
        /// </summary>
        public virtual void FindDialog(int withReplaceButton) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FindDialog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FindDialog(withReplaceButton);
        }

        /// <summary>
        /// Argument-free and void; calling it is not tied here to any earlier FindDialog call.
        /// </summary>
        public virtual void CloseFindDialog() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseFindDialog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseFindDialog();
        }

        /// <summary>
        /// All three ints go to the control untouched; no image index is looked up or verified in
        /// this class.
        /// </summary>
        public virtual void SetBackImage(int imageindex, int style, int stylepage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBackImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetBackImage(imageindex, style, stylepage);
        }

        /// <summary>
        /// Seven ints in the order col, row, sheet, imageindex, style, halign, valign; since all
        /// share one type, a misordered call still compiles and is forwarded as written.
        /// </summary>
        public virtual void SetCellImage(int col, int row, int sheet, int imageindex, int style, int halign, int valign) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellImage(col, row, sheet, imageindex, style, halign, valign);
        }

        /// <summary>
        /// imagefile is passed as the raw string; the wrapper does not check that the file exists
        /// or is readable before the control sees it.
        /// </summary>
        public virtual int AddImage(string imagefile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.AddImage(imagefile);
            return ret;
        }

        /// <summary>
        /// The three strings are forwarded as given; nothing here checks url for form or emptiness.
        /// </summary>
        public virtual void SetCellHyperLink(int col, int row, int sheet, string celltext, string url, string tip) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellHyperLink", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellHyperLink(col, row, sheet, celltext, url, tip);
        }

        /// <summary>
        /// Returns the control's string for that cell unchanged; no fallback is supplied when the
        /// cell has no link.
        /// </summary>
        public virtual string GetCellHyperLink(int col, int row, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellHyperLink", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetCellHyperLink(col, row, sheet);
            return ret;
        }

        /// <summary>
        /// note is forwarded as is, addressed by the shared col, row, sheet order.
        /// </summary>
        public virtual void SetCellNote(int col, int row, int sheet, string note) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellNote", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellNote(col, row, sheet, note);
        }

        /// <summary>
        /// Reads back through the control on every call; nothing is cached between SetCellNote and
        /// this.
        /// </summary>
        public virtual string GetCellNote(int col, int row, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellNote", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetCellNote(col, row, sheet);
            return ret;
        }

        /// <summary>
        /// The count comes from the control each time, so it reflects any sheet insert or delete
        /// made since the last call.
        /// </summary>
        public virtual int GetTotalSheets() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTotalSheets", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetTotalSheets();
            return ret;
        }

        /// <summary>
        /// The range runs start corner then end corner, column before row within each corner, after
        /// the separate col argument: SortCol(1, 2, 1, 1, 4, 10) sends assending 1, col 2, range
        /// (1,1)-(4,10).
        /// </summary>
        public virtual void SortCol(int assending, int col, int startcol, int startrow, int endCol, int endRow) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SortCol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SortCol(assending, col, startcol, startrow, endCol, endRow);
        }

        /// <summary>
        /// Same argument layout as SortCol with row in place of col; the range order is identical.
        /// </summary>
        public virtual void SortRow(int assending, int row, int startcol, int startrow, int endCol, int endRow) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SortRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SortRow(assending, row, startcol, startrow, endCol, endRow);
        }

        /// <summary>
        /// show comes before sheet here, while GetSheetLabelState takes only sheet; both are
        /// forwarded unchanged.
        /// </summary>
        public virtual void ShowSheetLabel(int show, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowSheetLabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowSheetLabel(show, sheet);
        }

        /// <summary>
        /// Returns an int state, not a bool, passed through from the control.
        /// </summary>
        public virtual int GetSheetLabelState(int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSheetLabelState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSheetLabelState(sheet);
            return ret;
        }

        /// <summary>
        /// Same (show, sheet) order as ShowSheetLabel.
        /// </summary>
        public virtual void ShowTopLabel(int show, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowTopLabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowTopLabel(show, sheet);
        }

        /// <summary>
        /// Int read-back matching ShowTopLabel, unaltered.
        /// </summary>
        public virtual int GetTopLabelState(int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTopLabelState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetTopLabelState(sheet);
            return ret;
        }

        /// <summary>
        /// (show, sheet) order as in the other Show methods; its read-back is GetSideLabelState
        /// further down.
        /// </summary>
        public virtual void ShowSideLabel(int show, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowSideLabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowSideLabel(show, sheet);
        }

        /// <summary>
        /// show is an int flag forwarded without normalising.
        /// </summary>
        public virtual void ShowVScroll(int show, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowVScroll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowVScroll(show, sheet);
        }

        /// <summary>
        /// Horizontal counterpart of ShowVScroll, same argument order.
        /// </summary>
        public virtual void ShowHScroll(int show, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowHScroll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowHScroll(show, sheet);
        }

        /// <summary>
        /// Reads the state the control holds for that sheet; no local copy is kept.
        /// </summary>
        public virtual int GetVScrollState(int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVScrollState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetVScrollState(sheet);
            return ret;
        }

        /// <summary>
        /// Int read-back for ShowHScroll.
        /// </summary>
        public virtual int GetHScrollState(int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHScrollState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetHScrollState(sheet);
            return ret;
        }

        /// <summary>
        /// Read-back for ShowSideLabel; the sheet index is not checked here.
        /// </summary>
        public virtual int GetSideLabelState(int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSideLabelState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSideLabelState(sheet);
            return ret;
        }

        /// <summary>
        /// Same (show, sheet) pattern; show is passed through as any int.
        /// </summary>
        public virtual void ShowGridLine(int show, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowGridLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowGridLine(show, sheet);
        }

        /// <summary>
        /// Returns the control's grid-line state for the sheet unchanged.
        /// </summary>
        public virtual int GetGridLineState(int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGridLineState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetGridLineState(sheet);
            return ret;
        }

        /// <summary>
        /// Unlike the other Show methods, this one takes no sheet argument, so it applies to
        /// whatever scope the control uses.
        /// </summary>
        public virtual void ShowPageBreak(int show) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPageBreak", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowPageBreak(show);
        }

        /// <summary>
        /// Also sheet-free, matching ShowPageBreak.
        /// </summary>
        public virtual int GetPageBreakState() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPageBreakState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetPageBreakState();
            return ret;
        }

        /// <summary>
        /// Here sheet comes first and the value second, the reverse of the Show methods' (show,
        /// sheet) order.
        /// </summary>
        public virtual void SetSheetLabel(int sheet, string label) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSheetLabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSheetLabel(sheet, label);
        }

        /// <summary>
        /// The string is returned exactly as the control gives it.
        /// </summary>
        public virtual string GetSheetLabel(int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSheetLabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetSheetLabel(sheet);
            return ret;
        }

        /// <summary>
        /// AxHost inherits a non-virtual Invalidate() from Control, and this method hides it. A
        /// call through an AxCellWeb reference runs this forwarder, while a call through a Control
        /// reference runs Control.Invalidate instead.
        /// </summary>
        public virtual void Invalidate() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Invalidate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Invalidate();
        }

        /// <summary>
        /// The int is handed back unchanged; the wrapper does not map it to a CultureInfo.
        /// </summary>
        public virtual int GetSysLangID() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSysLangID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSysLangID();
            return ret;
        }

        /// <summary>
        /// data travels by reference, so the control can replace the caller's object; afterward the
        /// caller's variable holds whatever the control stored, and the int result is separate.
        /// </summary>
        public virtual int SaveToBuffer(ref System.Object data) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveToBuffer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.SaveToBuffer(ref data);
            return ret;
        }

        /// <summary>
        /// Unlike SaveToBuffer, data is passed by value here, so the caller's variable is not
        /// reassigned by this call.
        /// </summary>
        public virtual int ReadFromBuffer(object data) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadFromBuffer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ReadFromBuffer(data);
            return ret;
        }

        /// <summary>
        /// Returns an int rather than a bool; any nonzero-versus-zero reading is up to the caller.
        /// </summary>
        public virtual int IsModified() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsModified", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.IsModified();
            return ret;
        }

        /// <summary>
        /// Arguments go in the order sheet, type, height, unchecked; a zero or negative height is
        /// forwarded as is.
        /// </summary>
        public virtual void SetDefaultRowHeight(int sheet, int type, int height) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDefaultRowHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDefaultRowHeight(sheet, type, height);
        }

        /// <summary>
        /// Same layout as SetDefaultRowHeight with width in last place.
        /// </summary>
        public virtual void SetDefaultColWidth(int sheet, int type, int width) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDefaultColWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDefaultColWidth(sheet, type, width);
        }
        
        /// <summary>
        /// No sheet argument; set is an int flag forwarded as given.
        /// </summary>
        public virtual void SetRowPageBreak(int row, int set) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRowPageBreak", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRowPageBreak(row, set);
        }

        /// <summary>
        /// Int read-back of the break state for that row, passed through unchanged.
        /// </summary>
        public virtual int IsRowPageBreak(int row) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsRowPageBreak", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.IsRowPageBreak(row);
            return ret;
        }

        /// <summary>
        /// Column twin of SetRowPageBreak with the same (index, set) order.
        /// </summary>
        public virtual void SetColPageBreak(int col, int set) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetColPageBreak", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetColPageBreak(col, set);
        }

        /// <summary>
        /// Returns the control's int for the column unchanged.
        /// </summary>
        public virtual int IsColPageBreak(int col) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsColPageBreak", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.IsColPageBreak(col);
            return ret;
        }

        /// <summary>
        /// The start/end pair is forwarded in the order given, not swapped or checked.
        /// </summary>
        public virtual void SetFixedCol(int startcol, int endCol) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFixedCol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFixedCol(startcol, endCol);
        }
        
        /// <summary>
        /// Both bounds come back through ref object parameters, as in LabelToCell, and must be
        /// converted by the caller; the int result is returned separately.
        /// </summary>
        public virtual int GetFixedCol(ref System.Object startcol, ref System.Object endCol) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFixedCol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetFixedCol(ref startcol, ref endCol);
            return ret;
        }

        /// <summary>
        /// Row twin of SetFixedCol, same unchecked pair.
        /// </summary>
        public virtual void SetFixedRow(int startrow, int endRow) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFixedRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFixedRow(startrow, endRow);
        }

        /// <summary>
        /// Same ref-object pattern as GetFixedCol, for rows.
        /// </summary>
        public virtual int GetFixedRow(ref System.Object startrow, ref System.Object endRow) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFixedRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetFixedRow(ref startrow, ref endRow);
            return ret;
        }
        
        /// <summary>
        /// sheet first, then mode, both forwarded untouched.
        /// </summary>
        public virtual void SetSelectMode(int sheet, int mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSelectMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSelectMode(sheet, mode);
        }
        
        /// <summary>
        /// Reads the mode back from the control for that sheet.
        /// </summary>
        public virtual int GetSelectMode(int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSelectMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSelectMode(sheet);
            return ret;
        }
        
        /// <summary>
        /// The range is given as start corner then end corner, each column first, unlike
        /// SetColHidden's single-axis pair. colorindex is an int index, not a System.Drawing.Color,
        /// and it is passed through as is.
        /// </summary>
        public virtual void DrawGridLine(int startcol, int startrow, int endCol, int endRow, int type, int size, int colorindex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawGridLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DrawGridLine(startcol, startrow, endCol, endRow, type, size, colorindex);
        }

        /// <summary>
        /// Takes the same range and type as DrawGridLine, but no size or color.
        /// </summary>
        public virtual void ClearGridLine(int startcol, int startrow, int endCol, int endRow, int type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearGridLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearGridLine(startcol, startrow, endCol, endRow, type);
        }

        /// <summary>
        /// The control supplies the string on each call; nothing is stored here.
        /// </summary>
        public virtual string GetFileName() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFileName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetFileName();
            return ret;
        }
        
        /// <summary>
        /// Void and argument-free; afterward, GetFileName and IsModified report whatever state the
        /// control then holds.
        /// </summary>
        public virtual void CloseFile() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseFile();
        }
    }
}
