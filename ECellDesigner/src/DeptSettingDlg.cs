/*
 * Dialog for naming a department under an organization node, with an optional remark. While the
 * user types, illegal characters in the name are blocked. The OK button rejects an empty name or
 * one that a sibling department already uses. Callers pass the parent node, and the existing
 * department when editing, show the dialog, and on DialogResult.OK read DeptName and Remark.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;

namespace ECellDesigner
{
    public partial class DeptSettingDlg : Form
    {
        /// <summary>
        /// Input filter checked on every change to the name box; its InfoMessage becomes the error
        /// text shown next to the box.
        /// </summary>
        IRestrictInput _RestrictInput = DBRestrictInput.Singleton;
        public DeptSettingDlg(IComponent<OrganizationInfo> parent)
        {
            _parent = parent;
            InitializeComponent();
        }

        /// <summary>
        /// When editing, _d is the existing record so the duplicate check skips it; the
        /// one-argument constructor leaves _d null, so every sibling's name counts.
        /// </summary>
        public DeptSettingDlg(IComponent<OrganizationInfo> parent, DepartementInfo d):this(parent)
        {
            _d = d;
        }

        IComponent<OrganizationInfo> _parent;
        DepartementInfo _d;
        public String DeptName
        {
            get { return radTextBox1.Text; }
            set { radTextBox1.Text = value; }
        }

        public String Remark
        {
            get { return radTextBox2.Text; }
            set { radTextBox2.Text = value; }
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(radTextBox1.Text))
            {
                errorProvider1.SetError(radTextBox1,"名称不能为空！");
                return;
            }

            // isNameUsed returns true when the name is free, so false here means another sibling
            // already has it.
            if(!isNameUsed(radTextBox1.Text))
            {
                errorProvider1.SetError(radTextBox1,"部门名称不能重复！");
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private bool isNameUsed(string ss)
        {
            foreach (IComponent<OrganizationInfo> org in _parent.Child)
            {
                // Children holding GroupInfo are not departments and never take part in the name
                // comparison.
                if (org.DataItem is GroupInfo) continue;
                // Reference comparison lets the edited item keep its own name: renaming nothing
                // and pressing OK on an existing department passes.
                if ((object)org.DataItem != (object)_d && org.DataItem.Name == ss) return false;
            }
            return true;
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void radTextBox1_TextChanging(object sender, Telerik.WinControls.TextChangingEventArgs e)
        {
            if (_RestrictInput.Illegal(e.NewValue))
            {
                errorProvider1.SetError(radTextBox1, _RestrictInput.InfoMessage);
                // Cancelling the change keeps the previous text, so a rejected character never
                // appears in the box.
                e.Cancel = true;
                return;
            }
            else
                errorProvider1.Clear();
        }
    }
}
