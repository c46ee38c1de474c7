namespace ECellDesigner
{
    public partial class MainForm
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponentPart12()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            // 
            // undoButtonElement
            // 
            this.undoButtonElement.CanFocus = true;
            this.undoButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.undoButtonElement.Image = global::ECellDesigner.Properties.Resources.undo;
            this.undoButtonElement.MaxSize = new System.Drawing.Size(0, 18);
            this.undoButtonElement.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.undoButtonElement.Text = "撤销";
            this.undoButtonElement.ZIndex = 2;
            this.undoButtonElement.Click += new System.EventHandler(this.undoButtonElement_Click);
            // 
            // redoButtonElement
            // 
            this.redoButtonElement.CanFocus = true;
            this.redoButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.redoButtonElement.Image = global::ECellDesigner.Properties.Resources.redo;
            this.redoButtonElement.MaxSize = new System.Drawing.Size(0, 18);
            this.redoButtonElement.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.redoButtonElement.Text = "恢复";
            this.redoButtonElement.ZIndex = 1;
            this.redoButtonElement.Click += new System.EventHandler(this.redoButtonElement_Click);
            // 
            // loginMenuItem
            // 
            this.loginMenuItem.Class = "RadMenuItem";
            this.loginMenuItem.DescriptionText = "";
            this.loginMenuItem.HasTwoColumnDropDown = false;
            this.loginMenuItem.IsMainMenuItem = false;
            this.loginMenuItem.Text = "登陆";
            this.loginMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.loginMenuItem.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.loginMenuItem.ToolTipText = null;
            this.loginMenuItem.Click += new System.EventHandler(this.loginMenuItem_Click);
            // 
            // logoutMenuItem
            // 
            this.logoutMenuItem.Class = "RadMenuItem";
            this.logoutMenuItem.DescriptionText = "";
            this.logoutMenuItem.HasTwoColumnDropDown = false;
            this.logoutMenuItem.IsMainMenuItem = false;
            this.logoutMenuItem.Text = "注销";
            this.logoutMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.logoutMenuItem.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.logoutMenuItem.ToolTipText = null;
            this.logoutMenuItem.Click += new System.EventHandler(this.logoutMenuItem_Click);
            // 
            // radMenuItem40
            // 
            this.radMenuItem40.Class = "RadMenuItem";
            this.radMenuItem40.DescriptionText = "";
            this.radMenuItem40.HasTwoColumnDropDown = false;
            this.radMenuItem40.IsMainMenuItem = false;
            this.radMenuItem40.Text = "加密注册";
            this.radMenuItem40.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem40.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem40.ToolTipText = null;
            // 
            // radMenuItem71
            // 
            this.radMenuItem71.Class = "RadMenuItem";
            this.radMenuItem71.DescriptionText = "";
            this.radMenuItem71.HasTwoColumnDropDown = false;
            this.radMenuItem71.IsMainMenuItem = false;
            this.radMenuItem71.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem99,
            this.radMenuSeparatorItem10,
            this.radMenuItem102,
            this.radMenuItem103,
            this.radMenuSeparatorItem11,
            this.radMenuItem104,
            this.radMenuItem105,
            this.radMenuItem106});
            this.radMenuItem71.Text = "新建";
            this.radMenuItem71.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem71.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem71.ToolTipText = null;
            // 
            // radMenuItem87
            // 
            this.radMenuItem87.Class = "RadMenuItem";
            this.radMenuItem87.DescriptionText = "";
            this.radMenuItem87.HasTwoColumnDropDown = false;
            this.radMenuItem87.IsMainMenuItem = false;
            this.radMenuItem87.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem88,
            this.radMenuItem89,
            this.radMenuItem90});
            this.radMenuItem87.Text = "设置";
            this.radMenuItem87.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem87.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem87.ToolTipText = null;
            // 
            // radMenuSeparatorItem8
            // 
            this.radMenuSeparatorItem8.AutoSize = false;
            this.radMenuSeparatorItem8.Bounds = new System.Drawing.Rectangle(0, 120, 99, 1);
            this.radMenuSeparatorItem8.Class = "RadMenuItem";
            this.radMenuSeparatorItem8.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem8.IsMainMenuItem = false;
            this.radMenuSeparatorItem8.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem8.SweepAngle = 0;
            this.radMenuSeparatorItem8.Text = "radMenuSeparatorItem8";
            this.radMenuSeparatorItem8.ToolTipText = null;
            // 
            // radMenuItem86
            // 
            this.radMenuItem86.Class = "RadMenuItem";
            this.radMenuItem86.DescriptionText = "";
            this.radMenuItem86.Enabled = false;
            this.radMenuItem86.HasTwoColumnDropDown = false;
            this.radMenuItem86.IsMainMenuItem = false;
            this.radMenuItem86.Text = "导入Excel文件";
            this.radMenuItem86.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem86.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem86.ToolTipText = null;
            this.radMenuItem86.Click += new System.EventHandler(this.importExcelBtnElmt_Click);
            // 
            // radMenuItem81
            // 
            this.radMenuItem81.Class = "RadMenuItem";
            this.radMenuItem81.DescriptionText = "";
            this.radMenuItem81.HasTwoColumnDropDown = false;
            this.radMenuItem81.IsMainMenuItem = false;
            this.radMenuItem81.Text = "属性";
            this.radMenuItem81.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem81.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem81.ToolTipText = null;
            this.radMenuItem81.Click += new System.EventHandler(this.billPropertiesBtnElmt_Click);
            // 
            // radMenuSeparatorItem9
            // 
            this.radMenuSeparatorItem9.AutoSize = false;
            this.radMenuSeparatorItem9.Bounds = new System.Drawing.Rectangle(0, 169, 99, 1);
            this.radMenuSeparatorItem9.Class = "RadMenuItem";
            this.radMenuSeparatorItem9.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem9.IsMainMenuItem = false;
            this.radMenuSeparatorItem9.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem9.SweepAngle = 0;
            this.radMenuSeparatorItem9.Text = "radMenuSeparatorItem9";
            // 
            // radMenuItem27
            // 
            this.radMenuItem27.Class = "RadMenuItem";
            this.radMenuItem27.DescriptionText = "";
            this.radMenuItem27.HasTwoColumnDropDown = false;
            this.radMenuItem27.IsMainMenuItem = false;
            this.radMenuItem27.Text = "帮助";
            this.radMenuItem27.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem27.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem27.ToolTipText = null;
            this.radMenuItem27.Click += new System.EventHandler(this.radMenuItem27_Click_1);
            // 
            // radMenuItem28
            // 
            this.radMenuItem28.Class = "RadMenuItem";
            this.radMenuItem28.DescriptionText = "";
            this.radMenuItem28.HasTwoColumnDropDown = false;
            this.radMenuItem28.IsMainMenuItem = false;
            this.radMenuItem28.Text = "关于";
            this.radMenuItem28.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem28.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem28.ToolTipText = null;
            this.radMenuItem28.Click += new System.EventHandler(this.radMenuItem28_Click);
            // 
            // radMenuSeparatorItem4
            // 
            this.radMenuSeparatorItem4.AutoSize = false;
            this.radMenuSeparatorItem4.Bounds = new System.Drawing.Rectangle(0, 218, 99, 1);
            this.radMenuSeparatorItem4.Class = "RadMenuItem";
            this.radMenuSeparatorItem4.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem4.IsMainMenuItem = false;
            this.radMenuSeparatorItem4.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem4.SweepAngle = 0;
            this.radMenuSeparatorItem4.Text = "radMenuSeparatorItem4";
            // 
            // radMenuItem41
            // 
            this.radMenuItem41.Class = "RadMenuItem";
            this.radMenuItem41.DescriptionText = "";
            this.radMenuItem41.HasTwoColumnDropDown = false;
            this.radMenuItem41.IsMainMenuItem = false;
            this.radMenuItem41.Text = "退出";
            this.radMenuItem41.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem41.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem41.ToolTipText = null;
            this.radMenuItem41.Click += new System.EventHandler(this.radMenuItem41_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.ClientSize = new System.Drawing.Size(1753, 436);
            this.Controls.Add(this.dockingManager);
            this.Controls.Add(this.radRibbonBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.Name = "MainForm";
            this.Text = "未登录";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.fontColorDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bkColorDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridColorDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockingManager)).EndInit();
            this.dockingManager.ResumeLayout(false);
            this.dockingManager.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pasteDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commonFunctionDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).EndInit();
            this.radRibbonBar1.ResumeLayout(false);
            this.radRibbonBar1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radBtnHelp)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
