namespace ECellDesigner
{
    partial class DeptSettingDlg
    {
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
            this.components = new System.ComponentModel.Container();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox2 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(29, 33);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(31, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "名称";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(29, 111);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(31, 18);
            this.radLabel2.TabIndex = 0;
            this.radLabel2.Text = "描述";
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radTextBox1
            // 
            this.radTextBox1.AcceptsReturn = false;
            this.radTextBox1.AcceptsTab = false;
            this.radTextBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radTextBox1.HideSelection = true;
            this.radTextBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radTextBox1.Location = new System.Drawing.Point(102, 33);
            this.radTextBox1.MaxLength = 32767;
            this.radTextBox1.Modified = false;
            this.radTextBox1.Multiline = false;
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.NullText = "";
            this.radTextBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radTextBox1.PasswordChar = '\0';
            this.radTextBox1.ReadOnly = false;
            this.radTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radTextBox1.SelectedText = "";
            this.radTextBox1.SelectionLength = 0;
            this.radTextBox1.SelectionStart = 0;
            this.radTextBox1.ShortcutsEnabled = true;
            this.radTextBox1.Size = new System.Drawing.Size(149, 21);
            this.radTextBox1.TabIndex = 1;
            this.radTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTextBox1.WordWrap = true;
            this.radTextBox1.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.radTextBox1_TextChanging);
            // 
            // radTextBox2
            // 
            this.radTextBox2.AcceptsReturn = false;
            this.radTextBox2.AcceptsTab = false;
            this.radTextBox2.AutoScroll = true;
            this.radTextBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radTextBox2.HideSelection = true;
            this.radTextBox2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radTextBox2.Location = new System.Drawing.Point(102, 101);
            this.radTextBox2.MaxLength = 32767;
            this.radTextBox2.Modified = false;
            this.radTextBox2.Multiline = true;
            this.radTextBox2.Name = "radTextBox2";
            this.radTextBox2.NullText = "";
            this.radTextBox2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radTextBox2.PasswordChar = '\0';
            this.radTextBox2.ReadOnly = false;
            this.radTextBox2.RootElement.StretchVertically = true;
            this.radTextBox2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radTextBox2.SelectedText = "";
            this.radTextBox2.SelectionLength = 0;
            this.radTextBox2.SelectionStart = 0;
            this.radTextBox2.ShortcutsEnabled = true;
            this.radTextBox2.Size = new System.Drawing.Size(149, 95);
            this.radTextBox2.TabIndex = 1;
            this.radTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTextBox2.WordWrap = true;
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.Location = new System.Drawing.Point(111, 233);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(75, 23);
            this.radButton1.TabIndex = 2;
            this.radButton1.Text = "确定";
            this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radButton2
            // 
            this.radButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2.Location = new System.Drawing.Point(192, 233);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(75, 23);
            this.radButton2.TabIndex = 2;
            this.radButton2.Text = "取消";
            this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // DeptSettingDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 268);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.radTextBox2);
            this.Controls.Add(this.radTextBox1);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeptSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "部门";
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private Telerik.WinControls.UI.RadTextBox radTextBox2;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
