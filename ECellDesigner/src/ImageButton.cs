/*
 * A Telerik menu item that shows a grid of button elements, plus the layout panel that arranges
 * them. ImageMenuItem creates its fill, border and layout children when they are first needed. Its
 * Items collection is owned by the layout, so every button added through the AddButtonElement
 * overloads becomes a child of ImageButtonLayout. That layout places the children row by row into
 * fixed-size cells, then resizes the menu item to end just below the last button. The overloads
 * differ in whether a button shows an image or text, has fixed bounds and draws a border.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    internal class ImageMenuItem : RadMenuItemBase
    {
        /// <summary>
        /// A 3-pixel padding applied by the constructor to every instance.
        /// </summary>
        private static readonly Padding s_defaultPadding = new Padding(3);
        private FillPrimitive _fill;
        private BorderPrimitive _border;
        private ImageButtonLayout _layout;
        private RadItemOwnerCollection _items;

        public ImageMenuItem()
            : base()
        {
            this.Padding = s_defaultPadding;
        }

        public ImageButtonLayout Layout
        {
            get
            {
                // Layout and Items both call EnsureChildElements first, so _layout and _items are
                // assigned by CreateChildElements before they are returned.
                EnsureChildElements();
                return _layout;
            }
        }

        [RadNewItem("Add New Item", true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadItemOwnerCollection Items
        {
            get
            {
                EnsureChildElements();
                return _items;
            }
        }

        protected override void CreateChildElements()
        {
            _items = new RadItemOwnerCollection();
            // The collection accepts RadButtonElement items.
            _items.ItemTypes = new Type[] { typeof(RadButtonElement) };
            this.AutoSize = false;
            // Starting size is 176 by 100; PerformLayoutCore later resets the height to fit the
            // buttons.
            this.Bounds = new Rectangle(0, 0, 176, 100);
            this.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;


            _fill = new FillPrimitive();
            this.Children.Add(_fill);

            _border = new BorderPrimitive();
            this.Children.Add(_border);


            _layout = new ImageButtonLayout();
            _layout.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
            // Each button is centred in a 54 by 54 cell by ImageButtonLayout.PerformLayoutCore.
            _layout.DefaultCellSize = new Size(54, 54);
            _layout.Bounds = this.Bounds;
            this.Children.Add(_layout);

            // Making the layout the owner sends every item added to Items into the layout's
            // children, which PerformLayoutCore then arranges.
            _items.Owner = _layout;
        }

        #region 方法

        /// <summary>
        /// Image button at a fixed rectangle; all four fill colours are transparent, so only the
        /// image shows.
        /// </summary>
        public RadButtonElement AddButtonElement(Image image, Rectangle rc, object tag)
        {
            RadButtonElement buttonElement = new RadButtonElement();
            buttonElement.AutoSize = false;
            buttonElement.Bounds = rc;
            buttonElement.StretchHorizontally = false;
            buttonElement.StretchVertically = false;
            buttonElement.Image = image;
            buttonElement.Tag = tag;
            Color c = Color.Transparent;

            ((buttonElement.ButtonFillElement as FillPrimitive) as VisualElement).BackColor = c;
            (buttonElement.ButtonFillElement as FillPrimitive).BackColor2 = c;
            (buttonElement.ButtonFillElement as FillPrimitive).BackColor3 = c;
            (buttonElement.ButtonFillElement as FillPrimitive).BackColor4 = c;

            Items.Add(buttonElement);
            return buttonElement;
        }

        /// <summary>
        /// Image button without fixed bounds; it keeps its default fill, and its preferred size
        /// decides where it sits in its cell.
        /// </summary>
        public RadButtonElement AddButtonElement(Image image, object tag)
        {
            RadButtonElement buttonElement = new RadButtonElement();
            buttonElement.StretchHorizontally = false;
            buttonElement.StretchVertically = false;
            buttonElement.Image = image;
            buttonElement.Tag = tag;

            Items.Add(buttonElement);
            return buttonElement;
        }

        public RadButtonElement AddButtonElement(string ss, Color bkClr, Rectangle rc, object tag)
        {
            // Text button with a solid fill in bkClr on all four fill colours and no border.
            RadButtonElement buttonElement = new RadButtonElement(ss);
            buttonElement.AutoSize = false;
            buttonElement.Bounds = rc;
            buttonElement.StretchHorizontally = false;
            buttonElement.StretchVertically = false;
            buttonElement.Tag = tag;

            buttonElement.TextAlignment = ContentAlignment.MiddleLeft;
            // The font is fixed here; the text primitive, reached by child position, gets the RGB
            // complement of bkClr, so a background of (255, 200, 0) gives text (0, 55, 255).
            buttonElement.Font = new Font("SimSun", 14.25f, FontStyle.Regular, GraphicsUnit.Point,
        ((byte)(134)));
            (buttonElement.GetChildAt(1).GetChildAt(1) as TextPrimitive).ForeColor
                = Color.FromArgb(255 - bkClr.R, 255 - bkClr.G, 255 - bkClr.B);

            ((buttonElement.ButtonFillElement as FillPrimitive) as VisualElement).BackColor = bkClr;
            (buttonElement.ButtonFillElement as FillPrimitive).BackColor2 = bkClr;
            (buttonElement.ButtonFillElement as FillPrimitive).BackColor3 = bkClr;
            (buttonElement.ButtonFillElement as FillPrimitive).BackColor4 = bkClr;

            buttonElement.ShowBorder = false;

            Items.Add(buttonElement);
            return buttonElement;
        }

        public RadButtonElement AddButtonElement(string ss, Color bkClr, Font font, Color fontClr, Rectangle rc, object tag)
        {
            // Passing Color.Empty as the border colour makes the full overload hide the border.
            return AddButtonElement(ss, bkClr, font, fontClr, rc, tag, Color.Empty);
        }
        public RadButtonElement AddButtonElement(string ss, Color bkClr, Font font, Color fontClr, Rectangle rc, object tag, Color borderClr)
        {
            RadButtonElement buttonElement = new RadButtonElement(ss);
            buttonElement.AutoSize = false;
            buttonElement.Bounds = rc;
            buttonElement.StretchHorizontally = false;
            buttonElement.StretchVertically = false;
            buttonElement.Tag = tag;

            buttonElement.TextAlignment = ContentAlignment.MiddleLeft;
            buttonElement.Font = font;
            (buttonElement.GetChildAt(1).GetChildAt(1) as TextPrimitive).ForeColor = fontClr;

            ((buttonElement.ButtonFillElement as FillPrimitive) as VisualElement).BackColor = bkClr;
            (buttonElement.ButtonFillElement as FillPrimitive).BackColor2 = bkClr;
            (buttonElement.ButtonFillElement as FillPrimitive).BackColor3 = bkClr;
            (buttonElement.ButtonFillElement as FillPrimitive).BackColor4 = bkClr;

            // Only Color.Empty itself hides the border; Color.Transparent or a zero ARGB value
            // counts as a border colour, because Color equality also compares how the colour was
            // created.
            if (borderClr == Color.Empty)
            {
                buttonElement.ShowBorder = false;
            }
            else
            {
                (buttonElement.GetChildAt(2) as BorderPrimitive).ForeColor = borderClr;
                (buttonElement.GetChildAt(2) as BorderPrimitive).ForeColor2 = borderClr;
                (buttonElement.GetChildAt(2) as BorderPrimitive).ForeColor3 = borderClr;
                (buttonElement.GetChildAt(2) as BorderPrimitive).ForeColor4 = borderClr;
            }

            Items.Add(buttonElement);
            return buttonElement;
        }
        #endregion
    }

    /// <summary>
    /// Arranges children left to right in rows of Columns cells, each of DefaultCellSize.
    /// </summary>
    public class ImageButtonLayout : LayoutPanel
    {
        /// <summary>
        /// Columns per row; must be at least 1, since PerformLayoutCore divides by it.
        /// </summary>
        private int _columns = 3;
        private int _rows = 1;
        /// <summary>
        /// Copied from _defaultCellSize on each layout pass; it stays Size.Empty until the first
        /// pass, so GetPreferredSizeCore reports a zero size before then.
        /// </summary>
        private Size _cellSize = Size.Empty;
        private Size _defaultCellSize;

        [DefaultValue(3)]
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
            get
            {
                return _defaultCellSize;
            }
            set
            {
                _defaultCellSize = value;
            }
        }
        public override void PerformLayoutCore(RadElement affectedElement)
        {
            _cellSize = _defaultCellSize;
            // Integer division: 7 children in 3 columns gives 2. The value is used only by
            // GetPreferredSizeCore.
            _rows = this.Children.Count / _columns;
            int hPadding = 4;
            int col = 0;
            int row = 0;
            RadElement lastElement = null;
            foreach (RadElement element in this.Children)
            {
                Size preferredSize = element.GetPreferredSize(this.AvailableSize);
                // Centres the scaled width in the cell and adds 4 pixels for each earlier column;
                // with 54-pixel cells and a 40-pixel button at scale 1, column 2 gets left = 7 + 8
                // = 15 and x = 108 + 15 = 123.
                int left = (_cellSize.Width - (int)(preferredSize.Width * element.ScaleTransform.Width)) / 2;
                if (col > 0)
                {
                    left += hPadding * col;
                }
                // Every row after the first gets a flat 4 extra pixels, not 4 per row; the same
                // button in row 1 gets top = 7 + 4 = 11 and y = 54 + 11 = 65.
                int top = (_cellSize.Height - (int)(preferredSize.Height * element.ScaleTransform.Height)) / 2;
                if (row > 0)
                {
                    top += hPadding;
                }
                // Offsets use the scaled size, but the bounds keep the unscaled preferred size.
                element.Bounds = new Rectangle((col * _cellSize.Width) + left, (row * _cellSize.Height) + top, preferredSize.Width, preferredSize.Height);
                lastElement = element;
                // Moves right until the last column, then wraps to column 0 of the next row.
                if (col < this._columns - 1)
                {
                    col++;
                }
                else
                {
                    col = 0;
                    row++;
                }
            }
            if (lastElement == null)
            {
                // With no buttons, the owning element collapses to an empty rectangle.
                this.Parent.Bounds = Rectangle.Empty;
            }
            else
            {
                // The owner keeps its right edge as its width, and its height becomes the last
                // button's bottom plus 8; the last button lies in the lowest row, so every row is
                // covered.
                this.Parent.Bounds = new Rectangle(0, 0, this.Parent.Bounds.Right, lastElement.Bounds.Bottom + 8);
                System.Console.WriteLine(this.Parent.Bounds.ToString());
            }
        }

        public override Size GetPreferredSizeCore(Size proposedSize)
        {
            if (AutoSizeMode == Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize)
            {
                // Only in FitToAvailableSize mode is the size computed from the grid, using the
                // cell size and row count of the last layout pass.
                return new Size(_cellSize.Width * _columns, _cellSize.Height * _rows);
            }
            else
            {
                return base.GetPreferredSizeCore(proposedSize);
            }
        }
    }
}
