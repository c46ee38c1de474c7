// Stand-in for Telerik's menus (Telerik.WinControls.UI: RadMenuItemBase, RadMenuItem, RadMenuSeparatorItem,
// RadPopupControl, RadDropDownMenu, RadDropDownButton), shown through Windows Forms context menu strips.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class RadMenuItemBase : RadButtonItem
    {
        readonly RadItemOwnerCollection _items = new RadItemOwnerCollection();
        public RadItemOwnerCollection Items { get { return _items; } }
        /// <summary>
        /// These two flags are only stored here and change nothing about how the item is shown,
        /// while in Telerik a two-column drop-down and a main-menu item are laid out and drawn
        /// differently.
        /// </summary>
        public bool HasTwoColumnDropDown { get; set; }
        public bool IsMainMenuItem { get; set; }
        public RadDropDownMenu DropDownMenu { get; set; }
        /// <summary>Derived items that draw their own children are shown as painted elements.</summary>
        internal override ToolStripItem CreateStripItem() { return ElementHostControl.CreateStripHost(this); }
    }

    public class RadMenuItem : RadMenuItemBase
    {
        ToggleState _state;
        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }
        public RadMenuItem(string text, object tag) { Text = text; Tag = tag; }
        protected override void CreateChildElements()
        {
            Children.Add(new FillPrimitive());
            Children.Add(new TextPrimitive());
            Children.Add(new BorderPrimitive { Width = 0 });
        }
        public event StateChangedEventHandler ToggleStateChanged;
        public ToggleState ToggleState
        {
            get { return _state; }
            set
            {
                if (_state == value) return;
                _state = value;
                if (ToggleStateChanged != null) ToggleStateChanged(this, new StateChangedEventArgs(value));
                SyncStrip();
            }
        }
        public bool IsChecked { get { return ToggleState == ToggleState.On; } set { ToggleState = value ? ToggleState.On : ToggleState.Off; } }
        public bool CheckOnClick { get; set; }
        public string DescriptionText { get; set; }
        public bool ShowArrow { get; set; }
        public ClickMode ClickMode { get; set; }
        protected override void OnClick(EventArgs e) { if (CheckOnClick) IsChecked = !IsChecked; base.OnClick(e); }

        internal override ToolStripItem CreateStripItem()
        {
            ToolStripMenuItem m = new ToolStripMenuItem();
            if (Items.Count > 0)
            {
                RadItem.FillStrip(m.DropDownItems, Items);
                m.DropDownOpening += delegate { RadItem.FillStrip(m.DropDownItems, Items); };
            }
            return m;
        }
        internal override void SyncStrip()
        {
            base.SyncStrip();
            ToolStripMenuItem m = Strip as ToolStripMenuItem;
            // DescriptionText is shown in the shortcut-key column on the right of the strip item,
            // whereas Telerik draws the description as a second line of text under the item's
            // text.
            if (m != null) { m.Checked = IsChecked; m.ShortcutKeyDisplayString = DescriptionText; }
        }
    }

    public class RadMenuSeparatorItem : RadMenuItemBase
    {
        public int SweepAngle { get; set; }
        internal override ToolStripItem CreateStripItem() { return new ToolStripSeparator(); }
        public override Size GetPreferredSizeCore(Size proposedSize) { return new Size(10, 3); }
    }

    /// <summary>Shows a collection of items in a context menu strip next to a screen rectangle.</summary>
    internal class RadDropDownMenuHelper
    {
        readonly RadItemCollection _items;
        internal readonly ContextMenuStrip Strip = new ContextMenuStrip();
        public RadDropDownMenuHelper(RadItemCollection items) { _items = items; }
        public void Show(Rectangle screenRect, RadDirection direction)
        {
            RadItem.FillStrip(Strip.Items, _items);
            switch (direction)
            {
                case RadDirection.Right: Strip.Show(new Point(screenRect.Right, screenRect.Top), ToolStripDropDownDirection.Right); break;
                case RadDirection.Left: Strip.Show(new Point(screenRect.Left, screenRect.Top), ToolStripDropDownDirection.Left); break;
                case RadDirection.Up: Strip.Show(new Point(screenRect.Left, screenRect.Top), ToolStripDropDownDirection.AboveRight); break;
                default: Strip.Show(new Point(screenRect.Left, screenRect.Bottom), ToolStripDropDownDirection.BelowRight); break;
            }
        }
    }

    public class RadPopupControl : RadItemsControl
    {
        internal readonly RadDropDownMenuHelper Popup;
        public RadPopupControl()
        {
            Popup = new RadDropDownMenuHelper(Items);
            Popup.Strip.Opening += (s, e) => { if (DropDownOpening != null) DropDownOpening(this, e); };
            Popup.Strip.Closed += delegate { if (DropDownClosed != null) DropDownClosed(this, EventArgs.Empty); };
            base.Visible = false;
        }
        public event CancelEventHandler DropDownOpening;
        public event EventHandler DropDownClosed;
        /// <summary>
        /// The animation settings and the Minimum and Maximum sizes are only stored: the stub's
        /// popup always opens at once and is never size-limited, unlike Telerik, where these
        /// control the drop-down animation and the popup's size limits.
        /// </summary>
        public bool AnimationEnabled { get; set; }
        public int AnimationFrames { get; set; }
        public RadEasingType EasingType { get; set; }
        public Size Minimum { get; set; }
        public Size Maximum { get; set; }
        public bool IsShown { get { return Popup.Strip.Visible; } }
        public new void Show() { Show(Control.MousePosition); }
        public void Show(Point screenLocation) { Popup.Show(new Rectangle(screenLocation, Size.Empty), RadDirection.Down); }
        public void Show(Control control, Point location) { Show(control.PointToScreen(location)); }
        public void Show(RadItem item, int offset, RadDirection direction)
        {
            Rectangle r = item.ScreenBounds;
            r.Offset(direction == RadDirection.Down || direction == RadDirection.Up ? offset : 0, direction == RadDirection.Left || direction == RadDirection.Right ? offset : 0);
            Popup.Show(r, direction);
        }
        public void Show(RadItem item, Point offset, RadDirection direction)
        {
            Rectangle r = item.ScreenBounds; r.Offset(offset); Popup.Show(r, direction);
        }
        public void ClosePopup() { Popup.Strip.Close(); }
        public new void Hide() { ClosePopup(); }
    }

    public class RadDropDownMenu : RadPopupControl
    {
        public RadDropDownMenu() { }
        /// <summary>
        /// The owner argument is ignored in this stub, whereas Telerik keeps it as the menu's owner
        /// element.
        /// </summary>
        public RadDropDownMenu(RadElement owner) { }
    }

    /// <summary>A button that drops down its items.</summary>
    public class RadDropDownButton : Button, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        readonly RadItemOwnerCollection _items = new RadItemOwnerCollection();
        readonly RadDropDownMenuHelper _menu;
        public RadDropDownButton() { _menu = new RadDropDownMenuHelper(_items); }
        public RadItemOwnerCollection Items { get { return _items; } }
        public RadDirection DropDownDirection { get; set; }
        /// <summary>
        /// DisplayStyle is only stored and never read, so whether image, text or both appear
        /// follows the Windows Forms button properties rather than this setting, as it would in
        /// Telerik.
        /// </summary>
        public DisplayStyle DisplayStyle { get; set; }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            _menu.Show(RectangleToScreen(ClientRectangle), DropDownDirection);
        }
    }
}
