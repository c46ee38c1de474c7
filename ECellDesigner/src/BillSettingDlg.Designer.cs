namespace ECellDesigner
{
    partial class BillSettingDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.billRoutineInfoControl1 = new BillRoutineInfoControl();
            this.tabItem2 = new Telerik.WinControls.UI.TabItem();
            this.orgRightControl1 = new OrgRightControl();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.radComboBox1 = new Telerik.WinControls.UI.RadComboBox();
            this.tabItem3 = new Telerik.WinControls.UI.TabItem();
            this.orgRightControl2 = new OrgRightControl();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.radComboBox2 = new Telerik.WinControls.UI.RadComboBox();
            this.tabItem4 = new Telerik.WinControls.UI.TabItem();
            this.orgRightControl3 = new OrgRightControl();
            this.radComboBox3 = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxItem1 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem2 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem3 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem4 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem5 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem6 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radButton5 = new Telerik.WinControls.UI.RadButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).BeginInit();
            this.radTabStrip1.SuspendLayout();
            this.tabItem1.ContentPanel.SuspendLayout();
            this.tabItem2.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox1)).BeginInit();
            this.tabItem3.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox2)).BeginInit();
            this.tabItem4.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton1
            // 
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton1.Location = new System.Drawing.Point(231, 346);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(75, 23);
            this.radButton1.TabIndex = 0;
            this.radButton1.Text = "确定";
            this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // radButton2
            // 
            this.radButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton2.Location = new System.Drawing.Point(329, 346);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(75, 23);
            this.radButton2.TabIndex = 1;
            this.radButton2.Text = "取消";
            this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(254)))));
            this.radTabStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radTabStrip1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem1,
            this.tabItem2,
            this.tabItem3,
            this.tabItem4});
            this.radTabStrip1.Location = new System.Drawing.Point(0, 0);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.ScrollOffsetStep = 5;
            this.radTabStrip1.Size = new System.Drawing.Size(418, 338);
            this.radTabStrip1.TabIndex = 2;
            this.radTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.RightBottom;
            this.radTabStrip1.Text = "radTabStrip1";
            this.radTabStrip1.TabSelected += new Telerik.WinControls.UI.TabEventHandler(this.radTabStrip1_TabSelected);
            // 
            // tabItem1
            // 
            this.tabItem1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem1.CanFocus = true;
            this.tabItem1.Class = "TabItem";
            // 
            // 
            // 
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem1.ContentPanel.Controls.Add(this.billRoutineInfoControl1);
            this.tabItem1.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tabItem1.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem1.ContentPanel.Name = "ContentPanel";
            this.tabItem1.ContentPanel.Size = new System.Drawing.Size(416, 315);
            this.tabItem1.ContentPanel.TabIndex = 0;
            this.tabItem1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem1.StretchHorizontally = false;
            this.tabItem1.Text = "常规";
            this.tabItem1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // billRoutineInfoControl1
            // 
            this.billRoutineInfoControl1.BackColor = System.Drawing.Color.Transparent;
            this.billRoutineInfoControl1.BillName = "radTextBox1";
            this.billRoutineInfoControl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.billRoutineInfoControl1.Location = new System.Drawing.Point(14, 7);
            this.billRoutineInfoControl1.Name = "billRoutineInfoControl1";
            this.billRoutineInfoControl1.Size = new System.Drawing.Size(388, 294);
            this.billRoutineInfoControl1.TabIndex = 0;
            // 
            // tabItem2
            // 
            this.tabItem2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem2.CanFocus = true;
            this.tabItem2.Class = "TabItem";
            // 
            // 
            // 
            this.tabItem2.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem2.ContentPanel.Controls.Add(this.orgRightControl1);
            this.tabItem2.ContentPanel.Controls.Add(this.radButton3);
            this.tabItem2.ContentPanel.Controls.Add(this.radComboBox1);
            this.tabItem2.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tabItem2.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem2.ContentPanel.Name = "ContentPanel";
            this.tabItem2.ContentPanel.Size = new System.Drawing.Size(416, 315);
            this.tabItem2.ContentPanel.TabIndex = 1;
            this.tabItem2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem2.StretchHorizontally = false;
            this.tabItem2.Text = "填报权限";
            this.tabItem2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // orgRightControl1
            // 
            this.orgRightControl1.BackColor = System.Drawing.Color.Transparent;
            this.orgRightControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.orgRightControl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.orgRightControl1.Location = new System.Drawing.Point(0, 36);
            this.orgRightControl1.Name = "orgRightControl1";
            this.orgRightControl1.OrgSet = null;
            this.orgRightControl1.Size = new System.Drawing.Size(416, 279);
            this.orgRightControl1.TabIndex = 2;
            // 
            // radButton3
            // 
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            this.radButton3.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton3.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton3.Location = new System.Drawing.Point(281, 10);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(75, 23);
            this.radButton3.TabIndex = 1;
            this.radButton3.Text = "高级设置";
            this.radButton3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // radComboBox1
            // 
            this.radComboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBox1.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComboBox1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radComboBox1.Location = new System.Drawing.Point(38, 10);
            this.radComboBox1.MaxLength = 32767;
            this.radComboBox1.Name = "radComboBox1";
            // 
            // 
            // 
            this.radComboBox1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBox1.Size = new System.Drawing.Size(154, 20);
            this.radComboBox1.TabIndex = 0;
            this.radComboBox1.SelectedIndexChanged += new System.EventHandler(this.radComboBox1_SelectedIndexChanged);
            // 
            // tabItem3
            // 
            this.tabItem3.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem3.CanFocus = true;
            this.tabItem3.Class = "TabItem";
            // 
            // 
            // 
            this.tabItem3.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem3.ContentPanel.Controls.Add(this.orgRightControl2);
            this.tabItem3.ContentPanel.Controls.Add(this.radButton4);
            this.tabItem3.ContentPanel.Controls.Add(this.radComboBox2);
            this.tabItem3.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tabItem3.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem3.ContentPanel.Name = "ContentPanel";
            this.tabItem3.ContentPanel.Size = new System.Drawing.Size(416, 315);
            this.tabItem3.ContentPanel.TabIndex = 2;
            this.tabItem3.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem3.StretchHorizontally = false;
            this.tabItem3.Text = "查看权限";
            this.tabItem3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // orgRightControl2
            // 
            this.orgRightControl2.BackColor = System.Drawing.Color.Transparent;
            this.orgRightControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.orgRightControl2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.orgRightControl2.Location = new System.Drawing.Point(0, 36);
            this.orgRightControl2.Name = "orgRightControl2";
            this.orgRightControl2.OrgSet = null;
            this.orgRightControl2.Size = new System.Drawing.Size(416, 279);
            this.orgRightControl2.TabIndex = 3;
            // 
            // radButton4
            // 
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            this.radButton4.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton4.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton4.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton4.Location = new System.Drawing.Point(281, 10);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(75, 23);
            this.radButton4.TabIndex = 1;
            this.radButton4.Text = "高级设置";
            this.radButton4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // radComboBox2
            // 
            this.radComboBox2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBox2.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComboBox2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBox2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radComboBox2.Location = new System.Drawing.Point(38, 10);
            this.radComboBox2.MaxLength = 32767;
            this.radComboBox2.Name = "radComboBox2";
            // 
            // 
            // 
            this.radComboBox2.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBox2.Size = new System.Drawing.Size(154, 20);
            this.radComboBox2.TabIndex = 0;
            this.radComboBox2.SelectedIndexChanged += new System.EventHandler(this.radComboBox2_SelectedIndexChanged);
            // 
            // tabItem4
            // 
            this.tabItem4.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem4.CanFocus = true;
            this.tabItem4.Class = "TabItem";
            // 
            // 
            // 
            this.tabItem4.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem4.ContentPanel.Controls.Add(this.orgRightControl3);
            this.tabItem4.ContentPanel.Controls.Add(this.radComboBox3);
            this.tabItem4.ContentPanel.Controls.Add(this.radButton5);
            this.tabItem4.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tabItem4.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem4.ContentPanel.Name = "ContentPanel";
            this.tabItem4.ContentPanel.Size = new System.Drawing.Size(416, 315);
            this.tabItem4.ContentPanel.TabIndex = 3;
            this.tabItem4.IsSelected = true;
            this.tabItem4.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem4.StretchHorizontally = false;
            this.tabItem4.Text = "修改权限";
            this.tabItem4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // orgRightControl3
            // 
            this.orgRightControl3.BackColor = System.Drawing.Color.Transparent;
            this.orgRightControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.orgRightControl3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.orgRightControl3.Location = new System.Drawing.Point(0, 36);
            this.orgRightControl3.Name = "orgRightControl3";
            this.orgRightControl3.OrgSet = null;
            this.orgRightControl3.Size = new System.Drawing.Size(416, 279);
            this.orgRightControl3.TabIndex = 4;
            // 
            // radComboBox3
            // 
            this.radComboBox3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBox3.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComboBox3.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBox3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radComboBox3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem1,
            this.radComboBoxItem2,
            this.radComboBoxItem3,
            this.radComboBoxItem4,
            this.radComboBoxItem5,
            this.radComboBoxItem6});
            this.radComboBox3.Location = new System.Drawing.Point(38, 10);
            this.radComboBox3.MaxLength = 32767;
            this.radComboBox3.Name = "radComboBox3";
            // 
            // 
            // 
            this.radComboBox3.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBox3.Size = new System.Drawing.Size(154, 20);
            this.radComboBox3.TabIndex = 3;
            this.radComboBox3.SelectedIndexChanged += new System.EventHandler(this.radComboBox3_SelectedIndexChanged);
            // 
            // radComboBoxItem1
            // 
            this.radComboBoxItem1.CanFocus = false;
            this.radComboBoxItem1.Tag = "0";
            this.radComboBoxItem1.Text = "不限制";
            // 
            // radComboBoxItem2
            // 
            this.radComboBoxItem2.CanFocus = false;
            this.radComboBoxItem2.Tag = "1";
            this.radComboBoxItem2.Text = "按照部门或岗位职务";
            // 
            // radComboBoxItem3
            // 
            this.radComboBoxItem3.CanFocus = false;
            this.radComboBoxItem3.Tag = "2";
            this.radComboBoxItem3.Text = "仅按照岗位级别";
            // 
            // radComboBoxItem4
            // 
            this.radComboBoxItem4.CanFocus = false;
            this.radComboBoxItem4.Tag = "3";
            this.radComboBoxItem4.Text = "按照部门或岗位级别";
            // 
            // radComboBoxItem5
            // 
            this.radComboBoxItem5.CanFocus = false;
            this.radComboBoxItem5.Tag = "4";
            this.radComboBoxItem5.Text = "按照组－职务";
            // 
            // radComboBoxItem6
            // 
            this.radComboBoxItem6.CanFocus = false;
            this.radComboBoxItem6.Tag = "5";
            this.radComboBoxItem6.Text = "与查看权限相同";
            // 
            // radButton5
            // 
            this.radButton5.Click += new System.EventHandler(this.radButton5_Click);
            this.radButton5.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton5.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton5.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton5.Location = new System.Drawing.Point(281, 10);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new System.Drawing.Size(75, 23);
            this.radButton5.TabIndex = 2;
            this.radButton5.Text = "高级设置";
            this.radButton5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // BillSettingDlg
            // 
            this.AcceptButton = this.radButton1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.radButton2;
            this.ClientSize = new System.Drawing.Size(418, 379);
            this.Controls.Add(this.radTabStrip1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "表单设置";
            this.Load += new System.EventHandler(this.BillSettingDlg_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.BillSettingDlg_HelpButtonClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BillSettingDlg_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).EndInit();
            this.radTabStrip1.ResumeLayout(false);
            this.tabItem1.ContentPanel.ResumeLayout(false);
            this.tabItem2.ContentPanel.ResumeLayout(false);
            this.tabItem2.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox1)).EndInit();
            this.tabItem3.ContentPanel.ResumeLayout(false);
            this.tabItem3.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox2)).EndInit();
            this.tabItem4.ContentPanel.ResumeLayout(false);
            this.tabItem4.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.RadTabStrip radTabStrip1;
        private Telerik.WinControls.UI.TabItem tabItem1;
        private Telerik.WinControls.UI.TabItem tabItem2;
        private Telerik.WinControls.UI.TabItem tabItem3;
        private Telerik.WinControls.UI.TabItem tabItem4;
        private BillRoutineInfoControl billRoutineInfoControl1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Telerik.WinControls.UI.RadButton radButton3;
        private Telerik.WinControls.UI.RadComboBox radComboBox1;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem1;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem2;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem3;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem4;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem5;
        private OrgRightControl orgRightControl1;
        private OrgRightControl orgRightControl2;
        private Telerik.WinControls.UI.RadButton radButton4;
        private Telerik.WinControls.UI.RadComboBox radComboBox2;
        private OrgRightControl orgRightControl3;
        private Telerik.WinControls.UI.RadComboBox radComboBox3;
        private Telerik.WinControls.UI.RadButton radButton5;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem6;
        private System.Windows.Forms.Timer timer1;
    }
}
