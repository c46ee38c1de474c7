namespace ECellDesigner
{
    partial class BusinessRefDlg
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
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.resourceComboBox = new ResourceComboBox();
            this.radListBox1 = new DragListBox();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radListBox2 = new DragListBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.Location = new System.Drawing.Point(335, 451);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(75, 23);
            this.radButton1.TabIndex = 0;
            this.radButton1.Text = "确定";
            this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radButton2
            // 
            this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2.Location = new System.Drawing.Point(443, 451);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(75, 23);
            this.radButton2.TabIndex = 1;
            this.radButton2.Text = "取消";
            this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // radTextBox1
            // 
            this.radTextBox1.AcceptsReturn = false;
            this.radTextBox1.AcceptsTab = false;
            this.radTextBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radTextBox1.HideSelection = true;
            this.radTextBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radTextBox1.Location = new System.Drawing.Point(98, 10);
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
            this.radTextBox1.Size = new System.Drawing.Size(128, 21);
            this.radTextBox1.TabIndex = 2;
            this.radTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTextBox1.WordWrap = true;
            this.radTextBox1.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.radTextBox1_TextChanging);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(12, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(81, 18);
            this.radLabel1.TabIndex = 3;
            this.radLabel1.Text = "数据规范名称";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.resourceComboBox);
            this.groupBox1.Controls.Add(this.radListBox1);
            this.groupBox1.Controls.Add(this.radButton4);
            this.groupBox1.Location = new System.Drawing.Point(12, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(252, 398);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据项";
            // 
            // resourceComboBox
            // 
            this.resourceComboBox.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.resourceComboBox.Location = new System.Drawing.Point(13, 15);
            this.resourceComboBox.Name = "resourceComboBox";
            this.resourceComboBox.SelectText = "";
            this.resourceComboBox.SelectValue = null;
            this.resourceComboBox.Size = new System.Drawing.Size(148, 28);
            this.resourceComboBox.TabIndex = 4;
            // 
            // radListBox1
            // 
            this.radListBox1.AllowDragDropBetweenDragListBoxs = true;
            this.radListBox1.AllowDragInSelf = false;
            this.radListBox1.Location = new System.Drawing.Point(13, 48);
            this.radListBox1.Name = "radListBox1";
            this.radListBox1.Size = new System.Drawing.Size(229, 338);
            this.radListBox1.TabIndex = 3;
            // 
            // radButton4
            // 
            this.radButton4.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton4.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton4.Location = new System.Drawing.Point(167, 18);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(75, 23);
            this.radButton4.TabIndex = 1;
            this.radButton4.Text = "添加计算项";
            this.radButton4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radListBox2);
            this.groupBox2.Location = new System.Drawing.Point(270, 37);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(248, 398);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "排序";
            // 
            // radListBox2
            // 
            this.radListBox2.AllowDragDropBetweenDragListBoxs = true;
            this.radListBox2.AllowDragInSelf = true;
            this.radListBox2.Location = new System.Drawing.Point(11, 18);
            this.radListBox2.Name = "radListBox2";
            this.radListBox2.Size = new System.Drawing.Size(226, 368);
            this.radListBox2.TabIndex = 3;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // BusinessRefDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 486);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radTextBox1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BusinessRefDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "业务数据规范";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.BusinessRefDlg_HelpButtonClicked);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radListBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private Telerik.WinControls.UI.RadButton radButton4;
        private DragListBox radListBox1;
        private DragListBox radListBox2;
        private ResourceComboBox resourceComboBox;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
