/*
 * Places its child elements in a grid of Columns columns, with each child centred in a
 * DefaultCellSize cell and 4-pixel gaps between cells. It then resizes the parent element so it
 * ends 8 pixels below the last child. PerformLayoutCore copies the cell size and row count into
 * fields that GetPreferredSizeCore reads, so the preferred size is only meaningful after a layout
 * pass.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;

using Telerik.WinControls.Layouts;
using Telerik.WinControls;

namespace ECellDesigner
{
    public class ColorButtonLayout : global::Telerik.WinControls.Layouts.LayoutPanel
    {
        #region --- 成员 ---
        int _columns = 10;
        int _rows = 1;

        Size _cellSize = Size.Empty;
        Size _defaultCellSize;
        #endregion

        #region --- 属性 ---

        [DefaultValue(10)]
        public int Columns
        {
            get
            {
                return _columns;
            }
            set
            {
                _columns = value;
            }
        }

        public Size DefaultCellSize
        {
            get { return _defaultCellSize; }
            set { _defaultCellSize = value; }
        }
        #endregion

        public override void PerformLayoutCore(RadElement affectedElement)
        {
            _cellSize = _defaultCellSize;

            // Integer division counts only full rows: 25 children in 10 columns give 2. Columns
            // must not be zero.
            _rows = this.Children.Count / _columns;

            int gap = 4;
			int column = 0, row = 0;

			RadElement tmp = null;
			foreach (RadElement child in this.Children)
			{
				Size size = child.GetPreferredSize(this.AvailableSize);
				// Centres the scaled child in its cell and adds 4 pixels for each preceding
				// column. A 13-pixel child in a 13-pixel cell at column 2 lands at x = 26 + 0 + 8
				// = 34.
				int dx = (_cellSize.Width - ((int)(size.Width * child.ScaleTransform.Width))) / 2;
				if (column > 0)
				{
                    dx += gap * column;
				}

				int dy = (_cellSize.Height - ((int)(size.Height * child.ScaleTransform.Height))) / 2;
				if (row > 0)
				{
                    // Every row after the first is shifted by the same 4 pixels, whatever its
                    // index.
                    dy += gap;
				}

				child.Bounds = new Rectangle(column * _cellSize.Width + dx, row * _cellSize.Height + dy, size.Width, size.Height);

				tmp = child;

				if (column < _columns - 1)
				{
					column++;
				}
				else
				{
					column = 0;
					row++;
				}
			}

            if (tmp == null)
            {
                // With no children, the parent shrinks to an empty rectangle.
                this.Parent.Bounds = Rectangle.Empty;
                return;
            }

            // The new width is the parent's old right edge, and the height reaches 8 pixels past
            // the last placed child.
            this.Parent.Bounds = new Rectangle(0, 0,
                this.Parent.Bounds.Right, tmp.Bounds.Bottom + 8);
		}

		public override Size GetPreferredSizeCore(Size proposedSize)
		{
			if (this.AutoSizeMode == RadAutoSizeMode.WrapAroundChildren)
			{
				// Before the first layout _cellSize is Size.Empty, so this returns 0 by 0.
				return new Size(_cellSize.Width * _columns, _cellSize.Height * _rows);
			}
			return base.GetPreferredSizeCore(proposedSize);
		}
    }
}
