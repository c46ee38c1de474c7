/*
 * Draws drag-list items that carry their own controls at the right end of the row: a subtotal
 * checkbox with a label, a sort arrow and a drop-down marker. Painting and click hit-testing use
 * the same offsets, measured back from Bounds.Width, so each region is drawn where it is clicked.
 * Clicks change the sort or check state through overridable members, and these raise
 * SortChangeEvent or SubtotalChangeEvent carrying the item and its new value. The two subclasses
 * remove controls: SortListBoxItem drops the checkbox and toggles between two sort states, and
 * DropDownListBoxItem keeps only the drop-down.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Paint;

namespace ECellDesigner
{
    public class StatisticListBoxItem : DragListBoxItem
    {
        #region element and property
        protected Size _checkBox;
        protected Size _sort;
        protected Size _dropDown;
        protected int _split;//间隔
        /// <summary>
        /// Sort state: 0 ascending, 1 descending, 2 none. The DropDownListBoxItem subclass sets 3 to
        /// mean no sort control.
        /// </summary>
        protected int _nSort;//0，升序，1，降序，2，无
        /// <summary>
        /// 0 draws the subtotal label in black and 1 draws it in gray; both also draw the checkbox.
        /// 2 hides both.
        /// </summary>
        protected int _nStatistic;//0可用,1不可用,2无
        #endregion

        #region constructor
        public StatisticListBoxItem(Guid id)
            : base(id)
        {
            int nHeight = this.Bounds.Height;
            _split = 2;
            _checkBox = new Size(LayoutHelper.OptionElementWidth, nHeight);
            _dropDown = new Size(10, nHeight);
            _sort = new Size(20, nHeight);
            // Reserves the width of all the trailing controls plus 30 spare pixels: 10 + 20 + 6 +
            // OptionElementWidth + 2 + 30. The checkbox region starts at Bounds.Width minus this
            // value.
            BackSpaceWidth = _dropDown.Width + _sort.Width + _split * 3 + LayoutHelper.OptionElementWidth + _split + 30;
        }
        #endregion
        #region Action
        public event EventHandler<StatisticListBoxItemSortEventArga> SortChangeEvent;
        /// <summary>
        /// Stores the value first, then notifies. It fires even when the value is unchanged.
        /// </summary>
        protected void setSort(int n)
        {
            _nSort = n;
            if (null != SortChangeEvent)
            {
                StatisticListBoxItemSortEventArga e = new StatisticListBoxItemSortEventArga();
                e.listboxitem = this;
                e.nNewSort = n;
                SortChangeEvent(this, e);
            }
        }
        public virtual int Sort
        {
            get { return _nSort; }
            set
            {
                // The value wraps, so clicking cycles 0 → 1 → 2 → 0. Because the event fires
                // inside setSort, handlers still see the old _nStatistic.
                setSort(value % 3);
                // With no sort, the subtotal is shown as unavailable, and setCheckState also
                // refuses changes.
                if (_nSort == 2)
                    _nStatistic = 1;
                else
                    _nStatistic = 0;
            }
        }
        /// <summary>
        /// 绘画Item
        /// </summary>
        protected override void PaintOverride(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation)
        {
            Graphics g = (Graphics)graphics.UnderlayGraphics;
            System.Drawing.Drawing2D.Matrix gMatrix = g.Transform;
            // Draws in untransformed control coordinates. The saved transform is restored at the
            // end.
            g.Transform = new System.Drawing.Drawing2D.Matrix();

            // Depends on the list box element sitting exactly three levels up. The scroll shift
            // below assumes that every item has this item's height.
            RadListBoxElement lb = (RadListBoxElement)Parent.Parent.Parent;
            Rectangle bounds = this.Bounds;
            bounds.X += Indent;
            bounds.Y -= lb.VerticalScrollBar.Value * this.Bounds.Height;

            Color BorderColor = Color.Black;
            Brush TextColor = new SolidBrush(BorderColor);
            Color BackColor = Color.FromArgb(255, 234, 175);
            Color FillColor = Color.White;
            if (_bSelected)
                BackColor = Color.FromArgb(255, 196, 121);
            // Checked after _bSelected, so the list's current selection wins over the
            // drag-selected colour.
            if (this.ParentListBox.SelectedItem == this)
                BackColor = DragListBoxItem.s_SelectedColor;
            // A vertical gradient from white to the state colour.
            LinearGradientBrush linear = new LinearGradientBrush(bounds, FillColor, BackColor, 90);
            g.FillRectangle(linear, bounds);
            linear.Dispose();
            g.DrawRectangle(new Pen(BackColor), bounds);
            g.DrawString(this.Text,
                 this.Font,
                 TextColor,
                new PointF(bounds.Location.X + FrontSpaceWidth, bounds.Location.Y + 2));//绘制名称
            if (2 != _nStatistic)
            {
                // The checkbox is centred in its region, which starts BackSpaceWidth from the
                // right edge. PointToControl converts that centre for the untransformed graphics.
                Point point = PointToControl(new Point(bounds.Width - BackSpaceWidth + _checkBox.Width / 2, this.Bounds.Height / 2));
                drawCheck(graphics, new PointF(point.X, point.Y));
            }
            // X positions use bounds.Width, so the Indent shift moves only the text, not the
            // trailing controls.
            g.DrawString("▼",
                this.Font,
                TextColor, new PointF(bounds.Width - _dropDown.Width - _split, bounds.Location.Y + 2));
            // Sort value 2, and the 3 used by DropDownListBoxItem, draw no arrow.
            switch (Sort)
            {
                case 0:
                    g.DrawString("↑",
                    this.Font,
                    TextColor,
                   new PointF(bounds.Width - _dropDown.Width - _split * 2 - _sort.Width, bounds.Location.Y + 2));
                    break;
                case 1:
                    g.DrawString("↓",
                    this.Font,
                    TextColor,
                   new PointF(bounds.Width - _dropDown.Width - _split * 2 - _sort.Width, bounds.Location.Y + 2));
                    break;
                case 2:
                default:
                    break;
            }
            switch (_nStatistic)
            {
                case 0:
                    g.DrawString("小计",
                     this.Font,
                     TextColor,
                     new PointF(bounds.Width - BackSpaceWidth + _checkBox.Width + _split, bounds.Location.Y + 2));
                    break;
                case 1:
                    using (Brush grayTextBrush = new SolidBrush(Color.Gray))
                    {
                        g.DrawString("小计",
                        this.Font,
                        grayTextBrush,
                        new PointF(bounds.Width - BackSpaceWidth + _checkBox.Width + _split, bounds.Location.Y + 2));
                    }
                    break;
                case 2:
                default:
                    break;
            }
            TextColor.Dispose();
            g.Transform = gMatrix;
        }

        protected override void OnClick(System.EventArgs e)
        {
            // Converts the screen mouse position to item-local coordinates, which the hit-test
            // rectangles use.
            Point point = Control.MousePosition;
            point = this.PointFromScreen(point);
            // The three regions are tested independently, and base.OnClick always runs afterwards.
            if (inCheckBox(point))
            {
                Checked = !Checked;
                ListBoxDragDropEventArgs args = new ListBoxDragDropEventArgs(this, ParentListBox, null);
                onCheckedEvent(this, args);
                this.Invalidate();
            }
            if (inDropDown(point))
            {
                if (DropDownMenu != null)
                    DropDownMenu.Show(this);
            }
            if (inSort(point))
            {
                // Goes through the virtual Sort setter, so each subclass applies its own wrap.
                Sort += 1;
                this.Invalidate();
            }
            base.OnClick(e);
        }
        private bool inDropDown(Point pt)
        {
            // Each hit rectangle spans the full item height from y = 0, offset from the item's
            // right edge.
            Rectangle rect = new Rectangle(this.Bounds.Width - _dropDown.Width - _split, 0, _dropDown.Width, _dropDown.Height);
            bool b = rect.Contains(pt);
            return b;
        }
        protected virtual bool inSort(Point pt)
        {
            Rectangle rect = new Rectangle(this.Bounds.Width - _dropDown.Width - _split * 2 - _sort.Width, 0, _sort.Width, _sort.Height);
            bool b = rect.Contains(pt);
            return b;
        }
        private bool inCheckBox(Point pt)
        {
            Rectangle rect = new Rectangle(this.Bounds.Width - BackSpaceWidth, 0, _checkBox.Width, _checkBox.Height);
            bool b = rect.Contains(pt);
            return b;
        }
        private void drawCheck(IGraphics g, PointF center)
        {
            paintCheckFill(g, center);
            if (CheckState == ToggleState.Off) return;

            Color stateColor = CheckState == ToggleState.On ? Color.Black : Color.Red;
            // Draws the check mark three times, each one pixel higher, to make the stroke thicker.
            // On draws black and any other non-Off state draws red.
            for (int i = 0; i < 3; i++)
            {
                using (GraphicsPath graphicsPath = new GraphicsPath())
                {
                    graphicsPath.AddLines(new PointF[]{
          new PointF(center.X - 3, center.Y + 1 - i),
          new PointF(center.X - 1, center.Y + 3 - i),
          new PointF(center.X+3, center.Y -1- i)});
                    g.DrawPath(graphicsPath, stateColor, PenAlignment.Center, 1f);
                }
            }
        }
        private void paintCheckFill(IGraphics g, PointF center)
        {
            // Skips painting for an item that is not laid out yet or has collapsed.
            if (this.Size.Width <= 0 || this.Size.Height <= 0)
            {
                return;
            }
            Graphics graphics = (Graphics)g.UnderlayGraphics;
            int halfSize = LayoutHelper.OptionElementWidth / 2;
            Rectangle itemRectangle = new Rectangle((int)(center.X - halfSize),
                (int)(center.Y - halfSize), LayoutHelper.OptionElementWidth,
                LayoutHelper.OptionElementWidth);
            g.FillOfficeGlassRectangle(itemRectangle, Color.Gray,
                Color.LightGray,
                Color.White, Color.Gray, 10, 0.4f, false);
            // One pixel smaller so the outline fits inside the filled square.
            g.DrawRectangle(new
                Rectangle(itemRectangle.X, itemRectangle.Y, itemRectangle.Width - 1,
                    itemRectangle.Height - 1), Color.Gray);
        }
        private ToggleState CheckState
        {
            get { return checkState; }
            set { setCheckState(value); }
        }
        public override bool Checked
        {
            get
            {
                // Any state other than Off, including indeterminate, counts as checked.
                if (checkState != ToggleState.Off)
                    return true;
                return false;
            }

            set
            {
                ToggleState state = value ? ToggleState.On : ToggleState.Off;
                setCheckState(state);
                this.Invalidate();
            }
        }
        public event EventHandler<StatisticListBoxItemSubtotalEventArga> SubtotalChangeEvent;
        /// <summary>
        /// CheckBox的值发生变化时发送事件
        /// </summary>
        protected virtual void setCheckState(ToggleState state)
        {
            // While there is no sort, the check state cannot change and no event is raised.
            if (Sort == 2) return;
            checkState = state;
            if (null != SubtotalChangeEvent)
            {
                StatisticListBoxItemSubtotalEventArga e = new StatisticListBoxItemSubtotalEventArga();
                e.listboxitem = this;
                // Only On reports true; Off and any other state report false.
                e.bNewSubtotal = (state == ToggleState.On);
                SubtotalChangeEvent(this, e);
            }
        }
        #endregion
        public override DragListBoxItem Clone()
        {
            StatisticListBoxItem item = new StatisticListBoxItem(this.Id);
            DragListBoxItem.S_CopyProperty(item, this);
            // Assigned before _nSort, so the Sort == 2 guard in setCheckState tests the new item's
            // initial sort, not the source's.
            item.CheckState = this.CheckState;
            // Written straight to the field so that cloning raises no SortChangeEvent.
            item._nSort = this.Sort;
            item.Indent = Indent;
            item.FrontSpaceWidth = FrontSpaceWidth;
            item.BackSpaceWidth = BackSpaceWidth;
            return item;
        }
    }
    /// <summary>
    ///  单纯带排序的行区或列区
    /// </summary>
    public class SortListBoxItem : StatisticListBoxItem
    {
        public SortListBoxItem(Guid id)
            : base(id)
        {
            // The base constructor has already run, so these values overwrite its layout. A value
            // of 2 hides the checkbox and subtotal label in PaintOverride.
            _nStatistic = 2;
            _split = 2;
            int nHeight = this.Bounds.Height;
            _checkBox = Size.Empty;
            _dropDown = new Size(10, nHeight);
            _sort = new Size(20, nHeight);
            // Only the sort and drop-down regions: 20 + 10 + 4 = 34 pixels.
            BackSpaceWidth = _dropDown.Width + _sort.Width + _split * 2;//计数没有checkbox

        }
        public override DragListBoxItem Clone()
        {
            SortListBoxItem item = new SortListBoxItem(this.Id);
            DragListBoxItem.S_CopyProperty(item, this);
            item._sort = this._sort;
            item.Indent = Indent;
            item.FrontSpaceWidth = FrontSpaceWidth;
            item.BackSpaceWidth = BackSpaceWidth;
            return item;
        }
        public override int Sort
        {
            get
            {
                return base.Sort;
            }
            set
            {
                // Toggles between ascending and descending and leaves _nStatistic at 2, unlike the
                // base setter.
                setSort(value % 2);
            }
        }
        public override bool Checked
        {
            get
            {
                // This item never reports checked and ignores assignment.
                return false;
            }

            set
            {

            }
        }
    }
    /// <summary>
    /// 单纯无排序的值区
    /// </summary>
    public class DropDownListBoxItem : SortListBoxItem
    {
        public DropDownListBoxItem(Guid id)
            : base(id)
        {
            // Set on the field, with no event. The Sort getter then returns 3, which draws no
            // arrow.
            _nSort = 3;
            _split = 2;
            int nHeight = this.Bounds.Height;
            _checkBox = Size.Empty;
            _dropDown = new Size(10, nHeight);
            _sort = Size.Empty;
            // Only the drop-down marker: 10 + 2 = 12 pixels.
            BackSpaceWidth = _dropDown.Width + _split;//无sort，没有计数没有checkbox

        }
        protected override bool inSort(Point pt)
        {
            // Clicks never reach the Sort setter, so the value stays 3.
            return false;
        }
        public override DragListBoxItem Clone()
        {
            DropDownListBoxItem item = new DropDownListBoxItem(this.Id);
            DragListBoxItem.S_CopyProperty(item, this);
            item.Indent = Indent;
            item.FrontSpaceWidth = FrontSpaceWidth;
            item.BackSpaceWidth = BackSpaceWidth;
            return item;
        }
    }
    public class StatisticListBoxItemSubtotalEventArga : EventArgs
    {
        /// <summary>
        /// True only when the new state is On.
        /// </summary>
        public bool bNewSubtotal;
        public StatisticListBoxItem listboxitem;
    }
    public class StatisticListBoxItemSortEventArga : EventArgs
    {
        /// <summary>
        /// The value after wrapping, as stored in _nSort.
        /// </summary>
        public int nNewSort;
        public StatisticListBoxItem listboxitem;
    }
}
