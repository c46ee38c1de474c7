/*
 * Exposes a COM ActiveX control, identified by the CLSID given both in the ClsidAttribute and in
 * the constructor, as a Windows Forms control by deriving from AxHost. Every public property
 * follows one pattern: it checks the private interface reference ocx, and if ocx is null it throws
 * AxHost.InvalidActiveXStateException naming the property and whether a get or a set was
 * attempted. Otherwise it reads or writes the member of the same name on ocx. The wrapper stores
 * no property values and checks no ranges, so each read and write is a direct call into the
 * control, which alone decides what a value means. Alongside ocx the class keeps an
 * AxCellWebEventMulticaster, a connection point cookie and a set of delegate fields typed after
 * the _DCellWebEvents handler delegates.
 */
namespace AxCELLWEB50Lib {
    [global::System.ComponentModel.DesignTimeVisible(true)]
    [global::System.ComponentModel.DefaultEvent("DropCellSelected")]
    [global::System.Windows.Forms.AxHost.ClsidAttribute("{3f166327-8030-4881-8bd2-ea25350e574a}")]
    public partial class AxCellWeb : global::System.Windows.Forms.AxHost {
        /// <summary>
        /// Typed interface to the running control and the only route by which the properties reach
        /// it. Each accessor tests it for null first, so a read or write while it is null fails
        /// with InvalidActiveXStateException naming the property, instead of a
        /// NullReferenceException from the call.
        /// </summary>
        private global::CELLWEB50Lib._DCellWeb ocx;
        
        private AxCellWebEventMulticaster eventMulticaster;
        
        /// <summary>
        /// AxHost.ConnectionPointCookie represents an advise connection between a COM connection
        /// point and a managed sink; calling its Disconnect method ends delivery of events through
        /// that connection.
        /// </summary>
        private global::System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// From here down, each field holds a delegate of its own _DCellWebEvents handler type,
        /// with no type repeated; argumentlessEventHandler is the one field typed otherwise.
        /// </summary>
        private _DCellWebEvents_DropCellSelectedEventHandler dropCellSelectedHandler;
        
        private _DCellWebEvents_CheckCellChangedEventHandler checkCellChangedHandler;
        
        private _DCellWebEvents_AllowMoveEventHandler allowMoveHandler;
        
        private _DCellWebEvents_AllowSizeColEventHandler allowSizeColHandler;
        
        private _DCellWebEvents_AllowInputFormulaEventHandler allowInputFormulaHandler;
        
        private _DCellWebEvents_AllowEditCellEventHandler allowEditCellHandler;
        
        private _DCellWebEvents_AllowDelCellEventHandler allowDelCellHandler;
        
        private _DCellWebEvents_AllowChartGuideEventHandler allowChartGuideHandler;
        
        private _DCellWebEvents_LeftColChangeEventHandler leftColChangeHandler;
        
        private _DCellWebEvents_TopRowChangeEventHandler topRowChangeHandler;
        
        private _DCellWebEvents_MouseLClickEventHandler mouseLClickHandler;
        
        private _DCellWebEvents_MouseRClickEventHandler mouseRClickHandler;
        
        private _DCellWebEvents_MouseDClickEventHandler mouseDClickHandler;
        
        private _DCellWebEvents_MouseMovingEventHandler mouseMovingHandler;
        
        private _DCellWebEvents_EditFinishEventHandler editFinishHandler;
        
        private _DCellWebEvents_AllowSizeRowEventHandler allowSizeRowHandler;
        
        private _DCellWebEvents_SheetChangedEventHandler sheetChangedHandler;
        
        private _DCellWebEvents_InputFormulaEventHandler inputFormulaHandler;
        
        private _DCellWebEvents_SpinCellScrolledEventHandler spinCellScrolledHandler;
        
        private _DCellWebEvents_StartPrintDocEventHandler startPrintDocHandler;
        
        private _DCellWebEvents_EndPrintDocEventHandler endPrintDocHandler;
        
        private _DCellWebEvents_RadioCellChangedEventHandler radioCellChangedHandler;
        
        private _DCellWebEvents_SelChangedEventHandler selChangedHandler;
        
        private _DCellWebEvents_PrintFromPreviewEventHandler printFromPreviewHandler;
        
        private _DCellWebEvents_MenuStartEventHandler menuStartHandler;
        
        private _DCellWebEvents_MenuCommandEventHandler menuCommandHandler;
        
        private _DCellWebEvents_QueryFuncGuideEventHandler queryFuncGuideHandler;
        
        private _DCellWebEvents_FuncGuideEventHandler funcGuideHandler;
        
        private _DCellWebEvents_CalcFuncEventHandler calcFuncHandler;
        
        private _DCellWebEvents_ButtonCellClickedEventHandler buttonCellClickedHandler;
        
        private _DCellWebEvents_AllowMergeEventHandler allowMergeHandler;
        
        private _DCellWebEvents_AllowDropEventHandler allowDropHandler;
        
        private _DCellWebEvents_AllowEditSheetLabelEventHandler allowEditSheetLabelHandler;
        
        private _DCellWebEvents_ChangeCellEventHandler changeCellHandler;
        
        private _DCellWebEvents_CompageExpandedEventHandler compageExpandedHandler;
        
        private _DCellWebEvents_ChartItemActivedEventHandler chartItemActivedHandler;
        
        private _DCellWebEvents_ChartSeriesActivedEventHandler chartSeriesActivedHandler;
        
        private _DCellWebEvents_OnBeforePrintOnePageEventHandler onBeforePrintOnePageHandler;
        
        /// <summary>
        /// Typed as plain System.EventHandler, so a handler stored here takes the usual sender and
        /// EventArgs pair rather than a signature specific to one _DCellWebEvents event.
        /// </summary>
        private global::System.EventHandler argumentlessEventHandler;
        
        private _DCellWebEvents_CalcFuncExEventHandler calcFuncExHandler;
        
        private _DCellWebEvents_KeyDownEventHandler keyDownHandler;
        
        private _DCellWebEvents_FormulaEditEventHandler formulaEditHandler;
        
        private _DCellWebEvents_DroptreeItemSelectedEventHandler droptreeItemSelectedHandler;
        
        private _DCellWebEvents_OnAddFloatImageEventHandler onAddFloatImageHandler;
        
        private _DCellWebEvents_OnSelectFloatImageEventHandler onSelectFloatImageHandler;
        
        private _DCellWebEvents_OnDelFloatImageEventHandler onDelFloatImageHandler;
        
        private _DCellWebEvents_InputCellFormulaEventHandler inputCellFormulaHandler;
        
        private _DCellWebEvents_ChartItemSelectedEventHandler chartItemSelectedHandler;
        
        /// <summary>
        /// Hands the CLSID, written without braces, to the AxHost base, which uses it later when it
        /// creates the underlying COM object. The string must name the same class as the
        /// ClsidAttribute on this type. If that CLSID is not registered on the machine, the failure
        /// comes when the control is created, not from this constructor.
        /// </summary>
        public AxCellWeb() : 
                base("3f166327-8030-4881-8bd2-ea25350e574a") {
            // Registers AboutBox as the delegate AxHost invokes when the control's about box is
            // requested, for example through the designer's About verb; with no delegate set,
            // AxHost reports that the control has no about box.
            this.SetAboutBoxDelegate(new global::System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// Dispatch ID 1. Across the class the ids run from 1 through 35 in declaration order with
        /// no gaps. Hidden serialization keeps the Windows Forms designer from writing an
        /// assignment to this property into generated code, so design-time values are not replayed
        /// through this setter that way.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int Border {
            get {
                // Traced case: reading Border while ocx is null throws
                // InvalidActiveXStateException with the name Border and kind PropertyGet, and no
                // call is made. Once ocx is set, the int comes straight back from the control with
                // no conversion or caching.
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Border", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Border;
            }
            set {
                // The guard comes before the write. With ocx null, a call such as Border = 3
                // throws with kind PropertySet, and the 3 is discarded without reaching the
                // control.
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Border", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwards value unchanged; the wrapper applies no bounds, so negative or very
                // large ints reach the control exactly as given.
                this.ocx.Border = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 2, a bool pass-through. The property is virtual, and since ocx is private, a
        /// derived class can reach the control for this value only by calling base.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowDragdrop {
            get {
                if ((this.ocx == null)) {
                    // The name passed to the exception is a string literal rather than nameof, so
                    // renaming the property would leave the old name in the message until this
                    // literal is edited too.
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowDragdrop", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Each read is a fresh call into the control and nothing is cached. A get right
                // after a set therefore reports whatever the control now holds, not a copy of the
                // last value written.
                return this.ocx.AllowDragdrop;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowDragdrop", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowDragdrop = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 3. An override of this virtual property that skips base must raise its own
        /// error when the control is absent, because the base null check is the only guard on this
        /// path.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool WorkbookReadonly {
            get {
                // Same null test as every accessor here; it is the single condition that separates
                // a forwarded read from an exception.
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("WorkbookReadonly", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WorkbookReadonly;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("WorkbookReadonly", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The wrapper keeps no copy of the flag, so the control is its only store.
                this.ocx.WorkbookReadonly = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 4, an int passed through unchanged in both directions; the meaning of each
        /// number is defined by the control, not by any enum or check in this class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int Mergecell {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Mergecell", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Mergecell;
            }
            set {
                // The PropertySet kind thrown here tells a caller the failure was a write, which
                // the getter's PropertyGet kind distinguishes from a read of the same property.
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Mergecell", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Mergecell = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 5, a bool forwarded as is, with the same guard and no caching.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowCellTip {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowCellTip", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowCellTip;
            }
            set {
                // A write while ocx is null, such as ShowCellTip = true, throws here and leaves
                // the control's setting untouched.
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowCellTip", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowCellTip = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 6. The value is a plain int in both directions; the wrapper does no
        /// translation to or from System.Drawing.Color, so any mapping between the two is left to
        /// the caller.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int NumCellColor {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("NumCellColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NumCellColor;
            }
            set {
                // No check on the int itself; only the presence of ocx is tested before the value
                // is sent.
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("NumCellColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NumCellColor = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 7; identical in shape to NumCellColor, an int handed to and from the control
        /// without conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int StrCellColor {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("StrCellColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StrCellColor;
            }
            set {
                // Throws with kind PropertySet and the literal StrCellColor when there is no
                // control to receive the value.
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("StrCellColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StrCellColor = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 8, the same int pass-through, with the guard repeated in the getter and
        /// setter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int ForCellColor {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ForCellColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ForCellColor;
            }
            set {
                // The setter's check mirrors the getter's, so neither direction can reach a
                // missing control.
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ForCellColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ForCellColor = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 9, an int pass-through like the properties around it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int RdonlyCellColor {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("RdonlyCellColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the control's value directly; there is no default to fall back on, so an
                // absent control always means an exception, never a zero.
                return this.ocx.RdonlyCellColor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("RdonlyCellColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RdonlyCellColor = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 10. As with every int setter here, zero and negative values are forwarded
        /// without complaint.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int WndBkColor {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("WndBkColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WndBkColor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("WndBkColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WndBkColor = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 11, an int pass-through.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int SelectedCellColor {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectedCellColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SelectedCellColor;
            }
            set {
                // A write while ocx is null throws with kind PropertySet before the assignment, so
                // the value is lost rather than queued.
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectedCellColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SelectedCellColor = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 12, a bool whose effect lies entirely in the control; setting it changes
        /// nothing in this wrapper's own state.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool CalcManaually {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CalcManaually", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CalcManaually;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CalcManaually", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CalcManaually = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 13, a bool pass-through with the standard guard.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ProtectFormula {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ProtectFormula", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ProtectFormula;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ProtectFormula", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ProtectFormula = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 14, an int. Values outside whatever set the control accepts are not filtered
        /// here; any error for them comes from the call on ocx itself.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int CurCellMoveDir {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CurCellMoveDir", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurCellMoveDir;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CurCellMoveDir", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurCellMoveDir = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 15, an int forwarded unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(15)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int ExtendPaste {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ExtendPaste", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Reads go straight to the control each time, so two successive reads may differ
                // if the control changed the value in between.
                return this.ocx.ExtendPaste;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ExtendPaste", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ExtendPaste = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 16. It is paired with AllowSizeRowInGrid at 17; each forwards to its own
        /// member on ocx.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(16)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowSizeColInGrid {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowSizeColInGrid", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowSizeColInGrid;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowSizeColInGrid", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowSizeColInGrid = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 17, a bool pass-through.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(17)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowSizeRowInGrid {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowSizeRowInGrid", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowSizeRowInGrid;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowSizeRowInGrid", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowSizeRowInGrid = value;
            }
        }
        
        /// <summary>
        /// Dispatch IDs 18, 19 and 20 belong to AllowCut, AllowCopy and AllowPaste, three bool
        /// pass-throughs each forwarding to its own member on ocx with the same null guard.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(18)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowCut {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowCut", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowCut;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowCut", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowCut = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 19.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(19)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowCopy {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowCopy", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowCopy;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowCopy", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowCopy = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 20.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(20)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowPaste {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowPaste", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowPaste;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowPaste", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowPaste = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 21, a bool pass-through.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(21)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool InputFormulaInCell {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("InputFormulaInCell", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InputFormulaInCell;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("InputFormulaInCell", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InputFormulaInCell = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 22, a bool forwarded without caching.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(22)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool HideFormulaErrorInfo {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("HideFormulaErrorInfo", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HideFormulaErrorInfo;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("HideFormulaErrorInfo", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HideFormulaErrorInfo = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 23; the name is used as it stands in both the exception literal and the
        /// forwarded member.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(23)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool EnablePNMacro {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("EnablePNMacro", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnablePNMacro;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("EnablePNMacro", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnablePNMacro = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 24, an int, even though the neighbouring flags are bools; the control
        /// defines what each int value selects.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(24)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int ShowVarInFormulaBar {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowVarInFormulaBar", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowVarInFormulaBar;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowVarInFormulaBar", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowVarInFormulaBar = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 25. P25 through P30 are int pass-throughs with ids 25 to 30, built exactly
        /// like the named properties: the name string in each exception is the property name, and
        /// the value goes to the member of the same name on ocx.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(25)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int P25 {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("P25", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.P25;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("P25", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.P25 = value;
            }
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(26)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int P26 {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("P26", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Same forwarding read as P25; there is no relation in this code between the
                // values of the P-numbered properties.
                return this.ocx.P26;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("P26", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.P26 = value;
            }
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(27)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int P27 {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("P27", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the control's int for P27 unchanged.
                return this.ocx.P27;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("P27", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.P27 = value;
            }
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(28)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int P28 {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("P28", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the control's int for P28 unchanged.
                return this.ocx.P28;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("P28", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.P28 = value;
            }
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(29)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int P29 {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("P29", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the control's int for P29 unchanged.
                return this.ocx.P29;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("P29", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.P29 = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 30, the last of the P-numbered group.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(30)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int P30 {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("P30", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.P30;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("P30", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.P30 = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 31, a bool pass-through.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(31)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowExtend {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowExtend", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowExtend;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowExtend", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowExtend = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 32. VScrollWidth here and HScrollHeight at 33 are ints forwarded without
        /// clamping, so a value of 0 or below reaches the control as written.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(32)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int VScrollWidth {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("VScrollWidth", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VScrollWidth;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("VScrollWidth", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VScrollWidth = value;
            }
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(33)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int HScrollHeight {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("HScrollHeight", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The returned int is whatever the control reports, with no adjustment for DPI or
                // control size in the wrapper.
                return this.ocx.HScrollHeight;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("HScrollHeight", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HScrollHeight = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 34, a bool pass-through.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(34)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowDragChart {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowDragChart", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowDragChart;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowDragChart", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowDragChart = value;
            }
        }
        
        /// <summary>
        /// Dispatch ID 35, the highest id in the class and the last property; it follows the same
        /// get and set guard as the first.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(35)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowDbClickSideLabel {
            get {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowDbClickSideLabel", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowDbClickSideLabel;
            }
            set {
                if ((this.ocx == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowDbClickSideLabel", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // As in every setter, this assignment runs only after the null check has passed,
                // so it never runs against a missing control.
                this.ocx.AllowDbClickSideLabel = value;
            }
        }
    }
}
