namespace ECellDesigner
{
    partial class GroupAndPostControl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radListBox1 = new DragListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radListBox2 = new DragListBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radListBox1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(154, 386);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "组";
            // 
            // radListBox1
            // 
            this.radListBox1.AllowDragDropBetweenDragListBoxs = false;
            this.radListBox1.AllowDragInSelf = false;
            this.radListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radListBox1.Location = new System.Drawing.Point(3, 17);
            this.radListBox1.Name = "radListBox1";
            this.radListBox1.Size = new System.Drawing.Size(148, 366);
            this.radListBox1.TabIndex = 0;
            this.radListBox1.SelectedIndexChanged += new System.EventHandler(this.radListBox1_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radListBox2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox2.Location = new System.Drawing.Point(171, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(154, 386);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "职务";
            // 
            // radListBox2
            // 
            this.radListBox2.AllowDragDropBetweenDragListBoxs = false;
            this.radListBox2.AllowDragInSelf = false;
            this.radListBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radListBox2.Location = new System.Drawing.Point(3, 17);
            this.radListBox2.Name = "radListBox2";
            this.radListBox2.Size = new System.Drawing.Size(148, 366);
            this.radListBox2.TabIndex = 0;
            // 
            // GroupAndPostControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "GroupAndPostControl";
            this.Size = new System.Drawing.Size(325, 386);
            this.SizeChanged += new System.EventHandler(this.GroupAndPostControl_SizeChanged);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radListBox2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private DragListBox radListBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DragListBox radListBox2;


    }
}
