// Stands in for the event argument classes and handler delegates that aximp generated for the Cell
// control's event interface (_DCell2000Events) in the AxCELL50Lib_ECELL wrapper.
namespace AxCELL50Lib_ECELL
{
    public class _DCell2000Events_SelChangedEvent
    {
        public int oldcol; public int oldrow; public int newcol; public int newrow;
        public _DCell2000Events_SelChangedEvent(int oldcol, int oldrow, int newcol, int newrow) { this.oldcol = oldcol; this.oldrow = oldrow; this.newcol = newcol; this.newrow = newrow; }
    }
    public delegate void _DCell2000Events_SelChangedEventHandler(object sender, _DCell2000Events_SelChangedEvent e);

    public class _DCell2000Events_SelChangingEvent
    {
        public int oldcol; public int oldrow; public int newcol; public int newrow;
        public _DCell2000Events_SelChangingEvent(int oldcol, int oldrow, int newcol, int newrow) { this.oldcol = oldcol; this.oldrow = oldrow; this.newcol = newcol; this.newrow = newrow; }
    }
    public delegate void _DCell2000Events_SelChangingEventHandler(object sender, _DCell2000Events_SelChangingEvent e);

    public class _DCell2000Events_MouseLClickEvent
    {
        public int col; public int row; public int updn;
        public _DCell2000Events_MouseLClickEvent(int col, int row, int updn) { this.col = col; this.row = row; this.updn = updn; }
    }
    public delegate void _DCell2000Events_MouseLClickEventHandler(object sender, _DCell2000Events_MouseLClickEvent e);

    public class _DCell2000Events_MouseRClickEvent
    {
        public int col; public int row; public int updn;
        public _DCell2000Events_MouseRClickEvent(int col, int row, int updn) { this.col = col; this.row = row; this.updn = updn; }
    }
    public delegate void _DCell2000Events_MouseRClickEventHandler(object sender, _DCell2000Events_MouseRClickEvent e);

    public class _DCell2000Events_MouseDClickEvent
    {
        public int col; public int row;
        public _DCell2000Events_MouseDClickEvent(int col, int row) { this.col = col; this.row = row; }
    }
    public delegate void _DCell2000Events_MouseDClickEventHandler(object sender, _DCell2000Events_MouseDClickEvent e);

    public class _DCell2000Events_EditFinishEvent
    {
        public string text; public object approve;
        public _DCell2000Events_EditFinishEvent(string text, object approve) { this.text = text; this.approve = approve; }
    }
    public delegate void _DCell2000Events_EditFinishEventHandler(object sender, _DCell2000Events_EditFinishEvent e);

    public class _DCell2000Events_ButtonCellClickedEvent
    {
        public int col; public int row; public int sheetindex;
        public _DCell2000Events_ButtonCellClickedEvent(int col, int row, int sheetindex) { this.col = col; this.row = row; this.sheetindex = sheetindex; }
    }
    public delegate void _DCell2000Events_ButtonCellClickedEventHandler(object sender, _DCell2000Events_ButtonCellClickedEvent e);

    public class _DCell2000Events_CheckCellChangedEvent
    {
        public int col; public int row;
        public _DCell2000Events_CheckCellChangedEvent(int col, int row) { this.col = col; this.row = row; }
    }
    public delegate void _DCell2000Events_CheckCellChangedEventHandler(object sender, _DCell2000Events_CheckCellChangedEvent e);

    public class _DCell2000Events_DropCellSelectedEvent
    {
        public int col; public int row;
        public _DCell2000Events_DropCellSelectedEvent(int col, int row) { this.col = col; this.row = row; }
    }
    public delegate void _DCell2000Events_DropCellSelectedEventHandler(object sender, _DCell2000Events_DropCellSelectedEvent e);

    public class _DCell2000Events_OnPasteEvent
    {
        public int col; public int row; public object approve;
        public _DCell2000Events_OnPasteEvent(int col, int row, object approve) { this.col = col; this.row = row; this.approve = approve; }
    }
    public delegate void _DCell2000Events_OnPasteEventHandler(object sender, _DCell2000Events_OnPasteEvent e);

    public class _DCell2000Events_AllowDelCellEvent
    {
        public int col; public int row; public object approve;
        public _DCell2000Events_AllowDelCellEvent(int col, int row, object approve) { this.col = col; this.row = row; this.approve = approve; }
    }
    public delegate void _DCell2000Events_AllowDelCellEventHandler(object sender, _DCell2000Events_AllowDelCellEvent e);

    public class _DCell2000Events_AllowSizeRowEvent
    {
        public int col; public int row; public object approve;
        public _DCell2000Events_AllowSizeRowEvent(int col, int row, object approve) { this.col = col; this.row = row; this.approve = approve; }
    }
    public delegate void _DCell2000Events_AllowSizeRowEventHandler(object sender, _DCell2000Events_AllowSizeRowEvent e);
}
