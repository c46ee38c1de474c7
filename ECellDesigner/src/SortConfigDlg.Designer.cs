namespace ECellDesigner
{
    partial class SortConfigDlg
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
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radRadioButton2 = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton1 = new Telerik.WinControls.UI.RadRadioButton();

            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.Location = new System.Drawing.Point(62, 91);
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
            this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2.Location = new System.Drawing.Point(153, 91);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(75, 23);
            this.radButton2.TabIndex = 2;
            this.radButton2.Text = "取消";
            this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);

            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radRadioButton2);
            this.groupBox1.Controls.Add(this.radRadioButton1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(216, 59);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择排序方式";
            // 
            // radRadioButton2
            // 
            this.radRadioButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radRadioButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton2.IsChecked = false;
            this.radRadioButton2.Location = new System.Drawing.Point(121, 29);
            this.radRadioButton2.Name = "radRadioButton2";
            this.radRadioButton2.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton2.Size = new System.Drawing.Size(69, 18);
            this.radRadioButton2.TabIndex = 6;
            this.radRadioButton2.Text = "竖向排列";
            this.radRadioButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radRadioButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radRadioButton2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radRadioButton1
            // 
            this.radRadioButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radRadioButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton1.IsChecked = true;
            this.radRadioButton1.Location = new System.Drawing.Point(29, 29);
            this.radRadioButton1.Name = "radRadioButton1";
            this.radRadioButton1.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton1.Size = new System.Drawing.Size(69, 18);
            this.radRadioButton1.TabIndex = 5;
            this.radRadioButton1.Text = "横向排列";
            this.radRadioButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radRadioButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radRadioButton1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // SortConfigDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(243, 129);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SortConfigDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "排序方式";

            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private System.Windows.Forms.GroupBox groupBox1;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton2;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton1;
    }
}
