namespace ECellDesigner
{
    partial class ManageDataItemDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageDataItemDlg));
            this.axCell1 = new AxCELL50Lib_ECELL.AxCell();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.radButton5 = new Telerik.WinControls.UI.RadButton();
            this.radButton6 = new Telerik.WinControls.UI.RadButton();
            this.radListBox1 = new Telerik.WinControls.UI.RadListBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radButton7 = new Telerik.WinControls.UI.RadButton();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.axCell1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // axCell1
            // 
            this.axCell1.Enabled = true;
            this.axCell1.Location = new System.Drawing.Point(222, 12);
            this.axCell1.Name = "axCell1";
            this.axCell1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCell1.OcxState")));
            this.axCell1.Size = new System.Drawing.Size(489, 400);
            this.axCell1.TabIndex = 0;
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton1.Location = new System.Drawing.Point(544, 431);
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
            this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton2.Location = new System.Drawing.Point(636, 431);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(75, 23);
            this.radButton2.TabIndex = 2;
            this.radButton2.Text = "取消";
            this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // radButton3
            // 
            this.radButton3.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton3.Enabled = false;
            this.radButton3.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton3.Location = new System.Drawing.Point(12, 431);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(75, 23);
            this.radButton3.TabIndex = 3;
            this.radButton3.Text = "删除表";
            this.radButton3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // radButton4
            // 
            this.radButton4.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton4.Enabled = false;
            this.radButton4.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton4.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton4.Location = new System.Drawing.Point(104, 431);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(75, 23);
            this.radButton4.TabIndex = 3;
            this.radButton4.Text = "修改表名";
            this.radButton4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            // 
            // radButton5
            // 
            this.radButton5.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton5.Enabled = false;
            this.radButton5.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton5.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton5.Location = new System.Drawing.Point(325, 431);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new System.Drawing.Size(75, 23);
            this.radButton5.TabIndex = 3;
            this.radButton5.Text = "删除数据项";
            this.radButton5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton5.Click += new System.EventHandler(this.radButton5_Click);
            // 
            // radButton6
            // 
            this.radButton6.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton6.Enabled = false;
            this.radButton6.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton6.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton6.Location = new System.Drawing.Point(222, 431);
            this.radButton6.Name = "radButton6";
            this.radButton6.Size = new System.Drawing.Size(84, 23);
            this.radButton6.TabIndex = 3;
            this.radButton6.Text = "修改数据项名";
            this.radButton6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton6.Click += new System.EventHandler(this.radButton6_Click);
            // 
            // radListBox1
            // 
            this.radListBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radListBox1.Location = new System.Drawing.Point(12, 35);
            this.radListBox1.Name = "radListBox1";
            this.radListBox1.Size = new System.Drawing.Size(182, 377);
            this.radListBox1.TabIndex = 4;
            this.radListBox1.SelectedIndexChanged += new System.EventHandler(this.radListBox1_SelectedIndexChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel1.Location = new System.Drawing.Point(12, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(81, 18);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "请选择数据表";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radButton7
            // 
            this.radButton7.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton7.Enabled = false;
            this.radButton7.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton7.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton7.Location = new System.Drawing.Point(417, 431);
            this.radButton7.Name = "radButton7";
            this.radButton7.Size = new System.Drawing.Size(75, 23);
            this.radButton7.TabIndex = 6;
            this.radButton7.Text = "移动数据项";
            this.radButton7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton7.Click += new System.EventHandler(this.radButton7_Click);
            // 
            // radTextBox1
            // 
            this.radTextBox1.AcceptsReturn = false;
            this.radTextBox1.AcceptsTab = false;
            this.radTextBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radTextBox1.HideSelection = true;
            this.radTextBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radTextBox1.Location = new System.Drawing.Point(459, 415);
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
            this.radTextBox1.Size = new System.Drawing.Size(24, 21);
            this.radTextBox1.TabIndex = 7;
            this.radTextBox1.Text = "radTextBox1";
            this.radTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTextBox1.Visible = false;
            this.radTextBox1.WordWrap = true;
            this.radTextBox1.TextChanged += new System.EventHandler(this.radTextBox1_TextChanged);
            // 
            // ManageDataItemDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 466);
            this.Controls.Add(this.radTextBox1);
            this.Controls.Add(this.radButton7);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radListBox1);
            this.Controls.Add(this.radButton6);
            this.Controls.Add(this.radButton5);
            this.Controls.Add(this.radButton4);
            this.Controls.Add(this.radButton3);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.axCell1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageDataItemDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "管理数据项";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ManageDataItemDlg_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageDataItemDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.axCell1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private AxCELL50Lib_ECELL.AxCell axCell1;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.RadButton radButton3;
        private Telerik.WinControls.UI.RadButton radButton4;
        private Telerik.WinControls.UI.RadButton radButton5;
        private Telerik.WinControls.UI.RadButton radButton6;
        private Telerik.WinControls.UI.RadListBox radListBox1;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton radButton7;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
    }
}
