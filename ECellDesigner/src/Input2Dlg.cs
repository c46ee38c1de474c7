/*
 * A reusable modal dialog that collects one or two input values, each of which can be typed text,
 * a system function picked from a menu, or a user function created through SetAutoNumberDlg.
 * Singleton keeps one form and reconfigures it on every call, storing the IUserFun used for
 * lookups and deletions. Each input pairs its text box with a function id: while the id is set,
 * Input1/Input2 return the id string instead of the box text, and any text change drops the id.
 * ValueType turns such a returned string back into a kind: constant, system function or user
 * function id.
 */
namespace ECellDesigner
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    public class Input2Dlg : Form
    {
        /// <summary>
        /// Created on first use and kept afterwards; IniInput2 does not reset _funid1/_funid2
        /// itself, so a function id can carry over into the next use unless a text change clears
        /// it.
        /// </summary>
        private static Input2Dlg s_instance;
        private IUserFun _iuserFun;

        /// <summary>
        /// The constructor runs once, so the menus list the system functions known at the first
        /// call. An nInputCount of 1 hides the second row, and any other value shows it.
        /// </summary>
        public static Input2Dlg Singleton(int nInputCount, IUserFun iuf)
        {
            if (s_instance == null)
            {
                s_instance = new Input2Dlg();
            }

            s_instance.IniInput2(nInputCount, iuf);

            return s_instance;
        }

        /// <summary>
        /// Id of the user function behind each input; Guid.Empty means the box holds plain text.
        /// </summary>
        private Guid _funid1 = Guid.Empty;
        private Guid _funid2 = Guid.Empty;

        private Input2Dlg()
        {
            InitializeComponent();
            // Both buttons get the same menu layout, and each item's Tag points back to its own
            // button so the shared click handlers know which input to fill.
            initComboBox(this.radDropDownButton1);
            initComboBox(this.radDropDownButton2);
        }

        public void IniInput2(int nInputCount, IUserFun iuf)
        {
            this.radTextBox1.Text = "";
            this.radTextBox2.Text = "";

            if (nInputCount == 1)
            {
                this.radDropDownButton2.Visible = false;
                this.radTextBox2.Visible = false;
                this.radLabel3.Visible = false;
                this.radLabel2.Visible = false;
            }
            else
            {
                this.radDropDownButton2.Visible = true;
                this.radTextBox2.Visible = true;
                this.radLabel3.Visible = true;
                this.radLabel2.Visible = true;
            }
            _iuserFun = iuf;
        }

        private void initComboBox(RadDropDownButton radDropDownButton)
        {
            RadMenuItem rmi;
            foreach (FunctionDetail fund in MainForm.Instance.GetNoParamSysFun())
            {
                rmi = new RadMenuItem(fund.FunctionName);
                rmi.Click += new EventHandler(cbi_Click);
                rmi.Tag = radDropDownButton;
                (radDropDownButton).Items.Add(rmi);
            }
            (radDropDownButton).Items.Add(new RadMenuSeparatorItem());

            rmi = new RadMenuItem("取数函数");
            rmi.Click += new EventHandler(tishu_Click);
            rmi.Tag = radDropDownButton;
            (radDropDownButton).Items.Add(rmi);
        }

        /// <summary>
        /// 输入类型 0 常数 1 系统函数 2自定义函数
        /// </summary>
        static public short ValueType(string ss)
        {
            // Order matters: a system function name wins first; otherwise a string that parses as
            // a Guid counts as a user function id; anything else, such as "12.5", makes the Guid
            // constructor throw and is a constant (0).
            if (MainForm.Instance.IsSysFun(ss))
            {
                return 1;
            }
            try
            {
                Guid gg = new Guid(ss);
                return 2;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private void cbi_Click(object sender, EventArgs e)
        {
            RadMenuItem menuItem = sender as RadMenuItem;
            RadDropDownButton rddb = menuItem.Tag as RadDropDownButton;
            // Any item whose Tag is not radDropDownButton1 fills the second input.
            if (rddb == radDropDownButton1)
            {
                // Goes through the Input1 setter: a function name does not parse as a Guid, so the
                // catch branch stores it as plain text with no id.
                Input1 = menuItem.Text;
            }
            else
            {
                Input2 = menuItem.Text;
            }
        }

        private void tishu_Click(object sender, EventArgs e)
        {
            RadMenuItem menuItem = sender as RadMenuItem;
            RadDropDownButton rddb = menuItem.Tag as RadDropDownButton;

            // The dialog creates the user function; on OK its FunInfo supplies the name shown and
            // the id kept.
            SetAutoNumberDlg sad = new SetAutoNumberDlg(_iuserFun);
            sad.IsUsedForReport = true;
            if (sad.ShowDialog(this) == DialogResult.OK)
            {
                if (rddb == radDropDownButton1)
                {
                    // The text is assigned before the id, so the TextChanged reset runs first and
                    // the new id assigned below is the one kept.
                    this.radTextBox1.Text = sad.FunInfo.Name;
                    if (_funid1 != Guid.Empty)
                    {
                        _iuserFun.DelteByFunId(_funid1);
                    }
                    _funid1 = sad.FunInfo.Id;
                }
                else
                {
                    this.radTextBox2.Text = sad.FunInfo.Name;
                    if (_funid2 != Guid.Empty)
                    {
                        _iuserFun.DelteByFunId(_funid2);
                    }
                    _funid2 = sad.FunInfo.Id;
                }
            }
        }

        public string Title
        {
            set
            {
                this.radLabel1.Text = value;
            }
        }

        public string Input1
        {
            get
            {
                // A linked function wins over the visible name, so the caller gets the Guid
                // string, which ValueType classifies as 2.
                if (_funid1 != Guid.Empty)
                {
                    return _funid1.ToString();
                }
                return this.radTextBox1.Text;
            }
            set
            {
                // A Guid string is looked up through _iuserFun, and the box shows the name of the
                // first entry in UserFunList. If the lookup returns null, nothing changes. Any
                // exception, whether from Guid parsing or from the lookup, makes the value plain
                // text.
                try
                {
                    Guid gg = new Guid(value);
                    UserFunInfo ufi = _iuserFun.GetUserFunByFunID(gg);

                    if (ufi != null)
                    {
                        this.radTextBox1.Text = ufi.UserFunList[0].Name;
                        // Set after the text so the TextChanged handler cannot erase it.
                        _funid1 = ufi.UserFunList[0].Id;
                    }
                }
                catch (Exception)
                {
                    _funid1 = Guid.Empty;
                    this.radTextBox1.Text = value;
                }
            }
        }

        public string Input2
        {
            get
            {
                if (_funid2 != Guid.Empty)
                {
                    return _funid2.ToString();
                }
                return this.radTextBox2.Text;
            }
            set
            {
                try
                {
                    // Same resolution as Input1, applied to the second row.
                    Guid gg = new Guid(value);
                    UserFunInfo ufi = _iuserFun.GetUserFunByFunID(gg);
                    if (ufi != null)
                    {
                        this.radTextBox2.Text = ufi.UserFunList[0].Name;
                        _funid2 = ufi.UserFunList[0].Id;
                    }
                }
                catch (Exception)
                {
                    this.radTextBox2.Text = value;
                    _funid2 = Guid.Empty;
                }
            }
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            // Callers read Input1/Input2 after ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void radTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Any text change, whether typed or assigned in code, unlinks the function, so the
            // getter then returns the typed text.
            _funid1 = Guid.Empty;
        }

        private void radTextBox2_TextChanged(object sender, EventArgs e)
        {
            _funid2 = Guid.Empty;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radButton1 = new RadButton();
            this.radButton2 = new RadButton();
            this.radLabel1 = new RadLabel();
            this.radDropDownButton1 = new RadDropDownButton();
            this.radTextBox1 = new RadTextBox();
            this.radTextBox2 = new RadTextBox();
            this.radDropDownButton2 = new RadDropDownButton();
            this.radLabel2 = new RadLabel();
            this.radLabel3 = new RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = ContentAlignment.MiddleLeft;
            this.radButton1.Location = new Point(179, 152);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new Size(75, 23);
            this.radButton1.TabIndex = 3;
            this.radButton1.Text = "确定";
            this.radButton1.TextAlignment = ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = TextImageRelation.Overlay;
            this.radButton1.Click += new EventHandler(this.radButton1_Click);
            // 
            // radButton2
            // 
            this.radButton2.DialogResult = DialogResult.Cancel;
            this.radButton2.DisplayStyle = DisplayStyle.ImageAndText;
            this.radButton2.ImageAlignment = ContentAlignment.MiddleLeft;
            this.radButton2.Location = new Point(273, 152);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new Size(75, 23);
            this.radButton2.TabIndex = 4;
            this.radButton2.Text = "取消";
            this.radButton2.TextAlignment = ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = TextImageRelation.Overlay;
            this.radButton2.Click += new EventHandler(this.radButton2_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.AutoSize = false;
            this.radLabel1.Location = new Point(13, 11);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new Size(107, 16);
            this.radLabel1.TabIndex = 30;
            this.radLabel1.Text = "radLabel1";
            this.radLabel1.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // radDropDownButton1
            // 
            this.radDropDownButton1.DisplayStyle = DisplayStyle.ImageAndText;
            this.radDropDownButton1.DropDownDirection = RadDirection.Down;
            this.radDropDownButton1.ImageAlignment = ContentAlignment.MiddleLeft;
            this.radDropDownButton1.Location = new Point(259, 48);
            this.radDropDownButton1.Name = "radDropDownButton1";
            this.radDropDownButton1.Size = new Size(88, 18);
            this.radDropDownButton1.TabIndex = 7;
            this.radDropDownButton1.Text = "高级";
            this.radDropDownButton1.TextAlignment = ContentAlignment.MiddleCenter;
            this.radDropDownButton1.TextImageRelation = TextImageRelation.Overlay;
            // 
            // radTextBox1
            // 
            this.radTextBox1.AcceptsReturn = false;
            this.radTextBox1.AcceptsTab = false;
            this.radTextBox1.CharacterCasing = CharacterCasing.Normal;
            this.radTextBox1.HideSelection = true;
            this.radTextBox1.ImeMode = ImeMode.Hangul;
            this.radTextBox1.Location = new Point(61, 46);
            this.radTextBox1.MaxLength = 32767;
            this.radTextBox1.Modified = false;
            this.radTextBox1.Multiline = false;
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.NullText = "";
            this.radTextBox1.Padding = new Padding(2, 2, 2, 3);
            this.radTextBox1.PasswordChar = '\0';
            this.radTextBox1.ReadOnly = false;
            this.radTextBox1.ScrollBars = ScrollBars.None;
            this.radTextBox1.SelectedText = "";
            this.radTextBox1.SelectionLength = 0;
            this.radTextBox1.SelectionStart = 0;
            this.radTextBox1.ShortcutsEnabled = true;
            this.radTextBox1.Size = new Size(171, 21);
            this.radTextBox1.TabIndex = 1;
            this.radTextBox1.TextAlign = HorizontalAlignment.Left;
            this.radTextBox1.WordWrap = true;
            this.radTextBox1.TextChanged += new EventHandler(this.radTextBox1_TextChanged);
            // 
            // radTextBox2
            // 
            this.radTextBox2.AcceptsReturn = false;
            this.radTextBox2.AcceptsTab = false;
            this.radTextBox2.CharacterCasing = CharacterCasing.Normal;
            this.radTextBox2.HideSelection = true;
            this.radTextBox2.ImeMode = ImeMode.Hangul;
            this.radTextBox2.Location = new Point(62, 93);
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
            this.radTextBox2.Size = new Size(171, 21);
            this.radTextBox2.TabIndex = 2;
            this.radTextBox2.TextAlign = HorizontalAlignment.Left;
            this.radTextBox2.WordWrap = true;
            this.radTextBox2.TextChanged += new EventHandler(this.radTextBox2_TextChanged);
            // 
            // radDropDownButton2
            // 
            this.radDropDownButton2.DisplayStyle = DisplayStyle.ImageAndText;
            this.radDropDownButton2.DropDownDirection = RadDirection.Down;
            this.radDropDownButton2.ImageAlignment = ContentAlignment.MiddleLeft;
            this.radDropDownButton2.Location = new Point(259, 95);
            this.radDropDownButton2.Name = "radDropDownButton2";
            this.radDropDownButton2.Size = new Size(88, 18);
            this.radDropDownButton2.TabIndex = 8;
            this.radDropDownButton2.Text = "高级";
            this.radDropDownButton2.TextAlignment = ContentAlignment.MiddleCenter;
            this.radDropDownButton2.TextImageRelation = TextImageRelation.Overlay;
            // 
            // radLabel2
            // 
            this.radLabel2.AutoSize = false;
            this.radLabel2.Location = new Point(13, 49);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new Size(42, 16);
            this.radLabel2.TabIndex = 30;
            this.radLabel2.Text = "参数1";
            this.radLabel2.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // radLabel3
            // 
            this.radLabel3.AutoSize = false;
            this.radLabel3.Location = new Point(13, 96);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new Size(43, 16);
            this.radLabel3.TabIndex = 30;
            this.radLabel3.Text = "参数2";
            this.radLabel3.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // Input2Dlg
            // 
            this.AcceptButton = this.radButton1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.radButton2;
            this.ClientSize = new Size(364, 186);
            this.Controls.Add(this.radTextBox2);
            this.Controls.Add(this.radTextBox1);
            this.Controls.Add(this.radDropDownButton2);
            this.Controls.Add(this.radDropDownButton1);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Input2Dlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请输入";
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private RadButton radButton1;
        private RadButton radButton2;
        private RadLabel radLabel1;
        private RadDropDownButton radDropDownButton1;
        private RadTextBox radTextBox1;
        private RadTextBox radTextBox2;
        private RadDropDownButton radDropDownButton2;
        private RadLabel radLabel2;
        private RadLabel radLabel3;
    }
}
