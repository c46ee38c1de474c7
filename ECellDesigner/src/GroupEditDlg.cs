/*
 * Dialog that edits a group's name and remark through two text boxes. Each edit of the name is
 * checked by the shared DBRestrictInput rule and refused, with its message shown, when illegal. OK
 * closes with DialogResult.OK only when the name is non-empty; otherwise it flags the name box and
 * stays open.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;

namespace ECellDesigner
{
    public partial class GroupEditDlg : Form
    {
        private IRestrictInput _RestrictInput = DBRestrictInput.Singleton;

        public GroupEditDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Name
        /// </summary>
        public string GroupName
        {
            set { this.radTextBox1.Text = value; }
            get { return this.radTextBox1.Text; }
        }

        /// <summary>
        /// 添加组备注信息
        /// </summary>
        public string GroupRemark
        {
            set { this.radTextBox2.Text = value; }
            get { return this.radTextBox2.Text; }
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.radTextBox1.Text))
            {
                this.errorProvider1.SetError(this.radTextBox1, "名称不能为空！");
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel; 
            this.Close();
        }

        private void radTextBox1_TextChanging(object sender, TextChangingEventArgs e)
        {
            // Setting e.Cancel keeps the old text, and a legal value clears any earlier error.
            if (_RestrictInput.Illegal(e.NewValue))
            {
                this.errorProvider1.SetError(this.radTextBox1, _RestrictInput.InfoMessage);
                e.Cancel = true;
            }
            else
            {
                this.errorProvider1.Clear();
            }
        }
    }
}
