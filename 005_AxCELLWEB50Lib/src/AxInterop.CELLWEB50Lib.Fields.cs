namespace AxCELLWEB50Lib
{
    using System;

    public partial class AxCellWeb
    {
        // The RaiseOnX methods read each event's handlers under the short name the decompiler gave its
        // backing field; each name reads the event it belongs to.
        private _DCellWebEvents_DropCellSelectedEventHandler a => DropCellSelected;
        private _DCellWebEvents_CheckCellChangedEventHandler b => CheckCellChanged;
        private _DCellWebEvents_AllowMoveEventHandler c => AllowMove;
        private _DCellWebEvents_AllowSizeColEventHandler d => AllowSizeCol;
        private _DCellWebEvents_AllowInputFormulaEventHandler f => AllowInputFormula;
        private _DCellWebEvents_AllowEditCellEventHandler g => AllowEditCell;
        private _DCellWebEvents_AllowDelCellEventHandler i => AllowDelCell;
        private _DCellWebEvents_AllowChartGuideEventHandler j => AllowChartGuide;
        private _DCellWebEvents_LeftColChangeEventHandler k => LeftColChange;
        private _DCellWebEvents_TopRowChangeEventHandler l => TopRowChange;
        private _DCellWebEvents_MouseLClickEventHandler m => MouseLClick;
        private _DCellWebEvents_MouseRClickEventHandler n => MouseRClick;
        private _DCellWebEvents_MouseDClickEventHandler o => MouseDClick;
        private _DCellWebEvents_MouseMovingEventHandler p => MouseMoving;
        private _DCellWebEvents_EditFinishEventHandler q => EditFinish;
        private _DCellWebEvents_AllowSizeRowEventHandler r => AllowSizeRow;
        private _DCellWebEvents_SheetChangedEventHandler s => SheetChanged;
        private _DCellWebEvents_InputFormulaEventHandler t => InputFormula;
        private _DCellWebEvents_SpinCellScrolledEventHandler u => SpinCellScrolled;
        private _DCellWebEvents_StartPrintDocEventHandler v => StartPrintDoc;
        private _DCellWebEvents_EndPrintDocEventHandler z => EndPrintDoc;
        private _DCellWebEvents_RadioCellChangedEventHandler aa => RadioCellChanged;
        private _DCellWebEvents_SelChangedEventHandler ab => SelChanged;
        private _DCellWebEvents_PrintFromPreviewEventHandler ac => PrintFromPreview;
        private _DCellWebEvents_MenuStartEventHandler ad => MenuStart;
        private _DCellWebEvents_MenuCommandEventHandler ae => MenuCommand;
        private _DCellWebEvents_QueryFuncGuideEventHandler af => QueryFuncGuide;
        private _DCellWebEvents_FuncGuideEventHandler ag => FuncGuide;
        private _DCellWebEvents_CalcFuncEventHandler ah => CalcFunc;
        private _DCellWebEvents_ButtonCellClickedEventHandler ai => ButtonCellClicked;
        private _DCellWebEvents_AllowMergeEventHandler aj => AllowMerge;
        private _DCellWebEvents_AllowDropEventHandler ak => AllowDropEvent;
        private _DCellWebEvents_AllowEditSheetLabelEventHandler al => AllowEditSheetLabel;
        private _DCellWebEvents_ChangeCellEventHandler am => ChangeCell;
        private _DCellWebEvents_CompageExpandedEventHandler an => CompageExpanded;
        private _DCellWebEvents_ChartItemActivedEventHandler ao => ChartItemActived;
        private _DCellWebEvents_ChartSeriesActivedEventHandler ap => ChartSeriesActived;
        private _DCellWebEvents_OnBeforePrintOnePageEventHandler aq => OnBeforePrintOnePage;
        private EventHandler ar => OnAfterPrintOnePage;
        private _DCellWebEvents_CalcFuncExEventHandler at => CalcFuncEx;
        private _DCellWebEvents_KeyDownEventHandler au => KeyDownEvent;
        private _DCellWebEvents_FormulaEditEventHandler av => FormulaEdit;
        private _DCellWebEvents_DroptreeItemSelectedEventHandler aw => DroptreeItemSelected;
        private _DCellWebEvents_OnAddFloatImageEventHandler ax => OnAddFloatImage;
        private _DCellWebEvents_OnSelectFloatImageEventHandler ay => OnSelectFloatImage;
        private _DCellWebEvents_OnDelFloatImageEventHandler az => OnDelFloatImage;
        private _DCellWebEvents_InputCellFormulaEventHandler ba => InputCellFormula;
        private _DCellWebEvents_ChartItemSelectedEventHandler bb => ChartItemSelected;
    }
}
