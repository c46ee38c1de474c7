/*
 * Exposes part of the AxCellWeb Windows Forms host's surface: one property, a set of events, and
 * methods that forward to the ocx field. Every property accessor and method follows one pattern.
 * If ocx is null, it throws AxHost.InvalidActiveXStateException naming the member and saying
 * whether it was a property get, a property set or a method call. Otherwise it passes its
 * arguments straight to the matching ocx member and returns that member's result unchanged. So
 * nothing here works until ocx has been assigned, and no argument checking or conversion happens
 * in this layer; cells are addressed by the column, row and sheet numbers exactly as the caller
 * gives them.
 */
namespace AxCELLWEB50Lib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class AxCellWeb : AxHost
    {
        /// <summary>
        /// DispId gives the COM dispatch id for this property, and the Hidden serialization setting
        /// keeps the Windows Forms designer from writing its value into generated initialization
        /// code.
        /// </summary>
        [DispId(0x24), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowDbClickTopLabel
        {
            get
            {
                // Guarding on ocx turns use before the control exists into the AxHost-specific
                // exception instead of a NullReferenceException from the member access below.
                if (this.ocx == null)
                {
                    // PropertyGet here and PropertySet in the setter let the exception report
                    // which accessor was used.
                    throw new AxHost.InvalidActiveXStateException("AllowDbClickTopLabel", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowDbClickTopLabel;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AllowDbClickTopLabel", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is not stored in the wrapper, so a later get reads whatever ocx
                // reports rather than what was last assigned here.
                this.ocx.AllowDbClickTopLabel = value;
            }
        }

        /// <summary>
        /// Each event below is a field-like event: handlers are kept on this instance, and the
        /// delegate stays null until the first subscriber is added, so code that raises one has to
        /// allow for no handlers.
        /// </summary>
        public event _DCellWebEvents_DropCellSelectedEventHandler DropCellSelected;

        public event _DCellWebEvents_CheckCellChangedEventHandler CheckCellChanged;

        public event _DCellWebEvents_AllowMoveEventHandler AllowMove;

        public event _DCellWebEvents_AllowSizeColEventHandler AllowSizeCol;

        public event _DCellWebEvents_AllowInputFormulaEventHandler AllowInputFormula;

        public event _DCellWebEvents_AllowEditCellEventHandler AllowEditCell;

        public event _DCellWebEvents_AllowDelCellEventHandler AllowDelCell;

        public event _DCellWebEvents_AllowChartGuideEventHandler AllowChartGuide;

        public event _DCellWebEvents_LeftColChangeEventHandler LeftColChange;

        public event _DCellWebEvents_TopRowChangeEventHandler TopRowChange;

        public event _DCellWebEvents_MouseLClickEventHandler MouseLClick;

        public event _DCellWebEvents_MouseRClickEventHandler MouseRClick;

        public event _DCellWebEvents_MouseDClickEventHandler MouseDClick;

        public event _DCellWebEvents_MouseMovingEventHandler MouseMoving;

        public event _DCellWebEvents_EditFinishEventHandler EditFinish;

        public event _DCellWebEvents_AllowSizeRowEventHandler AllowSizeRow;

        public event _DCellWebEvents_SheetChangedEventHandler SheetChanged;

        public event _DCellWebEvents_InputFormulaEventHandler InputFormula;

        public event _DCellWebEvents_SpinCellScrolledEventHandler SpinCellScrolled;

        public event _DCellWebEvents_StartPrintDocEventHandler StartPrintDoc;

        public event _DCellWebEvents_EndPrintDocEventHandler EndPrintDoc;

        public event _DCellWebEvents_RadioCellChangedEventHandler RadioCellChanged;

        public event _DCellWebEvents_SelChangedEventHandler SelChanged;

        public event _DCellWebEvents_PrintFromPreviewEventHandler PrintFromPreview;

        public event _DCellWebEvents_MenuStartEventHandler MenuStart;

        public event _DCellWebEvents_MenuCommandEventHandler MenuCommand;

        public event _DCellWebEvents_QueryFuncGuideEventHandler QueryFuncGuide;

        public event _DCellWebEvents_FuncGuideEventHandler FuncGuide;

        public event _DCellWebEvents_CalcFuncEventHandler CalcFunc;

        public event _DCellWebEvents_ButtonCellClickedEventHandler ButtonCellClicked;

        public event _DCellWebEvents_AllowMergeEventHandler AllowMerge;

        /// <summary>
        /// The Event suffix avoids reusing the name of Control's existing AllowDrop property, which
        /// a member named AllowDrop would hide.
        /// </summary>
        public event _DCellWebEvents_AllowDropEventHandler AllowDropEvent;

        public event _DCellWebEvents_AllowEditSheetLabelEventHandler AllowEditSheetLabel;

        public event _DCellWebEvents_ChangeCellEventHandler ChangeCell;

        public event _DCellWebEvents_CompageExpandedEventHandler CompageExpanded;

        public event _DCellWebEvents_ChartItemActivedEventHandler ChartItemActived;

        public event _DCellWebEvents_ChartSeriesActivedEventHandler ChartSeriesActived;

        public event _DCellWebEvents_OnBeforePrintOnePageEventHandler OnBeforePrintOnePage;

        /// <summary>
        /// Unlike its neighbours, this event uses the plain EventHandler delegate, so handlers get
        /// only a sender and an EventArgs.
        /// </summary>
        public event EventHandler OnAfterPrintOnePage;

        public event _DCellWebEvents_CalcFuncExEventHandler CalcFuncEx;

        /// <summary>
        /// Named with a suffix for the same reason as AllowDropEvent: Control already declares a
        /// KeyDown event.
        /// </summary>
        public event _DCellWebEvents_KeyDownEventHandler KeyDownEvent;

        public event _DCellWebEvents_FormulaEditEventHandler FormulaEdit;

        public event _DCellWebEvents_DroptreeItemSelectedEventHandler DroptreeItemSelected;

        public event _DCellWebEvents_OnAddFloatImageEventHandler OnAddFloatImage;

        public event _DCellWebEvents_OnSelectFloatImageEventHandler OnSelectFloatImage;

        public event _DCellWebEvents_OnDelFloatImageEventHandler OnDelFloatImage;

        public event _DCellWebEvents_InputCellFormulaEventHandler InputCellFormula;

        public event _DCellWebEvents_ChartItemSelectedEventHandler ChartItemSelected;

        /// <summary>
        /// The password character travels as a string, not a char, and its length is not checked
        /// here.
        /// </summary>
        public virtual void SetCellPasswordChar(int col, int row, int sheet, string ch)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCellPasswordChar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellPasswordChar(col, row, sheet, ch);
        }

        public virtual string GetCellPasswordChar(int col, int row, int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCellPasswordChar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pCh = this.ocx.GetCellPasswordChar(col, row, sheet);
            return pCh;
        }

        /// <summary>
        /// Neither count nor startrow is range-checked in the wrapper, so zero or negative values
        /// reach ocx as given.
        /// </summary>
        public virtual void InsertCleanRow(int startrow, int count, int sheetindex)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertCleanRow", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InsertCleanRow(startrow, count, sheetindex);
        }

        /// <summary>
        /// Even this method needs ocx to be present and throws the same state exception otherwise.
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// The filename is forwarded as text; the wrapper does not open the file or check that it
        /// exists.
        /// </summary>
        public virtual bool IsFileProtected(string filename)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsFileProtected", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool pFileProtected = this.ocx.IsFileProtected(filename);
            return pFileProtected;
        }

        public virtual void SetCellShowHide(int col, int row, int sheet, bool bHide)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCellShowHide", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellShowHide(col, row, sheet, bHide);
        }

        /// <summary>
        /// Reads the flag that SetCellShowHide writes for the same column, row and sheet, returned
        /// as the bool ocx gives.
        /// </summary>
        public virtual bool GetCellShowHide(int col, int row, int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCellShowHide", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool fHide = this.ocx.GetCellShowHide(col, row, sheet);
            return fHide;
        }

        public virtual void DeleteImage(int index)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteImage(index);
        }

        /// <summary>
        /// The setter takes a bool, while IsWorkbookXLineEnable below returns an int.
        /// </summary>
        public virtual void SetWorkbookXLineEnable(bool bEnable)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetWorkbookXLineEnable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetWorkbookXLineEnable(bEnable);
        }

        public virtual int IsWorkbookXLineEnable()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsWorkbookXLineEnable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The int from ocx is returned unconverted, so the wrapper does not narrow it to true
            // or false.
            int pResult = this.ocx.IsWorkbookXLineEnable();
            return pResult;
        }

        /// <summary>
        /// The xml string is passed unparsed, and the two image indexes and the option value are
        /// forwarded without validation.
        /// </summary>
        public virtual void SetDroptreeCell(int col, int row, int sheet, string xml, int nLeafIamgeIndex, int nBranchImageIndex, int option)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDroptreeCell", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDroptreeCell(col, row, sheet, xml, nLeafIamgeIndex, nBranchImageIndex, option);
        }

        /// <summary>
        /// Stores an expression string under an index; GetShowExpr reads it back by the same index
        /// through ocx.
        /// </summary>
        public virtual void SetShowExpr(int index, string exprstr)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetShowExpr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetShowExpr(index, exprstr);
        }

        public virtual string GetShowExpr(int index)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetShowExpr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pExprStr = this.ocx.GetShowExpr(index);
            return pExprStr;
        }

        /// <summary>
        /// showexprindex is forwarded unchanged; the wrapper does not check it against any index
        /// given to SetShowExpr.
        /// </summary>
        public virtual void SetCellShowExpr(int col, int row, int sheet, int showexprindex)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCellShowExpr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellShowExpr(col, row, sheet, showexprindex);
        }

        public virtual int GetCellShowExpr(int col, int row, int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCellShowExpr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pShowExprIndex = this.ocx.GetCellShowExpr(col, row, sheet);
            return pShowExprIndex;
        }

        public virtual void SetShowExprEnabled(int sheet, bool bEnable)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetShowExprEnabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetShowExprEnabled(sheet, bEnable);
        }

        public virtual bool IsShowExprEnabled(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsShowExprEnabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool fEnable = this.ocx.IsShowExprEnabled(sheet);
            return fEnable;
        }

        /// <summary>
        /// Returns the int ocx produces unchanged; the local holding it is named pOld, but nothing
        /// here computes or caches a previous value.
        /// </summary>
        public virtual int SetCellTextLineSpace(int col, int row, int sheet, int linespace)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCellTextLineSpace", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pOld = this.ocx.SetCellTextLineSpace(col, row, sheet, linespace);
            return pOld;
        }

        public virtual int GetCellTextLineSpace(int col, int row, int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCellTextLineSpace", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pLinespace = this.ocx.GetCellTextLineSpace(col, row, sheet);
            return pLinespace;
        }

        /// <summary>
        /// autozoom is passed as an int, while the matching reader IsCellFontAutoZoom returns a
        /// bool.
        /// </summary>
        public virtual int SetCellFontAutoZoom(int col, int row, int sheet, int autozoom)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCellFontAutoZoom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pOld = this.ocx.SetCellFontAutoZoom(col, row, sheet, autozoom);
            return pOld;
        }

        public virtual bool IsCellFontAutoZoom(int col, int row, int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsCellFontAutoZoom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool fzoom = this.ocx.IsCellFontAutoZoom(col, row, sheet);
            return fzoom;
        }

        /// <summary>
        /// The float-image methods that follow identify an image by a sheet and a name, the same
        /// pair this method takes, and each returns ocx's int result unchanged.
        /// </summary>
        public virtual int SetCellFloatImage(int col, int row, int sheet, string name, int imageindex)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCellFloatImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pResult = this.ocx.SetCellFloatImage(col, row, sheet, name, imageindex);
            return pResult;
        }

        public virtual int MoveFloatImage(int sheet, string name, int xpos, int ypos, int width, int height)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("MoveFloatImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pResult = this.ocx.MoveFloatImage(sheet, name, xpos, ypos, width, height);
            return pResult;
        }

        /// <summary>
        /// The four ref parameters must be definitely assigned before the call, as C# requires for
        /// ref arguments.
        /// </summary>
        public virtual int GetFloatImagePos(int sheet, string name, ref int xpos, ref int ypos, ref int width, ref int height)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetFloatImagePos", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // ocx receives the caller's own variables by reference, so any position or size it
            // writes lands directly in them, separate from the int result returned here.
            int pResult = this.ocx.GetFloatImagePos(sheet, name, ref xpos, ref ypos, ref width, ref height);
            return pResult;
        }

        public virtual void DeleteFloatImage(int sheet, string name)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteFloatImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteFloatImage(sheet, name);
        }

        /// <summary>
        /// Only a sheet is passed, so any position used by a following GetNextFloatImage call is
        /// not kept by this wrapper.
        /// </summary>
        public virtual string GetFirstFloatImage(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetFirstFloatImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pName = this.ocx.GetFirstFloatImage(sheet);
            return pName;
        }

        public virtual string GetNextFloatImage(int sheet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetNextFloatImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No name or index goes in with the sheet, so each call depends on state held by ocx,
            // not on anything in this class.
            string pName = this.ocx.GetNextFloatImage(sheet);
            return pName;
        }
    }
}
