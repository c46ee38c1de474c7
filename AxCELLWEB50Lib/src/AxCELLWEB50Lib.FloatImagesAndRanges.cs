/*
 * Exposes spreadsheet operations of a hosted ActiveX control as public virtual methods on the
 * AxCellWeb wrapper, which derives from AxHost; they cover floating images, ranges, sheets,
 * printing, files and cells. Every method follows one pattern: it checks the shared ocx reference
 * and throws AxHost.InvalidActiveXStateException, carrying its own name and the MethodInvoke kind,
 * when that reference is null. Otherwise it passes its arguments, in the order received, to the
 * like-named member of ocx and returns that member's result unchanged. No method here keeps state,
 * validates indexes or converts values, so sheet, column and row numbers, flags and modes reach
 * the control exactly as given. The only values that come back besides return values are the ref
 * arguments of GetRangeData and GetChartDataArea2.
 */
namespace AxCELLWEB50Lib
{
    using System.Drawing.Design;
    using System.Windows.Forms;

    public partial class AxCellWeb : AxHost
    {
        /// <summary>
        /// Forwards sheet, both names and flag as given and returns the control's int as is;
        /// nothing here checks that either name exists on the sheet.
        /// </summary>
        public virtual int SetFloatImageOrder(int sheet, string srcname, string dstname, int flag)
        {
            // With no control to call, the wrapper fails fast instead of returning a default, and
            // the exception names this method so the failing call can be traced.
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFloatImageOrder", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetFloatImageOrder(sheet, srcname, dstname, flag);
        }

        /// <summary>
        /// Same leading arguments as SetFloatImageOrder without flag: sheet first, then the source
        /// name, then the destination name.
        /// </summary>
        public virtual int ChangeFloatImageName(int sheet, string srcname, string dstname)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ChangeFloatImageName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ChangeFloatImageName(sheet, srcname, dstname);
        }

        /// <summary>
        /// Order is sheet, name, col, row, width, height; all six are forwarded without range
        /// checks, so swapping col and row here would reach the control as a different cell.
        /// </summary>
        public virtual int MoveFloatImageToCell(int sheet, string name, int col, int row, int width, int height)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("MoveFloatImageToCell", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MoveFloatImageToCell(sheet, name, col, row, width, height);
        }
        
        /// <summary>
        /// Void, so the wrapper reports no outcome; to confirm the change, read it back with
        /// GetFloatImageAttribute using the same sheet, name and attribute.
        /// </summary>
        public virtual void SetFloatImageAttribute(int sheet, string name, int attribute, bool bSet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFloatImageAttribute", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFloatImageAttribute(sheet, name, attribute, bSet);
        }

        /// <summary>
        /// Returns an int rather than a bool even though the matching setter takes bSet; the value
        /// is passed through exactly as the control produces it.
        /// </summary>
        public virtual int GetFloatImageAttribute(int sheet, string name, int attribute)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetFloatImageAttribute", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetFloatImageAttribute(sheet, name, attribute);
        }

        /// <summary>
        /// Takes two corners and a type but no sheet argument, unlike the float-image calls above,
        /// so it acts on whatever sheet the control treats as current.
        /// </summary>
        public virtual int AutoFill(int col1, int row1, int col2, int row2, int type)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AutoFill", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AutoFill(col1, row1, col2, row2, type);
        }
        
        /// <summary>
        /// bSet is marshalled straight through; because nothing is returned, the only way to read
        /// the setting back in this file is IsWorkbookCalcAsDisplayed.
        /// </summary>
        public virtual void SetWorkbookCalcAsDiaplayed(bool bSet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetWorkbookCalcAsDiaplayed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetWorkbookCalcAsDiaplayed(bSet);
        }

        /// <summary>
        /// Reads back the value that SetWorkbookCalcAsDiaplayed writes, returning the control's
        /// bool unchanged.
        /// </summary>
        public virtual bool IsWorkbookCalcAsDisplayed()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsWorkbookCalcAsDisplayed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsWorkbookCalcAsDisplayed();
        }

        /// <summary>
        /// Single bool, no return value and no matching getter in this file; the wrapper caches
        /// nothing, so it cannot tell a caller what was last set.
        /// </summary>
        public virtual void SetNoteExtended(bool bExtended)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetNoteExtended", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetNoteExtended(bExtended);
        }

        /// <summary>
        /// Like AutoFill, two corners without a sheet argument; being void, it gives the caller no
        /// sign of whether the control accepted the range.
        /// </summary>
        public virtual void SelectRange2(int col1, int row1, int col2, int row2)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SelectRange2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SelectRange2(col1, row1, col2, row2);
        }

        /// <summary>
        /// Here sheet precedes the corners, unlike SelectRange2. data is passed by reference, so
        /// whatever the control stores in it replaces the caller's variable; callers read the range
        /// through data after the call together with the bool result.
        /// </summary>
        public virtual bool GetRangeData(int sheet, int col1, int row1, int col2, int row2, ref object data, int flag)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetRangeData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The ref keyword must be kept on both this call and the signature, otherwise the
            // control's output would not reach the caller's variable.
            return this.ocx.GetRangeData(sheet, col1, row1, col2, row2, ref data, flag);
        }

        /// <summary>
        /// Single bool forwarded as is; void, with no getter alongside it here.
        /// </summary>
        public virtual void EnableFormulaNearRangeAjust(bool bEnable)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnableFormulaNearRangeAjust", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnableFormulaNearRangeAjust(bEnable);
        }

        /// <summary>
        /// Unlike GetRangeData, only a start column and row are given and data goes by value, so
        /// the control cannot hand anything back through it; the bool is the only result.
        /// </summary>
        public virtual bool SetRangeData(int sheet, int startcol, int startrow, object data, int flag)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetRangeData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetRangeData(sheet, startcol, startrow, data, flag);
        }

        /// <summary>
        /// mode is an int forwarded without validation; what each value means is decided by the
        /// control, not by this wrapper.
        /// </summary>
        public virtual void PrintSetPageMode(int mode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintSetPageMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetPageMode(mode);
        }

        /// <summary>
        /// Returns the control's string for the sheet; an empty or null result is not turned into
        /// anything else here.
        /// </summary>
        public virtual string GetSelectedFloatImage(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetSelectedFloatImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSelectedFloatImage(sheet);
        }

        /// <summary>
        /// Void setter that forwards bShow and reports nothing back.
        /// </summary>
        public virtual void ShowCurPageInFormulaBar(bool bShow)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowCurPageInFormulaBar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowCurPageInFormulaBar(bShow);
        }

        /// <summary>
        /// Argument order is col, row, sheet, the reverse of the float-image methods that put sheet
        /// first; lEdit is an int, not a bool, and is passed unconverted.
        /// </summary>
        public virtual void SetCellEnableEdit(int col, int row, int sheet, int lEdit)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCellEnableEdit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellEnableEdit(col, row, sheet, lEdit);
        }

        /// <summary>
        /// Takes no arguments yet still throws when ocx is null, so it cannot be used to probe
        /// whether the control is present without catching the exception.
        /// </summary>
        public virtual string GetVersionStr()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetVersionStr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetVersionStr();
        }

        /// <summary>
        /// Reads the visibility written by SetSheetVisible, returning the control's bool as is.
        /// </summary>
        public virtual bool IsSheetVisible(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsSheetVisible", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsSheetVisible(sheet);
        }

        /// <summary>
        /// Sheet index first, then the alias string; the bool result comes straight from the
        /// control.
        /// </summary>
        public virtual bool SetSheetLabelAlias(int sheet, string alias)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSheetLabelAlias", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The alias is not trimmed or checked here, so an empty string reaches the control as
            // given.
            return this.ocx.SetSheetLabelAlias(sheet, alias);
        }

        /// <summary>
        /// Unlike the other show-style setters in this file, this one returns a bool from the
        /// control.
        /// </summary>
        public virtual bool ShowSheetLabelAlias(bool bShow)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowSheetLabelAlias", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ShowSheetLabelAlias(bShow);
        }

        /// <summary>
        /// Getter matching SetSheetLabelAlias for the same sheet index; the string is returned
        /// unchanged.
        /// </summary>
        public virtual string GetSheetLabelAlias(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetSheetLabelAlias", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSheetLabelAlias(sheet);
        }

        /// <summary>
        /// Void, so the change can only be confirmed through IsSheetVisible.
        /// </summary>
        public virtual void SetSheetVisible(int sheet, bool bvisible)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSheetVisible", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSheetVisible(sheet, bvisible);
        }

        /// <summary>
        /// Reads the state set through ShowSheetLabelAlias.
        /// </summary>
        public virtual bool IsShowSheetLableAlias()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsShowSheetLableAlias", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsShowSheetLableAlias();
        }

        /// <summary>
        /// lmode is forwarded as an int; void, with no getter in this file.
        /// </summary>
        public virtual void PrintSetMergedCellMode(int lmode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintSetMergedCellMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetMergedCellMode(lmode);
        }

        /// <summary>
        /// filename is forwarded without any path or existence check, so any problem surfaces only
        /// through the control's int result or an exception it raises.
        /// </summary>
        public virtual int ExportHtmlFile(string filename)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ExportHtmlFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExportHtmlFile(filename);
        }

        /// <summary>
        /// Returns the control's current paper source as a string; PrintSetPaperSource below takes
        /// the same kind of string.
        /// </summary>
        public virtual string PrintGetPaperSource()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintGetPaperSource", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PrintGetPaperSource();
        }

        /// <summary>
        /// The string is passed through unaltered; the bool result is the control's own.
        /// </summary>
        public virtual bool PrintSetPaperSource(string source)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintSetPaperSource", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PrintSetPaperSource(source);
        }

        /// <summary>
        /// Returns a single string; if it holds several entries, splitting it is left to the caller
        /// and to the control's own format.
        /// </summary>
        public virtual string PrintGetAllPaperSource()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintGetAllPaperSource", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PrintGetAllPaperSource();
        }

        /// <summary>
        /// No arguments; returns one string from the control.
        /// </summary>
        public virtual string GetAllFormulas()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetAllFormulas", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetAllFormulas();
        }

        /// <summary>
        /// source and bfile are forwarded together and neither is read here, so whatever
        /// distinction bfile draws is made entirely by the control; the string it returns is passed
        /// back.
        /// </summary>
        public virtual string SetAllFormulas(string source, bool bfile)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetAllFormulas", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetAllFormulas(source, bfile);
        }
        
        /// <summary>
        /// Seven ints in the order col1, row1, col2, row2, areasheet, chartIndex, chartsheet; the
        /// two sheet arguments are separate values and each goes through in its own position.
        /// </summary>
        public virtual bool SetChartDataArea2(int col1, int row1, int col2, int row2, int areasheet, int chartIndex, int chartsheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetChartDataArea2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetChartDataArea2(col1, row1, col2, row2, areasheet, chartIndex, chartsheet);
        }

        /// <summary>
        /// The first five arguments are ref, so the control can write the corners and areasheet
        /// into the caller's variables; chartIndex and chartsheet go in by value. The caller's
        /// initial values are also visible to the control.
        /// </summary>
        public virtual bool GetChartDataArea2(ref int col1, ref int row1, ref int col2, ref int row2, ref int areasheet, int chartIndex, int chartsheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetChartDataArea2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetChartDataArea2(ref col1, ref row1, ref col2, ref row2, ref areasheet, chartIndex, chartsheet);
        }

        /// <summary>
        /// Order is startcol, count, then sheetindex; void, so the wrapper reports nothing about
        /// the insertion.
        /// </summary>
        public virtual void InsertCleanCol(int startcol, int count, int sheetindex)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertCleanCol", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InsertCleanCol(startcol, count, sheetindex);
        }

        /// <summary>
        /// name and pos are strings forwarded unchanged; the result is a double, unlike the string
        /// returned by GetStringVarJ.
        /// </summary>
        public virtual double GetVarJ(string name, string pos)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetVarJ", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetVarJ(name, pos);
        }

        /// <summary>
        /// Takes only name, without pos, and returns the control's string.
        /// </summary>
        public virtual string GetStringVarJ(string name)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetStringVarJ", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetStringVarJ(name);
        }

        /// <summary>
        /// The wrapper offers no count, so a caller stepping through index values depends on what
        /// the control returns to know when to stop.
        /// </summary>
        public virtual string EnumVarJ(int index)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnumVarJ", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.EnumVarJ(index);
        }

        /// <summary>
        /// base64code is forwarded as a plain string; the wrapper neither decodes nor validates it.
        /// </summary>
        public virtual int SetBase64codeImage(int imageindex, string base64code)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetBase64codeImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetBase64codeImage(imageindex, base64code);
        }

        /// <summary>
        /// Returns the control's string for imageindex as is.
        /// </summary>
        public virtual string GetBase64codeImage(int imageindex)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetBase64codeImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetBase64codeImage(imageindex);
        }

        /// <summary>
        /// Single bool forwarded; void.
        /// </summary>
        public virtual void AutoLenUseMergedCells(bool buse)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AutoLenUseMergedCells", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AutoLenUseMergedCells(buse);
        }

        /// <summary>
        /// Void, so the call itself reports no outcome to the caller.
        /// </summary>
        public virtual void ReadFromBase64Str(string strBase64)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadFromBase64Str", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ReadFromBase64Str(strBase64);
        }

        /// <summary>
        /// Takes a string and returns a string, both passed through without parsing in the wrapper.
        /// </summary>
        public virtual string SaveToXML(string strCommonXML)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SaveToXML", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SaveToXML(strCommonXML);
        }

        /// <summary>
        /// Returns the control's bool; the XML text is not examined here.
        /// </summary>
        public virtual bool ReadFromXML(string strXML)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadFromXML", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReadFromXML(strXML);
        }

        /// <summary>
        /// name goes through unchanged and the int type code comes back as the control produces it.
        /// </summary>
        public virtual int GetVarType(string name)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetVarType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetVarType(name);
        }

        /// <summary>
        /// Selects by name rather than index; void, so a name the control does not recognise gives
        /// no return value here.
        /// </summary>
        public virtual void SetCurSheetEx(string sheetName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCurSheetEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCurSheetEx(sheetName);
        }

        /// <summary>
        /// Looks up by name and returns the control's int without adjusting it.
        /// </summary>
        public virtual int GetSheetIndex(string sheetName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetSheetIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSheetIndex(sheetName);
        }

        /// <summary>
        /// The file name comes first here but third in InsertSheetToFile, while intStart is last in
        /// both; each wrapper keeps its own order, so arguments must be matched by position, not by
        /// analogy with the sibling.
        /// </summary>
        public virtual int InsertSheetFromFile(string filename, int start, int count, int intStart)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertSheetFromFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.InsertSheetFromFile(filename, start, count, intStart);
        }

        /// <summary>
        /// Order is start, count, filename, intStart, which differs from InsertSheetFromFile.
        /// </summary>
        public virtual int InsertSheetToFile(int start, int count, string filename, int intStart)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertSheetToFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.InsertSheetToFile(start, count, filename, intStart);
        }

        /// <summary>
        /// Same start, count, filename order as InsertSheetToFile but without intStart.
        /// </summary>
        public virtual int AppendSheetToFile(int start, int count, string filename)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AppendSheetToFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AppendSheetToFile(start, count, filename);
        }

        /// <summary>
        /// Order is filename, sheetFrom, sheetTo; CopySheetToFile below uses the same order.
        /// </summary>
        public virtual bool CopySheetFromFile(string filename, int sheetFrom, int sheetTo)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CopySheetFromFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CopySheetFromFile(filename, sheetFrom, sheetTo);
        }

        /// <summary>
        /// section and typeCursor are both ints forwarded as given.
        /// </summary>
        public virtual void SetGridCursor(int section, int typeCursor)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetGridCursor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetGridCursor(section, typeCursor);
        }

        /// <summary>
        /// Order is col, row, sheet; returns the tip string set through SetCellTip.
        /// </summary>
        public virtual string GetCellTip(int col, int row, int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCellTip", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCellTip(col, row, sheet);
        }

        /// <summary>
        /// Same col, row, sheet order as GetCellTip, with the tip string last.
        /// </summary>
        public virtual void SetCellTip(int col, int row, int sheet, string strTip)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCellTip", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellTip(col, row, sheet, strTip);
        }

        /// <summary>
        /// Takes only col and row, with no sheet argument.
        /// </summary>
        public virtual void StartEdit(int col, int row)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StartEdit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StartEdit(col, row);
        }

        /// <summary>
        /// Same argument order as CopySheetFromFile.
        /// </summary>
        public virtual bool CopySheetToFile(string filename, int sheetFrom, int sheetTo)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CopySheetToFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CopySheetToFile(filename, sheetFrom, sheetTo);
        }

        /// <summary>
        /// Returns one int per call, chosen by tagSide, so reading every part of the selection
        /// takes several calls.
        /// </summary>
        public virtual int GetSelectRangeJ(int tagSide)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetSelectRangeJ", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSelectRangeJ(tagSide);
        }

        /// <summary>
        /// Order is col, row, sheet, then active, which is an int rather than a bool.
        /// </summary>
        public virtual void SetCellActive(int col, int row, int sheet, int active)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCellActive", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellActive(col, row, sheet, active);
        }

        /// <summary>
        /// serverURL is forwarded as given; the int result comes back unchanged.
        /// </summary>
        public virtual int UploadFile(string serverURL)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("UploadFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.UploadFile(serverURL);
        }

        /// <summary>
        /// imageindex and the target path are forwarded without checks; the bool is the control's.
        /// </summary>
        public virtual bool SaveImageFile(int imageindex, string imagefile)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SaveImageFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SaveImageFile(imageindex, imagefile);
        }

        /// <summary>
        /// Here show comes before sheet, the reverse of most per-sheet calls in this file.
        /// </summary>
        public virtual void ShowFixedLines(int show, int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowFixedLines", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowFixedLines(show, sheet);
        }

        /// <summary>
        /// Reads per sheet what ShowFixedLines sets, returning an int.
        /// </summary>
        public virtual int GetFixedLinesState(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetFixedLinesState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetFixedLinesState(sheet);
        }

        /// <summary>
        /// No arguments; the bool result is returned as is.
        /// </summary>
        public virtual bool PrintSetDefautPrinter()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintSetDefautPrinter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PrintSetDefautPrinter();
        }

        /// <summary>
        /// Returns the control's default font name unchanged.
        /// </summary>
        public virtual string GetDefaultFontName()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetDefaultFontName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDefaultFontName();
        }

        /// <summary>
        /// The size is an int exactly as the control returns it.
        /// </summary>
        public virtual int GetDefaultFontSize()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetDefaultFontSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDefaultFontSize();
        }

        /// <summary>
        /// Order is col, row, sheet; the int index is passed back without adjustment.
        /// </summary>
        public virtual int GetCellImageIndex(int col, int row, int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCellImageIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCellImageIndex(col, row, sheet);
        }

        /// <summary>
        /// No arguments; returns the whole result as one string.
        /// </summary>
        public virtual string SaveToExcelXML()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SaveToExcelXML", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SaveToExcelXML();
        }

        /// <summary>
        /// Each PrintGet method from here on takes a sheet index and returns an int straight from
        /// the control.
        /// </summary>
        public virtual int PrintGetHAlign(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintGetHAlign", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PrintGetHAlign(sheet);
        }

        public virtual int PrintGetVAlign(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintGetVAlign", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PrintGetVAlign(sheet);
        }

        public virtual int PrintGetPaperStartNo(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintGetPaperStartNo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PrintGetPaperStartNo(sheet);
        }

        public virtual int PrintGetPageBreak(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintGetPageBreak", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PrintGetPageBreak(sheet);
        }

        /// <summary>
        /// tagSide comes before sheet, and one int comes back per call, as with GetSelectRangeJ.
        /// </summary>
        public virtual int PrintGetPrintArea(int tagSide, int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintGetPrintArea", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PrintGetPrintArea(tagSide, sheet);
        }

        public virtual int PrintGetAdjustPageLen(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintGetAdjustPageLen", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PrintGetAdjustPageLen(sheet);
        }

        /// <summary>
        /// filename is forwarded without checks; the bool result is the control's.
        /// </summary>
        public virtual bool ReadDBFFile(string filename)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadDBFFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReadDBFFile(filename);
        }

        /// <summary>
        /// Width and height are read by separate calls for the same sheet.
        /// </summary>
        public virtual int PrintGetPaperWidth(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintGetPaperWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PrintGetPaperWidth(sheet);
        }

        public virtual int PrintGetPaperHeight(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintGetPaperHeight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PrintGetPaperHeight(sheet);
        }

        /// <summary>
        /// Setter matching PrintGetPaperWidth and PrintGetPaperHeight, with width, height and then
        /// sheet.
        /// </summary>
        public virtual void PrintSetCustomPaper(int width, int height, int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintSetCustomPaper", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetCustomPaper(width, height, sheet);
        }

        /// <summary>
        /// Ex variants add a password string, placed differently per method: here right after
        /// filename, while AppendSheetToFileEx puts it last.
        /// </summary>
        public virtual int AppendSheetFromFileEx(string filename, string password, int start, int count)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AppendSheetFromFileEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // password is forwarded as a plain string and is neither stored nor cleared by the
            // wrapper.
            return this.ocx.AppendSheetFromFileEx(filename, password, start, count);
        }

        /// <summary>
        /// Order is start, count, filename, password.
        /// </summary>
        public virtual int AppendSheetToFileEx(int start, int count, string filename, string password)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AppendSheetToFileEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AppendSheetToFileEx(start, count, filename, password);
        }

        /// <summary>
        /// filename and password lead, followed by start, count, intStart.
        /// </summary>
        public virtual int InsertSheetFromFileEx(string filename, string password, int start, int count, int intStart)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertSheetFromFileEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.InsertSheetFromFileEx(filename, password, start, count, intStart);
        }

        /// <summary>
        /// start and count lead, then filename, password, intStart.
        /// </summary>
        public virtual int InsertSheetToFileEx(int start, int count, string filename, string password, int intStart)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertSheetToFileEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.InsertSheetToFileEx(start, count, filename, password, intStart);
        }

        /// <summary>
        /// filename and password first, then sheetFrom and sheetTo.
        /// </summary>
        public virtual bool CopySheetFromFileEx(string filename, string password, int sheetFrom, int sheetTo)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CopySheetFromFileEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CopySheetFromFileEx(filename, password, sheetFrom, sheetTo);
        }

        /// <summary>
        /// Same order as CopySheetFromFileEx.
        /// </summary>
        public virtual bool CopySheetToFileEx(string filename, string password, int sheetFrom, int sheetTo)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CopySheetToFileEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CopySheetToFileEx(filename, password, sheetFrom, sheetTo);
        }

        /// <summary>
        /// The doubles min, max and step go through unchanged after col, row, sheet; the wrapper
        /// does not compare min with max or look at step, and option is forwarded as an int.
        /// </summary>
        public virtual void SetSpinCellEx(int col, int row, int sheet, double min, double max, double step, int option)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSpinCellEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSpinCellEx(col, row, sheet, min, max, step, option);
        }

        /// <summary>
        /// Order is col, row, sheet; the string is returned as the control produces it.
        /// </summary>
        public virtual string GetCellString2(int col, int row, int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCellString2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCellString2(col, row, sheet);
        }
    }
}
