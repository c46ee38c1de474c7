// Stand-in for Telerik.WinControls.RadControl / RadItemsControl / RadItem / RadItemCollection and the helper
// classes TelerikHelper and TelerikPaintHelper: a Windows Forms control that hosts a tree of elements.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls
{
    /// <summary>Root of the element tree of a RadControl; it always fills the control.</summary>
    public class RootRadElement : VisualElement { }

    public class RadControl : Control, ISupportInitialize
    {
        readonly RootRadElement _root = new RootRadElement();
        int _update;
        public RadControl()
        {
            _root._hostControl = this;
            // no OptimizedDoubleBuffer: under Mono its buffers are finalized after the display is gone and crash at exit
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }
        [Browsable(false)]
        public RootRadElement RootElement { get { return _root; } }
        /// <summary>
        /// ThemeName is only stored here and changes nothing on screen, whereas setting it on
        /// Telerik's RadControl applies that theme to the control.
        /// </summary>
        public string ThemeName { get; set; }
        public bool EnableKeyMap { get; set; }
        public RadElement GetChildAt(int index) { return _root.Children[index]; }
        public virtual bool AutoScroll { get; set; }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, while Telerik's RadControl uses them to
        /// suspend layout during initialization. Here layout is held back only by BeginUpdate and
        /// EndUpdate.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public virtual void BeginUpdate() { _update++; }
        public virtual void EndUpdate() { if (_update > 0) _update--; if (_update == 0) { PerformLayout(); Invalidate(); } }
        protected bool IsUpdating { get { return _update > 0; } }

        internal bool InLayout;
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_update > 0 || InLayout) return;
            InLayout = true;
            try { _root.Bounds = ClientRectangle; _root.PerformLayout(); }
            finally { InLayout = false; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!BackColor.IsEmpty) e.Graphics.Clear(BackColor);
            _root.PaintTree(new RadGdiGraphics(e.Graphics));
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            RadElement hit = _root.HitTest(e.Location);
            if (hit != null) hit.CallMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            RadElement hit = _root.HitTest(e.Location);
            if (hit != null) hit.CallMouseUp(e);
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (IsDisposed)
                return;     // 点击关掉了所在的窗体
            RadElement hit = _root.HitTest(PointToClient(MousePosition));
            if (hit != null && hit != _root) hit.CallDoClick(e);
        }
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            RadElement hit = _root.HitTest(PointToClient(MousePosition));
            if (hit != null && hit != _root) hit.CallDoDoubleClick(e);
        }
    }

    /// <summary>A RadControl that shows one element (used to put elements into tool strips and menus).</summary>
    internal class ElementHostControl : RadControl
    {
        readonly RadElement _element;
        public ElementHostControl(RadElement element)
        {
            _element = element;
            Size s = element.AutoSize ? element.GetPreferredSize(new Size(400, 400)) : element.Bounds.Size;
            Size = new Size(Math.Max(s.Width, 16), Math.Max(s.Height, 16));
            element.AutoSizeMode = RadAutoSizeMode.FitToAvailableSize;
            RootElement.Children.Add(element);
        }
        /// <summary>A tool strip item showing the element at the size its layout gives it.</summary>
        internal static ToolStripItem CreateStripHost(RadElement element)
        {
            ElementHostControl c = new ElementHostControl(element);
            c.PerformLayout();
            return new UI.FixedSizeHost(c, c.Size);
        }
        /// <summary>A click on a button inside a drop-down closes the drop-down, as a menu item does (Mono's internal Dismiss,
        /// which hands the keyboard back: its Close left the hidden drop-down holding it, eating every later key).</summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (IsDisposed)
                return;     // 点击关掉了所在的窗体
            RadElement hit = RootElement.HitTest(PointToClient(MousePosition));
            ToolStripDropDown dropDown = Parent as ToolStripDropDown;
            if (hit is UI.RadButtonElement && dropDown != null)
                typeof(ToolStripDropDown).GetMethod("Dismiss", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                    new[] { typeof(ToolStripDropDownCloseReason) }, null).Invoke(dropDown, new object[] { ToolStripDropDownCloseReason.ItemClicked });
        }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // a layout element may resize its parent (the hosted element): follow it
            Size s = _element.Bounds.Size;
            if (s.Height > 0 && s != ClientSize) ClientSize = s;
        }
    }

    public class RadItemsControl : RadControl
    {
        readonly RadItemOwnerCollection _items = new RadItemOwnerCollection();
        public RadItemsControl() { _items.ItemsChanged += delegate { OnItemsChanged(); }; }
        public virtual RadItemOwnerCollection Items { get { return _items; } }
        protected virtual void OnItemsChanged() { PerformLayout(); Invalidate(); }
    }

    public class RadItemCollection : System.Collections.CollectionBase
    {
        internal RadElement ChildOwner;
        public event ItemChangedDelegate ItemsChanged;
        public Type[] ItemTypes { get; set; }

        public RadItem this[int index] { get { return (RadItem)List[index]; } set { List[index] = value; } }
        public int Add(RadItem item) { return List.Add(item); }
        public void AddRange(params RadItem[] items) { foreach (RadItem i in items) Add(i); }
        public void AddRange(RadItemCollection items) { foreach (RadItem i in items.ToArray()) Add(i); }
        public void Insert(int index, RadItem item) { List.Insert(index, item); }
        public void Remove(RadItem item) { if (List.Contains(item)) List.Remove(item); }
        public bool Contains(RadItem item) { return List.Contains(item); }
        public int IndexOf(RadElement item) { return List.IndexOf(item); }
        public RadItem[] ToArray() { RadItem[] a = new RadItem[Count]; InnerList.CopyTo(a, 0); return a; }

        protected override void OnInsertComplete(int index, object value)
        {
            RadItem item = (RadItem)value;
            item.OwnerCollection = this;
            if (ChildOwner != null) ChildOwner.Children.Insert(Math.Min(index, ChildOwner.Children.Count), item);
            Changed(item, ItemsChangeOperation.Inserted);
        }
        protected override void OnRemoveComplete(int index, object value)
        {
            RadItem item = (RadItem)value;
            if (ChildOwner != null) ChildOwner.Children.Remove(item);
            Changed(item, ItemsChangeOperation.Removed);
        }
        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            OnRemoveComplete(index, oldValue); OnInsertComplete(index, newValue);
        }
        protected override void OnClear()
        {
            if (ChildOwner != null) foreach (RadItem i in InnerList) ChildOwner.Children.Remove(i);
        }
        protected override void OnClearComplete() { Changed(null, ItemsChangeOperation.Cleared); }
        void Changed(RadItem item, ItemsChangeOperation op) { if (ItemsChanged != null) ItemsChanged(this, item, op); }
    }

    /// <summary>An item collection whose items become children of the Owner element.</summary>
    public class RadItemOwnerCollection : RadItemCollection
    {
        public RadItemOwnerCollection() { }
        public RadItemOwnerCollection(RadElement owner) { Owner = owner; }
        public RadElement Owner
        {
            get { return ChildOwner; }
            set { ChildOwner = value; if (value != null) foreach (RadItem i in this) value.Children.Add(i); }
        }
    }

    public static class TelerikHelper
    {
        /// <summary>The control under a screen point, searched through all open forms (deepest child first).</summary>
        public static Control ControlAtPoint(Point screenPoint)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (!f.Visible || !f.Bounds.Contains(screenPoint)) continue;
                Control c = f;
                for (Control child = c; child != null; )
                {
                    c = child;
                    child = c.GetChildAtPoint(c.PointToClient(screenPoint), GetChildAtPointSkip.Invisible);
                }
                return c;
            }
            return null;
        }
        /// <summary>A borderless top-most window used to show a dragged item's outline.</summary>
        public static RadShimControl CreateOutlineForm1() { return new RadShimControl(); }
    }

    public static class TelerikPaintHelper
    {
        public static Graphics CreateMeasurementGraphics() { return Graphics.FromImage(new Bitmap(1, 1)); }
        public static Bitmap CreateBitmap(Control control)
        {
            Bitmap bmp = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height));
            control.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
            return bmp;
        }
    }

    /// <summary>Borderless, top-most, non-activating window (outline shown while dragging).</summary>
    public class RadShimControl : Form
    {
        public RadShimControl()
        {
            FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; TopMost = true;
            StartPosition = FormStartPosition.Manual; Opacity = 0.6;
        }
        protected override bool ShowWithoutActivation { get { return true; } }
    }
}
