namespace ECellDesigner
{
    partial class FindConfigControl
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radRadioButton2 = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton1 = new Telerik.WinControls.UI.RadRadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radRadioButton4 = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton3 = new Telerik.WinControls.UI.RadRadioButton();
            this.radCheckBox1 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox2 = new Telerik.WinControls.UI.RadCheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radRadioButton2);
            this.groupBox1.Controls.Add(this.radRadioButton1);
            this.groupBox1.Location = new System.Drawing.Point(13, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(163, 49);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "搜索方式";
            // 
            // radRadioButton2
            // 
            this.radRadioButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radRadioButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton2.IsChecked = false;
            this.radRadioButton2.Location = new System.Drawing.Point(108, 20);
            this.radRadioButton2.Name = "radRadioButton2";
            this.radRadioButton2.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton2.Size = new System.Drawing.Size(44, 18);
            this.radRadioButton2.TabIndex = 1;
            this.radRadioButton2.Text = "按列";
            this.radRadioButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radRadioButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radRadioButton2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radRadioButton1
            // 
            this.radRadioButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radRadioButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton1.IsChecked = true;
            this.radRadioButton1.Location = new System.Drawing.Point(53, 20);
            this.radRadioButton1.Name = "radRadioButton1";
            this.radRadioButton1.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton1.Size = new System.Drawing.Size(44, 18);
            this.radRadioButton1.TabIndex = 0;
            this.radRadioButton1.Text = "按行";
            this.radRadioButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radRadioButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radRadioButton1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radRadioButton4);
            this.groupBox2.Controls.Add(this.radRadioButton3);
            this.groupBox2.Location = new System.Drawing.Point(13, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(163, 49);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "搜索方向";
            // 
            // radRadioButton4
            // 
            this.radRadioButton4.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radRadioButton4.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton4.IsChecked = true;
            this.radRadioButton4.Location = new System.Drawing.Point(108, 20);
            this.radRadioButton4.Name = "radRadioButton4";
            this.radRadioButton4.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton4.Size = new System.Drawing.Size(44, 18);
            this.radRadioButton4.TabIndex = 1;
            this.radRadioButton4.Text = "向下";
            this.radRadioButton4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radRadioButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radRadioButton4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radRadioButton3
            // 
            this.radRadioButton3.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radRadioButton3.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton3.IsChecked = false;
            this.radRadioButton3.Location = new System.Drawing.Point(53, 20);
            this.radRadioButton3.Name = "radRadioButton3";
            this.radRadioButton3.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRadioButton3.Size = new System.Drawing.Size(44, 18);
            this.radRadioButton3.TabIndex = 0;
            this.radRadioButton3.Text = "向上";
            this.radRadioButton3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radRadioButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radRadioButton3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radCheckBox1
            // 
            this.radCheckBox1.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radCheckBox1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radCheckBox1.IsChecked = false;
            this.radCheckBox1.Location = new System.Drawing.Point(205, 28);
            this.radCheckBox1.Name = "radCheckBox1";
            this.radCheckBox1.Size = new System.Drawing.Size(83, 18);
            this.radCheckBox1.TabIndex = 2;
            this.radCheckBox1.Text = "大小写敏感";
            this.radCheckBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radCheckBox1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radCheckBox1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radCheckBox2
            // 
            this.radCheckBox2.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radCheckBox2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radCheckBox2.IsChecked = false;
            this.radCheckBox2.Location = new System.Drawing.Point(205, 92);
            this.radCheckBox2.Name = "radCheckBox2";
            this.radCheckBox2.Size = new System.Drawing.Size(96, 18);
            this.radCheckBox2.TabIndex = 3;
            this.radCheckBox2.Text = "整单元格匹配";
            this.radCheckBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radCheckBox2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radCheckBox2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // FindConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radCheckBox2);
            this.Controls.Add(this.radCheckBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FindConfigControl";
            this.Size = new System.Drawing.Size(318, 135);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton2;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton1;
        private System.Windows.Forms.GroupBox groupBox2;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton3;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton4;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox1;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox2;
    }
}
