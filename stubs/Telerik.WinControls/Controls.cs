// Stand-in for Telerik's simple controls (Telerik.WinControls.UI: RadButton, RadLabel, RadTextBox, RadCheckBox,
// RadRadioButton, RadSpinEditor, RadDateTimePicker, RadPanel, RadPanelBar, RadComboBox) as thin subclasses of
// the matching Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadButton : Button
    {
        public DisplayStyle DisplayStyle { get; set; }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public RootRadElement RootElement { get; } = new RootRadElement();
    }

    public class RadLabel : Label
    {
        public RadLabel() { AutoSize = true; }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public RootRadElement RootElement { get; } = new RootRadElement();
    }

    public class RadTextBox : TextBox
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string NullText { get; set; }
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

    public class RadCheckBox : CheckBox
    {
        public event StateChangedEventHandler ToggleStateChanged;
        public DisplayStyle DisplayStyle { get; set; }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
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

    public class RadRadioButton : RadioButton
    {
        public event StateChangedEventHandler ToggleStateChanged;
        public DisplayStyle DisplayStyle { get; set; }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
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

    public class RadPanel : Panel
    {
        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; } }
    }

    /// <summary>Holds the panel bar's group elements (painted one under another).</summary>
    public class RadPanelBar : RadItemsControl
    {
    }

    /// <summary>A text box holding the date text, with a date picker's drop-down button beside it.</summary>
    public class RadDateTimePicker : UserControl
    {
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
        public SizingMode DropDownSizingMode { get; set; }
        public bool Sorted { get { return _element.Sorted; } set { _element.Sorted = value; } }
        public override string Text { get { return _element.Combo.Text; } set { _element.Text = value; } }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); _element.Combo.Enabled = Enabled; }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _element.Combo.Bounds = new Rectangle(0, 0, ClientSize.Width, _element.Combo.PreferredHeight);
        }
    }
}
