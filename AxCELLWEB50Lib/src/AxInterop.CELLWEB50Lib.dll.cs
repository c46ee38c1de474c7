/*
 * Wraps a hosted control as a Windows Forms AxHost. Each public method checks that the ocx field
 * is set, then passes its arguments, in the same order and unchanged, to the ocx member of the
 * same name, and returns whatever that member returns. The calls cover the cursor and current
 * sheet, selection and clipboard ranges, formulas and calculation, merged cells, file and FTP
 * transfer, print setup, grid size, and per-cell values and formats. The only state the methods
 * share is ocx, which they read but never assign. No method validates, converts, caches or
 * interprets a value, so ranges, codes and result meanings all belong to the control.
 */
namespace AxCELLWEB50Lib {
    public partial class AxCellWeb : System.Windows.Forms.AxHost {
        /// <summary>
        /// Every method in the class is virtual, so a derived class can override a call, for
        /// example to check a row before it reaches ocx. An override that does not call the base
        /// method needs its own null check, or it loses the exception below. The row is forwarded
        /// as given, with no range check against the grid size.
        /// </summary>
        public virtual void SetTopRow(int row) {
            // ocx stays null until the underlying control has been created, so any call made
            // before then ends here. Throwing InvalidActiveXStateException with the member name
            // and MethodInvoke gives a message that names the failed call. Without the check, the
            // next line would fail with a bare NullReferenceException.
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTopRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetTopRow(row);
        }
        /// <summary>
        /// Getters like this one keep no copy of the value. Each call reads it from ocx again, so
        /// two calls can return different numbers if the control changed in between.
        /// </summary>
        public virtual int GetCurrentCol() {
            if (this.ocx == null) {
                // The name passed to the exception is a string literal, not taken from the method
                // itself. When a new wrapper is made by copying one of these blocks, the literal
                // must be changed too, or the error will name the wrong call.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentCol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCurrentCol();
            return retVal;
        }
        public virtual int GetCurrentRow() {
            if (this.ocx == null) {
                // MethodInvoke is used throughout because every member here is exposed as a
                // method. AxHost also defines PropertyGet and PropertySet kinds, which would be
                // the matching choice if a property wrapper were added.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCurrentRow();
            return retVal;
        }
        /// <summary>
        /// The argument order is column first, then row, as in every cell method here. Both are
        /// int, so swapping them still compiles. MoveToCell(3, 10) sends col 3 and row 10, while
        /// MoveToCell(10, 3) sends a different cell with no error raised.
        /// </summary>
        public virtual void MoveToCell(int col, int row) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveToCell", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.MoveToCell(col, row);
        }
        /// <summary>
        /// The sheet index is forwarded without any bounds check against the number of sheets. An
        /// out-of-range value reaches ocx, and how it is handled depends on the control.
        /// </summary>
        public virtual void SetCurSheet(int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCurSheet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCurSheet(sheet);
        }
        public virtual int GetCurSheet() {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurSheet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCurSheet();
            return retVal;
        }
        /// <summary>
        /// The four corners are passed in the order col1, row1, col2, row2, and the wrapper does
        /// not sort them. A range given as (5, 8, 2, 3) reaches the control exactly like that; it
        /// is not rewritten as (2, 3, 5, 8).
        /// </summary>
        public virtual void CopyRange(int col1, int row1, int col2, int row2) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CopyRange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CopyRange(col1, row1, col2, row2);
        }
        /// <summary>
        /// The corner form is the same as in CopyRange. This class keeps no clipboard or range
        /// state, so any link between a cut and a later Paste exists only inside ocx.
        /// </summary>
        public virtual void CutRange(int col1, int row1, int col2, int row2) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CutRange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CutRange(col1, row1, col2, row2);
        }
        /// <summary>
        /// type, samesize and skipblank are plain ints forwarded without mapping, and this class
        /// defines no constants or enums for them. Callers must pass the values ocx accepts. Only
        /// col and row here give a position; there is no second corner.
        /// </summary>
        public virtual void Paste(int col, int row, int type, int samesize, int skipblank) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Paste", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Paste(col, row, type, samesize, skipblank);
        }
        /// <summary>
        /// Same corner order as CopyRange. The selection lives in the control, and GetSelectRange
        /// reads it back from there rather than from anything stored by this call.
        /// </summary>
        public virtual void SelectRange(int col1, int row1, int col2, int row2) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectRange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SelectRange(col1, row1, col2, row2);
        }
        /// <summary>
        /// The four results come back through ref object parameters. The caller passes its own
        /// variables, ocx may assign new boxed objects to them, and those assignments land in the
        /// caller's variables when the call returns. The wrapper does no unboxing, so the caller
        /// should check the runtime type before casting. Any starting values the caller put in may
        /// be replaced.
        /// </summary>
        public virtual void GetSelectRange(ref object startcol, ref object startrow, ref object endCol, ref object endRow) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSelectRange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetSelectRange(ref startcol, ref startrow, ref endCol, ref endRow);
        }
        /// <summary>
        /// No arguments, no result. Calling it when nothing is selected still goes to ocx, because
        /// the wrapper has no selection state to test first.
        /// </summary>
        public virtual void ClearSelection() {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearSelection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearSelection();
        }
        /// <summary>
        /// Returns the control's int exactly as received and does not convert it to bool. A test
        /// such as != 0 is the caller's choice, not something this class defines.
        /// </summary>
        public virtual int IsCellSelected(int col, int row) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsCellSelected", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.IsCellSelected(col, row);
            return retVal;
        }
        /// <summary>
        /// The int from ocx is returned without being inspected, and no value causes an exception.
        /// Any status it carries is lost if the caller ignores the return.
        /// </summary>
        public virtual int SetFormula(int col, int row, int sheet, string text) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFormula", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetFormula(col, row, sheet, text);
            return retVal;
        }
        /// <summary>
        /// None of the setters in this class calls CalculateAll or CalculateSheet. They only
        /// forward values, so any recalculation after a formula or value change happens only if the
        /// caller asks for it or the control does it on its own.
        /// </summary>
        public virtual void CalculateAll() {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CalculateAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CalculateAll();
        }
        /// <summary>
        /// The sheet index is forwarded unchecked, just as in SetCurSheet. Recalculation work,
        /// including any loop over cells, happens entirely inside ocx.
        /// </summary>
        public virtual void CalculateSheet(int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CalculateSheet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CalculateSheet(sheet);
        }
        /// <summary>
        /// Like IsCellSelected, this returns the control's raw int rather than a bool. Unlike it,
        /// this method also takes a sheet index, so it can check a cell that is not on the current
        /// sheet.
        /// </summary>
        public virtual int IsFormulaCell(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsFormulaCell", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.IsFormulaCell(col, row, sheet);
            return retVal;
        }
        /// <summary>
        /// Sends text with col, row and sheet to ocx and returns its string result. type is a ref
        /// object that the control may overwrite, so read it after the call. CalcNumFormula takes
        /// the same arguments and differs only in returning a double.
        /// </summary>
        public virtual string CalcStrFormula(string text, int col, int row, int sheet, ref object type) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CalcStrFormula", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.CalcStrFormula(text, col, row, sheet, ref type);
            return retVal;
        }
        /// <summary>
        /// The double is returned as received, with no rounding or range check. As with
        /// CalcStrFormula, type must be read after the call to see any value ocx assigned.
        /// </summary>
        public virtual double CalcNumFormula(string text, int col, int row, int sheet, ref object type) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CalcNumFormula", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double retVal = this.ocx.CalcNumFormula(text, col, row, sheet, ref type);
            return retVal;
        }
        /// <summary>
        /// The corners are forwarded unsorted, in the same order as CopyRange. This class keeps no
        /// record of merged areas.
        /// </summary>
        public virtual void MergeCells(int col1, int row1, int col2, int row2) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MergeCells", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.MergeCells(col1, row1, col2, row2);
        }
        /// <summary>
        /// Because the wrapper stores nothing about merges, it cannot check that this range matches
        /// an earlier MergeCells call. That check, if any, is up to ocx.
        /// </summary>
        public virtual void UnmergeCells(int col1, int row1, int col2, int row2) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UnmergeCells", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UnmergeCells(col1, row1, col2, row2);
        }
        /// <summary>
        /// Combines an int result with four ref object outputs. The int comes back as retVal and
        /// the corners come back through the ref variables, as in GetSelectRange. retVal is
        /// returned unexamined, so the caller must use it, or the objects themselves, to judge
        /// whether the corners were filled.
        /// </summary>
        public virtual int GetMergeRange(int col, int row, ref object startcol, ref object startrow, ref object endCol, ref object endRow) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMergeRange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetMergeRange(col, row, ref startcol, ref startrow, ref endCol, ref endRow);
            return retVal;
        }
        /// <summary>
        /// The string is returned exactly as ocx gives it. It is not checked here for null or
        /// empty.
        /// </summary>
        public virtual string GetOcxFileName() {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetOcxFileName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetOcxFileName();
            return retVal;
        }
        /// <summary>
        /// All four arguments, including user and password, are forwarded as given. This class does
        /// not store or log them, and it does not check port against the TCP range 0 to 65535
        /// before the call. The int result is returned unchanged.
        /// </summary>
        public virtual int ImportFTPFile(string fileurl, int port, string user, string password) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImportFTPFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ImportFTPFile(fileurl, port, user, password);
            return retVal;
        }
        /// <summary>
        /// Same argument list and int result as ImportFTPFile. Like that method, it raises no
        /// exception for any returned value, so the outcome has to be read from the int.
        /// </summary>
        public virtual int ExportFTPFile(string fileurl, int port, string user, string password) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExportFTPFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ExportFTPFile(fileurl, port, user, password);
            return retVal;
        }
        /// <summary>
        /// filename and password go straight to ocx, with no path check here. The wrapper keeps no
        /// reference to what was opened, and returns the int unchanged.
        /// </summary>
        public virtual int OpenFile(string filename, string password) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.OpenFile(filename, password);
            return retVal;
        }
        /// <summary>
        /// Takes no arguments, and this class does not remember the filename given to OpenFile. Any
        /// target for the save is therefore decided inside ocx.
        /// </summary>
        public virtual int SaveFile() {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SaveFile();
            return retVal;
        }
        /// <summary>
        /// withdlg and valuesheet are ints forwarded without mapping. Their accepted values are
        /// defined by the control, not here.
        /// </summary>
        public virtual void PrintSheet(int withdlg, int valuesheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSheet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSheet(withdlg, valuesheet);
        }
        /// <summary>
        /// Same two-int shape as PrintSheet, with pageset in place of withdlg. Neither argument is
        /// checked before the call.
        /// </summary>
        public virtual void PrintPreview(int pageset, int valuesheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintPreview", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintPreview(pageset, valuesheet);
        }
        public virtual void PrintPageSetup() {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintPageSetup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintPageSetup();
        }
        /// <summary>
        /// Neither the setter nor PrintGetPaper caches anything. After PrintSetPaper(n), a later
        /// PrintGetPaper() returns whatever ocx reports, which this class does not guarantee to be
        /// n. The setter's own int result is passed back unchanged.
        /// </summary>
        public virtual int PrintSetPaper(int papersize) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetPaper", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.PrintSetPaper(papersize);
            return retVal;
        }
        public virtual int PrintGetPaper() {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintGetPaper", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.PrintGetPaper();
            return retVal;
        }
        /// <summary>
        /// The scale is passed as a double with no range check. A value of zero or below reaches
        /// ocx as is. PrintGetScale reads it back from the control.
        /// </summary>
        public virtual void PrintSetScale(double scale) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetScale(scale);
        }
        public virtual double PrintGetScale() {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintGetScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double retVal = this.ocx.PrintGetScale();
            return retVal;
        }
        /// <summary>
        /// The orientation code is a raw int with no enum here. PrintGetOrient returns the
        /// control's current value, not a copy stored by this call.
        /// </summary>
        public virtual void PrintSetOrient(int orient) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetOrient", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetOrient(orient);
        }
        public virtual int PrintGetOrient() {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintGetOrient", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.PrintGetOrient();
            return retVal;
        }
        /// <summary>
        /// Takes three separate strings for the left, middle and right areas. Each is forwarded as
        /// given, so how a null or empty string in one area is treated depends on ocx.
        /// </summary>
        public virtual void PrintSetHead(string left, string mid, string right) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetHead", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetHead(left, mid, right);
        }
        /// <summary>
        /// Same three-area arrangement as PrintSetHead, applied through a separate ocx member.
        /// Setting one does not change the other through this class.
        /// </summary>
        public virtual void PrintSetFoot(string left, string mid, string right) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetFoot", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetFoot(left, mid, right);
        }
        /// <summary>
        /// The printer name is forwarded unchecked. The wrapper does not look it up among installed
        /// printers.
        /// </summary>
        public virtual void SetPrinter(string printername) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPrinter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetPrinter(printername);
        }
        /// <summary>
        /// Corner order matches CopyRange and SelectRange. The range is forwarded unsorted and is
        /// not checked against GetCols or GetRows.
        /// </summary>
        public virtual void PrintRange(int col1, int row1, int col2, int row2) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintRange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintRange(col1, row1, col2, row2);
        }
        public virtual void PrintSetAlign(int horiz, int vert) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetAlign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetAlign(horiz, vert);
        }
        /// <summary>
        /// font, size, style and color are ints forwarded without conversion. This class does not
        /// map them to System.Drawing types such as Font or Color, so callers must supply the int
        /// encoding ocx expects.
        /// </summary>
        public virtual void PrintSetHeaderFont(int font, int size, int style, int color) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetHeaderFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetHeaderFont(font, size, style, color);
        }
        /// <summary>
        /// The order is top, left, bottom, right. That differs from the left, top, right, bottom
        /// order of System.Windows.Forms.Padding, so values taken from a Padding must be reordered
        /// before the call.
        /// </summary>
        public virtual void PrintSetMargin(int top, int left, int bottom, int right) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetMargin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetMargin(top, left, bottom, right);
        }
        /// <summary>
        /// startrow and endRow are forwarded in that order without checking that startrow is the
        /// smaller one.
        /// </summary>
        public virtual void PrintSetTopTitle(int startrow, int endRow) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetTopTitle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetTopTitle(startrow, endRow);
        }
        /// <summary>
        /// Same shape as PrintSetTopTitle, going to a different ocx member. The two calls do not
        /// affect each other in this class.
        /// </summary>
        public virtual void PrintSetBottomTitle(int startrow, int endRow) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetBottomTitle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetBottomTitle(startrow, endRow);
        }
        /// <summary>
        /// S, D and H each forward to the ocx member of the same name. S has the same argument
        /// shape as SetCellString, and D the same as SetCellDouble, but each wrapper calls a
        /// different ocx member, so this class does not make the pairs equivalent.
        /// </summary>
        public virtual void S(int col, int row, int sheet, string str) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("S", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.S(col, row, sheet, str);
        }
        public virtual void SetCellString(int col, int row, int sheet, string strValue) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellString(col, row, sheet, strValue);
        }
        /// <summary>
        /// Same argument shape as SetCellDouble: col, row, sheet, then a double. The call is
        /// forwarded to ocx.D with the arguments unchanged.
        /// </summary>
        public virtual void D(int col, int row, int sheet, double value) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("D", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.D(col, row, sheet, value);
        }
        public virtual void SetCellDouble(int col, int row, int sheet, double dblValue) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellDouble", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellDouble(col, row, sheet, dblValue);
        }
        /// <summary>
        /// Takes two strings after the cell position, and both are forwarded unchanged to ocx.H.
        /// </summary>
        public virtual void H(int col, int row, int sheet, string text, string url) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("H", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.H(col, row, sheet, text, url);
        }
        /// <summary>
        /// Unlike the cell methods, the count comes first and the sheet index last, and the sheet
        /// parameter is named sheetindex. The wrapper forwards the arguments in that order.
        /// </summary>
        public virtual void SetCols(int cols, int sheetindex) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCols", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCols(cols, sheetindex);
        }
        public virtual int GetCols(int sheetindex) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCols", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCols(sheetindex);
            return retVal;
        }
        /// <summary>
        /// Same order as SetCols: count first, then sheetindex. A zero or negative count is not
        /// rejected here.
        /// </summary>
        public virtual void SetRows(int rows, int sheetindex) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRows", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRows(rows, sheetindex);
        }
        public virtual int GetRows(int sheetindex) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRows", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetRows(sheetindex);
            return retVal;
        }
        /// <summary>
        /// startcol, count and sheetindex are forwarded with no check, so a count of zero or a
        /// negative count is passed to ocx as is. For example, InsertCol(2, 3, 0) sends start
        /// column 2, count 3, sheet 0.
        /// </summary>
        public virtual void InsertCol(int startcol, int count, int sheetindex) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertCol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InsertCol(startcol, count, sheetindex);
        }
        public virtual void InsertRow(int startrow, int count, int sheetindex) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InsertRow(startrow, count, sheetindex);
        }
        /// <summary>
        /// Same argument shape as InsertCol. The wrapper does not check that startcol plus count
        /// stays within GetCols(sheetindex).
        /// </summary>
        public virtual void DeleteCol(int startcol, int count, int sheetindex) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteCol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteCol(startcol, count, sheetindex);
        }
        public virtual void DeleteRow(int startrow, int count, int sheetindex) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteRow(startrow, count, sheetindex);
        }
        /// <summary>
        /// Takes no sheet index, since it works on the list of sheets. start and counts are
        /// forwarded in that order. DeleteSheet has the same two-int shape, with its second
        /// argument named count.
        /// </summary>
        public virtual void InsertSheet(int start, int counts) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertSheet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InsertSheet(start, counts);
        }
        public virtual void DeleteSheet(int start, int count) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteSheet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteSheet(start, count);
        }
        /// <summary>
        /// The string is returned as ocx gives it. The wrapper does not fall back to GetCellDouble
        /// when the cell holds a number.
        /// </summary>
        public virtual string GetCellString(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetCellString(col, row, sheet);
            return retVal;
        }
        public virtual double GetCellDouble(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellDouble", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double retVal = this.ocx.GetCellDouble(col, row, sheet);
            return retVal;
        }
        /// <summary>
        /// Returns the control's int unchanged. This class does not use it to choose between
        /// GetCellString and GetCellDouble, so any such choice is made by the caller.
        /// </summary>
        public virtual int GetCellDataType(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellDataType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellDataType(col, row, sheet);
            return retVal;
        }
        /// <summary>
        /// From here on, the format methods come in Set and Get pairs. Setters take (col, row,
        /// sheet, para) and getters take (col, row, sheet). para is a raw int forwarded without
        /// mapping, and each getter reads from ocx on every call rather than from a stored copy.
        /// </summary>
        public virtual void SetCellAlign(int col, int row, int sheet, int para) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellAlign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellAlign(col, row, sheet, para);
        }
        public virtual int GetCellAlign(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellAlign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellAlign(col, row, sheet);
            return retVal;
        }
        public virtual void SetCellTextStyle(int col, int row, int sheet, int para) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellTextStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellTextStyle(col, row, sheet, para);
        }
        public virtual int GetCellTextStyle(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellTextStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellTextStyle(col, row, sheet);
            return retVal;
        }
        public virtual void SetCellNumType(int col, int row, int sheet, int para) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellNumType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellNumType(col, row, sheet, para);
        }
        public virtual int GetCellNumType(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellNumType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellNumType(col, row, sheet);
            return retVal;
        }
        /// <summary>
        /// The para value is forwarded without any check against a range. GetCellDigital returns
        /// whatever the control holds.
        /// </summary>
        public virtual void SetCellDigital(int col, int row, int sheet, int para) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellDigital", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellDigital(col, row, sheet, para);
        }
        public virtual int GetCellDigital(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellDigital", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellDigital(col, row, sheet);
            return retVal;
        }
        /// <summary>
        /// Follows the same Set and Get pattern. The int is not converted to bool in either
        /// direction.
        /// </summary>
        public virtual void SetCellHideZero(int col, int row, int sheet, int para) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellHideZero", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellHideZero(col, row, sheet, para);
        }
        public virtual int GetCellHideZero(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellHideZero", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellHideZero(col, row, sheet);
            return retVal;
        }
        public virtual void SetCellSeparator(int col, int row, int sheet, int para) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellSeparator", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellSeparator(col, row, sheet, para);
        }
        public virtual int GetCellSeparator(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellSeparator", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellSeparator(col, row, sheet);
            return retVal;
        }
        public virtual void SetCellMinus(int col, int row, int sheet, int para) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellMinus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellMinus(col, row, sheet, para);
        }
        public virtual int GetCellMinus(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellMinus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellMinus(col, row, sheet);
            return retVal;
        }
        /// <summary>
        /// Any currency code in para is an int defined by the control. This class provides no table
        /// of values.
        /// </summary>
        public virtual void SetCellCurrency(int col, int row, int sheet, int para) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellCurrency", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellCurrency(col, row, sheet, para);
        }
        public virtual int GetCellCurrency(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellCurrency", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellCurrency(col, row, sheet);
            return retVal;
        }
        public virtual void SetCellDateStyle(int col, int row, int sheet, int para) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellDateStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellDateStyle(col, row, sheet, para);
        }
        public virtual int GetCellDateStyle(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellDateStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellDateStyle(col, row, sheet);
            return retVal;
        }
        public virtual void SetCellTimeStyle(int col, int row, int sheet, int para) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellTimeStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellTimeStyle(col, row, sheet, para);
        }
        public virtual int GetCellTimeStyle(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellTimeStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellTimeStyle(col, row, sheet);
            return retVal;
        }
        public virtual void SetCellSpecial(int col, int row, int sheet, int para) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellSpecial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellSpecial(col, row, sheet, para);
        }
        public virtual int GetCellSpecial(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellSpecial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellSpecial(col, row, sheet);
            return retVal;
        }
        /// <summary>
        /// The color is a raw int. The wrapper does not convert from System.Drawing.Color, so the
        /// caller must produce the int form ocx expects.
        /// </summary>
        public virtual void SetCellTextColor(int col, int row, int sheet, int para) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellTextColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellTextColor(col, row, sheet, para);
        }
        public virtual int GetCellTextColor(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellTextColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellTextColor(col, row, sheet);
            return retVal;
        }
        public virtual void SetCellBackColor(int col, int row, int sheet, int para) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellBackColor(col, row, sheet, para);
        }
        /// <summary>
        /// Like every method above, this throws InvalidActiveXStateException only when ocx is null.
        /// No method here catches exceptions, so anything raised inside ocx reaches the caller
        /// unchanged.
        /// </summary>
        public virtual int GetCellBackColor(int col, int row, int sheet) {
            if (this.ocx == null) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCellBackColor(col, row, sheet);
            return retVal;
        }
    }
}
