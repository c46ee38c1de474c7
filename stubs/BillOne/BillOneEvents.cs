// Stands in for the event argument classes and handler delegates that aximp generated for the BillOne
// flow-chart control's event interface (_DBillOneEvents) in the AxBILLONELib wrapper, and for the
// PartFlags enum of its type library (BILLONELib).
namespace BILLONELib
{
    public enum PartFlags
    {
        PART_LINEEX = 12, Lineex = 12,
        PART_LABELEX = 13, Labelex = 13,
    }
}

namespace AxBILLONELib
{
    public class _DBillOneEvents_PartAddedEvent
    {
        public int lPartID; public int lAddMode;
        public _DBillOneEvents_PartAddedEvent(int lPartID, int lAddMode) { this.lPartID = lPartID; this.lAddMode = lAddMode; }
    }
    public delegate void _DBillOneEvents_PartAddedEventHandler(object sender, _DBillOneEvents_PartAddedEvent e);

    public class _DBillOneEvents_PartRemovingEvent
    {
        public int lPartID; public int lRemoveMode;
        public _DBillOneEvents_PartRemovingEvent(int lPartID, int lRemoveMode) { this.lPartID = lPartID; this.lRemoveMode = lRemoveMode; }
    }
    public delegate void _DBillOneEvents_PartRemovingEventHandler(object sender, _DBillOneEvents_PartRemovingEvent e);

    public class _DBillOneEvents_PartRemovedEvent
    {
        public int lPartID; public int lRemoveMode;
        public _DBillOneEvents_PartRemovedEvent(int lPartID, int lRemoveMode) { this.lPartID = lPartID; this.lRemoveMode = lRemoveMode; }
    }
    public delegate void _DBillOneEvents_PartRemovedEventHandler(object sender, _DBillOneEvents_PartRemovedEvent e);

    public class _DBillOneEvents_PartPosChangedEvent
    {
        public int lPartID;
        public _DBillOneEvents_PartPosChangedEvent(int lPartID) { this.lPartID = lPartID; }
    }
    public delegate void _DBillOneEvents_PartPosChangedEventHandler(object sender, _DBillOneEvents_PartPosChangedEvent e);

    public class _DBillOneEvents_PartSizeChangedEvent
    {
        public int lPartID;
        public _DBillOneEvents_PartSizeChangedEvent(int lPartID) { this.lPartID = lPartID; }
    }
    public delegate void _DBillOneEvents_PartSizeChangedEventHandler(object sender, _DBillOneEvents_PartSizeChangedEvent e);

    public class _DBillOneEvents_PartLButtonDblClkEvent
    {
        public int lPartID;
        public _DBillOneEvents_PartLButtonDblClkEvent(int lPartID) { this.lPartID = lPartID; }
    }
    public delegate void _DBillOneEvents_PartLButtonDblClkEventHandler(object sender, _DBillOneEvents_PartLButtonDblClkEvent e);

    public class _DBillOneEvents_PartLButtonClkEvent
    {
        public int lPartID; public int lUpDn;
        public _DBillOneEvents_PartLButtonClkEvent(int lPartID, int lUpDn) { this.lPartID = lPartID; this.lUpDn = lUpDn; }
    }
    public delegate void _DBillOneEvents_PartLButtonClkEventHandler(object sender, _DBillOneEvents_PartLButtonClkEvent e);

    /// <summary>A line end is about to be fixed on a label: isArrow tells which end; pbConfirm = false refuses it.</summary>
    public class _DBillOneEvents_AskLinkEvent
    {
        public int lLineExPartID; public int lLabelExPartID; public bool isArrow; public bool pbConfirm;
        public _DBillOneEvents_AskLinkEvent(int lLineExPartID, int lLabelExPartID, bool isArrow, bool pbConfirm) { this.lLineExPartID = lLineExPartID; this.lLabelExPartID = lLabelExPartID; this.isArrow = isArrow; this.pbConfirm = pbConfirm; }
    }
    public delegate void _DBillOneEvents_AskLinkEventHandler(object sender, _DBillOneEvents_AskLinkEvent e);
}
