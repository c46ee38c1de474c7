/*
 * Asks for one line of text. Callers either take Singleton, which reuses one form and resets its
 * restriction, empty rule, text and error marks on every read, or create their own instance with
 * the same defaults. The OK button closes the dialog only when the trimmed input passes both the
 * empty check and the IRestrictInput check. Otherwise the reason is shown beside the text box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ECellDesigner
{
    /// <summary>
    /// 输入一个值的对话框。每次取Singleton时恢复默认：按数据库名限制输入，不许空。
    /// </summary>
    public class Input1Dlg : Form
    {
        /// <summary>
        /// Recreated when the previous form was disposed, for example at the end of a using block.
        /// </summary>
        private static Input1Dlg s_instance;
        private Label _label = new Label();
        private TextBox _textBox = new TextBox();
        private Button _ok = new Button();
        private Button _cancel = new Button();
        private ErrorProvider _error = new ErrorProvider();
        private IRestrictInput _restrictInput = DBRestrictInput.Singleton;
        private bool _ignoreEmpty;

        public static Input1Dlg Singleton
        {
            get
            {
                if (s_instance == null || s_instance.IsDisposed)
                    s_instance = new Input1Dlg();
                // Settings a caller changed last time are reset here. Set RestrictInput,
                // IgnoreEmpty and Input after reading Singleton, not before.
                s_instance._restrictInput = DBRestrictInput.Singleton;
                s_instance._ignoreEmpty = false;
                s_instance._textBox.Text = string.Empty;
                s_instance._error.Clear();
                return s_instance;
            }
        }

        public Input1Dlg()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 96);
            _label.SetBounds(12, 12, 276, 18);
            _textBox.SetBounds(12, 34, 260, 21);
            _ok.SetBounds(132, 64, 75, 23);
            _cancel.SetBounds(213, 64, 75, 23);
            _ok.Text = "确定";
            _cancel.Text = "取消";
            _cancel.DialogResult = DialogResult.Cancel;
            _ok.Click += new EventHandler(ok_Click);
            this.AcceptButton = _ok;
            this.CancelButton = _cancel;
            this.Controls.AddRange(new Control[] { _label, _textBox, _ok, _cancel });
        }

        public string Title
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public string Input
        {
            // Trimmed on read, so spaces around the input never reach callers or the checks in
            // ok_Click.
            get { return _textBox.Text.Trim(); }
            set { _textBox.Text = value; }
        }

        public IRestrictInput RestrictInput
        {
            get { return _restrictInput; }
            set { _restrictInput = value; }
        }

        /// <summary>
        /// 为true时允许空输入
        /// </summary>
        public bool IgnoreEmpty
        {
            get { return _ignoreEmpty; }
            set { _ignoreEmpty = value; }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // Emptiness is tested after trimming, so an input of only spaces counts as empty.
            if (!_ignoreEmpty && Input.Length == 0)
            {
                _error.SetError(_textBox, "不能为空。");
                return;
            }
            if (_restrictInput.Illegal(Input))
            {
                _error.SetError(_textBox, _restrictInput.IllegalMessage(Input));
                return;
            }
            // Setting DialogResult closes the modal dialog. The early returns keep it open with
            // the error mark showing.
            this.DialogResult = DialogResult.OK;
        }
    }
}
