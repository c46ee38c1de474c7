namespace ECellDesigner
{
    partial class DesignerPurviewDlg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.radCheckBox1 = new Telerik.WinControls.UI.RadCheckBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabItem2 = new Telerik.WinControls.UI.TabItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radListBox1 = new ECellDesigner.DragListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.radCheckBox2 = new Telerik.WinControls.UI.RadCheckBox();
            this.tabItem3 = new Telerik.WinControls.UI.TabItem();
            this.radCheckBox6 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox5 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox4 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox3 = new Telerik.WinControls.UI.RadCheckBox();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).BeginInit();
            this.radTabStrip1.SuspendLayout();
            this.tabItem1.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabItem2.ContentPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox2)).BeginInit();
            this.tabItem3.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            this.SuspendLayout();
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(254)))));
            this.radTabStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem1,
            this.tabItem2,
            this.tabItem3});
            this.radTabStrip1.Location = new System.Drawing.Point(0, 0);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.ScrollOffsetStep = 5;
            this.radTabStrip1.Size = new System.Drawing.Size(490, 280);
            this.radTabStrip1.TabIndex = 0;
            this.radTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.RightBottom;
            this.radTabStrip1.Text = "radTabStrip1";
            // 
            // tabItem1
            // 
            this.tabItem1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem1.CanFocus = true;
            this.tabItem1.Class = "TabItem";
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem1.ContentPanel.Controls.Add(this.radCheckBox1);
            this.tabItem1.ContentPanel.Controls.Add(this.dataGridView1);
            this.tabItem1.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem1.ContentPanel.Name = "ContentPanel";
            this.tabItem1.ContentPanel.Size = new System.Drawing.Size(488, 257);
            this.tabItem1.ContentPanel.TabIndex = 0;
            this.tabItem1.IsSelected = true;
            this.tabItem1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem1.StretchHorizontally = false;
            this.tabItem1.Text = "业务包权限";
            this.tabItem1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radCheckBox1
            // 
            this.radCheckBox1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radCheckBox1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radCheckBox1.IsChecked = false;
            this.radCheckBox1.Location = new System.Drawing.Point(18, 12);
            this.radCheckBox1.Name = "radCheckBox1";
            this.radCheckBox1.Size = new System.Drawing.Size(46, 18);
            this.radCheckBox1.TabIndex = 1;
            this.radCheckBox1.Text = "全部";
            this.radCheckBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radCheckBox1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radCheckBox1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radCheckBox1.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox1_ToggleStateChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.dataGridView1.GridColor = System.Drawing.Color.White;
            this.dataGridView1.Location = new System.Drawing.Point(17, 36);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(452, 205);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "业务包";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 150;
            // 
            // Column2
            // 
            this.Column2.FalseValue = "false";
            this.Column2.HeaderText = "设计";
            this.Column2.Name = "Column2";
            this.Column2.TrueValue = "true";
            this.Column2.Width = 47;
            // 
            // Column3
            // 
            this.Column3.FalseValue = "false";
            this.Column3.HeaderText = "导出";
            this.Column3.Name = "Column3";
            this.Column3.TrueValue = "true";
            this.Column3.Width = 47;
            // 
            // Column4
            // 
            this.Column4.FalseValue = "false";
            this.Column4.HeaderText = "导入";
            this.Column4.Name = "Column4";
            this.Column4.TrueValue = "true";
            this.Column4.Width = 47;
            // 
            // Column5
            // 
            this.Column5.FalseValue = "false";
            this.Column5.HeaderText = "删除";
            this.Column5.Name = "Column5";
            this.Column5.TrueValue = "true";
            this.Column5.Width = 47;
            // 
            // Column6
            // 
            this.Column6.FalseValue = "false";
            this.Column6.HeaderText = "备份";
            this.Column6.Name = "Column6";
            this.Column6.TrueValue = "true";
            this.Column6.Width = 47;
            // 
            // Column7
            // 
            this.Column7.FalseValue = "false";
            this.Column7.HeaderText = "恢复";
            this.Column7.Name = "Column7";
            this.Column7.TrueValue = "true";
            this.Column7.Width = 47;
            // 
            // tabItem2
            // 
            this.tabItem2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem2.CanFocus = true;
            this.tabItem2.Class = "TabItem";
            this.tabItem2.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem2.ContentPanel.Controls.Add(this.groupBox2);
            this.tabItem2.ContentPanel.Controls.Add(this.groupBox1);
            this.tabItem2.ContentPanel.Controls.Add(this.radCheckBox2);
            this.tabItem2.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem2.ContentPanel.Name = "ContentPanel";
            this.tabItem2.ContentPanel.Size = new System.Drawing.Size(488, 257);
            this.tabItem2.ContentPanel.TabIndex = 1;
            this.tabItem2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem2.StretchHorizontally = false;
            this.tabItem2.Text = "组织结构权限";
            this.tabItem2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radListBox1);
            this.groupBox2.Location = new System.Drawing.Point(252, 41);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(225, 204);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "组";
            // 
            // radListBox1
            // 
            this.radListBox1.AllowDragDropBetweenDragListBoxs = false;
            this.radListBox1.AllowDragInSelf = false;
            this.radListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radListBox1.Location = new System.Drawing.Point(3, 17);
            this.radListBox1.Name = "radListBox1";
            this.radListBox1.Size = new System.Drawing.Size(219, 184);
            this.radListBox1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radTreeView1);
            this.groupBox1.Location = new System.Drawing.Point(26, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 204);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "部门";
            // 
            // radTreeView1
            // 
            this.radTreeView1.AccessibleName = "RadTreeView";
            this.radTreeView1.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.radTreeView1.BackColor = System.Drawing.Color.Transparent;
            this.radTreeView1.CheckBoxes = true;
            this.radTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTreeView1.Font = new System.Drawing.Font("Tahoma", 8.6F);
            this.radTreeView1.Location = new System.Drawing.Point(3, 17);
            this.radTreeView1.Name = "radTreeView1";
            this.radTreeView1.Size = new System.Drawing.Size(214, 184);
            this.radTreeView1.TabIndex = 0;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.TriStateMode = true;
            // 
            // radCheckBox2
            // 
            this.radCheckBox2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radCheckBox2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radCheckBox2.IsChecked = false;
            this.radCheckBox2.Location = new System.Drawing.Point(44, 17);
            this.radCheckBox2.Name = "radCheckBox2";
            this.radCheckBox2.Size = new System.Drawing.Size(46, 18);
            this.radCheckBox2.TabIndex = 0;
            this.radCheckBox2.Text = "全部";
            this.radCheckBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radCheckBox2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radCheckBox2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radCheckBox2.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox2_ToggleStateChanged);
            // 
            // tabItem3
            // 
            this.tabItem3.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem3.CanFocus = true;
            this.tabItem3.Class = "TabItem";
            this.tabItem3.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem3.ContentPanel.Controls.Add(this.radCheckBox6);
            this.tabItem3.ContentPanel.Controls.Add(this.radCheckBox5);
            this.tabItem3.ContentPanel.Controls.Add(this.radCheckBox4);
            this.tabItem3.ContentPanel.Controls.Add(this.radCheckBox3);
            this.tabItem3.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem3.ContentPanel.Name = "ContentPanel";
            this.tabItem3.ContentPanel.Size = new System.Drawing.Size(488, 257);
            this.tabItem3.ContentPanel.TabIndex = 2;
            this.tabItem3.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem3.StretchHorizontally = false;
            this.tabItem3.Text = "系统服务";
            this.tabItem3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radCheckBox6
            // 
            this.radCheckBox6.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radCheckBox6.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radCheckBox6.IsChecked = false;
            this.radCheckBox6.Location = new System.Drawing.Point(85, 183);
            this.radCheckBox6.Name = "radCheckBox6";
            this.radCheckBox6.Size = new System.Drawing.Size(71, 18);
            this.radCheckBox6.TabIndex = 0;
            this.radCheckBox6.Text = "系统参数";
            this.radCheckBox6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radCheckBox6.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radCheckBox6.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radCheckBox5
            // 
            this.radCheckBox5.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radCheckBox5.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radCheckBox5.IsChecked = false;
            this.radCheckBox5.Location = new System.Drawing.Point(85, 135);
            this.radCheckBox5.Name = "radCheckBox5";
            this.radCheckBox5.Size = new System.Drawing.Size(71, 18);
            this.radCheckBox5.TabIndex = 0;
            this.radCheckBox5.Text = "短信服务";
            this.radCheckBox5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radCheckBox5.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radCheckBox5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radCheckBox4
            // 
            this.radCheckBox4.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radCheckBox4.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radCheckBox4.IsChecked = false;
            this.radCheckBox4.Location = new System.Drawing.Point(85, 91);
            this.radCheckBox4.Name = "radCheckBox4";
            this.radCheckBox4.Size = new System.Drawing.Size(71, 18);
            this.radCheckBox4.TabIndex = 0;
            this.radCheckBox4.Text = "邮件服务";
            this.radCheckBox4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radCheckBox4.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radCheckBox4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radCheckBox3
            // 
            this.radCheckBox3.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radCheckBox3.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radCheckBox3.IsChecked = false;
            this.radCheckBox3.Location = new System.Drawing.Point(85, 52);
            this.radCheckBox3.Name = "radCheckBox3";
            this.radCheckBox3.Size = new System.Drawing.Size(71, 18);
            this.radCheckBox3.TabIndex = 0;
            this.radCheckBox3.Text = "计划服务";
            this.radCheckBox3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radCheckBox3.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radCheckBox3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radButton1
            // 
            this.radButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.Location = new System.Drawing.Point(307, 292);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(75, 23);
            this.radButton1.TabIndex = 1;
            this.radButton1.Text = "确定";
            this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radButton2
            // 
            this.radButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2.Location = new System.Drawing.Point(403, 292);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(75, 23);
            this.radButton2.TabIndex = 2;
            this.radButton2.Text = "取消";
            this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // DesignerPurviewDlg
            // 
            this.AcceptButton = this.radButton1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.radButton2;
            this.ClientSize = new System.Drawing.Size(490, 322);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.radTabStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DesignerPurviewDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "权限设置";
            this.Load += new System.EventHandler(this.DesignerPurviewDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).EndInit();
            this.radTabStrip1.ResumeLayout(false);
            this.tabItem1.ContentPanel.ResumeLayout(false);
            this.tabItem1.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabItem2.ContentPanel.ResumeLayout(false);
            this.tabItem2.ContentPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox2)).EndInit();
            this.tabItem3.ContentPanel.ResumeLayout(false);
            this.tabItem3.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private Telerik.WinControls.UI.RadTabStrip radTabStrip1;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.TabItem tabItem1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private Telerik.WinControls.UI.TabItem tabItem2;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox2;
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        private DragListBox radListBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column7;
        private Telerik.WinControls.UI.TabItem tabItem3;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox6;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox5;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox4;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox3;
    }
}
