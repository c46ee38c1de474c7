// Stand-in for Telerik's items (Telerik.WinControls.RadItem) and the ribbon/tool-bar elements of
// Telerik.WinControls.UI (button, image button, toggle, check box, radio, label, combo box, text box and
// drop-down button elements). Each can be painted as an element or shown in a tool strip as a real
// Windows Forms item that keeps its state in step with the element.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace Telerik.WinControls
{
    public class RadItem : VisualElement
    {
        string _text = "", _toolTip;
        Image _image;
        internal ToolStripItem Strip;
        internal RadItemCollection OwnerCollection;

        public RadItem() { DisplayStyle = DisplayStyle.ImageAndText; TextImageRelation = TextImageRelation.ImageBeforeText; }

        public event TextChangingEventHandler TextChanging;
        public event EventHandler TextChanged;
        public virtual string Text
        {
            get { return _text; }
            set
            {
                value = value ?? "";
                if (value == _text) return;
                TextChangingEventArgs e = new TextChangingEventArgs(_text, value);
                OnTextChanging(e);
                if (e.Cancel) return;
                _text = value;
                OnTextChanged(EventArgs.Empty);
                OnStateChanged(); InvalidateLayout();
            }
        }
        protected virtual void OnTextChanging(TextChangingEventArgs e) { if (TextChanging != null) TextChanging(this, e); }
        protected virtual void OnTextChanged(EventArgs e) { if (TextChanged != null) TextChanged(this, e); }
        public virtual string ToolTipText { get { return _toolTip; } set { _toolTip = value; OnStateChanged(); } }
        public Image Image { get { return _image; } set { _image = value; OnStateChanged(); InvalidateLayout(); } }
        public DisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// A painted item ignores TextImageRelation, ImageAlignment and TextAlignment, because
        /// PaintContent always puts the image at the left, vertically centred, with the text after
        /// it; Telerik arranges both by these settings. Only a strip item receives
        /// TextImageRelation.
        /// </summary>
        public TextImageRelation TextImageRelation { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string AccessibleName { get; set; }
        public override string ToString() { return Text; }

        bool ShowsText { get { return DisplayStyle != DisplayStyle.Image && DisplayStyle != DisplayStyle.None && !string.IsNullOrEmpty(Text); } }
        bool ShowsImage { get { return DisplayStyle != DisplayStyle.Text && DisplayStyle != DisplayStyle.None && Image != null; } }

        public override Size GetPreferredSizeCore(Size proposedSize)
        {
            Size t = ShowsText ? TextRenderer.MeasureText(Text, Font) : Size.Empty;
            Size i = ShowsImage ? Image.Size : Size.Empty;
            Size s = new Size(t.Width + i.Width + (t.Width > 0 && i.Width > 0 ? 2 : 0), Math.Max(t.Height, i.Height)) + Padding.Size;
            Size c = base.GetPreferredSizeCore(proposedSize);
            return new Size(Math.Max(Math.Max(s.Width, c.Width), DefaultSize.Width), Math.Max(Math.Max(s.Height, c.Height), DefaultSize.Height));
        }
        internal virtual Color ContentForeColor { get { return ForeColor; } }
        internal override void PaintContent(Graphics g)
        {
            Rectangle r = new Rectangle(Padding.Left, Padding.Top, Size.Width - Padding.Horizontal, Size.Height - Padding.Vertical);
            if (ShowsImage)
            {
                Point p = new Point(r.X, r.Y + (r.Height - Image.Height) / 2);
                if (Enabled) g.DrawImage(Image, p.X, p.Y, Image.Width, Image.Height);
                else ControlPaint.DrawImageDisabled(g, Image, p.X, p.Y, Color.Transparent);
                r = new Rectangle(r.X + Image.Width + 2, r.Y, r.Width - Image.Width - 2, r.Height);
            }
            if (ShowsText)
                TextRenderer.DrawText(g, Text, Font, r, Enabled ? ContentForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        #region tool strip view
        /// <summary>Makes the Windows Forms item that shows this element in a tool strip or menu.</summary>
        internal virtual ToolStripItem CreateStripItem() { return ElementHostControl.CreateStripHost(this); }
        internal ToolStripItem GetStripItem()
        {
            Strip = CreateStripItem();
            if (!(Strip is ToolStripControlHost) || this is RadComboBoxElement || this is RadTextBoxItem)
                Strip.Click += delegate { if (!(Strip is ToolStripControlHost)) CallDoClick(EventArgs.Empty); };
            SyncStrip();
            return Strip;
        }
        internal override void OnStateChanged() { SyncStrip(); }
        internal virtual void SyncStrip()
        {
            if (Strip == null) return;
            Strip.Enabled = Enabled;
            Strip.Visible = Visibility == ElementVisibility.Visible;
            Strip.ToolTipText = ToolTipText;
            if (Strip is ToolStripControlHost) return;
            Strip.Text = Text;
            Strip.Image = Image;
            if (!ForeColor.IsEmpty) Strip.ForeColor = ForeColor;
            Strip.TextImageRelation = TextImageRelation;
            Strip.DisplayStyle = DisplayStyle == DisplayStyle.Image && Image != null ? ToolStripItemDisplayStyle.Image
                : DisplayStyle == DisplayStyle.Text || Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
        }
        internal static void FillStrip(ToolStripItemCollection target, RadItemCollection items)
        {
            target.Clear();
            foreach (RadItem item in items)
            {
                RadRibbonBarButtonGroup group = item as RadRibbonBarButtonGroup;
                if (group != null) { foreach (RadItem sub in group.Items) target.Add(sub.GetStripItem()); continue; }
                target.Add(item.GetStripItem());
            }
        }
        /// <summary>Screen rectangle where this item is shown (tool strip item or painted element).</summary>
        internal Rectangle ScreenBounds
        {
            get
            {
                if (Strip != null && Strip.Owner != null && Strip.Owner.IsHandleCreated)
                    return Strip.Owner.RectangleToScreen(Strip.Bounds);
                RadControl c = ElementTree;
                if (c != null && c.IsHandleCreated) return c.RectangleToScreen(ControlBoundingRectangle);
                return new Rectangle(Control.MousePosition, Size);
            }
        }
        #endregion
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>Hosts a control in a tool strip. A strip rebuilt drops its old hosts: their finalizers leave the controls alone
    /// (the element's control may be shown by the new host; disposing controls there fails once the display is gone).</summary>
    internal class StripHost : ToolStripControlHost
    {
        public StripHost(Control c) : base(c) { }
        /// <summary>A check box or radio button takes its strip's font before the strip lays it out: Mono gave it the font
        /// after, keeping the size measured in the smaller default one, so its text wrapped and was not drawn.</summary>
        protected override void OnOwnerChanged(EventArgs e)
        {
            base.OnOwnerChanged(e);
            if (Owner != null && Control is ButtonBase) Control.Font = Owner.Font;
        }
        /// <summary>A check box or radio button fills its place on the strip: Mono only moved it there, keeping its default width.</summary>
        protected override void OnBoundsChanged() { base.OnBoundsChanged(); if (Control is ButtonBase) Control.Bounds = Bounds; }
        protected override void Dispose(bool disposing) { if (disposing) base.Dispose(disposing); }
    }

    /// <summary>Hosts a control in a tool strip at a fixed size (the strip would otherwise shrink it).</summary>
    internal class FixedSizeHost : StripHost
    {
        readonly Size _size;
        public FixedSizeHost(Control c, Size size) : base(c) { _size = size; Size = size; }
        public override Size GetPreferredSize(Size constrainingSize) { return _size; }
        protected override void OnBoundsChanged() { base.OnBoundsChanged(); if (Control.Size != _size) Control.Size = _size; }
    }

    public class RadButtonItem : RadItem
    {
        public RadButtonItem() { }
        public RadButtonItem(string text) { Text = text; }
        public RadButtonItem(string text, Image image) { Text = text; Image = image; }
        public virtual bool ShowBorder { get; set; }
        internal override ToolStripItem CreateStripItem() { return new ToolStripButton(); }
    }

    /// <summary>Children as in the original: [0] fill, [1] image-and-text panel ([0] image, [1] text), [2] border.</summary>
    public class RadButtonElement : RadButtonItem
    {
        FillPrimitive _fill;
        BorderPrimitive _border;
        TextPrimitive _text;
        public RadButtonElement() { }
        public RadButtonElement(string text) : base(text) { }
        public RadButtonElement(string text, Image image) : base(text, image) { }
        protected override void CreateChildElements()
        {
            _fill = new FillPrimitive { Class = "ButtonFill" };
            _border = new BorderPrimitive { Class = "ButtonBorder" };
            _text = new TextPrimitive();
            ImageAndTextLayoutPanel panel = new ImageAndTextLayoutPanel();
            panel.Children.Add(new ImagePrimitive()); panel.Children.Add(_text);
            Children.Add(_fill); Children.Add(panel); Children.Add(_border);
        }
        public RadElement ButtonFillElement { get { return _fill; } }
        public RadElement BorderElement { get { return _border; } }
        public override bool ShowBorder { get { return _border.Visibility == ElementVisibility.Visible; } set { _border.Visibility = value ? ElementVisibility.Visible : ElementVisibility.Hidden; } }
        internal override Color ContentForeColor { get { return _text.ForeColor; } }
    }

    public class RadImageButtonElement : RadButtonElement
    {
        /// <summary>
        /// Both images are only stored in this stub: the element never switches to them, unlike
        /// Telerik, which shows them while the button is hovered or pressed.
        /// </summary>
        public Image ImageHovered { get; set; }
        public Image ImageClicked { get; set; }
    }

    public class RadToggleButtonElement : RadButtonElement
    {
        ToggleState _state;
        public event StateChangedEventHandler ToggleStateChanged;
        public event StateChangingEventHandler ToggleStateChanging;
        public RadToggleButtonElement() { }
        public RadToggleButtonElement(string text) : base(text) { }
        public ToggleState ToggleState
        {
            get { return _state; }
            set
            {
                if (_state == value) return;
                StateChangingEventArgs e = new StateChangingEventArgs(_state, value);
                if (ToggleStateChanging != null) ToggleStateChanging(this, e);
                if (e.Cancel) return;
                _state = value;
                OnToggleStateChanged(new StateChangedEventArgs(value));
                SyncStrip(); Invalidate();
            }
        }
        public bool IsChecked { get { return ToggleState == ToggleState.On; } set { ToggleState = value ? ToggleState.On : ToggleState.Off; } }
        protected virtual void OnToggleStateChanged(StateChangedEventArgs e) { if (ToggleStateChanged != null) ToggleStateChanged(this, e); }
        /// <summary>A click toggles the state before Click is raised.</summary>
        protected override void OnClick(EventArgs e) { Toggle(); base.OnClick(e); }
        protected virtual void Toggle() { IsChecked = !IsChecked; }
        internal override void SyncStrip()
        {
            base.SyncStrip();
            if (Strip is ToolStripButton) ((ToolStripButton)Strip).Checked = IsChecked;
            if (Strip is ToolStripControlHost && ((ToolStripControlHost)Strip).Control is CheckBox)
            {
                CheckBox box = (CheckBox)((ToolStripControlHost)Strip).Control;
                box.Text = Text; box.Checked = IsChecked;
            }
        }
        internal override void PaintContent(Graphics g)
        {
            if (IsChecked) using (Pen p = new Pen(SystemColors.Highlight, 2)) g.DrawRectangle(p, 1, 1, Size.Width - 2, Size.Height - 2);
            base.PaintContent(g);
        }
    }

    public class RadCheckBoxElement : RadToggleButtonElement
    {
        internal override ToolStripItem CreateStripItem() { return CheckHost(new CheckBox()); }
        internal ToolStripItem CheckHost(CheckBox box)
        {
            box.AutoCheck = false; box.AutoSize = true; box.BackColor = Color.Transparent;
            box.Click += delegate { CallDoClick(EventArgs.Empty); };
            return new StripHost(box);
        }
        internal override void PaintContent(Graphics g)
        {
            ControlPaint.DrawCheckBox(g, new Rectangle(0, (Size.Height - 13) / 2, 13, 13), IsChecked ? ButtonState.Checked : ButtonState.Normal);
            TextRenderer.DrawText(g, Text, Font, new Rectangle(15, 0, Size.Width - 15, Size.Height), ForeColor, TextFormatFlags.VerticalCenter);
        }
    }

    public class RadRadioButtonElement : RadToggleButtonElement
    {
        /// <summary>A radio button is only switched on by a click.</summary>
        protected override void Toggle() { IsChecked = true; }
        /// <summary>Switching one on switches off the other radio buttons of the same group.</summary>
        protected override void OnToggleStateChanged(StateChangedEventArgs e)
        {
            if (e.ToggleState == ToggleState.On && OwnerCollection != null)
                foreach (RadItem i in OwnerCollection.ToArray())
                    if (i != this && i is RadRadioButtonElement) ((RadRadioButtonElement)i).IsChecked = false;
            base.OnToggleStateChanged(e);
        }
        internal override ToolStripItem CreateStripItem()
        {
            RadioButton box = new RadioButton();
            box.AutoCheck = false; box.AutoSize = true; box.BackColor = Color.Transparent;
            box.Click += delegate { CallDoClick(EventArgs.Empty); };
            return new StripHost(box);
        }
        internal override void SyncStrip()
        {
            base.SyncStrip();
            if (Strip is ToolStripControlHost && ((ToolStripControlHost)Strip).Control is RadioButton)
            {
                RadioButton box = (RadioButton)((ToolStripControlHost)Strip).Control;
                box.Text = Text; box.Checked = IsChecked;
            }
        }
    }

    public class RadLabelElement : RadItem
    {
        public RadLabelElement() { }
        internal override ToolStripItem CreateStripItem() { return new ToolStripLabel(); }
    }

    public class RadDropDownButtonElement : RadButtonItem
    {
        readonly RadItemOwnerCollection _items = new RadItemOwnerCollection();
        public RadItemOwnerCollection Items { get { return _items; } }
        public event System.ComponentModel.CancelEventHandler DropDownOpening;
        public RadDirection DropDownDirection { get; set; }
        /// <summary>
        /// ArrowButtonMinSize, ExpandArrowButton and HasTwoColumnDropDown are only stored here,
        /// unlike Telerik, where they size the arrow part and split the drop-down into two columns.
        /// </summary>
        public Size ArrowButtonMinSize { get; set; }
        public bool ExpandArrowButton { get; set; }
        public bool HasTwoColumnDropDown { get; set; }
        internal override ToolStripItem CreateStripItem()
        {
            ToolStripDropDownButton b = new ToolStripDropDownButton();
            b.DropDownItems.Add(new ToolStripSeparator());
            b.DropDownOpening += delegate
            {
                // A handler that sets Cancel does not stop the drop-down here, because the items
                // are filled and shown anyway; in Telerik, cancelling keeps it closed. This event
                // is also never raised when the painted element opens its menu through OnClick.
                if (DropDownOpening != null) DropDownOpening(this, new System.ComponentModel.CancelEventArgs());
                FillStrip(b.DropDownItems, _items);
            };
            return b;
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Strip == null) new RadDropDownMenuHelper(_items).Show(ScreenBounds, DropDownDirection);
        }
    }

    /// <summary>An element that holds a real ComboBox.</summary>
    public class RadComboBoxElement : RadItem
    {
        internal readonly ComboBox Combo = new ComboBox();
        readonly RadItemCollection _items = new RadItemCollection();
        bool _syncing;
        public RadComboBoxElement()
        {
            _items.ItemsChanged += delegate { SyncItems(); };
            Combo.SelectedIndexChanged += delegate { if (!_syncing) OnSelectedIndexChanged(EventArgs.Empty); };
            Combo.SelectedValueChanged += delegate { if (!_syncing && SelectedValueChanged != null) SelectedValueChanged(this, EventArgs.Empty); };
            Combo.TextChanged += delegate { if (!_syncing && Combo.Text != base.Text) base.Text = Combo.Text; };
            Combo.KeyDown += delegate (object s, KeyEventArgs e) { if (KeyDown != null) KeyDown(this, e); };
            Combo.KeyPress += delegate (object s, KeyPressEventArgs e) { if (KeyPress != null) KeyPress(this, e); };
            Combo.MouseCaptureChanged += delegate { if (LostMouseCapture != null) LostMouseCapture(this, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0)); };
        }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler LostMouseCapture;
        protected virtual void OnSelectedIndexChanged(EventArgs e) { if (SelectedIndexChanged != null) SelectedIndexChanged(this, e); }

        public RadItemCollection Items { get { return _items; } }
        void SyncItems()
        {
            object sel = Combo.SelectedItem;
            _syncing = true;
            Combo.BeginUpdate();
            Combo.Items.Clear();
            foreach (RadItem i in _items) { Combo.Items.Add(i); if (i is RadComboBoxItem) ((RadComboBoxItem)i).OwnerComboElement = this; }
            Combo.EndUpdate();
            if (sel != null && Combo.Items.Contains(sel)) Combo.SelectedItem = sel;
            _syncing = false;
        }
        public int SelectedIndex { get { return Combo.SelectedIndex; } set { Combo.SelectedIndex = value; } }
        public object SelectedItem { get { return Combo.SelectedItem; } set { Combo.SelectedItem = value; } }
        public object SelectedValue
        {
            get { return Combo.DataSource != null ? Combo.SelectedValue : (Combo.SelectedItem is RadComboBoxItem ? ((RadComboBoxItem)Combo.SelectedItem).Value : Combo.SelectedItem); }
            set
            {
                if (Combo.DataSource != null) { Combo.SelectedValue = value; return; }
                foreach (object o in Combo.Items)
                    if (o is RadComboBoxItem && Equals(((RadComboBoxItem)o).Value, value)) { Combo.SelectedItem = o; return; }
                Combo.SelectedIndex = -1;
            }
        }
        public override string Text
        {
            get { return Combo.Text; }
            set { base.Text = value; _syncing = true; Combo.Text = value; _syncing = false; }
        }
        public override bool Enabled { get { return base.Enabled; } set { base.Enabled = value; Combo.Enabled = value; } }
        public RadDropDownStyle DropDownStyle
        {
            get { return Combo.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { Combo.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        public AutoCompleteMode AutoCompleteMode { get { return Combo.AutoCompleteMode; } set { Combo.AutoCompleteMode = value; } }
        public int MaxLength { get { return Combo.MaxLength; } set { Combo.MaxLength = value; } }
        public int DropDownWidth { get { return Combo.DropDownWidth; } set { if (value > 0) Combo.DropDownWidth = value; } }
        public int DropDownHeight { get { return Combo.DropDownHeight; } set { if (value > 0) Combo.DropDownHeight = value; } }
        public int MaxDropDownItems { get { return Combo.MaxDropDownItems; } set { if (value > 0) Combo.MaxDropDownItems = value; } }
        /// <summary>
        /// Sorted is only stored in this stub: items keep the order in which they were added,
        /// unlike Telerik, which sorts them.
        /// </summary>
        public SortStyle Sorted { get; set; }
        /// <summary>
        /// DropDownSizingMode and ArrowButtonMinWidth are only stored here, so the drop-down cannot
        /// be resized and the arrow button keeps the ComboBox's own width, unlike Telerik.
        /// </summary>
        public SizingMode DropDownSizingMode { get; set; }
        public int ArrowButtonMinWidth { get; set; }
        public bool IsDroppedDown { get { return Combo.DroppedDown; } }
        public void ShowPopup() { Combo.DroppedDown = true; }
        public void ClosePopup() { Combo.DroppedDown = false; }
        public int FindStringExact(string s) { return Combo.FindStringExact(s); }
        public override Size GetPreferredSizeCore(Size proposedSize) { return new Size(Math.Max(Bounds.Width, 80), Combo.PreferredHeight); }
        internal override ToolStripItem CreateStripItem()
        {
            if (Combo.Parent != null) Combo.Parent.Controls.Remove(Combo);
            Combo.Width = Bounds.Width > 0 ? Bounds.Width : MinSize.Width > 0 ? MinSize.Width : 100;
            return new FixedSizeHost(Combo, new Size(Combo.Width, Combo.PreferredHeight));
        }
    }

    public class RadComboBoxItem : RadItem
    {
        public RadComboBoxItem() { }
        public RadComboBoxItem(string text) { Text = text; }
        public RadComboBoxItem(string text, object value) { Text = text; Value = value; }
        protected override void CreateChildElements()
        {
            Children.Add(new FillPrimitive());
            Children.Add(new BorderPrimitive { Width = 0 });
        }
        public object Value { get; set; }
        public RadComboBoxElement OwnerComboElement { get; set; }
    }

    /// <summary>An element that holds a real TextBox.</summary>
    public class RadTextBoxItem : RadItem
    {
        internal readonly TextBox Box = new TextBox();
        public RadTextBoxItem()
        {
            Box.TextChanged += delegate { if (Box.Text != base.Text) base.Text = Box.Text; };
            Box.MouseDown += delegate (object s, MouseEventArgs e) { CallMouseDown(e); };
        }
        public override string Text { get { return Box.Text; } set { Box.Text = value; base.Text = value; } }   // TextChanged comes with the box holding the text
        public override bool Enabled { get { return base.Enabled; } set { base.Enabled = value; Box.Enabled = value; } }
        public override Color BackColor { get { return Box.BackColor; } set { Box.BackColor = value; } }
        public bool ReadOnly { get { return Box.ReadOnly; } set { Box.ReadOnly = value; } }
        public bool Multiline { get { return Box.Multiline; } set { Box.Multiline = value; } }
        public bool WordWrap { get { return Box.WordWrap; } set { Box.WordWrap = value; } }
        public bool AcceptsReturn { get { return Box.AcceptsReturn; } set { Box.AcceptsReturn = value; } }
        public bool AcceptsTab { get { return Box.AcceptsTab; } set { Box.AcceptsTab = value; } }
        public bool HideSelection { get { return Box.HideSelection; } set { Box.HideSelection = value; } }
        public bool Modified { get { return Box.Modified; } set { Box.Modified = value; } }
        public bool ShortcutsEnabled { get { return Box.ShortcutsEnabled; } set { Box.ShortcutsEnabled = value; } }
        public bool TabStop { get { return Box.TabStop; } set { Box.TabStop = value; } }
        public int MaxLength { get { return Box.MaxLength; } set { Box.MaxLength = value; } }
        public char PasswordChar { get { return Box.PasswordChar; } set { Box.PasswordChar = value; } }
        public CharacterCasing CharacterCasing { get { return Box.CharacterCasing; } set { Box.CharacterCasing = value; } }
        public ScrollBars ScrollBars { get { return Box.ScrollBars; } set { Box.ScrollBars = value; } }
        public HorizontalAlignment TextAlign { get { return Box.TextAlign; } set { Box.TextAlign = value; } }
        public string SelectedText { get { return Box.SelectedText; } set { Box.SelectedText = value; } }
        public int SelectionStart { get { return Box.SelectionStart; } set { Box.SelectionStart = value; } }
        public int SelectionLength { get { return Box.SelectionLength; } set { Box.SelectionLength = value; } }
        /// <summary>
        /// NullText is only stored in this stub and is never shown, unlike Telerik, which shows it
        /// as a grey hint while the box is empty.
        /// </summary>
        public string NullText { get; set; }
        public override Size GetPreferredSizeCore(Size proposedSize) { return new Size(Math.Max(Bounds.Width, 60), Box.PreferredHeight); }
        internal override ToolStripItem CreateStripItem()
        {
            if (Box.Parent != null) Box.Parent.Controls.Remove(Box);
            Box.Width = Bounds.Width > 0 ? Bounds.Width : MinSize.Width > 0 ? MinSize.Width : 100;
            return new FixedSizeHost(Box, new Size(Box.Width, Box.PreferredHeight));
        }
    }
}
