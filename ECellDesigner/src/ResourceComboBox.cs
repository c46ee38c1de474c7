/*
 * A read-only text box with a drop button that picks a referenced resource. Each click builds a
 * fresh RefChooseDlg from RefUIBuilder and raises BeforeDropDown with it, so handlers can prepare
 * it before it is shown. On a real choice, the control stores the name and Id and raises
 * AfterDropDown.
 */
using System;
using System.Windows.Forms;

namespace ECellDesigner
{
    /// <summary>
    /// 显示所选引用资源名字的框；下拉时打开RefChooseDlg（各层由RefUIBuilder决定），
    /// 确定后SelectText、SelectValue为所选资源的名字和Id
    /// </summary>
    public class ResourceComboBox : UserControl
    {
        private TextBox _text = new TextBox();
        private Button _drop = new Button();
        private object _selectValue;

        public event ResourceComboBoxEventHandle BeforeDropDown;
        public event ResourceComboBoxEventHandle AfterDropDown;

        public ResourceComboBox()
        {
            // Read-only, so the text comes only from the dialog or the SelectText setter.
            _text.ReadOnly = true;
            _text.Dock = DockStyle.Fill;
            _drop.Text = "▼";
            _drop.Dock = DockStyle.Right;
            _drop.Width = 22;
            _drop.Click += new EventHandler(drop_Click);
            this.Controls.Add(_text);
            this.Controls.Add(_drop);
            // The control is sized to one line of text.
            this.Height = _text.PreferredHeight;
        }

        public RefUIBuilderBase RefUIBuilder { get; set; }

        public string SelectText
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        public object SelectValue
        {
            get { return _selectValue; }
            set { _selectValue = value; }
        }

        private void drop_Click(object sender, EventArgs e)
        {
            ResourceComboBoxEventArgs args = new ResourceComboBoxEventArgs();
            // RefUIBuilder must be set before the first click, since each dialog is built from it.
            args.RefChooseDlg = new RefChooseDlg(RefUIBuilder);
            if (BeforeDropDown != null)
                BeforeDropDown(this, args);
            // Cancel, or a choice with Guid.Empty, leaves SelectText and SelectValue unchanged,
            // and AfterDropDown is not raised.
            if (args.RefChooseDlg.ShowDialog(this) != DialogResult.OK || args.RefChooseDlg.PrimaryRefId == Guid.Empty)
                return;
            SelectText = args.RefChooseDlg.PrimaryRefName;
            // The Id is stored as a boxed Guid.
            SelectValue = args.RefChooseDlg.PrimaryRefId;
            if (AfterDropDown != null)
                AfterDropDown(this, args);
        }
    }
}
