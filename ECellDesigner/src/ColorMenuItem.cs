/*
 * Menu item that hosts a grid of colour buttons laid out by a ColorButtonLayout. Colours are
 * collected through AppendColor and turned into buttons by InitColorButtons. Clicking a button
 * stores that button's fill colour in SelColor and raises the item's own Click. When a restrict
 * count is set, the colours form a fixed-length list with the newest first, existing buttons are
 * recoloured in place, and empty slots are hidden. Click handlers are tracked in a list so the
 * same handler is subscribed only once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;

using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;

namespace ECellDesigner
{
    class ColorMenuItem : RadMenuItemBase
    {
        #region --- 成员 ---

        private static readonly Padding s_defaultPadding = new Padding(3);
        FillPrimitive _fill;
        BorderPrimitive _border;
        ColorButtonLayout _layout;
        RadItemOwnerCollection _items;
        Color _selColor = Color.Black;

        List<EventHandler> _clickSet = new List<EventHandler>();

        List<Color> _colorItems;
        /// <summary>
        /// -1 means no limit; any other value makes AppendColor keep a fixed-length list with the
        /// newest colour first.
        /// </summary>
        int _nRestrictColorButtonCount;
        #endregion

        #region --- 构造函数 ---

        public ColorMenuItem()
        {
            this.Padding = s_defaultPadding;

            _colorItems = new List<Color>();
            _nRestrictColorButtonCount = -1;
        }

        #endregion

        #region --- 属性 ---

        public ColorButtonLayout Layout
        {
            get
            {
                // Builds the child elements on first access, so _layout is set before it is
                // returned.
                this.EnsureChildElements();
                
                return _layout;
            }
        }

        public int RestrictColorButtonCount
        {
            set { _nRestrictColorButtonCount = value; }
        }

        /// <summary>
        /// With a limit of 3, the list starts as three Color.Empty slots. Appending Red gives Red,
        /// Empty, Empty, and appending Blue then gives Blue, Red, Empty. Without a limit, colours
        /// are only appended and no button is touched.
        /// </summary>
        public void AppendColor(Color clr)
        {
            if (_nRestrictColorButtonCount != -1)
            {
                //--- 如果没初始化，则初始
                if (_colorItems.Count != _nRestrictColorButtonCount)
                {
                    _colorItems.Clear();
                    for (int i = 0; i < _nRestrictColorButtonCount; i++)
                    {
                        _colorItems.Add(Color.Empty);
                    }
                }
                // Needs a limit of at least 1, since a limit of 0 makes the start index -1.
                _colorItems.RemoveRange(_nRestrictColorButtonCount - 1, 1);
                _colorItems.Insert(0, clr);

                // Only recolours buttons that already exist, so InitColorButtons must have run for
                // the change to show.
                resetButtons();
                return;
            }
            _colorItems.Add(clr);
        }

        /// <summary>
        /// Adds one button per collected colour on each call, so a second call adds a duplicate
        /// set.
        /// </summary>
        public void InitColorButtons()
        {
            foreach (Color clr in _colorItems)
            {
                this.Items.Add(createButtonElement(clr));
            }
        }

        public Color SelColor
        {
            get { return _selColor; }
            set { _selColor = value; }
        }

        [RadNewItem("Add New Item", true),
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RadItemOwnerCollection Items
        {
            get
            {
                this.EnsureChildElements();
                return _items;
            }
        }

        #endregion

        #region --- 子控件 ---

        protected override void CreateChildElements()
        {
            _items = new RadItemOwnerCollection();
            // Only RadButtonElement items may be added.
            _items.ItemTypes = new Type[] { typeof(RadButtonElement) };
            
            this.AutoSize = false;
            this.Bounds = new Rectangle(0, 0, 176, 100);
            this.AutoSizeMode = RadAutoSizeMode.FitToAvailableSize;

            _fill = new FillPrimitive();
            this.Children.Add(_fill);

            _border = new BorderPrimitive();
            this.Children.Add(_border);

            _layout = new ColorButtonLayout();
            _layout.AutoSizeMode = RadAutoSizeMode.FitToAvailableSize;
            // Matches the 13 by 13 bounds given to each button.
            _layout.DefaultCellSize = new Size(13, 13);

            _layout.Bounds = this.Bounds;
            this.Children.Add(_layout);

            // Items added to the collection become children of the layout, which positions them.
            _items.Owner = _layout;
        }

        private RadButtonElement createButtonElement(Color clr)
        {
            RadButtonElement result = new RadButtonElement(" ");

            result.AutoSize = false;
            result.Bounds = new Rectangle(0, 0, 13, 13);
            result.StretchHorizontally = false;
            result.StretchVertically = false;

            setButtonColor(result, clr);

            result.Click += new EventHandler(button_Click);

            return result;
        }

        void button_Click(object sender, EventArgs e)
        {
            RadButtonElement btn = (RadButtonElement)sender;

            // The fill's BackColor is the colour that setButtonColor gave this button.
            this.SelColor = ((btn.ButtonFillElement as FillPrimitive) as VisualElement).BackColor;

            // Raises Click, which reaches the handlers added through AddClickEventHandler.
            this.OnClick(e);
        }

        private void setButtonColor(RadButtonElement button, Color clr)
        {
            ((button.ButtonFillElement as FillPrimitive) as VisualElement).BackColor = clr;
            (button.ButtonFillElement as FillPrimitive).BackColor2 = clr;
            (button.ButtonFillElement as FillPrimitive).BackColor3 = clr;
            (button.ButtonFillElement as FillPrimitive).BackColor4 = clr;

            // Empty slots are hidden rather than removed, so the layout still places them and
            // later buttons keep their grid positions.
            if (clr == Color.Empty)
            {
                button.Visibility = ElementVisibility.Hidden;
            }
            else
            {
                button.Visibility = ElementVisibility.Visible;
            }
        }

        private void resetButtons()
        {
            // Pairs the n-th button with the n-th colour, so there must be at least as many
            // colours as buttons.
            int nIndex = 0;
            Color clr;
            foreach (RadItem buttonItem in this._items)
            {
                clr = _colorItems[nIndex];
                setButtonColor(buttonItem as RadButtonElement, clr);
                nIndex++;
            }
        }

        #endregion

        #region --- 按钮单击 ---

        public void AddClickEventHandler(EventHandler eh)
        {
            // Delegate equality compares target and method, so adding the same handler twice
            // subscribes it only once.
            if (false == _clickSet.Exists(e => e == eh))
            {
                _clickSet.Add(eh);
                this.Click += eh;
            }
        }

        public void RemoveClickEventHandler(EventHandler eh)
        {
            // Removing a handler that was never added leaves both the list and the event
            // unchanged.
            _clickSet.Remove(eh);
            this.Click -= eh;
        }

        #endregion
    }
}
