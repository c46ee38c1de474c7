/*
 * Exposes the methods of an ActiveX control to Windows Forms code as virtual methods of an AxHost
 * subclass. Every method takes the same two steps. It checks that the ocx field holds a control
 * object, and if not it throws AxHost.InvalidActiveXStateException tagged with its own name and
 * MethodInvoke. Otherwise it forwards its arguments unchanged to the same-named member of ocx and
 * returns that member's result as is. The methods share only the ocx field and keep no state of
 * their own, so any cursor, variable table, chart list or print setting lives inside the control,
 * and the wrapper imposes no call order beyond ocx being non-null.
 */
using System.Drawing.Design; 
using System.Windows.Forms; 
namespace AxCELLWEB50Lib 
{ 
    public partial class AxCellWeb:AxHost
    {
        #region Methods    

        /// <summary>
        /// Takes and returns nothing, so the caller gets no signal of what the control did; only
        /// the null-ocx case surfaces here, as an exception.
        /// </summary>
        public virtual void PasteSpecialDlg()
        {
            // The null check runs on every call, so a call made while ocx is null fails here with
            // a named exception instead of a NullReferenceException on the forwarding line.
            if( this.ocx == null )
            {
                // The string is this method's own name and MethodInvoke marks the failure as a
                // method call rather than a property get or set. Every wrapper below repeats this
                // with its own name string, so renaming a method means updating its string too.
                throw new AxHost.InvalidActiveXStateException( "PasteSpecialDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            // No try block surrounds the forwarded call, so any exception raised by the control
            // reaches the caller unchanged.
            this.ocx.PasteSpecialDlg();
        }


        /// <summary>
        /// bShow is an int, not a bool, and goes through without a range check; which values count
        /// as on or off is decided by the control.
        /// </summary>
        public virtual void SetShowFormula(int bShow)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "SetShowFormula", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.SetShowFormula(bShow);
        }


        /// <summary>
        /// The wrapper caches nothing, so this reads back whatever the control holds, including the
        /// effect of an earlier SetShowFormula call.
        /// </summary>
        public virtual int GetShowFormula()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetShowFormula", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetShowFormula();
            return(pRetVal);
        }

        /// <summary>
        /// startrow and endRow are result boxes: the control writes into them through ref, and the
        /// caller reads its own variables after the call. The wrapper does no type conversion, so
        /// callers must cast the objects that come back.
        /// </summary>
        public virtual void PrintGetTopTitle(ref object startrow,ref object endRow)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "PrintGetTopTitle", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.PrintGetTopTitle(ref startrow,ref endRow);
        }

        /// <summary>
        /// Same ref result pattern as PrintGetTopTitle, with the two boxes receiving a start and an
        /// end row.
        /// </summary>
        public virtual void PrintGetBottomTitle(ref object startrow,ref object endRow)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "PrintGetBottomTitle", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.PrintGetBottomTitle(ref startrow,ref endRow);
        }

        /// <summary>
        /// Same ref result pattern as the row getters, but the pair is named for columns: startcol
        /// first, endCol second.
        /// </summary>
        public virtual void PrintGetLeftTitle(ref object startcol,ref object endCol)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "PrintGetLeftTitle", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.PrintGetLeftTitle(ref startcol,ref endCol);
        }

        /// <summary>
        /// Mirrors PrintGetLeftTitle; the two boxes are filled in the order startcol, endCol.
        /// </summary>
        public virtual void PrintGetRightTitle(ref object startcol,ref object endCol)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "PrintGetRightTitle", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.PrintGetRightTitle(ref startcol,ref endCol);
        }

        /// <summary>
        /// The arguments go through unchecked in the order col, row, sheet, textdir. Column comes
        /// before row and sheet comes last, as in most cell methods here, but not in CellToLabelEx
        /// or AreaToLabelEx, where sheet comes first.
        /// </summary>
        public virtual void SetCellTextOrientation(int col,int row,int sheet,int textdir)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "SetCellTextOrientation", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.SetCellTextOrientation(col,row,sheet,textdir);
        }

        /// <summary>
        /// Takes the same col, row, sheet order as SetCellTextOrientation and returns the control's
        /// int untouched.
        /// </summary>
        public virtual int GetCellTextOrientation(int col,int row,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetCellTextOrientation", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetCellTextOrientation(col,row,sheet);
            return(pRetVal);
        }
        /// <summary>
        /// Both the int result and the col and row boxes come straight from the control. The
        /// wrapper keeps no cursor, so any progression from this call to GetNextSelectedCell is
        /// tracked inside the control alone.
        /// </summary>
        public virtual int GetFirstSelectedCell(ref object col,ref object row)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetFirstSelectedCell", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetFirstSelectedCell(ref col,ref row);
            return(pRetVal);
        }

        /// <summary>
        /// Uses the same signature as GetFirstSelectedCell. The wrapper neither reads nor keeps the
        /// boxes between calls, so whatever they hold on entry goes to the control as is.
        /// </summary>
        public virtual int GetNextSelectedCell(ref object col,ref object row)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetNextSelectedCell", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetNextSelectedCell(ref col,ref row);
            return(pRetVal);
        }

        /// <summary>
        /// The four int switches share one type and go through by position, so swapping any two of
        /// them still compiles. Callers must keep the order searchDir, searchMode, searchRange,
        /// searchOption. searchText is forwarded even when null or empty.
        /// </summary>
        public virtual int Find(string searchText,int searchDir,int searchMode,int searchRange,int searchOption)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "Find", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.Find(searchText,searchDir,searchMode,searchRange,searchOption);
            return(pRetVal);
        }

        /// <summary>
        /// Returns the control's int unchanged; its meaning is set by the control, not interpreted
        /// here.
        /// </summary>
        public virtual int GetPrintPara()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetPrintPara", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetPrintPara();
            return(pRetVal);
        }
        /// <summary>
        /// Same shape as GetPrintPara: a bare int from the control with no translation.
        /// </summary>
        public virtual int GetPrintLabel()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetPrintLabel", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetPrintLabel();
            return(pRetVal);
        }

        /// <summary>
        /// The string is returned exactly as the control gives it. A null or empty result is not
        /// replaced here, so callers should handle both.
        /// </summary>
        public virtual string GetPrinter()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetPrinter", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            string pRetVal = this.ocx.GetPrinter();
            return(pRetVal);
        }
        /// <summary>
        /// Like GetPrinter, the result is passed through without a null or empty check.
        /// </summary>
        public virtual string PrintGetHeader()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "PrintGetHeader", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            string pRetVal = this.ocx.PrintGetHeader();
            return(pRetVal);
        }

        /// <summary>
        /// Same string pass-through as PrintGetHeader.
        /// </summary>
        public virtual string PrintGetFooter()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "PrintGetFooter", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            string pRetVal = this.ocx.PrintGetFooter();
            return(pRetVal);
        }

        /// <summary>
        /// option is forwarded as given. Because the method returns void, the caller gets no
        /// confirmation and must read the value back with GetCellPrintHide to see what the control
        /// kept.
        /// </summary>
        public virtual void SetCellPrintHide(int col,int row,int sheet,int option)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "SetCellPrintHide", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.SetCellPrintHide(col,row,sheet,option);
        }

        /// <summary>
        /// Uses the same col, row, sheet order as SetCellPrintHide, so a set followed by a get
        /// addresses the same cell when passed the same three values.
        /// </summary>
        public virtual int GetCellPrintHide(int col,int row,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetCellPrintHide", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetCellPrintHide(col,row,sheet);
            return(pRetVal);
        }
        /// <summary>
        /// start and end go through unchecked, so a start above end, a negative value or a range
        /// that repeats an earlier one is left to the control to accept or refuse.
        /// </summary>
        public virtual void AddRowCompages(int start,int end)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "AddRowCompages", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.AddRowCompages(start,end);
        }
        /// <summary>
        /// Takes the same start, end pair as AddRowCompages. There is no lookup here, so the pair
        /// is not matched against earlier add calls before forwarding.
        /// </summary>
        public virtual void DeleteRowCompages(int start,int end)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "DeleteRowCompages", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.DeleteRowCompages(start,end);
        }
        /// <summary>
        /// The column counterpart of AddRowCompages, with the same unchecked start, end pair.
        /// </summary>
        public virtual void AddColCompages(int start,int end)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "AddColCompages", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.AddColCompages(start,end);
        }
        /// <summary>
        /// The column counterpart of DeleteRowCompages, with no validation of the pair.
        /// </summary>
        public virtual void DeleteColCompages(int start,int end)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "DeleteColCompages", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.DeleteColCompages(start,end);
        }
        /// <summary>
        /// Takes no range. Any effect on all row entries is the control's doing, in one forwarded
        /// call.
        /// </summary>
        public virtual void RemoveRowCompages()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "RemoveRowCompages", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.RemoveRowCompages();
        }
        /// <summary>
        /// The column counterpart of RemoveRowCompages, again with no arguments.
        /// </summary>
        public virtual void RemoveColCompages()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "RemoveColCompages", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.RemoveColCompages();
        }
        /// <summary>
        /// This is its own control call. It is not built here from RemoveRowCompages followed by
        /// RemoveColCompages, so overriding those two does not change what this does.
        /// </summary>
        public virtual void RemoveAllCompages()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "RemoveAllCompages", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.RemoveAllCompages();
        }

        /// <summary>
        /// The three boxes receive sheet, column and row in that order, unlike the col, row, sheet
        /// order of GetCellVar. The same local layout must not be reused for both. The bool comes
        /// from the control.
        /// </summary>
        public virtual bool LabelToCellEx(string cellLabel, ref object sheet,ref object col,ref object row)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "LabelToCellEx", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.LabelToCellEx(cellLabel,ref sheet,ref col,ref row);
            return(pRetVal);
        }
        /// <summary>
        /// Sheet comes first, then col and row, which is the reverse placement of sheet compared
        /// with SetCellTextOrientation and GetFormula.
        /// </summary>
        public virtual string CellToLabelEx(int sheet,int col,int row)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "CellToLabelEx", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            string pRetVal = this.ocx.CellToLabelEx(sheet,col,row);
            return(pRetVal);
        }
        /// <summary>
        /// Fills two corners as col1, row1 and col2, row2 and has no sheet box; LabelToAreaEx is
        /// the variant that also returns a sheet.
        /// </summary>
        public virtual bool LabelToArea(string areaLabel, ref object col1,ref object row1,ref object col2,ref object row2)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "LabelToArea", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.LabelToArea(areaLabel,ref col1,ref row1,ref col2,ref row2);
            return(pRetVal);
        }

        /// <summary>
        /// Adds a leading sheet box to the LabelToArea layout, so the order is sheet, col1, row1,
        /// col2, row2.
        /// </summary>
        public virtual bool LabelToAreaEx(string areaLabel, ref object sheet,ref object col1,ref object row1,ref object col2,ref object row2)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "LabelToAreaEx", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.LabelToAreaEx(areaLabel,ref sheet,ref col1,ref row1,ref col2,ref row2);
            return(pRetVal);
        }
        /// <summary>
        /// Takes two corners as ints with no sheet. The returned string is passed back without a
        /// check.
        /// </summary>
        public virtual string AreaToLabel(int col1,int row1,int col2,int row2)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "AreaToLabel", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            string pRetVal = this.ocx.AreaToLabel(col1,row1,col2,row2);
            return(pRetVal);
        }
        /// <summary>
        /// These parameters are short, unlike the ints of AreaToLabel, so int values need an
        /// explicit cast. In an unchecked context, (short)40000 wraps to -25536, and that negative
        /// number is what reaches the control.
        /// </summary>
        public virtual string AreaToLabelEx(short sheet,short col1,short row1,short col2,short row2)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "AreaToLabelEx", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            string pRetVal = this.ocx.AreaToLabelEx(sheet,col1,row1,col2,row2);
            return(pRetVal);
        }

        /// <summary>
        /// Returns void, so nothing about what the user did in the control is reported back through
        /// this call.
        /// </summary>
        public virtual void DefineVariableDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "DefineVariableDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.DefineVariableDlg();
        }

        /// <summary>
        /// The name comes first, then col, row, sheet. Name is not checked for null or for an
        /// existing definition here, so redefining a name is handled, or refused, by the control,
        /// and the bool reports its answer.
        /// </summary>
        public virtual bool DefineCellVar(string name,int col,int row,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "DefineCellVar", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.DefineCellVar(name,col,row,sheet);
            return(pRetVal);
        }
        /// <summary>
        /// Both corners come before sheet, which is last, the same placement as in DefineCellVar.
        /// </summary>
        public virtual bool DefineAreaVar(string name,int col1,int row1,int col2,int row2,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "DefineAreaVar", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.DefineAreaVar(name,col1,row1,col2,row2,sheet);
            return(pRetVal);
        }
        /// <summary>
        /// value is a plain double and the name is forwarded unchecked; the bool result is the
        /// control's.
        /// </summary>
        public virtual bool DefineDoubleVar(string name,double value)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "DefineDoubleVar", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.DefineDoubleVar(name,value);
            return(pRetVal);
        }
        /// <summary>
        /// The @ prefix lets the parameter be named string even though that word is a C# keyword;
        /// the value is forwarded as an ordinary string.
        /// </summary>
        public virtual bool DefineStringVar(string name,string @string)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "DefineStringVar", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.DefineStringVar(name,@string);
            return(pRetVal);
        }
        /// <summary>
        /// The boxes are filled in col, row, sheet order, the same order in which DefineCellVar
        /// takes its arguments. The caller must cast each object after the call.
        /// </summary>
        public virtual bool GetCellVar(string name, ref object col,ref object row,ref object sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetCellVar", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.GetCellVar(name,ref col,ref row,ref sheet);
            return(pRetVal);
        }
        /// <summary>
        /// The boxes follow DefineAreaVar's layout: col1, row1, col2, row2, then sheet last.
        /// </summary>
        public virtual bool GetAreaVar(string name, ref object col1,ref object row1,ref object col2,ref object row2,ref object sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetAreaVar", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.GetAreaVar(name,ref col1,ref row1,ref col2,ref row2,ref sheet);
            return(pRetVal);
        }
        /// <summary>
        /// value is an object box, not a double, so the caller must convert it after the call; the
        /// bool tells whether the control filled it.
        /// </summary>
        public virtual bool GetDoubleVar(string name, ref object value)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetDoubleVar", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.GetDoubleVar(name,ref value);
            return(pRetVal);
        }
        /// <summary>
        /// The @ prefix is again needed because string is a keyword. The result arrives as an
        /// object, so the caller must cast it to string.
        /// </summary>
        public virtual bool GetStringVar(string name, ref object @string)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetStringVar", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.GetStringVar(name,ref @string);
            return(pRetVal);
        }

        /// <summary>
        /// The int index goes to the control with no comparison to GetVarCount, so an out-of-range
        /// index is left for the control to handle.
        /// </summary>
        public virtual void DeleteVar(int index)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "DeleteVar", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.DeleteVar(index);
        }

        /// <summary>
        /// Each call reads one index and fills the name and type boxes. The wrapper keeps nothing
        /// between calls, so a loop over indices queries the control every time.
        /// </summary>
        public virtual bool EnumVar(int index, ref object name,ref object type)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "EnumVar", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.EnumVar(index,ref name,ref type);
            return(pRetVal);
        }

        /// <summary>
        /// Returns the name as a string and is passed through without a check, so a cell with no
        /// variable yields whatever the control returns for that case.
        /// </summary>
        public virtual string FindCellVar(int col,int row,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "FindCellVar", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            string pRetVal = this.ocx.FindCellVar(col,row,sheet);
            return(pRetVal);
        }

        /// <summary>
        /// Unlike FindCellVar, which returns a string, this reports success through a bool and
        /// delivers the name in a box, which the caller must cast.
        /// </summary>
        public virtual bool FindAreaVar(int col1,int row1,int col2,int row2,int sheet, ref object name)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "FindAreaVar", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.FindAreaVar(col1,row1,col2,row2,sheet,ref name);
            return(pRetVal);
        }

        /// <summary>
        /// Returns the control's count as is; no cached copy exists in the wrapper to go stale.
        /// </summary>
        public virtual int GetVarCount()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetVarCount", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetVarCount();
            return(pRetVal);
        }
        /// <summary>
        /// The name is forwarded as given, and the int comes back without interpretation, including
        /// any value the control uses for an unknown name.
        /// </summary>
        public virtual int GetIndex(string name)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetIndex", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetIndex(name);
            return(pRetVal);
        }
        /// <summary>
        /// nType, index and sheet go through unchecked; the bool is the control's verdict on the
        /// change.
        /// </summary>
        public virtual bool SetChartType(int nType,int index,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "SetChartType", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.SetChartType(nType,index,sheet);
            return(pRetVal);
        }
        /// <summary>
        /// Uses the same index, sheet pair as SetChartType; the int is returned untouched.
        /// </summary>
        public virtual int GetChartType(int index,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetChartType", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetChartType(index,sheet);
            return(pRetVal);
        }

        /// <summary>
        /// Takes an area and a sheet but no chart index. Only a bool comes back, so this call does
        /// not tell the caller which index the chart received.
        /// </summary>
        public virtual bool CreateChart(int col1,int row1,int col2,int row2,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "CreateChart", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.CreateChart(col1,row1,col2,row2,sheet);
            return(pRetVal);
        }

        /// <summary>
        /// index and sheet go through without checking against GetChartCount.
        /// </summary>
        public virtual bool DeleteChart(int index,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "DeleteChart", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.DeleteChart(index,sheet);
            return(pRetVal);
        }
        /// <summary>
        /// Same index, sheet pair as DeleteChart; the bool is forwarded unchanged.
        /// </summary>
        public virtual bool ReDrawChart(int index,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "ReDrawChart", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.ReDrawChart(index,sheet);
            return(pRetVal);
        }

        /// <summary>
        /// The four corners come first, then the chart index and the sheet, the same positions that
        /// GetChartDataArea uses for its boxes.
        /// </summary>
        public virtual bool SetChartDataArea(int col1,int row1,int col2,int row2,int index,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "SetChartDataArea", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.SetChartDataArea(col1,row1,col2,row2,index,sheet);
            return(pRetVal);
        }
        /// <summary>
        /// The corner boxes come before the by-value index and sheet, mirroring SetChartDataArea.
        /// The caller must cast each box after the call.
        /// </summary>
        public virtual bool GetChartDataArea(ref object col1,ref object row1,ref object col2,ref object row2, int index,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetChartDataArea", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.GetChartDataArea(ref col1,ref row1,ref col2,ref row2,index,sheet);
            return(pRetVal);
        }
        /// <summary>
        /// sheet is the only argument; the count is the control's int and is not cached.
        /// </summary>
        public virtual int GetChartCount(int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetChartCount", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetChartCount(sheet);
            return(pRetVal);
        }
        /// <summary>
        /// nOri is forwarded as a raw int; its allowed values are checked, if at all, by the
        /// control.
        /// </summary>
        public virtual bool SetSeriesOri(int nOri,int index,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "SetSeriesOri", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.SetSeriesOri(nOri,index,sheet);
            return(pRetVal);
        }
        /// <summary>
        /// Returns the control's int for the chart picked by index and sheet.
        /// </summary>
        public virtual int GetSeriesOri(int index,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetSeriesOri", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetSeriesOri(index,sheet);
            return(pRetVal);
        }

        /// <summary>
        /// seriesindex picks a series within the chart given by index, which sits on sheet. All
        /// three are forwarded without bounds checks.
        /// </summary>
        public virtual bool SetSeriesName(string name,int seriesindex,int index,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "SetSeriesName", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.SetSeriesName(name,seriesindex,index,sheet);
            return(pRetVal);
        }
        /// <summary>
        /// The name comes back in the leading box and must be cast; seriesindex, index and sheet
        /// follow SetSeriesName's order.
        /// </summary>
        public virtual bool GetSeriesName(ref object name,int seriesindex,int index,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetSeriesName", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.GetSeriesName(ref name,seriesindex,index,sheet);
            return(pRetVal);
        }
        /// <summary>
        /// Returns the control's series count for one chart, usable as an upper bound for
        /// seriesindex.
        /// </summary>
        public virtual int GetSeriesCount(int index,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetSeriesCount", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetSeriesCount(index,sheet);
            return(pRetVal);
        }

        /// <summary>
        /// Uses the same corners-then-index-then-sheet layout as SetChartDataArea.
        /// </summary>
        public virtual bool SetXLabelArea(int col1,int row1,int col2,int row2,int index,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "SetXLabelArea", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.SetXLabelArea(col1,row1,col2,row2,index,sheet);
            return(pRetVal);
        }
        /// <summary>
        /// Mirrors SetXLabelArea with boxes in place of the corner values; each box must be cast
        /// after the call.
        /// </summary>
        public virtual bool GetXLabelArea(ref object col1,ref object row1,ref object col2,ref object row2,int index,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetXLabelArea", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.GetXLabelArea(ref col1,ref row1,ref col2,ref row2,index,sheet);
            return(pRetVal);
        }

        /// <summary>
        /// Takes col, row, sheet and returns the control's string unchanged, with no null check.
        /// </summary>
        public virtual string GetFormula(int col,int row,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetFormula", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            string pRetVal = this.ocx.GetFormula(col,row,sheet);
            return(pRetVal);
        }

        /// <summary>
        /// flag is an int and is forwarded as is; the method returns nothing.
        /// </summary>
        public virtual void SetModified(int flag)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "SetModified", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.SetModified(flag);
        }

        /// <summary>
        /// The name is forwarded with no null or existence check, and the void return gives no
        /// signal of whether anything matched.
        /// </summary>
        public virtual void DelUserFunction(string name)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "DelUserFunction", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.DelUserFunction(name);
        }

        /// <summary>
        /// filename is the first argument, then col, row, sheet. No path check is made here, and
        /// the int is returned as the control gives it.
        /// </summary>
        public virtual int GetCellDataTypeEx(string filename,int col,int row,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetCellDataTypeEx", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.GetCellDataTypeEx(filename,col,row,sheet);
            return(pRetVal);
        }
        /// <summary>
        /// Same argument layout as GetCellDataTypeEx. It returns a double directly, so unlike the
        /// Get...Var methods no cast is needed.
        /// </summary>
        public virtual double GetCellDoubleEx(string filename,int col,int row,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetCellDoubleEx", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            double pRetVal = this.ocx.GetCellDoubleEx(filename,col,row,sheet);
            return(pRetVal);
        }

        /// <summary>
        /// Same layout again; the string comes back without a null check.
        /// </summary>
        public virtual string GetCellStringEx(string filename,int col,int row,int sheet)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "GetCellStringEx", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            string pRetVal = this.ocx.GetCellStringEx(filename,col,row,sheet);
            return(pRetVal);
        }

        /// <summary>
        /// Returns the control's int unchanged; the wrapper does not map it to a success flag.
        /// </summary>
        public virtual int ImportTextDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "ImportTextDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.ImportTextDlg();
            return(pRetVal);
        }
        /// <summary>
        /// Same int pass-through as ImportTextDlg.
        /// </summary>
        public virtual int ImportExcelDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "ImportExcelDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.ImportExcelDlg();
            return(pRetVal);
        }

        /// <summary>
        /// Returns the control's int as is.
        /// </summary>
        public virtual int ExportTextDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "ExportTextDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.ExportTextDlg();
            return(pRetVal);
        }
        /// <summary>
        /// Same int pass-through as ExportTextDlg.
        /// </summary>
        public virtual int ExportExcelDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "ExportExcelDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.ExportExcelDlg();
            return(pRetVal);
        }

        /// <summary>
        /// Returns the control's string directly, which may be empty or null depending on the
        /// control.
        /// </summary>
        public virtual string InsertSpecialCharDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "InsertSpecialCharDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            string pRetVal = this.ocx.InsertSpecialCharDlg();
            return(pRetVal);
        }
        /// <summary>
        /// Takes col and row but no sheet, unlike most cell methods here; str is forwarded with no
        /// null check.
        /// </summary>
        public virtual bool InsertString(int col,int row,string str)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "InsertString", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            bool pRetVal = this.ocx.InsertString(col,row,str);
            return(pRetVal);
        }
        /// <summary>
        /// option is forwarded raw; the void return gives the caller no result.
        /// </summary>
        public virtual void Clear(int option)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "Clear", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.Clear(option);
        }

        /// <summary>
        /// Same raw option pass-through as Clear.
        /// </summary>
        public virtual void Fill(int option)
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "Fill", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.Fill(option);
        }

        /// <summary>
        /// No arguments and no result; the control does all the work.
        /// </summary>
        public virtual void CellPropertyDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "CellPropertyDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.CellPropertyDlg();
        }
        /// <summary>
        /// Returns the control's int, which is the only feedback from this call.
        /// </summary>
        public virtual int BatchInputFormulaDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "BatchInputFormulaDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.BatchInputFormulaDlg();
            return(pRetVal);
        }
        /// <summary>
        /// Void like CellPropertyDlg, so the outcome is not visible to the caller here.
        /// </summary>
        public virtual void SetCellFormulaShowDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "SetCellFormulaShowDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.SetCellFormulaShowDlg();
        }
        /// <summary>
        /// Same void shape as SetCellFormulaShowDlg.
        /// </summary>
        public virtual void SetCellFormulaColorDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "SetCellFormulaColorDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.SetCellFormulaColorDlg();
        }
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        public virtual void FormulaListDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "FormulaListDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            this.ocx.FormulaListDlg();
        }
        /// <summary>
        /// Returns the control's int unchanged.
        /// </summary>
        public virtual int SortStyleSheetDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "SortStyleSheetDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.SortStyleSheetDlg();
            return(pRetVal);
        }
        /// <summary>
        /// Same int pass-through as SortStyleSheetDlg.
        /// </summary>
        public virtual int SortValueSheetDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "SortValueSheetDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.SortValueSheetDlg();
            return(pRetVal);
        }

        /// <summary>
        /// Returns the control's int as given; the name string in the exception must keep this
        /// exact spelling to match the method.
        /// </summary>
        public virtual int BlanceDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "BlanceDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.BlanceDlg();
            return(pRetVal);
        }
        /// <summary>
        /// Returns the control's int with no interpretation.
        /// </summary>
        public virtual int RangeRotateDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "RangeRotateDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.RangeRotateDlg();
            return(pRetVal);
        }

        /// <summary>
        /// Same int pass-through as RangeRotateDlg.
        /// </summary>
        public virtual int RangeSortDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "RangeSortDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.RangeSortDlg();
            return(pRetVal);
        }
        /// <summary>
        /// Last of the dialog wrappers; the int comes back unchanged and nothing is cached.
        /// </summary>
        public virtual int RangeQueryDlg()
        {
            if( this.ocx == null )
            {
                throw new AxHost.InvalidActiveXStateException( "RangeQueryDlg", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            int pRetVal = this.ocx.RangeQueryDlg();
            return(pRetVal);
        }
        #endregion
    }
} 
