/*
 * A Telerik-based dialog that edits a named list of text values. The name lives only in the text
 * box and the values live only as list-box items; no other copy is kept. Each proposed name edit
 * is filtered as it is typed. OK adds an empty-name check and a back-end duplicate-name check
 * before closing. Add, edit and delete act directly on the list box through a shared input prompt,
 * and ReferValues converts between list-box items and value records stamped with RefId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using log4net;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    /// <summary>
    /// Edits one fixed-list reference: its name and its ordered values. Callers set RefId, RefName
    /// and ReferValues before showing, and read them back after OK.
    /// </summary>
    public class RefFixedListDlg : Form
    {
        private IContainer components;
        private RadButton radButton1;
        private RadButton radButton2;
        private RadLabel radLabel1;
        private RadTextBox radTextBox2;
        private RadListBox radListBox1;
        private RadButton radButton3;
        private RadButton radButton4;
        private RadButton radButton5;
        private ErrorProvider errorProvider1;

        /// <summary>
        /// Starts as Guid.Empty until the caller sets RefId. It is sent with the name to
        /// ExistReferName and copied onto every record read from ReferValues.
        /// </summary>
        private Guid _refId = Guid.Empty;

        /// <summary>
        /// The filter comes from a shared singleton when the dialog is constructed. The
        /// TextChanging handler asks it about every proposed name and shows its InfoMessage when it
        /// rejects one.
        /// </summary>
        IRestrictInput _RestrictInput = DBRestrictInput.Singleton;

        public RefFixedListDlg()
        {
            InitializeComponent();
        }

        private void RefFixedListDlg_Load(object sender, EventArgs e)
        {
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            // Typing is filtered as it happens, but the name can still be empty, so that is
            // checked here before asking the back end.
            if (string.IsNullOrEmpty(RefName))
            {
                errorProvider1.SetError(radTextBox2, "名字不能为空！");
                return;
            }

            // Name and RefId both go to the back end check; on failure the dialog stays open with
            // the error shown.
            if (ServerHelper.Instance.BillServer.ExistReferName(RefName, _refId))
            {
                errorProvider1.SetError(radTextBox2, "名字已经被使用，不能重名！");
                return;
            }

            // Reached only after both checks pass. The caller of ShowDialog then sees OK and may
            // read RefName and ReferValues.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        public Guid RefId
        {
            get { return _refId; }
            set { _refId = value; }
        }

        public string RefName
        {
            get { return radTextBox2.Text; }
            set { radTextBox2.Text = value; }
        }

        public List<ReferValueSetInfo> ReferValues
        {
            get
            {
                // Builds a fresh list on each call, in list-box order, stamped with the current
                // RefId, so set RefId before reading.
                List<ReferValueSetInfo> rslt = new List<ReferValueSetInfo>();
                foreach (RadItem ri in radListBox1.Items)
                {
                    ReferValueSetInfo rvsi = new ReferValueSetInfo();
                    rvsi.ReferId = _refId;
                    rvsi.ReferValue = ri.Text;
                    rslt.Add(rvsi);
                }
                return rslt;
            }
            set
            {
                // Appends to what the list box already holds without clearing it, so assigning
                // twice repeats entries. A null value throws.
                IList<ReferValueSetInfo> sis = value;
                foreach (ReferValueSetInfo si in sis)
                {
                    // Only ReferValue is copied into the list box. The incoming ReferId is
                    // dropped, and reading ReferValues stamps the current RefId instead.
                    RadListBoxItem item = new RadListBoxItem(si.ReferValue);
                    radListBox1.Items.Add(item);
                }
            }
        }

        private void radButton3_Click(object sender, EventArgs e)
        {
            // Re-prompts while the user confirms an empty name; Cancel ends the loop without
            // adding anything.
            bool agagin = false;
            do
            {
                agagin = false;
                // The prompt is a shared instance, so Title and Input are set on every pass to
                // overwrite whatever its last use left behind.
                Input1Dlg dlg1 = Input1Dlg.Singleton;
                dlg1.Title = "输入名称";
                dlg1.Input = "新建数据项";

                if (dlg1.ShowDialog(this) == DialogResult.OK)
                {
                    // Example: the user clears the text and presses OK. The flag is set, continue
                    // jumps to the while test, and the prompt reopens with the default text.
                    // Cancel leaves the flag false and ends the loop.
                    if (string.IsNullOrEmpty(dlg1.Input))
                    {
                        agagin = true;
                        continue;
                    }

                    RadListBoxItem lbi = new RadListBoxItem(dlg1.Input);
                    radListBox1.Items.Add(lbi);
                }
            } while (agagin);
        }

        private void radButton4_Click(object sender, EventArgs e)
        {
            int index = radListBox1.SelectedIndex;
            if (index == -1)
            {
                return;
            }

            // The item is captured once before the loop. A retry after an empty entry therefore
            // edits the same item and prefills its unchanged text.
            RadItem item = radListBox1.Items[index];
            bool agagin = false;
            do
            {
                agagin = false;
                Input1Dlg dlg1 = Input1Dlg.Singleton;
                dlg1.Title = "输入名称";
                dlg1.Input = item.Text;

                if (dlg1.ShowDialog(this) == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(dlg1.Input))
                    {
                        agagin = true;
                        continue;
                    }

                    // Renames in place so the entry keeps its position in the list.
                    item.Text = dlg1.Input;
                }
            } while (agagin);
        }

        private void radButton5_Click(object sender, EventArgs e)
        {
            int index = radListBox1.SelectedIndex;
            if (index == -1)
            {
                return;
            }

            // Removes the selected item itself. Records read later through ReferValues no longer
            // include its value.
            RadItem item = radListBox1.Items[index];
            radListBox1.Items.Remove(item);
        }

        private void radListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected. The edit and delete handlers test for -1
            // themselves, so enabling the buttons here is not their only guard.
            bool can = radListBox1.SelectedIndex != -1;
            radButton4.Enabled = can;
            radButton5.Enabled = can;
        }

        private void radTextBox2_TextChanging(object sender, TextChangingEventArgs e)
        {
            // Cancelling the change keeps the previous text, so a rejected keystroke never reaches
            // RefName.
            if (_RestrictInput.Illegal(e.NewValue))
            {
                errorProvider1.SetError(radTextBox2, _RestrictInput.InfoMessage);
                e.Cancel = true;
                return;
            }
            // Any accepted change also clears errors set by the OK button.
            errorProvider1.Clear();
        }

        private void RefFixedListDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ECellHelper.SetHelp(this.Handle, "列表型预置数据规范.html", e);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider1, because it was created with that container, so
            // disposing components also disposes it with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler. Edit and delete start disabled until a
        /// selection exists. OK and Cancel close the form from their own Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.radButton1 = new RadButton();
            this.radButton2 = new RadButton();
            this.radLabel1 = new RadLabel();
            this.radTextBox2 = new RadTextBox();
            this.radListBox1 = new RadListBox();
            this.radButton3 = new RadButton();
            this.radButton4 = new RadButton();
            this.radButton5 = new RadButton();
            this.errorProvider1 = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.radButton1)).BeginInit();
            ((ISupportInitialize)(this.radButton2)).BeginInit();
            ((ISupportInitialize)(this.radLabel1)).BeginInit();
            ((ISupportInitialize)(this.radTextBox2)).BeginInit();
            ((ISupportInitialize)(this.radListBox1)).BeginInit();
            ((ISupportInitialize)(this.radButton3)).BeginInit();
            ((ISupportInitialize)(this.radButton4)).BeginInit();
            ((ISupportInitialize)(this.radButton5)).BeginInit();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = ContentAlignment.MiddleLeft;
            this.radButton1.Location = new Point(275, 390);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new Size(75, 23);
            this.radButton1.TabIndex = 1;
            this.radButton1.Text = "确定";
            this.radButton1.TextAlignment = ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = TextImageRelation.Overlay;
            this.radButton1.Click += new EventHandler(this.radButton1_Click);
            // 
            // radButton2
            // 
            this.radButton2.DisplayStyle = DisplayStyle.ImageAndText;
            this.radButton2.ImageAlignment = ContentAlignment.MiddleLeft;
            this.radButton2.Location = new Point(368, 390);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new Size(75, 23);
            this.radButton2.TabIndex = 1;
            this.radButton2.Text = "取消";
            this.radButton2.TextAlignment = ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = TextImageRelation.Overlay;
            this.radButton2.Click += new EventHandler(this.radButton2_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new Point(24, 23);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new Size(81, 18);
            this.radLabel1.TabIndex = 2;
            this.radLabel1.Text = "数据规范名称";
            this.radLabel1.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // radTextBox2
            // 
            this.radTextBox2.AcceptsReturn = false;
            this.radTextBox2.AcceptsTab = false;
            this.radTextBox2.CharacterCasing = CharacterCasing.Normal;
            this.radTextBox2.HideSelection = true;
            this.radTextBox2.ImeMode = ImeMode.Hangul;
            this.radTextBox2.Location = new Point(107, 19);
            this.radTextBox2.MaxLength = 32767;
            this.radTextBox2.Modified = false;
            this.radTextBox2.Multiline = false;
            this.radTextBox2.Name = "radTextBox2";
            this.radTextBox2.NullText = "";
            this.radTextBox2.Padding = new Padding(2, 2, 2, 3);
            this.radTextBox2.PasswordChar = '\0';
            this.radTextBox2.ReadOnly = false;
            this.radTextBox2.ScrollBars = ScrollBars.None;
            this.radTextBox2.SelectedText = "";
            this.radTextBox2.SelectionLength = 0;
            this.radTextBox2.SelectionStart = 0;
            this.radTextBox2.ShortcutsEnabled = true;
            this.radTextBox2.Size = new Size(199, 21);
            this.radTextBox2.TabIndex = 3;
            this.radTextBox2.TextAlign = HorizontalAlignment.Left;
            this.radTextBox2.WordWrap = true;
            this.radTextBox2.TextChanging += new TextChangingEventHandler(this.radTextBox2_TextChanging);
            // 
            // radListBox1
            // 
            this.radListBox1.Location = new Point(26, 52);
            this.radListBox1.Name = "radListBox1";
            this.radListBox1.Size = new Size(324, 330);
            this.radListBox1.TabIndex = 4;
            this.radListBox1.SelectedIndexChanged += new EventHandler(this.radListBox1_SelectedIndexChanged);
            // 
            // radButton3
            // 
            this.radButton3.DisplayStyle = DisplayStyle.ImageAndText;
            this.radButton3.ImageAlignment = ContentAlignment.MiddleLeft;
            this.radButton3.Location = new Point(376, 54);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new Size(75, 23);
            this.radButton3.TabIndex = 5;
            this.radButton3.Text = "添加";
            this.radButton3.TextAlignment = ContentAlignment.MiddleCenter;
            this.radButton3.TextImageRelation = TextImageRelation.Overlay;
            this.radButton3.Click += new EventHandler(this.radButton3_Click);
            // 
            // radButton4
            // 
            this.radButton4.DisplayStyle = DisplayStyle.ImageAndText;
            this.radButton4.Enabled = false;
            this.radButton4.ImageAlignment = ContentAlignment.MiddleLeft;
            this.radButton4.Location = new Point(376, 94);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new Size(75, 23);
            this.radButton4.TabIndex = 6;
            this.radButton4.Text = "修改";
            this.radButton4.TextAlignment = ContentAlignment.MiddleCenter;
            this.radButton4.TextImageRelation = TextImageRelation.Overlay;
            this.radButton4.Click += new EventHandler(this.radButton4_Click);
            // 
            // radButton5
            // 
            this.radButton5.DisplayStyle = DisplayStyle.ImageAndText;
            this.radButton5.Enabled = false;
            this.radButton5.ImageAlignment = ContentAlignment.MiddleLeft;
            this.radButton5.Location = new Point(376, 134);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new Size(75, 23);
            this.radButton5.TabIndex = 7;
            this.radButton5.Text = "删除";
            this.radButton5.TextAlignment = ContentAlignment.MiddleCenter;
            this.radButton5.TextImageRelation = TextImageRelation.Overlay;
            this.radButton5.Click += new EventHandler(this.radButton5_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // RefFixedListDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(463, 427);
            this.Controls.Add(this.radButton5);
            this.Controls.Add(this.radButton4);
            this.Controls.Add(this.radButton3);
            this.Controls.Add(this.radListBox1);
            this.Controls.Add(this.radTextBox2);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RefFixedListDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "固定列表数据规范";
            this.Load += new EventHandler(this.RefFixedListDlg_Load);
            this.HelpButtonClicked += new CancelEventHandler(this.RefFixedListDlg_HelpButtonClicked);
            ((ISupportInitialize)(this.radButton1)).EndInit();
            ((ISupportInitialize)(this.radButton2)).EndInit();
            ((ISupportInitialize)(this.radLabel1)).EndInit();
            ((ISupportInitialize)(this.radTextBox2)).EndInit();
            ((ISupportInitialize)(this.radListBox1)).EndInit();
            ((ISupportInitialize)(this.radButton3)).EndInit();
            ((ISupportInitialize)(this.radButton4)).EndInit();
            ((ISupportInitialize)(this.radButton5)).EndInit();
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
