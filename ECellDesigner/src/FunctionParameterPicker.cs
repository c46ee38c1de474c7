/*
 * Routes cell ranges picked on a spreadsheet page into text controls. In one-shot mode, started by
 * PickerOnce, the next pick writes "=" plus the range into the given item and raises
 * PickerOnceFinish. Transform instead hides every control on the host, shrinks the host to a
 * 51-pixel strip holding a new text box and a button, and collects picks there. UnTransform,
 * called from that button, restores the host and copies the collected text back to the parameter
 * box. Outside picker mode, picks are written to whichever of ParamTextBox and the transform
 * parameter is set, and PickerHelp formats each range as a relative reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Runtime.InteropServices;
using Telerik.WinControls;
using System.Drawing;
using ECellDesigner.Properties;

namespace ECellDesigner
{
    /// <summary>
    /// 参数选择
    /// </summary>
    class FunctionParameterPicker
    {
        /// <summary>
        /// Used only to read the Ctrl key; bit 15 of the result is set while the key is down at the
        /// moment of the call.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern short GetAsyncKeyState(int vKey);

        public static int VK_CONTROL = 0x11;

        /// <summary>
        /// Target of one-shot picks set by PickerOnce; it is written only while _textBox1 is still
        /// null.
        /// </summary>
        RadItem _ParamTextItem = null;
        EventHandler _pickerOnceFinish;
        /// <summary>
        /// Created by Transform and only hidden, never set back to null, by UnTransform; whether it
        /// is null chooses between the multi-range branch and the one-shot branch of
        /// CellPickerEvent.
        /// </summary>
        RadTextBox _textBox1 = null;
        RadButton _button2 = null;
        bool _bPicker = false;
        int _originalHeigth;
        private Control _form;

        /// <summary>
        /// Arms one-shot mode: the next CellPickerEvent writes to textitem, as long as Transform
        /// has not yet created _textBox1.
        /// </summary>
        public void PickerOnce(RadItem textitem)
        {
            _ParamTextItem = textitem;          
            _bPicker = true;
        }

        public EventHandler PickerOnceFinish
        {
            get { return _pickerOnceFinish; }
            set { _pickerOnceFinish = value; }
        }

        /// <summary>
        /// 当表格上拾取到数据时触发
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        public void CellPickerEvent(object obj, CellPickerEventArgs e)
        {
            string rangeName = trans(e.BeginCol, e.BeginRow, e.EndCol, e.EndRow);
            if (PickerMode)
            {
                if (_textBox1 != null)
                {
                    // With Ctrl held the pick is added to the selection, otherwise it replaces it;
                    // the short is widened to int with sign extension, so the 0x8000 test still
                    // sees the down bit.
                    int nVirtKey = GetAsyncKeyState(VK_CONTROL);
                    if ((nVirtKey & (1 << 15)) == (1 << 15))
                    {
                        // An empty box restarts the list, so entries left over from text the user
                        // cleared are not treated as duplicates.
                        if (string.IsNullOrEmpty(this._textBox1.Text))
                        {
                            this._selectCell.Clear();
                            this._selectCell.Add(rangeName);
                            this._textBox1.Text = rangeName;
                        }
                        else
                        {
                            // Duplicates are skipped: picking A1, then Ctrl+B2:C3, then Ctrl+A1
                            // leaves "A1;B2:C3".
                            if (!_selectCell.Contains(rangeName))
                            {
                                this._textBox1.Text += ";" + rangeName;
                                this._selectCell.Add(rangeName);
                            }
                        }
                    }
                    else
                    {
                        this._selectCell.Clear();
                        this._selectCell.Add(rangeName);
                        this._textBox1.Text = rangeName;
                    }
                }
                else
                {
                    // The one-shot result is written as a formula reference, e.g. "=A1:B3", and
                    // PickerOnceFinish is invoked directly, so it must be set before picking.
                    this._ParamTextItem.Text = "=" + rangeName;
                    this.PickerOnceFinish(this, e);               
                }
            }
            else
            {
                if (_param != null)
                {
                    _param.Text = rangeName;
                }
                if (_transformModeParam != null)
                {
                    _transformModeParam.Text = rangeName;
                }
            }
        }

        public RadTextBox ParamTextBox
        {
            set { _param = value; }
            get { return _param; }
        }

        /// <summary>
        /// Ranges already in _textBox1, kept in step with its text so that Ctrl-picks can reject
        /// duplicates.
        /// </summary>
        private List<string> _selectCell = new List<string>();
        /// <summary>
        /// 控制构造函数
        /// </summary>
        public FunctionParameterPicker(Control form)
        {
            this._form = form;
        }

        public bool PickerMode
        {
            get { return _bPicker; }
        }

        RadTextBox _param;
        RadTextBox _transformModeParam;

        /// <summary>
        /// Requires a prior Transform, since it dereferences _button2, _textBox1 and
        /// _transformModeParam.
        /// </summary>
        public void UnTransform()
        {
            restoreControl();
            _form.Bounds = new Rectangle(_form.Bounds.X, _form.Bounds.Y, _form.Bounds.Width, _OriginalHeigth);
            _button2.Visible = false;
            _textBox1.Visible = false;
            // The text is copied back before the reference is cleared; this is how the picked
            // ranges reach the caller's box.
            _transformModeParam.Text = _textBox1.Text;
            _transformModeParam = null;

            _bPicker = false;
            IExcelEdit excelEdit = MainForm.Instance.ActivePage() as IExcelEdit;
            if (excelEdit != null)
                excelEdit.PickingCell = false;
        }

        /// <summary>
        /// 变换成卡片选择控件模式
        /// </summary>
        public void Transform(RadTextBox param)
        {
            //区分模板编辑状态和参数编辑状态
            IExcelEdit excelEdit = MainForm.Instance.ActivePage() as IExcelEdit;
            // Tells the active page, when it is an IExcelEdit, to treat clicks as cell picks;
            // UnTransform turns this off again.
            if (excelEdit != null)
                excelEdit.PickingCell = true;


            // Hiding comes first, so only the controls already on the host are recorded and the
            // text box and button added below stay out of _restoreSet.
            hideAllControl();
            _transformModeParam = param;

            _OriginalHeigth = _form.Bounds.Height;
            _form.Bounds = new Rectangle(_form.Bounds.X, _form.Bounds.Y, _form.Bounds.Width, 51);

            // The button sits 28 pixels from the right edge, and the text box fills the width to
            // the left of it, less 2 pixels.
            int rightPadding = 28;
            this._textBox1 = new RadTextBox();

            ((System.ComponentModel.ISupportInitialize)(this._textBox1)).BeginInit();
            this._textBox1.AcceptsReturn = false;
            this._textBox1.AcceptsTab = false;
            this._textBox1.CharacterCasing = CharacterCasing.Normal;
            this._textBox1.HideSelection = true;
            this._textBox1.Location = new System.Drawing.Point(1, 0);
            this._textBox1.MaxLength = 32767;
            this._textBox1.Modified = false;
            this._textBox1.Multiline = false;
            this._textBox1.Name = "radTextBox1";
            this._textBox1.NullText = "";
            this._textBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this._textBox1.PasswordChar = '\0';
            this._textBox1.ReadOnly = false;
            this._textBox1.ScrollBars = ScrollBars.None;
            this._textBox1.SelectedText = "";
            this._textBox1.SelectionLength = 0;
            this._textBox1.SelectionStart = 0;
            this._textBox1.ShortcutsEnabled = true;
            this._textBox1.Size = new System.Drawing.Size(_form.Width - rightPadding - 2, 21);
            this._textBox1.TabIndex = 0;
            this._textBox1.TextAlign = HorizontalAlignment.Left;
            this._textBox1.WordWrap = true;
            this._form.Controls.Add(this._textBox1);
            ((System.ComponentModel.ISupportInitialize)(this._textBox1)).EndInit();

            //
            // cell picker button
            //
            this._button2 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this._button2)).BeginInit();
            this._button2.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this._button2.Image = Resources.cellpicker2;
            this._button2.ImageAlignment = ContentAlignment.MiddleLeft;
            this._button2.Location = new System.Drawing.Point(_form.Width - rightPadding, 3);
            this._button2.Name = "cellpicker";
            this._button2.Size = new System.Drawing.Size(21, 16);
            this._button2.AutoSize = true;
            this._button2.TabIndex = 1;
            // Tag keeps the target box on the button; its Click handler returns to normal mode
            // through UnTransform.
            this._button2.Tag = param;

            this._button2.Text = "cellpicker";
            this._button2.TextAlignment = ContentAlignment.MiddleCenter;
            this._button2.TextImageRelation = TextImageRelation.Overlay;

            this._button2.Click += new System.EventHandler(this.button2_Click);
            this._form.Controls.Add(this._button2);

            ((System.ComponentModel.ISupportInitialize)(this._button2)).EndInit();

            this._bPicker = true;
        }

        /// <summary>
        /// Visibility of each host control before Transform; hideAllControl fills it and
        /// restoreControl empties it.
        /// </summary>
        private Dictionary<Control, bool> _restoreSet = new Dictionary<Control, bool>();
        private bool _pickeOneCell = false;

        /// <summary>
        /// Transform and UnTransform must alternate: Dictionary.Add throws if a control is still
        /// recorded from an earlier Transform.
        /// </summary>
        private void hideAllControl()
        {
            foreach (Control cc in _form.Controls)
            {
                _restoreSet.Add(cc, cc.Visible);
                cc.Visible = false;
            }
        }

        /// <summary>
        /// Only controls recorded in _restoreSet are touched, so the picker's own text box and
        /// button keep their state.
        /// </summary>
        private void restoreControl()
        {
            foreach (Control cc in _form.Controls)
            {
                if (_restoreSet.ContainsKey(cc))
                {
                    cc.Visible = _restoreSet[cc];
                }
            }
            _restoreSet.Clear();
        }

        private int _OriginalHeigth
        {
            set { _originalHeigth = value; }
            get { return _originalHeigth; }
        }        
        /// <summary>
        /// 恢复到正常模式
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            UnTransform();
        }
        /// <summary>
        /// With PickeOneCell set, only the starting corner is used: (1,1,2,3) gives "A1:B3"
        /// normally and "A1" with PickeOneCell. No "$" is ever written.
        /// </summary>
        private string trans(int beginCol, int beginRow, int endCol, int endRow)
        {
            string rangeName = string.Empty;
            if (!PickeOneCell)
            {
                rangeName = PickerHelp.S_Instance.AreaToRefStr(beginCol, beginRow, endCol, endRow, false, false, false, false);
            }
            else
            {
                rangeName = PickerHelp.S_Instance.ColRowToRefStr(beginCol, beginRow, false, false);
            }
            return rangeName;
        }

        public bool PickeOneCell
        {
            set { _pickeOneCell = value; }
            get { return _pickeOneCell; }
        }

    }
}
