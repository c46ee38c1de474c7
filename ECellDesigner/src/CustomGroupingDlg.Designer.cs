namespace ECellDesigner
{
    partial class CustomGroupingDlg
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.radComBDataItem = new Telerik.WinControls.UI.RadComboBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radTxtGroupName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.dataGVGroups = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radComBDataItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtGroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGVGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).BeginInit();
            this.SuspendLayout();
            // 
            // radComBDataItem
            // 
            this.radComBDataItem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComBDataItem.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComBDataItem.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radComBDataItem.Location = new System.Drawing.Point(121, 45);
            this.radComBDataItem.MaxLength = 32767;
            this.radComBDataItem.Name = "radComBDataItem";
            this.radComBDataItem.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComBDataItem.Size = new System.Drawing.Size(173, 20);
            this.radComBDataItem.TabIndex = 4;
            this.radComBDataItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radComBDataItem_KeyPress);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(19, 24);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(93, 18);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "自定义组名称：";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radTxtGroupName
            // 
            this.radTxtGroupName.AcceptsReturn = false;
            this.radTxtGroupName.AcceptsTab = false;
            this.radTxtGroupName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radTxtGroupName.HideSelection = true;
            this.radTxtGroupName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radTxtGroupName.Location = new System.Drawing.Point(121, 16);
            this.radTxtGroupName.MaxLength = 32767;
            this.radTxtGroupName.Modified = false;
            this.radTxtGroupName.Multiline = false;
            this.radTxtGroupName.Name = "radTxtGroupName";
            this.radTxtGroupName.NullText = "";
            this.radTxtGroupName.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radTxtGroupName.PasswordChar = '\0';
            this.radTxtGroupName.ReadOnly = false;
            this.radTxtGroupName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radTxtGroupName.SelectedText = "";
            this.radTxtGroupName.SelectionLength = 0;
            this.radTxtGroupName.SelectionStart = 0;
            this.radTxtGroupName.ShortcutsEnabled = true;
            this.radTxtGroupName.Size = new System.Drawing.Size(173, 21);
            this.radTxtGroupName.TabIndex = 6;
            this.radTxtGroupName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTxtGroupName.WordWrap = true;
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(19, 48);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(93, 18);
            this.radLabel2.TabIndex = 6;
            this.radLabel2.Text = "自定义数据项：";
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.Location = new System.Drawing.Point(321, 336);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(75, 23);
            this.radButton1.TabIndex = 8;
            this.radButton1.Text = "确定";
            this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radButton2
            // 
            this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2.Location = new System.Drawing.Point(424, 336);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(75, 23);
            this.radButton2.TabIndex = 9;
            this.radButton2.Text = "取消";
            this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // dataGVGroups
            // 
            this.dataGVGroups.AllowUserToAddRows = false;
            this.dataGVGroups.BackgroundColor = System.Drawing.Color.White;
            this.dataGVGroups.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGVGroups.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGVGroups.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGVGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGVGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column5,
            this.Column3,
            this.Column4});
            this.dataGVGroups.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dataGVGroups.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.dataGVGroups.Location = new System.Drawing.Point(22, 93);
            this.dataGVGroups.MultiSelect = false;
            this.dataGVGroups.Name = "dataGVGroups";
            this.dataGVGroups.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.dataGVGroups.RowHeadersWidth = 20;
            this.dataGVGroups.RowTemplate.Height = 23;
            this.dataGVGroups.Size = new System.Drawing.Size(512, 218);
            this.dataGVGroups.TabIndex = 11;
            this.dataGVGroups.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGVGroups_CellValueChanged);
            this.dataGVGroups.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGVGroups_CellClick);
            // 
            // Column1
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column1.HeaderText = "自定义组名";
            this.Column1.Name = "Column1";
            // 
            // Column5
            // 
            this.Column5.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Column5.HeaderText = "条件";
            this.Column5.Items.AddRange(new object[] {
            "等于",
            "不等于",
            "大于",
            "大于或等于",
            "小于",
            "小于或等于",
            "包含",
            "介于",
            "不介于"});
            this.Column5.MaxDropDownItems = 20;
            this.Column5.Name = "Column5";
            this.Column5.Width = 90;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "值1(可用\",\"隔开)";
            this.Column3.Name = "Column3";
            this.Column3.Width = 140;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "值2";
            this.Column4.Name = "Column4";
            this.Column4.Width = 140;
            // 
            // radButton3
            // 
            this.radButton3.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton3.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton3.Location = new System.Drawing.Point(146, 336);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(75, 23);
            this.radButton3.TabIndex = 9;
            this.radButton3.Text = "删除行";
            this.radButton3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // radButton4
            // 
            this.radButton4.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton4.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton4.Location = new System.Drawing.Point(46, 336);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(75, 23);
            this.radButton4.TabIndex = 10;
            this.radButton4.Text = "添加行";
            this.radButton4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            // 
            // CustomGroupingDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 383);
            this.Controls.Add(this.radButton4);
            this.Controls.Add(this.radButton3);
            this.Controls.Add(this.dataGVGroups);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radTxtGroupName);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radComBDataItem);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomGroupingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "radRibbonBar1";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CustomGroupingDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radComBDataItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtGroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGVGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadComboBox radComBDataItem;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTextBox radTxtGroupName;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private System.Windows.Forms.DataGridView dataGVGroups;
        private Telerik.WinControls.UI.RadButton radButton3;
        private Telerik.WinControls.UI.RadButton radButton4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
    }
}
