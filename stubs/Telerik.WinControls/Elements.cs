// Stand-in for Telerik's element layer (Telerik.WinControls: RadElement, VisualElement, RadItem and their
// collections; Telerik.WinControls.Primitives; Telerik.WinControls.Layouts; Telerik.WinControls.Paint).
// Elements are plain objects with bounds relative to their parent; a RadControl lays them out, paints them
// and routes mouse clicks to them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls
{
    public class RadElementCollection : Collection<RadElement>
    {
        readonly RadElement _owner;
        public RadElementCollection(RadElement owner) { _owner = owner; }
        protected override void InsertItem(int index, RadElement item)
        {
            if (item.Parent != null && item.Parent != _owner) item.Parent.Children.Remove(item);
            base.InsertItem(index, item); item.Parent = _owner; _owner.InvalidateLayout();
        }
        protected override void RemoveItem(int index)
        {
            this[index].Parent = null; base.RemoveItem(index); _owner.InvalidateLayout();
        }
        protected override void SetItem(int index, RadElement item) { RemoveItem(index); InsertItem(index, item); }
        protected override void ClearItems()
        {
            foreach (RadElement e in this) e.Parent = null;
            base.ClearItems(); _owner.InvalidateLayout();
        }
    }

    public class RadElement : IDisposable
    {
        RadElementCollection _children;
        Rectangle _bounds;
        ElementVisibility _visibility;
        bool _enabled = true, _childrenCreated;
        internal RadControl _hostControl;

        public RadElement()
        {
            _children = new RadElementCollection(this);
            AutoSize = true; StretchHorizontally = true; StretchVertically = true;
            ScaleTransform = new SizeF(1f, 1f);
            EnsureChildElements();
        }

        public RadElementCollection Children { get { return _children; } }
        public RadElement Parent { get; internal set; }
        public string Name { get; set; }
        public string Class { get; set; }
        public object Tag { get; set; }
        public bool CanFocus { get; set; }
        public bool AutoSize { get; set; }
        public RadAutoSizeMode AutoSizeMode { get; set; }
        /// <summary>
        /// Margin is only stored in this stub: no layout here reads it, unlike Telerik, where it
        /// spaces an element from its siblings and from its parent's edges.
        /// </summary>
        public Padding Margin { get; set; }
        public virtual Padding Padding { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        /// <summary>
        /// Only StackLayoutPanel's vertical layout reads StretchHorizontally, and nothing here
        /// reads StretchVertically; in Telerik's layout both decide whether an element fills the
        /// slot it is given.
        /// </summary>
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
        /// <summary>
        /// Alignment is only stored here, unlike Telerik, where it places an element inside the
        /// space its parent leaves around it.
        /// </summary>
        public ContentAlignment Alignment { get; set; }
        /// <summary>
        /// ZIndex is only stored here: children are painted and hit-tested in collection order,
        /// unlike Telerik, where the z-order decides which element is drawn on top.
        /// </summary>
        public int ZIndex { get; set; }
        /// <summary>
        /// ScaleTransform, AngleTransform and PositionOffset reach PaintOverride or are stored, but
        /// no element in this stub applies them, unlike Telerik, which scales, rotates and offsets
        /// an element when it paints it.
        /// </summary>
        public SizeF ScaleTransform { get; set; }
        public float AngleTransform { get; set; }
        public SizeF PositionOffset { get; set; }
        public Size AvailableSize { get { return _bounds.Size - Padding.Size; } }

        public virtual Rectangle Bounds
        {
            get { return _bounds; }
            set
            {
                if (_bounds == value) return;
                Rectangle old = _bounds; _bounds = value;
                // like the original, only elements that are loaded in a control's tree get the notification
                if (ElementTree != null) OnBoundsChanged(new RadPropertyChangedEventArgs("Bounds", old, value));
                Invalidate();
            }
        }
        public Size Size { get { return Bounds.Size; } set { Bounds = new Rectangle(Bounds.Location, value); } }
        public Point Location { get { return Bounds.Location; } set { Bounds = new Rectangle(value, Bounds.Size); } }
        protected virtual void OnBoundsChanged(RadPropertyChangedEventArgs e) { }

        public ElementVisibility Visibility
        {
            get { return _visibility; }
            set { if (_visibility != value) { _visibility = value; OnStateChanged(); InvalidateLayout(); } }
        }
        public virtual bool Enabled
        {
            get { return _enabled && (Parent == null || Parent.Enabled); }
            set { if (_enabled != value) { _enabled = value; OnStateChanged(); Invalidate(); } }
        }

        /// <summary>The control that hosts the tree this element belongs to, if any.</summary>
        public RadControl ElementTree
        {
            get { RadElement e = this; while (e.Parent != null) e = e.Parent; return e._hostControl; }
        }

        protected virtual void CreateChildElements() { }
        protected void EnsureChildElements()
        {
            if (_childrenCreated) return;
            _childrenCreated = true;
            CreateChildElements();
        }

        public RadElement GetChildAt(int index) { return Children[index]; }

        /// <summary>Primitives and layout panels do not take mouse input; the item they belong to does.</summary>
        internal virtual bool HitTestable { get { return !(this is Primitives.FillPrimitive || this is Primitives.BorderPrimitive || this is Primitives.TextPrimitive || this is Primitives.ImagePrimitive || this is Layouts.LayoutPanel); } }
        internal virtual Point ChildOffset { get { return Point.Empty; } }
        /// <summary>Top-left corner of this element in the coordinates of the hosting control.</summary>
        internal Point ControlLocation
        {
            get
            {
                if (Parent == null) return _bounds.Location;
                Point p = Parent.ControlLocation, o = Parent.ChildOffset;
                return new Point(p.X + o.X + _bounds.X, p.Y + o.Y + _bounds.Y);
            }
        }
        public Rectangle ControlBoundingRectangle { get { return new Rectangle(ControlLocation, _bounds.Size); } }
        public Point PointToControl(Point p) { Point l = ControlLocation; return new Point(p.X + l.X, p.Y + l.Y); }
        public Point PointFromControl(Point p) { Point l = ControlLocation; return new Point(p.X - l.X, p.Y - l.Y); }
        public Point PointFromScreen(Point p)
        {
            Control c = ElementTree;
            return PointFromControl(c != null && c.IsHandleCreated ? c.PointToClient(p) : p);
        }
        public Point PointToScreen(Point p)
        {
            Control c = ElementTree; p = PointToControl(p);
            return c != null && c.IsHandleCreated ? c.PointToScreen(p) : p;
        }

        public void Invalidate()
        {
            RadControl c = ElementTree;
            if (c != null) c.Invalidate();
        }
        internal void InvalidateLayout()
        {
            RadControl c = ElementTree;
            if (c != null) { if (!c.InLayout) c.PerformLayout(); c.Invalidate(); }
        }
        internal virtual void OnStateChanged() { }

        #region layout
        public Size GetPreferredSize(Size proposedSize)
        {
            if (!AutoSize) return Bounds.Size;
            Size s = GetPreferredSizeCore(proposedSize);
            if (MinSize.Width > 0) s.Width = Math.Max(s.Width, MinSize.Width);
            if (MinSize.Height > 0) s.Height = Math.Max(s.Height, MinSize.Height);
            if (MaxSize.Width > 0) s.Width = Math.Min(s.Width, MaxSize.Width);
            if (MaxSize.Height > 0) s.Height = Math.Min(s.Height, MaxSize.Height);
            return s;
        }
        public virtual Size GetPreferredSizeCore(Size proposedSize)
        {
            Size s = Size.Empty;
            foreach (RadElement child in Children)
            {
                if (child.Visibility == ElementVisibility.Collapsed) continue;
                Size c = child.GetPreferredSize(proposedSize);
                s = new Size(Math.Max(s.Width, c.Width), Math.Max(s.Height, c.Height));
            }
            return s + Padding.Size;
        }
        public void PerformLayout()
        {
            PerformLayoutCore(this);
            foreach (RadElement child in Children) child.PerformLayout();
        }
        /// <summary>Children that fit the available size fill it; others take their preferred size.</summary>
        public virtual void PerformLayoutCore(RadElement affectedElement)
        {
            Rectangle client = new Rectangle(Padding.Left, Padding.Top, AvailableSize.Width, AvailableSize.Height);
            foreach (RadElement child in Children)
            {
                if (child.AutoSizeMode == RadAutoSizeMode.FitToAvailableSize) child.Bounds = client;
                else if (child.AutoSize) child.Bounds = new Rectangle(child.Bounds.Location, child.GetPreferredSize(client.Size));
            }
        }
        #endregion

        #region painting and input
        internal void PaintTree(IGraphics graphics)
        {
            if (Visibility != ElementVisibility.Visible) return;
            Graphics g = (Graphics)graphics.UnderlayGraphics;
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            Point l = ControlLocation;
            g.TranslateTransform(l.X, l.Y);
            PaintOverride(graphics, new Rectangle(Point.Empty, Bounds.Size), AngleTransform, ScaleTransform, true);
            g.Restore(state);
            foreach (RadElement child in Children) child.PaintTree(graphics);
            state = g.Save();
            g.TranslateTransform(l.X, l.Y);
            PaintContent(g);
            g.Restore(state);
        }
        /// <summary>Paints what lies above the children (an item's text and image).</summary>
        internal virtual void PaintContent(Graphics g) { }
        /// <summary>Paints this element only, in its own coordinates.</summary>
        protected virtual void PaintOverride(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation) { }

        /// <summary>A picture of this element as it is shown now.</summary>
        public Bitmap GetAsBitmap(Brush background, float totalAngle, SizeF totalScale)
        {
            // totalAngle and totalScale are ignored in this stub, so the picture is never rotated
            // or scaled, unlike Telerik, which applies them to the bitmap.
            if (Size.Width <= 0 || Size.Height <= 0) return null;
            Bitmap bmp = new Bitmap(Size.Width, Size.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.FillRectangle(background, 0, 0, bmp.Width, bmp.Height);
                RadControl c = ElementTree;
                if (c != null && c.Width > 0 && c.Height > 0)
                    using (Bitmap all = new Bitmap(c.Width, c.Height))
                    {
                        c.DrawToBitmap(all, new Rectangle(Point.Empty, all.Size));
                        g.DrawImage(all, new Rectangle(Point.Empty, bmp.Size), ControlBoundingRectangle, GraphicsUnit.Pixel);
                    }
                else { g.TranslateTransform(-ControlLocation.X, -ControlLocation.Y); PaintTree(new RadGdiGraphics(g)); }
            }
            return bmp;
        }

        internal RadElement HitTest(Point controlPoint)
        {
            if (Visibility != ElementVisibility.Visible) return null;
            for (int i = Children.Count - 1; i >= 0; i--)
            {
                RadElement hit = Children[i].HitTest(controlPoint);
                if (hit != null) return hit;
            }
            return HitTestable && ControlBoundingRectangle.Contains(controlPoint) ? this : null;
        }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;

        protected virtual void OnClick(EventArgs e)
        {
            if (Click != null) Click(this, e);
            RaiseBubbleEvent(this, new RoutedEventArgs(e));
        }
        protected virtual void OnDoubleClick(EventArgs e) { if (DoubleClick != null) DoubleClick(this, e); }
        protected virtual void OnMouseDown(MouseEventArgs e) { if (MouseDown != null) MouseDown(this, e); }
        protected virtual void OnMouseUp(MouseEventArgs e) { if (MouseUp != null) MouseUp(this, e); }
        protected virtual void DoClick(EventArgs e) { if (Enabled) OnClick(e); }
        public void PerformClick() { DoClick(EventArgs.Empty); }
        internal void CallDoClick(EventArgs e) { DoClick(e); }
        internal void CallDoDoubleClick(EventArgs e) { if (Enabled) OnDoubleClick(e); }
        internal void CallMouseDown(MouseEventArgs e) { OnMouseDown(e); }
        internal void CallMouseUp(MouseEventArgs e) { OnMouseUp(e); }

        /// <summary>Passes a routed event up the tree until an element cancels it.</summary>
        public virtual void RaiseBubbleEvent(RadElement sender, RoutedEventArgs args)
        {
            if (!args.Canceled && Parent != null) Parent.RaiseBubbleEvent(sender, args);
        }
        #endregion

        public virtual void Dispose() { foreach (RadElement c in new List<RadElement>(Children)) c.Dispose(); }
    }

    public class VisualElement : RadElement
    {
        Font _font;
        Color _foreColor = Color.Empty, _backColor = Color.Empty;
        public virtual Font Font
        {
            get
            {
                if (_font != null) return _font;
                VisualElement p = Parent as VisualElement;
                if (p != null) return p.Font;
                RadControl c = ElementTree;
                return c != null ? c.Font : Control.DefaultFont;
            }
            set { _font = value; Invalidate(); }
        }
        public virtual Color ForeColor
        {
            get { return _foreColor.IsEmpty ? (Parent is VisualElement ? ((VisualElement)Parent).ForeColor : SystemColors.ControlText) : _foreColor; }
            set { _foreColor = value; OnStateChanged(); Invalidate(); }
        }
        public virtual Color BackColor { get { return _backColor; } set { _backColor = value; OnStateChanged(); Invalidate(); } }
        /// <summary>
        /// Opacity starts at 0 here and nothing reads it, unlike Telerik, where it starts at 1 and
        /// blends the element when it is painted.
        /// </summary>
        public float Opacity { get; set; }
        public Size DefaultSize { get; set; }
    }
}

namespace Telerik.WinControls.Paint
{
    /// <summary>Drawing surface handed to elements; wraps a GDI+ Graphics.</summary>
    public interface IGraphics
    {
        object UnderlayGraphics { get; }
        void DrawString(string s, Rectangle rect, Font font, Color color, ContentAlignment alignment, StringFormat sf, bool showShadow, Color shadowColor, Point shadowOffset);
        void DrawImage(Point location, Image image, bool enabled);
        void DrawPath(System.Drawing.Drawing2D.GraphicsPath path, Color color, System.Drawing.Drawing2D.PenAlignment penAlignment, float penWidth);
        void FillOfficeGlassRectangle(Rectangle rect, Color color1, Color color2, Color color3, Color color4, float gradientPercentage, float gradientPercentage2, bool drawEllipse);
        void FillRectangle(Rectangle rect, Color color);
        void DrawRectangle(Rectangle rect, Color color);
    }

    public class RadGdiGraphics : IGraphics
    {
        readonly Graphics _g;
        public RadGdiGraphics(Graphics g) { _g = g; }
        public object UnderlayGraphics { get { return _g; } }
        /// <summary>
        /// alignment, showShadow, shadowColor and shadowOffset are ignored in this stub, so no
        /// shadow is ever drawn, unlike Telerik, which draws one when showShadow is true.
        /// </summary>
        public void DrawString(string s, Rectangle rect, Font font, Color color, ContentAlignment alignment, StringFormat sf, bool showShadow, Color shadowColor, Point shadowOffset)
        {
            using (Brush b = new SolidBrush(color)) _g.DrawString(s, font, b, rect, sf ?? StringFormat.GenericDefault);
        }
        public void DrawImage(Point location, Image image, bool enabled)
        {
            if (enabled) _g.DrawImage(image, location.X, location.Y, image.Width, image.Height);
            else ControlPaint.DrawImageDisabled(_g, image, location.X, location.Y, Color.Transparent);
        }
        public void DrawPath(System.Drawing.Drawing2D.GraphicsPath path, Color color, System.Drawing.Drawing2D.PenAlignment penAlignment, float penWidth)
        {
            using (Pen p = new Pen(color, penWidth) { Alignment = penAlignment }) _g.DrawPath(p, path);
        }
        /// <summary>Glass look: a vertical gradient from color3 to color2 inside a color1 border.</summary>
        public void FillOfficeGlassRectangle(Rectangle rect, Color color1, Color color2, Color color3, Color color4, float gradientPercentage, float gradientPercentage2, bool drawEllipse)
        {
            if (rect.Width <= 0 || rect.Height <= 0) return;
            using (Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(rect, color3, color2, 90f)) _g.FillRectangle(b, rect);
            using (Pen p = new Pen(color1)) _g.DrawRectangle(p, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
        }
        public void FillRectangle(Rectangle rect, Color color) { using (Brush b = new SolidBrush(color)) _g.FillRectangle(b, rect); }
        public void DrawRectangle(Rectangle rect, Color color) { using (Pen p = new Pen(color)) _g.DrawRectangle(p, rect); }
    }
}

namespace Telerik.WinControls.Primitives
{
    using Telerik.WinControls.Paint;

    /// <summary>Background fill of an element (only the first colour is painted).</summary>
    public class FillPrimitive : VisualElement
    {
        public FillPrimitive() { AutoSizeMode = RadAutoSizeMode.FitToAvailableSize; }
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public int NumberOfColors { get; set; }
        protected override void PaintOverride(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation)
        {
            if (!BackColor.IsEmpty && BackColor.A > 0) graphics.FillRectangle(new Rectangle(Point.Empty, Size), BackColor);
        }
    }

    /// <summary>Border of an element, painted in ForeColor at Width pixels.</summary>
    public class BorderPrimitive : VisualElement
    {
        public BorderPrimitive() { AutoSizeMode = RadAutoSizeMode.FitToAvailableSize; Width = 1; ForeColor = Color.Gray; }
        public float Width { get; set; }
        /// <summary>
        /// ForeColor2 to ForeColor4 are only stored: the border is always painted in ForeColor
        /// alone, unlike Telerik, which can paint it as a gradient.
        /// </summary>
        public Color ForeColor2 { get; set; }
        public Color ForeColor3 { get; set; }
        public Color ForeColor4 { get; set; }
        protected override void PaintOverride(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation)
        {
            if (Width <= 0 || Size.Width <= 0) return;
            using (Pen p = new Pen(ForeColor, Width))
                ((Graphics)graphics.UnderlayGraphics).DrawRectangle(p, 0, 0, Size.Width - 1, Size.Height - 1);
        }
    }

    /// <summary>Text (and image) of an item, painted from its owner's Text and Image.</summary>
    public class TextPrimitive : VisualElement
    {
        public string Text { get; set; }
        /// <summary>
        /// TextAlignment is only stored in this stub: the text is always painted left-aligned and
        /// vertically centred, unlike Telerik, which places it by this alignment.
        /// </summary>
        public ContentAlignment TextAlignment { get; set; }
        public override Size GetPreferredSizeCore(Size proposedSize)
        {
            return TextRenderer.MeasureText(Text ?? "", Font);
        }
        protected override void PaintOverride(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation)
        {
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText((Graphics)graphics.UnderlayGraphics, Text, Font, new Rectangle(Point.Empty, Size), Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}

namespace Telerik.WinControls.Primitives
{
    /// <summary>Image part of an item; the item itself paints its image.</summary>
    public class ImagePrimitive : VisualElement { }
}

namespace Telerik.WinControls.Layouts
{
    /// <summary>Holds an item's image and text primitives; the item paints both.</summary>
    public class ImageAndTextLayoutPanel : LayoutPanel { }

    /// <summary>Base of layout elements; derived panels place their children in PerformLayoutCore.</summary>
    public class LayoutPanel : RadElement
    {
    }

    /// <summary>Places children in a row or a column.</summary>
    public class StackLayoutPanel : LayoutPanel
    {
        public Orientation Orientation { get; set; }
        public override Size GetPreferredSizeCore(Size proposedSize)
        {
            int w = 0, h = 0;
            foreach (RadElement c in Children)
            {
                if (c.Visibility == ElementVisibility.Collapsed) continue;
                Size s = c.GetPreferredSize(proposedSize);
                if (Orientation == Orientation.Horizontal) { w += s.Width; h = Math.Max(h, s.Height); }
                else { h += s.Height; w = Math.Max(w, s.Width); }
            }
            return new Size(w, h) + Padding.Size;
        }
        public override void PerformLayoutCore(RadElement affectedElement)
        {
            int x = Padding.Left, y = Padding.Top;
            foreach (RadElement c in Children)
            {
                if (c.Visibility == ElementVisibility.Collapsed) continue;
                Size s = c.GetPreferredSize(AvailableSize);
                if (Orientation == Orientation.Horizontal) { c.Bounds = new Rectangle(x, y, s.Width, AvailableSize.Height); x += s.Width; }
                else { c.Bounds = new Rectangle(x, y, c.StretchHorizontally ? AvailableSize.Width : s.Width, s.Height); y += s.Height; }
            }
        }
    }
}
