namespace ECellDesigner
{
    partial class RefFixedTreeDlg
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.RadTreeNode radTreeNode1 = new Telerik.WinControls.UI.RadTreeNode();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.radButton5 = new Telerik.WinControls.UI.RadButton();
            this.radTextBox2 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radButton6 = new Telerik.WinControls.UI.RadButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.Location = new System.Drawing.Point(287, 438);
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
            this.radButton2.Location = new System.Drawing.Point(375, 438);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(75, 23);
            this.radButton2.TabIndex = 0;
            this.radButton2.Text = "取消";
            this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // radTreeView1
            // 
            this.radTreeView1.AccessibleName = "RadTreeView";
            this.radTreeView1.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.radTreeView1.BackColor = System.Drawing.Color.White;
            this.radTreeView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.radTreeView1.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTreeView1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radTreeView1.Location = new System.Drawing.Point(22, 49);
            this.radTreeView1.Name = "radTreeView1";
            radTreeNode1.Expanded = true;
            radTreeNode1.Text = "请在此节点下面建立数据";
            this.radTreeView1.Nodes.AddRange(new Telerik.WinControls.UI.RadTreeNode[] {
                                        radTreeNode1});
            this.radTreeView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radTreeView1.ShowLines = true;
            this.radTreeView1.Size = new System.Drawing.Size(340, 372);
            this.radTreeView1.TabIndex = 1;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.Selected += new System.EventHandler(this.radTreeView1_Selected);
            this.radTreeView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.radTreeView1_MouseDoubleClick);
            // 
            // radButton3
            // 
            this.radButton3.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton3.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton3.Location = new System.Drawing.Point(369, 51);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(81, 23);
            this.radButton3.TabIndex = 2;
            this.radButton3.Text = "添加节点";
            this.radButton3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // radButton4
            // 
            this.radButton4.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton4.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton4.Location = new System.Drawing.Point(369, 108);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(81, 23);
            this.radButton4.TabIndex = 3;
            this.radButton4.Text = "删除选中节点";
            this.radButton4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            // 
            // radButton5
            // 
            this.radButton5.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton5.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton5.Location = new System.Drawing.Point(369, 222);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new System.Drawing.Size(81, 23);
            this.radButton5.TabIndex = 4;
            this.radButton5.Text = "添加根节点";
            this.radButton5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton5.Visible = false;
            this.radButton5.Click += new System.EventHandler(this.radButton5_Click);
            // 
            // radTextBox2
            // 
            this.radTextBox2.AcceptsReturn = false;
            this.radTextBox2.AcceptsTab = false;
            this.radTextBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radTextBox2.HideSelection = true;
            this.radTextBox2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radTextBox2.Location = new System.Drawing.Point(103, 17);
            this.radTextBox2.MaxLength = 32767;
            this.radTextBox2.Modified = false;
            this.radTextBox2.Multiline = false;
            this.radTextBox2.Name = "radTextBox2";
            this.radTextBox2.NullText = "";
            this.radTextBox2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radTextBox2.PasswordChar = '\0';
            this.radTextBox2.ReadOnly = false;
            this.radTextBox2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radTextBox2.SelectedText = "";
            this.radTextBox2.SelectionLength = 0;
            this.radTextBox2.SelectionStart = 0;
            this.radTextBox2.ShortcutsEnabled = true;
            this.radTextBox2.Size = new System.Drawing.Size(199, 21);
            this.radTextBox2.TabIndex = 6;
            this.radTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTextBox2.WordWrap = true;
            this.radTextBox2.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.radTextBox2_TextChanging);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(22, 22);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(81, 18);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "数据规范名称";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radButton6
            // 
            this.radButton6.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton6.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton6.Location = new System.Drawing.Point(369, 80);
            this.radButton6.Name = "radButton6";
            this.radButton6.Size = new System.Drawing.Size(81, 23);
            this.radButton6.TabIndex = 7;
            this.radButton6.Text = "修改节点";
            this.radButton6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton6.Click += new System.EventHandler(this.radButton6_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // RefFixedTreeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 477);
            this.Controls.Add(this.radButton6);
            this.Controls.Add(this.radTextBox2);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radButton5);
            this.Controls.Add(this.radButton4);
            this.Controls.Add(this.radButton3);
            this.Controls.Add(this.radTreeView1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RefFixedTreeDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "固定树形数据规范";
            this.Load += new System.EventHandler(this.RefFixedTreeDlg_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.RefFixedTreeDlg_HelpButtonClicked);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        private Telerik.WinControls.UI.RadButton radButton3;
        private Telerik.WinControls.UI.RadButton radButton4;
        private Telerik.WinControls.UI.RadButton radButton5;
        private Telerik.WinControls.UI.RadTextBox radTextBox2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton radButton6;
        private System.Windows.Forms.ErrorProvider errorProvider1;

       
    }
}
