// Stand-in for Telerik's list box (Telerik.WinControls.UI: RadListBox, RadListBoxElement, RadScrollViewer,
// RadScrollBarElement, RadListBoxItem, ListBoxExDropFeedback): items are elements stacked in a painted,
// scrollable list; a click selects the item under the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI
{
    /// <summary>Element view of a scroll bar control; Value counts items.</summary>
    public class RadScrollBarElement : RadElement
    {
        internal readonly VScrollBar Bar;
        internal RadScrollBarElement(VScrollBar bar) { Bar = bar; }
        public int Value { get { return Bar.Value; } set { Bar.Value = Math.Max(Bar.Minimum, Math.Min(value, Math.Max(Bar.Minimum, Bar.Maximum - Bar.LargeChange + 1))); } }
        public int Maximum { get { return Bar.Maximum; } }
        public override Rectangle Bounds { get { return Bar.Bounds; } set { } }
        internal void SetVisible(bool visible) { Visibility = visible ? ElementVisibility.Visible : ElementVisibility.Collapsed; Bar.Visible = visible; }
    }

    public class RadScrollViewer : VisualElement
    {
        internal RadScrollViewer(VScrollBar bar) { VerticalScrollBar = new RadScrollBarElement(bar); VerticalScrollBar.SetVisible(false); }
        public RadScrollBarElement VerticalScrollBar { get; private set; }
    }

    /// <summary>The list element: RadListBoxElement → viewport → stack → items.</summary>
    public class RadListBoxElement : RadScrollViewer
    {
        internal readonly StackLayoutPanel Stack = new StackLayoutPanel { Orientation = Orientation.Vertical };
        internal readonly ScrollViewport Viewport;
        internal RadListBoxElement(VScrollBar bar) : base(bar)
        {
            Viewport = new ScrollViewport(this);
            Viewport.AutoSizeMode = RadAutoSizeMode.FitToAvailableSize;
            Viewport.Children.Add(Stack);
            Children.Add(Viewport);
            AutoSizeMode = RadAutoSizeMode.FitToAvailableSize;
        }
        internal int ItemHeight { get { return Stack.Children.Count > 0 && Stack.Children[0].Bounds.Height > 0 ? Stack.Children[0].Bounds.Height : 16; } }
        public void ScrollElementIntoView(RadElement element)
        {
            int index = Stack.Children.IndexOf(element);
            if (index < 0) return;
            int visible = Math.Max(1, Bounds.Height / ItemHeight);
            if (index < VerticalScrollBar.Value) VerticalScrollBar.Value = index;
            else if (index >= VerticalScrollBar.Value + visible) VerticalScrollBar.Value = index - visible + 1;
            Invalidate();
        }
        public override void PerformLayoutCore(RadElement affectedElement)
        {
            base.PerformLayoutCore(affectedElement);
            int visible = Math.Max(1, Bounds.Height / ItemHeight), count = Stack.Children.Count;
            VScrollBar bar = VerticalScrollBar.Bar;
            bar.Maximum = Math.Max(0, count - 1); bar.LargeChange = visible; bar.SmallChange = 1;
            VerticalScrollBar.SetVisible(count > visible);
            if (bar.Value > Math.Max(0, count - visible)) bar.Value = Math.Max(0, count - visible);
        }
    }

    internal class ScrollViewport : RadElement
    {
        readonly RadListBoxElement _list;
        public ScrollViewport(RadListBoxElement list) { _list = list; }
        internal override Point ChildOffset { get { return new Point(0, -_list.VerticalScrollBar.Value * _list.ItemHeight); } }
        public override void PerformLayoutCore(RadElement affectedElement)
        {
            int w = AvailableSize.Width, y = 0;
            foreach (RadElement item in _list.Stack.Children)
            {
                if (item.Visibility == ElementVisibility.Collapsed) continue;
                int h = item.AutoSize ? item.GetPreferredSize(new Size(w, 0)).Height : item.Bounds.Height;
                item.Bounds = new Rectangle(0, y, w, h);
                y += h;
            }
            _list.Stack.Bounds = new Rectangle(0, 0, w, y);
        }
    }

    public class RadListBoxItem : RadItem
    {
        public RadListBoxItem() { }
        public RadListBoxItem(string text) { Text = text; }
        public RadListBoxItem(string text, object value) { Text = text; Value = value; }
        public object Value { get; set; }
        internal RadListBox OwnerList { get { return ElementTree as RadListBox; } }
        public override Size GetPreferredSizeCore(Size proposedSize) { return new Size(proposedSize.Width, Math.Max(16, TextRenderer.MeasureText("Wg", Font).Height + 2)); }
        internal override void PaintContent(Graphics g) { }
        protected override void PaintOverride(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation)
        {
            Graphics g = (Graphics)graphics.UnderlayGraphics;
            bool selected = OwnerList != null && OwnerList.SelectedItem == this;
            Rectangle r = new Rectangle(Point.Empty, Size);
            if (selected) g.FillRectangle(SystemBrushes.Highlight, r);
            TextRenderer.DrawText(g, Text, Font, r, selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class RadListBox : RadControl
    {
        readonly VScrollBar _bar = new VScrollBar { Visible = false };
        readonly RadListBoxElement _element;
        readonly RadItemCollection _items = new RadItemCollection();
        RadItem _selected;

        public RadListBox()
        {
            _element = new RadListBoxElement(_bar);
            RootElement.Children.Add(_element);
            _items.ChildOwner = _element.Stack;
            _items.ItemsChanged += (c, item, op) =>
            {
                if (op != ItemsChangeOperation.Inserted && _selected != null && !_items.Contains(_selected)) SelectedItem = null;
                PerformLayout(); Invalidate();
            };
            Controls.Add(_bar);
            _bar.ValueChanged += delegate { Invalidate(); };
            BackColor = SystemColors.Window;
        }
        public RadListBoxElement ListBoxElement { get { return _element; } }
        public RadItemCollection Items { get { return _items; } }
        /// <summary>
        /// The sort style is only stored and never applied, so items keep their insertion order in
        /// this stub, whereas Telerik's list box orders its items according to SortItems.
        /// </summary>
        public SortStyle SortItems { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public RadItem SelectedItem
        {
            get { return _selected; }
            set
            {
                if (_selected == value) return;
                _selected = value;
                if (value != null) _element.ScrollElementIntoView(value);
                Invalidate();
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
                if (SelectedValueChanged != null) SelectedValueChanged(this, EventArgs.Empty);
            }
        }
        public int SelectedIndex
        {
            get { return _selected == null ? -1 : _items.IndexOf(_selected); }
            set { SelectedItem = value >= 0 && value < _items.Count ? _items[value] : null; }
        }
        public object SelectedValue { get { return _selected is RadListBoxItem ? ((RadListBoxItem)_selected).Value : null; } }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (IsUpdating || InLayout) return;
            InLayout = true;
            try
            {
                for (int pass = 0; pass < 2; pass++)
                {
                    bool barShown = _bar.Visible;
                    _element.Bounds = new Rectangle(0, 0, ClientSize.Width - (barShown ? _bar.Width : 0), ClientSize.Height);
                    _element.PerformLayout();
                    if (_bar.Visible == barShown) break;
                }
                _bar.Bounds = new Rectangle(ClientSize.Width - _bar.Width, 0, _bar.Width, ClientSize.Height);
            }
            finally { InLayout = false; }
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            RadItem hit = RootElement.HitTest(e.Location) as RadItem;
            if (hit != null && _items.Contains(hit)) SelectedItem = hit;
            Focus();
            base.OnMouseDown(e);
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            _element.VerticalScrollBar.Value -= Math.Sign(e.Delta) * 3;
        }
        protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Up && SelectedIndex > 0) SelectedIndex--;
            if (e.KeyCode == Keys.Down && SelectedIndex < _items.Count - 1) SelectedIndex++;
        }
    }

    /// <summary>Top-most, non-activating strip that marks where a dragged item will drop.</summary>
    public class ListBoxExDropFeedback : Form
    {
        public ListBoxExDropFeedback()
        {
            FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; TopMost = true;
            StartPosition = FormStartPosition.Manual; BackColor = Color.White; TransparencyKey = Color.White;
        }
        protected override bool ShowWithoutActivation { get { return true; } }
        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.Black, 2)) e.Graphics.DrawLine(p, 0, 1, Width, 1);
        }
    }
}
