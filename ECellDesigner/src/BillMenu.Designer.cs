namespace ECellDesigner
{
    partial class BillMenu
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.radDropDownMenu1 = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem2 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem3 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem4 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem9 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem10 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem11 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem12 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem5 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem7 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem8 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem6 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem13 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem14 = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // radDropDownMenu1
            // 
            this.radDropDownMenu1.AnimationEnabled = false;
            this.radDropDownMenu1.AnimationFrames = 4;
            this.radDropDownMenu1.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.radDropDownMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem1,
            this.radMenuItem2,
            this.radMenuItem3,
            this.radMenuSeparatorItem1,
            this.radMenuItem4,
            this.radMenuItem5,
            this.radMenuItem6,
            this.radMenuSeparatorItem2,
            this.radMenuItem13,
            this.radMenuItem14});
            this.radDropDownMenu1.Location = new System.Drawing.Point(-9, -83);
            this.radDropDownMenu1.Maximum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu1.Minimum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu1.Name = "radDropDownMenu1";
            this.radDropDownMenu1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radDropDownMenu1.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radDropDownMenu1.Size = new System.Drawing.Size(114, 196);
            this.radDropDownMenu1.TabIndex = 0;
            this.radDropDownMenu1.Text = "radDropDownMenu1";
            this.radDropDownMenu1.Visible = false;
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Class = "RadMenuItem";
            this.radMenuItem1.DescriptionText = "";
            this.radMenuItem1.HasTwoColumnDropDown = false;
            this.radMenuItem1.IsMainMenuItem = false;
            this.radMenuItem1.Text = "剪切(&T)";
            this.radMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem1.Click += new System.EventHandler(this.radMenuItem1_Click);
            // 
            // radMenuItem2
            // 
            this.radMenuItem2.Class = "RadMenuItem";
            this.radMenuItem2.DescriptionText = "";
            this.radMenuItem2.HasTwoColumnDropDown = false;
            this.radMenuItem2.IsMainMenuItem = false;
            this.radMenuItem2.Text = "复制(&C)";
            this.radMenuItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem2.Click += new System.EventHandler(this.radMenuItem2_Click);
            // 
            // radMenuItem3
            // 
            this.radMenuItem3.Class = "RadMenuItem";
            this.radMenuItem3.DescriptionText = "";
            this.radMenuItem3.HasTwoColumnDropDown = false;
            this.radMenuItem3.IsMainMenuItem = false;
            this.radMenuItem3.Text = "粘贴(&P)";
            this.radMenuItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem3.Click += new System.EventHandler(this.radMenuItem3_Click);
            // 
            // radMenuSeparatorItem1
            // 
            this.radMenuSeparatorItem1.AutoSize = false;
            this.radMenuSeparatorItem1.Bounds = new System.Drawing.Rectangle(0, 72, 86, 1);
            this.radMenuSeparatorItem1.Class = "RadMenuItem";
            this.radMenuSeparatorItem1.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem1.IsMainMenuItem = false;
            this.radMenuSeparatorItem1.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem1.Text = "radMenuSeparatorItem1";
            // 
            // radMenuItem4
            // 
            this.radMenuItem4.Class = "RadMenuItem";
            this.radMenuItem4.DescriptionText = "";
            this.radMenuItem4.HasTwoColumnDropDown = false;
            this.radMenuItem4.IsMainMenuItem = false;
            this.radMenuItem4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem9,
            this.radMenuItem10,
            this.radMenuItem11,
            this.radMenuItem12});
            this.radMenuItem4.Text = "插入";
            this.radMenuItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItem9
            // 
            this.radMenuItem9.Class = "RadMenuItem";
            this.radMenuItem9.DescriptionText = "";
            this.radMenuItem9.HasTwoColumnDropDown = false;
            this.radMenuItem9.IsMainMenuItem = false;
            this.radMenuItem9.Text = "插入行";
            this.radMenuItem9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem9.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem9.Click += new System.EventHandler(this.radMenuItem9_Click);
            // 
            // radMenuItem10
            // 
            this.radMenuItem10.Class = "RadMenuItem";
            this.radMenuItem10.DescriptionText = "";
            this.radMenuItem10.HasTwoColumnDropDown = false;
            this.radMenuItem10.IsMainMenuItem = false;
            this.radMenuItem10.Text = "在底部追加行";
            this.radMenuItem10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem10.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem10.Click += new System.EventHandler(this.radMenuItem10_Click);
            // 
            // radMenuItem11
            // 
            this.radMenuItem11.Class = "RadMenuItem";
            this.radMenuItem11.DescriptionText = "";
            this.radMenuItem11.HasTwoColumnDropDown = false;
            this.radMenuItem11.IsMainMenuItem = false;
            this.radMenuItem11.Text = "插入列";
            this.radMenuItem11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem11.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem11.Click += new System.EventHandler(this.radMenuItem11_Click);
            // 
            // radMenuItem12
            // 
            this.radMenuItem12.Class = "RadMenuItem";
            this.radMenuItem12.DescriptionText = "";
            this.radMenuItem12.HasTwoColumnDropDown = false;
            this.radMenuItem12.IsMainMenuItem = false;
            this.radMenuItem12.Text = "在右侧追加列";
            this.radMenuItem12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem12.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem12.Click += new System.EventHandler(this.radMenuItem12_Click);
            // 
            // radMenuItem5
            // 
            this.radMenuItem5.Class = "RadMenuItem";
            this.radMenuItem5.DescriptionText = "";
            this.radMenuItem5.HasTwoColumnDropDown = false;
            this.radMenuItem5.IsMainMenuItem = false;
            this.radMenuItem5.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem7,
            this.radMenuItem8});
            this.radMenuItem5.Text = "删除";
            this.radMenuItem5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItem7
            // 
            this.radMenuItem7.Class = "RadMenuItem";
            this.radMenuItem7.DescriptionText = "";
            this.radMenuItem7.HasTwoColumnDropDown = false;
            this.radMenuItem7.IsMainMenuItem = false;
            this.radMenuItem7.Text = "删除行";
            this.radMenuItem7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem7.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem7.Click += new System.EventHandler(this.radMenuItem7_Click);
            // 
            // radMenuItem8
            // 
            this.radMenuItem8.Class = "RadMenuItem";
            this.radMenuItem8.DescriptionText = "";
            this.radMenuItem8.HasTwoColumnDropDown = false;
            this.radMenuItem8.IsMainMenuItem = false;
            this.radMenuItem8.Text = "删除列";
            this.radMenuItem8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem8.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem8.Click += new System.EventHandler(this.radMenuItem8_Click);
            // 
            // radMenuItem6
            // 
            this.radMenuItem6.Class = "RadMenuItem";
            this.radMenuItem6.DescriptionText = "";
            this.radMenuItem6.HasTwoColumnDropDown = false;
            this.radMenuItem6.IsMainMenuItem = false;
            this.radMenuItem6.Text = "清除内容(&N)";
            this.radMenuItem6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem6.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem6.Click += new System.EventHandler(this.radMenuItem6_Click);
            // 
            // radMenuSeparatorItem2
            // 
            this.radMenuSeparatorItem2.AutoSize = false;
            this.radMenuSeparatorItem2.Bounds = new System.Drawing.Rectangle(0, 145, 86, 1);
            this.radMenuSeparatorItem2.Class = "RadMenuItem";
            this.radMenuSeparatorItem2.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem2.IsMainMenuItem = false;
            this.radMenuSeparatorItem2.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem2.Text = "radMenuSeparatorItem2";
            // 
            // radMenuItem13
            // 
            this.radMenuItem13.Class = "RadMenuItem";
            this.radMenuItem13.DescriptionText = "";
            this.radMenuItem13.HasTwoColumnDropDown = false;
            this.radMenuItem13.IsMainMenuItem = false;
            this.radMenuItem13.Text = "主表数据项";
            this.radMenuItem13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem13.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem13.Click += new System.EventHandler(this.radMenuItem13_Click);
            // 
            // radMenuItem14
            // 
            this.radMenuItem14.Class = "RadMenuItem";
            this.radMenuItem14.DescriptionText = "";
            this.radMenuItem14.HasTwoColumnDropDown = false;
            this.radMenuItem14.IsMainMenuItem = false;
            this.radMenuItem14.Text = "明细数据项";
            this.radMenuItem14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem14.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem14.Click += new System.EventHandler(this.radMenuItem14_Click);
            // 
            // BillMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 268);
            this.Name = "BillMenu";
            this.Text = "BillMenu";
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadDropDownMenu radDropDownMenu1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem3;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem4;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem5;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem6;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem7;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem8;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem9;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem10;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem11;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem12;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem13;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem14;
    }
}
