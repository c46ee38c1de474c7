namespace ECellDesigner
{
    partial class FunManagerDlg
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunManagerDlg));
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.btnclose = new Telerik.WinControls.UI.RadButton();
            this.btndelete = new Telerik.WinControls.UI.RadButton();
            this.axCell1 = new AxCELL50Lib_ECELL.AxCell();
            this.radComboBox1 = new Telerik.WinControls.UI.RadComboBox();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.btnsave = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).BeginInit();
            this.radTabStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnclose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btndelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCell1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox1)).BeginInit();
            this.tabItem1.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnsave)).BeginInit();
            this.SuspendLayout();
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.BackColor = System.Drawing.Color.FromArgb(191, 219, 254);
            this.radTabStrip1.Controls.Add(this.btnclose);
            this.radTabStrip1.Controls.Add(this.btndelete);
            this.radTabStrip1.Controls.Add(this.axCell1);
            this.radTabStrip1.Controls.Add(this.radComboBox1);
            this.radTabStrip1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem1});
            this.radTabStrip1.Location = new System.Drawing.Point(-2, -22);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.ScrollOffsetStep = 5;
            this.radTabStrip1.Size = new System.Drawing.Size(650, 388);
            this.radTabStrip1.TabIndex = 0;
            this.radTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.RightBottom;
            this.radTabStrip1.Text = "取数函数";
            // 
            // btnclose
            // 
            this.btnclose.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.btnclose.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.btnclose.Location = new System.Drawing.Point(558, 344);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(75, 23);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnclose.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnclose.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // btndelete
            // 
            this.btndelete.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.btndelete.Enabled = false;
            this.btndelete.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btndelete.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.btndelete.Location = new System.Drawing.Point(558, 300);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(75, 23);
            this.btndelete.TabIndex = 3;
            this.btndelete.Text = "删除";
            this.btndelete.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btndelete.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            this.btndelete.EnabledChanged += new System.EventHandler(this.btndelete_EnabledChanged);
            // 
            // axCell1
            // 
            this.axCell1.Enabled = true;
            this.axCell1.Location = new System.Drawing.Point(23, 62);
            this.axCell1.Name = "axCell1";
            this.axCell1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCell1.OcxState")));
            this.axCell1.Size = new System.Drawing.Size(336, 305);
            this.axCell1.TabIndex = 2;
            this.axCell1.MouseLClick += new AxCELL50Lib_ECELL._DCell2000Events_MouseLClickEventHandler(this.axCell1_MouseLClick);
            // 
            // radComboBox1
            // 
            this.radComboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBox1.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComboBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radComboBox1.Location = new System.Drawing.Point(23, 35);
            this.radComboBox1.MaxLength = 32767;
            this.radComboBox1.Name = "radComboBox1";
            this.radComboBox1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBox1.Size = new System.Drawing.Size(191, 20);
            this.radComboBox1.TabIndex = 1;
            this.radComboBox1.Text = "取数函数";
            // 
            // tabItem1
            // 
            this.tabItem1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem1.CanFocus = true;
            this.tabItem1.Class = "TabItem";
            // 
            // tabItem1.ContentPanel
            // 
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem1.ContentPanel.Controls.Add(this.radButton1);
            this.tabItem1.ContentPanel.Controls.Add(this.btnsave);
            this.tabItem1.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tabItem1.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem1.ContentPanel.Name = "ContentPanel";
            this.tabItem1.ContentPanel.Size = new System.Drawing.Size(648, 365);
            this.tabItem1.ContentPanel.TabIndex = 0;
            this.tabItem1.IsSelected = true;
            this.tabItem1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem1.StretchHorizontally = false;
            this.tabItem1.Text = "tabItem1";
            this.tabItem1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton1.Location = new System.Drawing.Point(237, 10);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(35, 23);
            this.radButton1.TabIndex = 6;
            this.radButton1.Text = "查找";
            this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // btnsave
            // 
            this.btnsave.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.btnsave.Enabled = false;
            this.btnsave.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.btnsave.Location = new System.Drawing.Point(557, 236);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(75, 23);
            this.btnsave.TabIndex = 5;
            this.btnsave.Text = "重命名";
            this.btnsave.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnsave.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // FunManagerDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 363);
            this.Controls.Add(this.radTabStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FunManagerDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "函数管理器";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FunManagerDlg_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FunManager_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).EndInit();
            this.radTabStrip1.ResumeLayout(false);
            this.radTabStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnclose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btndelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCell1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox1)).EndInit();
            this.tabItem1.ContentPanel.ResumeLayout(false);
            this.tabItem1.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnsave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadTabStrip radTabStrip1;
        private Telerik.WinControls.UI.RadComboBox radComboBox1;
        private Telerik.WinControls.UI.TabItem tabItem1;
        private Telerik.WinControls.UI.RadButton btnclose;
        private Telerik.WinControls.UI.RadButton btndelete;
        private AxCELL50Lib_ECELL.AxCell axCell1;
        private Telerik.WinControls.UI.RadButton btnsave;
        private Telerik.WinControls.UI.RadButton radButton1;
    }
}
