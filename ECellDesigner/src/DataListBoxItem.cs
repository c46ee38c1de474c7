/*
 * A list-box row for a Telerik RadListBox that paints itself, with a check box at the left, then
 * the text, an optional +/- expander for parent rows, and a filter icon and drop-down arrow at the
 * right. The constructor reserves FrontSpaceWidth and BackSpaceWidth for those parts.
 * PaintOverride draws them in that layout, and OnClick hit-tests the mouse against matching
 * rectangles to toggle the check state, open DropDownMenu or flip Expanded. Setting Expanded
 * raises the base class's expanded event, and setting Filter raises FilterChangedEvent.
 * DataListBoxItem2 is a plain variant that draws only the background, border, text and check box,
 * and reacts only to check-box clicks.
 */
using System;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls.Elements;
using Telerik.WinControls.Data;

using System.Collections;
using Telerik.WinControls.ToolTips;
using System.Collections.Generic;
using Telerik.WinControls.Primitives;
using Telerik.WinControls;
using ECellDesigner.Properties;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Enumerations;
using PELRILOR.Common;

using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;


namespace ECellDesigner
{
    public class DataListBoxItem : DragListBoxItem
    {
        /// <summary>
        /// Raised on every assignment to Filter, even when the value does not change.
        /// </summary>
        public event EventHandler<DataListBoxItemFilterEventArgs> FilterChangedEvent;
        bool _bParent;
        bool _bExpanded;
        List<DataListBoxItem> _subItem = new List<DataListBoxItem>();
        /// <summary>
        /// The widths of the check-box, filter and drop-down zones; all three heights are fixed to
        /// the row height at construction.
        /// </summary>
        Size _checkBox;
        Size _filter;
        Size _dropDown;
        /// <summary>
        /// The pixel gap between the zones, used in both the layout sums and the hit rectangles.
        /// </summary>
        int _split;
        /// <summary>
        /// Index 0 is drawn while Filter is true, and index 1 otherwise.
        /// </summary>
        Image[] _filterImg = new Image[2];
        bool _bFilter;

        FilterCondition _condition = FilterCondition.S_Empty;

        /// <summary>
        /// Worked layout with OptionElementWidth 12 and _split 2: FrontSpaceWidth = 12 + 4 = 16, or
        /// 26 for a parent row, whose extra 10 pixels hold the +/- sign. BackSpaceWidth = 10 + 20 +
        /// 6 = 36. Child rows are also indented by 16 pixels.
        /// </summary>
        public DataListBoxItem(DataListBoxItemType type, Guid id) : base(id)
        {
            _split = 2;
            int iHeight = Bounds.Height;
            _checkBox = new Size(LayoutHelper.OptionElementWidth, iHeight);
            FrontSpaceWidth = LayoutHelper.OptionElementWidth + _split * 2;
            _dropDown = new Size(10, iHeight);
            _filter = new Size(20, iHeight);
            BackSpaceWidth = _dropDown.Width + _filter.Width + _split * 3;
            
            _filterImg[0] = Resources.filter;
            _filterImg[1] = Resources.empty;
            switch (type)
            {
                case DataListBoxItemType.parent: _bParent = true; break;
                case DataListBoxItemType.child: Indent = 16; break;
                case DataListBoxItemType.normal: break;
            }
            if (_bParent)
            {
                FrontSpaceWidth += 10;
            }
        }

        public IList<DataListBoxItem> SubItem
        {
            get{return _subItem;}
        }

        public bool Expanded
        {
            get 
            {
                return _bExpanded;
            }
            set
            {
                // Raises the expanded event on every set, even when the value is unchanged,
                // passing this item, its list box and null.
                _bExpanded = value;
                ListBoxDragDropEventArgs e = new ListBoxDragDropEventArgs(this, ParentListBox, null);
                this.onExpandedEvent(this, e);
            }
        }

        public bool Filter
        {
            get { return _bFilter; }
            set 
            { 
                _bFilter = value;
                if (FilterChangedEvent != null)
                {
                    DataListBoxItemFilterEventArgs args = new DataListBoxItemFilterEventArgs();
                    args.listboxitem = this;
                    args.bNewFilter = value;
                    FilterChangedEvent(this, args);
                }
            }
        }

        /// <summary>
        /// Draws in control coordinates: the transform is reset here and restored at the end, and
        /// the row is moved up by the scroll bar value times this row's height. That step treats
        /// every row as the same height. Example: with rows 20 pixels high and the scroll bar at 3,
        /// a row whose Bounds.Y is 100 is drawn at Y 40.
        /// </summary>
        protected override void PaintOverride(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation)
        {
            if (this.Visibility != ElementVisibility.Visible)
                return;

            Graphics g = (Graphics)graphics.UnderlayGraphics;
            //save the original transform matrix
            System.Drawing.Drawing2D.Matrix matrix = g.Transform;
            g.Transform = new System.Drawing.Drawing2D.Matrix();// reset the transform matrix

            // The item must sit three levels below a RadListBoxElement; in any other element tree
            // this cast throws InvalidCastException.
            RadListBoxElement l = (RadListBoxElement)Parent.Parent.Parent;
            
            Rectangle rc = this.Bounds;
            rc.X += Indent;
            rc.Y -= l.VerticalScrollBar.Value * (Bounds.Height);

            Color color = Color.Black;
            Brush brush = new SolidBrush(color);

            Color color1 = Color.FromArgb(255, 234, 175);
            Color color2 = Color.White;
            if (_bSelected)
            {
                color1 = Color.FromArgb(255, 196, 121);
            }
            // Assigned after the _bSelected color, so the selected-item color wins when both
            // apply.
            if (ParentListBox.SelectedItem == this)
            {
                color1 = s_SelectedColor;
            }
            // An angle of 90 runs the gradient from white at the top to color1 at the bottom.
            System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(rc, color2, color1, 90);
            g.FillRectangle(b, rc);
            b.Dispose();

            //邊框
            g.DrawRectangle(new System.Drawing.Pen(color1), rc);

            //文字
            g.DrawString(this.Text, this.Font, brush, new PointF(rc.Location.X + FrontSpaceWidth, rc.Location.Y + 2));

            if (_bParent)
            {
                if (_bExpanded)
                {
                    g.DrawString("-", this.Font, brush, new PointF(rc.Location.X + FrontSpaceWidth - 10, rc.Location.Y + 2));
                }
                else
                {
                    g.DrawString("+", this.Font, brush, new PointF(rc.Location.X + FrontSpaceWidth - 10, rc.Location.Y + 2));
                }
            }
            //checkbox
            Point checkPos = Point.Empty;
            // Both branches put the check box centre at the same x for an unindented row: a parent
            // gives (26 - 10) / 2 = 8, and a normal row gives 16 / 2 = 8.
            if (_bParent)
            {
                checkPos = this.PointToControl(new Point((FrontSpaceWidth - 10) / 2 + Indent, Bounds.Height / 2));
            }
            else
            {
                checkPos = this.PointToControl(new Point(FrontSpaceWidth / 2 + Indent, Bounds.Height / 2));
            }
            
            drawCheck(graphics, new PointF(checkPos.X, checkPos.Y));
            
            g.DrawString("▼", this.Font, brush, new PointF(rc.Width - _dropDown.Width - _split, rc.Location.Y + 2));
            
            if(this.Filter)
            {
                // Drawn at Bounds.Width - BackSpaceWidth, the same left edge that inFilter tests.
                g.DrawImage(_filterImg[0], new Rectangle(Bounds.Width - BackSpaceWidth, rc.Location.Y, _filter.Width, _filter.Height));
            }
            else
            {
                g.DrawImage(_filterImg[1], new Rectangle(Bounds.Width - BackSpaceWidth, rc.Location.Y, _filter.Width, _filter.Height));
            }

            // restore the transform matrix
            g.Transform = matrix;

        }

        /// <summary>
        /// The mouse position is converted from screen to item coordinates, so every hit rectangle
        /// starts at Y 0. The three tests are independent, so one click can trigger more than one
        /// action. A check toggle raises the checked event before the repaint.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            Point p = Control.MousePosition;
            p = PointFromScreen(p);
            if (inCheckBox(p))
            {
                Checked = !Checked;
                ListBoxDragDropEventArgs args = new ListBoxDragDropEventArgs(this, ParentListBox, null);
                onCheckedEvent(this, args);
                Invalidate();
            }
            if (inDropDown(p) && DropDownMenu != null)
            {
                DropDownMenu.Show(this);                    
            }
            if (inExpandControl(p))
            {
                Expanded = !Expanded;
                Invalidate();
            }
            base.OnClick(e);
        }

        /// <summary>
        /// Only parent rows have an expander. Its hit zone starts at x 12 (_split + 10) and is as
        /// wide and high as the check box.
        /// </summary>
        private bool inExpandControl(Point pt)
        {
            if (!_bParent)
            {
                return false;
            }
            Rectangle rc = new Rectangle(_split + 10, 0, _checkBox.Width, _checkBox.Height);
            bool ret = rc.Contains(pt);
            return ret;
        }
        /// <summary>
        /// The hit zone is the 10-pixel strip that ends _split pixels before the right edge.
        /// </summary>
        private bool inDropDown(Point pt)
        {
            Rectangle rc = new Rectangle(Bounds.Width - _dropDown.Width - _split, 0, _dropDown.Width, _dropDown.Height);
            bool ret = rc.Contains(pt);
            return ret;
        }

        private bool inFilter(Point pt)
        {
            Rectangle rc = new Rectangle(Bounds.Width - BackSpaceWidth, 0, _filter.Width, _filter.Height);
            bool ret = rc.Contains(pt);
            return ret;
        }


        /// <summary>
        /// The zone starts at _split + Indent, so on child rows it lies 16 pixels further right.
        /// </summary>
        protected bool inCheckBox(Point pt)
        {
            Rectangle rc = new Rectangle(_split + Indent, 0, _checkBox.Width, _checkBox.Height);
            bool ret = rc.Contains(pt);
            return ret;
        }
        /// <summary>
        /// Always paints the box. For any state other than Off, it then draws three check-mark
        /// strokes stacked one pixel apart to thicken the mark: black for On, and red for any other
        /// non-Off state.
        /// </summary>
        protected void drawCheck(IGraphics g, PointF center)
        {
            PaintCheckFill(g, center);

            if (this.CheckState == ToggleState.Off)
                return;

            Color color = (this.CheckState == ToggleState.On) ? Color.Black : Color.Red;
            for (int i = 0; i < 3; i++)
            {
                using (System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    graphicsPath.AddLines(new PointF[] { new PointF(center.X - 3, center.Y + 1 - i), new PointF(center.X - 1, center.Y + 3 - i), new PointF(center.X + 3, center.Y - 1 - i) });
                    g.DrawPath(graphicsPath, color, System.Drawing.Drawing2D.PenAlignment.Center, 1f);
                }
            }
        }

        /// <summary>
        /// Draws nothing when the item has no area. The square is OptionElementWidth wide, centred
        /// on center; with a width of 12 and center (8, 10) it covers x 2 to 14 and y 4 to 16. The
        /// border is drawn one pixel smaller so it stays inside the fill.
        /// </summary>
        private void PaintCheckFill(IGraphics g, PointF center)
        {
            if (this.Size.Width <= 0 || this.Size.Height <= 0)
                return;

            Graphics graphics = (Graphics)g.UnderlayGraphics;

            int nOffset = LayoutHelper.OptionElementWidth / 2;
            Rectangle elementRect = new Rectangle((int)(center.X - nOffset), (int)(center.Y - nOffset), LayoutHelper.OptionElementWidth, LayoutHelper.OptionElementWidth);
            g.FillOfficeGlassRectangle(elementRect, Color.Gray, Color.LightGray, Color.White, Color.Gray, 10, 0.4f, false);
            g.DrawRectangle(new Rectangle(elementRect.X, elementRect.Y, elementRect.Width - 1, elementRect.Height - 1), Color.Gray);
        }

        /// <summary>
        /// Any state other than Off reads as checked. Setting maps true to On and false to Off, so
        /// a third state turns into On after one toggle.
        /// </summary>
        public override bool Checked
        {
            get 
            {
                if (this.checkState != ToggleState.Off)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                ToggleState newCheckByte = value ? ToggleState.On : ToggleState.Off;
                this.SetCheckState(newCheckByte);
                this.Invalidate();
                
            }
        }

        /// <summary>
        /// A private wrapper over SetCheckState, so Clone can copy the raw three-way state rather
        /// than the bool.
        /// </summary>
        private ToggleState CheckState
        {
            get
            {
                return checkState;
            }
            set
            {
                SetCheckState(value);
            }
        }
        /// <summary>
        /// Stores the state only; the Checked setter is the path that repaints.
        /// </summary>
        protected virtual void SetCheckState(ToggleState state)
        {
            this.checkState = state;
        }
        /// <summary>
        /// The clone is constructed as a normal-type row; Indent, FrontSpaceWidth and
        /// BackSpaceWidth are copied afterwards so its layout matches the source. Filter and
        /// Expanded go straight into the fields, so neither FilterChangedEvent nor the expanded
        /// event fires.
        /// </summary>
        public override DragListBoxItem Clone()
        {
            DataListBoxItem newObject = new DataListBoxItem(DataListBoxItemType.normal, this.Id);
            DragListBoxItem.S_CopyProperty(newObject, this);

            newObject.CheckState = this.CheckState;
            newObject._bFilter = this.Filter;
            newObject._bExpanded = this.Expanded;
            newObject.Indent = this.Indent;
            newObject.FrontSpaceWidth = this.FrontSpaceWidth;
            newObject.BackSpaceWidth = this.BackSpaceWidth;

            

            return newObject;
        }
        /// <summary>
        /// Starts as FilterCondition.S_Empty until a caller sets it.
        /// </summary>
        public FilterCondition Condition
        {
            get
            {
                return _condition;
            }
            set
            {
                _condition = value;
            }
        }
    }
    /// <summary>
    /// Always a normal-type row, painted without an expander, drop-down arrow or filter icon.
    /// </summary>
    public class DataListBoxItem2 : DataListBoxItem
    {
        public DataListBoxItem2( Guid id)
            : base(DataListBoxItemType.normal, id)
        {
        }
        /// <summary>
        /// Uses the same scroll offset, colours and check-box position as the base painter, without
        /// the right-hand parts.
        /// </summary>
        protected override void PaintOverride(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation)
        {
            if (this.Visibility != ElementVisibility.Visible)
                return;

            Graphics g = (Graphics)graphics.UnderlayGraphics;
            //save the original transform matrix
            System.Drawing.Drawing2D.Matrix matrix = g.Transform;
            g.Transform = new System.Drawing.Drawing2D.Matrix();// reset the transform matrix

            RadListBoxElement l = (RadListBoxElement)Parent.Parent.Parent;

            Rectangle rc = this.Bounds;
            rc.X += Indent;
            rc.Y -= l.VerticalScrollBar.Value * (Bounds.Height);

            Color color = Color.Black;
            Brush brush = new SolidBrush(color);

            Color color1 = Color.FromArgb(255, 234, 175);
            Color color2 = Color.White;
            if (_bSelected)
            {
                color1 = Color.FromArgb(255, 196, 121);
            }
            if (ParentListBox.SelectedItem == this)
            {
                color1 = s_SelectedColor;
            }
            System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(rc, color2, color1, 90);
            g.FillRectangle(b, rc);
            b.Dispose();

            //邊框
            g.DrawRectangle(new System.Drawing.Pen(color1), rc);

            //文字
            g.DrawString(this.Text, this.Font, brush, new PointF(rc.Location.X + FrontSpaceWidth, rc.Location.Y + 2));


            //checkbox
            Point checkPos = Point.Empty;
            checkPos = this.PointToControl(new Point(FrontSpaceWidth / 2 + Indent, Bounds.Height / 2));
            
            drawCheck(graphics, new PointF(checkPos.X, checkPos.Y));
            

            // restore the transform matrix
            g.Transform = matrix;

        }
        /// <summary>
        /// Handles only the check box and does not call base.OnClick.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            Point p = Control.MousePosition;
            p = PointFromScreen(p);
            if (inCheckBox(p))
            {
                Checked = !Checked;
                ListBoxDragDropEventArgs args = new ListBoxDragDropEventArgs(this, ParentListBox, null);
                onCheckedEvent(this, args);
                Invalidate();
            }
        }

    }
}
