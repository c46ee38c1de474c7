// Stand-in for Telerik's simple controls (Telerik.WinControls.UI: RadButton, RadLabel, RadTextBox, RadCheckBox,
// RadRadioButton, RadSpinEditor, RadDateTimePicker, RadPanel, RadPanelBar, RadComboBox) as thin subclasses of
// the matching Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PushButtonState = System.Windows.Forms.VisualStyles.PushButtonState;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>A push button drawn by the system renderer, with image and text.</summary>
    public class RadButton : RadControl, IButtonControl
    {
        Image _image;
        PushButtonState _state = PushButtonState.Normal;
        bool _default;
        public RadButton()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
            Size = new Size(75, 23);
            TextAlignment = ContentAlignment.MiddleCenter; ImageAlignment = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
        public DialogResult DialogResult { get; set; }
        public DisplayStyle DisplayStyle { get; set; }
        public Image Image { get { return _image; } set { _image = value; Invalidate(); } }
        public ContentAlignment ImageAlignment { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public TextImageRelation TextImageRelation { get; set; }
        public void NotifyDefault(bool value) { _default = value; Invalidate(); }
        public void PerformClick() { if (CanSelect) OnClick(EventArgs.Empty); }
        protected override void OnClick(EventArgs e)
        {
            Form f = FindForm();
            if (f != null && DialogResult != DialogResult.None) f.DialogResult = DialogResult;
            base.OnClick(e);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); SetState(PushButtonState.Hot); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); SetState(PushButtonState.Normal); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (e.Button == MouseButtons.Left) { Focus(); SetState(PushButtonState.Pressed); } }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); SetState(ClientRectangle.Contains(e.Location) ? PushButtonState.Hot : PushButtonState.Normal); }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter) PerformClick();
        }
        void SetState(PushButtonState s) { _state = s; Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            PushButtonState s = !Enabled ? PushButtonState.Disabled : _state == PushButtonState.Normal && _default ? PushButtonState.Default : _state;
            ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, Focused, s);
            Rectangle r = Rectangle.Inflate(ClientRectangle, -4, -2);
            if (_image != null && DisplayStyle != DisplayStyle.Text)
            {
                Point p = new Point(r.X, r.Y + (r.Height - _image.Height) / 2);
                if (ImageAlignment == ContentAlignment.MiddleCenter || ImageAlignment == ContentAlignment.TopCenter || ImageAlignment == ContentAlignment.BottomCenter)
                    p.X = r.X + (r.Width - _image.Width) / 2;
                if (Enabled) e.Graphics.DrawImage(_image, p.X, p.Y, _image.Width, _image.Height);
                else ControlPaint.DrawImageDisabled(e.Graphics, _image, p.X, p.Y, BackColor);
                if (TextImageRelation == TextImageRelation.ImageBeforeText) r = new Rectangle(p.X + _image.Width + 2, r.Y, r.Right - p.X - _image.Width - 2, r.Height);
            }
            if (DisplayStyle != DisplayStyle.Image)
                TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, RadLabel.Flags(TextAlignment) | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>Text drawn with TextAlignment; sizes itself to the text when AutoSize.</summary>
    public class RadLabel : RadControl
    {
        ContentAlignment _align = ContentAlignment.MiddleLeft;
        public RadLabel() { AutoSize = true; SetStyle(ControlStyles.Selectable, false); }
        public ContentAlignment TextAlignment { get { return _align; } set { _align = value; Invalidate(); } }
        public bool BorderVisible { get; set; }
        public override Size GetPreferredSize(Size proposedSize) { return TextRenderer.MeasureText(Text ?? "", Font) + Padding.Size; }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (AutoSize) Size = GetPreferredSize(Size.Empty); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (AutoSize) Size = GetPreferredSize(Size.Empty); }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (BackColor.A == 255) e.Graphics.Clear(BackColor);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, Flags(_align) | TextFormatFlags.WordBreak);
            if (BorderVisible) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
        internal static TextFormatFlags Flags(ContentAlignment a)
        {
            TextFormatFlags f = (a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0 ? TextFormatFlags.HorizontalCenter
                : (a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? TextFormatFlags.Right : TextFormatFlags.Left;
            return f | ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0 ? TextFormatFlags.VerticalCenter
                : (a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0 ? TextFormatFlags.Bottom : TextFormatFlags.Top);
        }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public RootRadElement RootElement { get; } = new RootRadElement();
        /// <summary>
        /// NullText is only stored and never drawn, so an empty box shows nothing; Telerik's
        /// RadTextBox shows this text as a grey prompt while the box holds no text.
        /// </summary>
        public string NullText { get; set; }
        public bool AutoScroll { get; set; }
        /// <summary>
        /// TextChanging is raised here only for typed characters and Backspace, from OnKeyPress.
        /// Pasting, the Delete key and setting Text change the text without raising it, whereas
        /// Telerik's text box raises TextChanging for changes made those ways as well.
        /// </summary>
        public event TextChangingEventHandler TextChanging;
        /// <summary>Typed characters first go through TextChanging, which may cancel them.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (TextChanging != null && !e.Handled)
            {
                string text = Text;
                int start = SelectionStart, len = SelectionLength;
                string next = e.KeyChar == '\b'
                    ? (len > 0 ? text.Remove(start, len) : start > 0 ? text.Remove(start - 1, 1) : text)
                    : text.Remove(start, len).Insert(start, e.KeyChar.ToString());
                TextChangingEventArgs args = new TextChangingEventArgs(text, next);
                TextChanging(this, args);
                if (args.Cancel) e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public event StateChangedEventHandler ToggleStateChanged;
        public DisplayStyle DisplayStyle { get; set; }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }
        public ToggleState ToggleState
        {
            get { return CheckState == CheckState.Checked ? ToggleState.On : CheckState == CheckState.Indeterminate ? ToggleState.Indeterminate : ToggleState.Off; }
            set { CheckState = value == ToggleState.On ? CheckState.Checked : value == ToggleState.Indeterminate ? CheckState.Indeterminate : CheckState.Unchecked; }
        }
        public bool IsChecked { get { return Checked; } set { Checked = value; } }
        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            if (ToggleStateChanged != null) ToggleStateChanged(this, new StateChangedEventArgs(ToggleState));
        }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public event StateChangedEventHandler ToggleStateChanged;
        public DisplayStyle DisplayStyle { get; set; }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }
        public ContentAlignment RadioCheckAlignment { get { return CheckAlign; } set { CheckAlign = value; } }
        public ToggleState ToggleState { get { return Checked ? ToggleState.On : ToggleState.Off; } set { Checked = value == ToggleState.On; } }
        public bool IsChecked { get { return Checked; } set { Checked = value; } }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (ToggleStateChanged != null) ToggleStateChanged(this, new StateChangedEventArgs(ToggleState));
        }
    }

    public class RadSpinEditor : NumericUpDown
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public bool ShowBorder { get { return BorderStyle != BorderStyle.None; } set { BorderStyle = value ? BorderStyle.Fixed3D : BorderStyle.None; } }
    }

    public class RadPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; } }
    }

    /// <summary>Holds the panel bar's group elements (painted one under another).</summary>
    public class RadPanelBar : RadItemsControl
    {
    }

    /// <summary>A text box holding the date text, with a date picker's drop-down button beside it.</summary>
    public class RadDateTimePicker : UserControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        readonly TextBox _box = new TextBox { Dock = DockStyle.Fill };
        readonly DateTimePicker _picker = new DateTimePicker { Dock = DockStyle.Right, Width = 18 };
        readonly RadDateTimePickerElement _element;
        bool _checked = true;
        public RadDateTimePicker()
        {
            Controls.Add(_box); Controls.Add(_picker);
            Height = _box.PreferredHeight;
            _element = new RadDateTimePickerElement(_box);
            Format = DateTimePickerFormat.Long;
            _picker.ValueChanged += delegate { ShowValue(); OnValueChanged(EventArgs.Empty); };
            _box.Validated += delegate { DateTime d; if (DateTime.TryParse(_box.Text, Culture, DateTimeStyles.None, out d)) Value = d; else ShowValue(); };
            ShowValue();
        }
        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged(EventArgs e) { if (ValueChanged != null) ValueChanged(this, e); }
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public DateTimePickerFormat Format { get { return _picker.Format; } set { _picker.Format = value; ShowValue(); } }
        public string CustomFormat { get { return _picker.CustomFormat; } set { _picker.CustomFormat = value; ShowValue(); } }
        public DateTime Value { get { return _picker.Value; } set { _picker.Value = value; ShowValue(); } }
        public DateTime MinDate { get { return _picker.MinDate; } set { _picker.MinDate = value; } }
        public DateTime MaxDate { get { return _picker.MaxDate; } set { _picker.MaxDate = value; } }
        /// <summary>
        /// Checked is a plain flag here, true by default. No check box is shown, and the flag has
        /// no effect on Value or on the shown text. In Telerik's date picker, Checked follows the
        /// check box shown when ShowCheckBox is set.
        /// </summary>
        public bool Checked { get { return _checked; } set { _checked = value; } }
        public bool ShowUpDown { get { return _picker.ShowUpDown; } set { _picker.ShowUpDown = value; } }
        public override string Text { get { return _box.Text; } set { _box.Text = value; } }
        public RadDateTimePickerElement DateTimePickerElement { get { return _element; } }
        void ShowValue()
        {
            if (_box == null || _picker == null) return;
            string f = Format == DateTimePickerFormat.Custom && !string.IsNullOrEmpty(CustomFormat) ? CustomFormat
                : Format == DateTimePickerFormat.Short ? "d" : Format == DateTimePickerFormat.Time ? "T" : "D";
            _box.Text = _picker.Value.ToString(f, Culture ?? CultureInfo.CurrentCulture);
        }
    }

    public class RadDateTimePickerElement : RadItem
    {
        internal RadDateTimePickerElement(TextBox box) { TextBoxElement = new RadTextBoxElement(box); }
        public RadTextBoxElement TextBoxElement { get; private set; }
    }

    public class RadTextBoxElement : RadItem
    {
        internal RadTextBoxElement(TextBox box) { TextBoxItem = new RadHostItem(box); }
        public RadHostItem TextBoxItem { get; private set; }
    }

    public class RadHostItem : RadItem
    {
        public RadHostItem(Control hostedControl) { HostedControl = hostedControl; }
        public Control HostedControl { get; private set; }
    }

    /// <summary>A control that holds a combo box element's ComboBox.</summary>
    public class RadComboBox : RadControl
    {
        readonly RadComboBoxElement _element = new RadComboBoxElement();
        public RadComboBox()
        {
            RootElement.Children.Add(_element);
            Controls.Add(_element.Combo);
            Size = new Size(125, _element.Combo.PreferredHeight);
            _element.SelectedIndexChanged += delegate { if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty); };
            _element.SelectedValueChanged += delegate { if (SelectedValueChanged != null) SelectedValueChanged(this, EventArgs.Empty); };
            _element.Combo.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
            _element.Combo.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            _element.Combo.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
        }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public RadComboBoxElement ComboBoxElement { get { return _element; } }
        public RadItemCollection Items { get { return _element.Items; } }
        public int SelectedIndex { get { return _element.SelectedIndex; } set { _element.SelectedIndex = value; } }
        public object SelectedItem { get { return _element.SelectedItem; } set { _element.SelectedItem = value; } }
        public object SelectedValue { get { return _element.SelectedValue; } set { _element.SelectedValue = value; } }
        public object DataSource { get { return _element.Combo.DataSource; } set { _element.Combo.DataSource = value; } }
        public string DisplayMember { get { return _element.Combo.DisplayMember; } set { _element.Combo.DisplayMember = value; } }
        public string ValueMember { get { return _element.Combo.ValueMember; } set { _element.Combo.ValueMember = value; } }
        public RadDropDownStyle DropDownStyle { get { return _element.DropDownStyle; } set { _element.DropDownStyle = value; } }
        public AutoCompleteMode AutoCompleteMode { get { return _element.AutoCompleteMode; } set { _element.AutoCompleteMode = value; } }
        public int MaxLength { get { return _element.MaxLength; } set { _element.MaxLength = value; } }
        /// <summary>
        /// DropDownSizingMode is only stored here, and the drop-down list cannot be resized by the
        /// user. Telerik's combo box uses it to show a sizing grip on the drop-down.
        /// </summary>
        public SizingMode DropDownSizingMode { get; set; }
        public SortStyle Sorted { get { return _element.Sorted; } set { _element.Sorted = value; } }
        public override string Text { get { return _element.Combo.Text; } set { _element.Text = value; } }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); _element.Combo.Enabled = Enabled; }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _element.Combo.Bounds = new Rectangle(0, 0, ClientSize.Width, _element.Combo.PreferredHeight);
        }
    }
}
