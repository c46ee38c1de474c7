namespace ECellDesigner
{
    partial class StyleMenu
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radDropDownMenu1 = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem7 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem8 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem9 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem10 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem11 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem12 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem13 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem2 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem14 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem15 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem16 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem17 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem18 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem19 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem3 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem4 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem5 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem6 = new Telerik.WinControls.UI.RadMenuItem();
            this.radDropDownMenu2 = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radDropDownMenu3 = new Telerik.WinControls.UI.RadDropDownMenu();
            this.fixedMenuItem1 = new ECellDesigner.FixedMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu3)).BeginInit();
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
            this.radMenuSeparatorItem1,
            this.radMenuItem3,
            this.radMenuItem4,
            this.radMenuItem5,
            this.radMenuSeparatorItem2,
            this.radMenuItem6});
            this.radDropDownMenu1.Location = new System.Drawing.Point(-6, -54);
            this.radDropDownMenu1.Maximum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu1.Minimum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu1.Name = "radDropDownMenu1";
            this.radDropDownMenu1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radDropDownMenu1.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radDropDownMenu1.Size = new System.Drawing.Size(2, 2);
            this.radDropDownMenu1.TabIndex = 0;
            this.radDropDownMenu1.Text = "radDropDownMenu1";
            this.radDropDownMenu1.Visible = false;
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Class = "RadMenuItem";
            this.radMenuItem1.DescriptionText = "";
            this.radMenuItem1.HasTwoColumnDropDown = false;
            this.radMenuItem1.Image = global::ECellDesigner.Properties.Resources.highlight_cells_rules;
            this.radMenuItem1.IsMainMenuItem = false;
            this.radMenuItem1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem7,
            this.radMenuItem8,
            this.radMenuItem9,
            this.radMenuItem10,
            this.radMenuItem11,
            this.radMenuItem12,
            this.radMenuItem13});
            this.radMenuItem1.Text = "突出显示单元格规则(&H)";
            this.radMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItem7
            // 
            this.radMenuItem7.Class = "RadMenuItem";
            this.radMenuItem7.DescriptionText = "";
            this.radMenuItem7.HasTwoColumnDropDown = false;
            this.radMenuItem7.Image = global::ECellDesigner.Properties.Resources.greater_than;
            this.radMenuItem7.IsMainMenuItem = false;
            this.radMenuItem7.Text = "大于(&G)...";
            this.radMenuItem7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem7.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem7.Click += new System.EventHandler(this.radMenuItem7_Click);
            // 
            // radMenuItem8
            // 
            this.radMenuItem8.Class = "RadMenuItem";
            this.radMenuItem8.DescriptionText = "";
            this.radMenuItem8.HasTwoColumnDropDown = false;
            this.radMenuItem8.Image = global::ECellDesigner.Properties.Resources.less_than;
            this.radMenuItem8.IsMainMenuItem = false;
            this.radMenuItem8.Text = "小于(&L)...";
            this.radMenuItem8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem8.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem8.Click += new System.EventHandler(this.radMenuItem8_Click);
            // 
            // radMenuItem9
            // 
            this.radMenuItem9.Class = "RadMenuItem";
            this.radMenuItem9.DescriptionText = "";
            this.radMenuItem9.HasTwoColumnDropDown = false;
            this.radMenuItem9.Image = global::ECellDesigner.Properties.Resources.between;
            this.radMenuItem9.IsMainMenuItem = false;
            this.radMenuItem9.Text = "介于(&B)...";
            this.radMenuItem9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem9.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem9.Click += new System.EventHandler(this.radMenuItem9_Click);
            // 
            // radMenuItem10
            // 
            this.radMenuItem10.Class = "RadMenuItem";
            this.radMenuItem10.DescriptionText = "";
            this.radMenuItem10.HasTwoColumnDropDown = false;
            this.radMenuItem10.Image = global::ECellDesigner.Properties.Resources.equal_to;
            this.radMenuItem10.IsMainMenuItem = false;
            this.radMenuItem10.Text = "等于(&E)...";
            this.radMenuItem10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem10.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem10.Click += new System.EventHandler(this.radMenuItem10_Click);
            // 
            // radMenuItem11
            // 
            this.radMenuItem11.Class = "RadMenuItem";
            this.radMenuItem11.DescriptionText = "";
            this.radMenuItem11.HasTwoColumnDropDown = false;
            this.radMenuItem11.Image = global::ECellDesigner.Properties.Resources.text_that_contains;
            this.radMenuItem11.IsMainMenuItem = false;
            this.radMenuItem11.Text = "文本包含(&T)...";
            this.radMenuItem11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem11.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem11.Click += new System.EventHandler(this.radMenuItem11_Click);
            // 
            // radMenuItem12
            // 
            this.radMenuItem12.Class = "RadMenuItem";
            this.radMenuItem12.DescriptionText = "";
            this.radMenuItem12.HasTwoColumnDropDown = false;
            this.radMenuItem12.Image = global::ECellDesigner.Properties.Resources.a_date_occurring;
            this.radMenuItem12.IsMainMenuItem = false;
            this.radMenuItem12.Text = "发生日期(&A)...";
            this.radMenuItem12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem12.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem12.Click += new System.EventHandler(this.radMenuItem12_Click);
            // 
            // radMenuItem13
            // 
            this.radMenuItem13.Class = "RadMenuItem";
            this.radMenuItem13.DescriptionText = "";
            this.radMenuItem13.HasTwoColumnDropDown = false;
            this.radMenuItem13.Image = global::ECellDesigner.Properties.Resources.duplicate_values;
            this.radMenuItem13.IsMainMenuItem = false;
            this.radMenuItem13.Text = "重复值(D)...";
            this.radMenuItem13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem13.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem13.Click += new System.EventHandler(this.radMenuItem13_Click);
            // 
            // radMenuItem2
            // 
            this.radMenuItem2.Class = "RadMenuItem";
            this.radMenuItem2.DescriptionText = "";
            this.radMenuItem2.HasTwoColumnDropDown = false;
            this.radMenuItem2.Image = global::ECellDesigner.Properties.Resources.top_bottom_rules;
            this.radMenuItem2.IsMainMenuItem = false;
            this.radMenuItem2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem14,
            this.radMenuItem15,
            this.radMenuItem16,
            this.radMenuItem17,
            this.radMenuItem18,
            this.radMenuItem19});
            this.radMenuItem2.Text = "项目选取规则(&T)";
            this.radMenuItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItem14
            // 
            this.radMenuItem14.Class = "RadMenuItem";
            this.radMenuItem14.DescriptionText = "";
            this.radMenuItem14.HasTwoColumnDropDown = false;
            this.radMenuItem14.Image = global::ECellDesigner.Properties.Resources.top_ten_items;
            this.radMenuItem14.IsMainMenuItem = false;
            this.radMenuItem14.Text = "值最大的10项(&T)...";
            this.radMenuItem14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem14.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem14.Click += new System.EventHandler(this.radMenuItem14_Click);
            // 
            // radMenuItem15
            // 
            this.radMenuItem15.Class = "RadMenuItem";
            this.radMenuItem15.DescriptionText = "";
            this.radMenuItem15.HasTwoColumnDropDown = false;
            this.radMenuItem15.Image = global::ECellDesigner.Properties.Resources.top_ten_percent;
            this.radMenuItem15.IsMainMenuItem = false;
            this.radMenuItem15.Text = "值最大的10%项(&P)...";
            this.radMenuItem15.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem15.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem15.Click += new System.EventHandler(this.radMenuItem15_Click);
            // 
            // radMenuItem16
            // 
            this.radMenuItem16.Class = "RadMenuItem";
            this.radMenuItem16.DescriptionText = "";
            this.radMenuItem16.HasTwoColumnDropDown = false;
            this.radMenuItem16.Image = global::ECellDesigner.Properties.Resources.bottom_ten_items;
            this.radMenuItem16.IsMainMenuItem = false;
            this.radMenuItem16.Text = "值最小的10项(&B)...";
            this.radMenuItem16.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem16.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem16.Click += new System.EventHandler(this.radMenuItem16_Click);
            // 
            // radMenuItem17
            // 
            this.radMenuItem17.Class = "RadMenuItem";
            this.radMenuItem17.DescriptionText = "";
            this.radMenuItem17.HasTwoColumnDropDown = false;
            this.radMenuItem17.Image = global::ECellDesigner.Properties.Resources.bottom_tem_percent;
            this.radMenuItem17.IsMainMenuItem = false;
            this.radMenuItem17.Text = "值最小的10%项(&O)...";
            this.radMenuItem17.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem17.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem17.Click += new System.EventHandler(this.radMenuItem17_Click);
            // 
            // radMenuItem18
            // 
            this.radMenuItem18.Class = "RadMenuItem";
            this.radMenuItem18.DescriptionText = "";
            this.radMenuItem18.HasTwoColumnDropDown = false;
            this.radMenuItem18.Image = global::ECellDesigner.Properties.Resources.above_average;
            this.radMenuItem18.IsMainMenuItem = false;
            this.radMenuItem18.Text = "高于平均值(&A)...";
            this.radMenuItem18.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem18.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem18.Click += new System.EventHandler(this.radMenuItem18_Click);
            // 
            // radMenuItem19
            // 
            this.radMenuItem19.Class = "RadMenuItem";
            this.radMenuItem19.DescriptionText = "";
            this.radMenuItem19.HasTwoColumnDropDown = false;
            this.radMenuItem19.Image = global::ECellDesigner.Properties.Resources.below_average;
            this.radMenuItem19.IsMainMenuItem = false;
            this.radMenuItem19.Text = "低于平均值(&V)...";
            this.radMenuItem19.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem19.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem19.Click += new System.EventHandler(this.radMenuItem19_Click);
            // 
            // radMenuSeparatorItem1
            // 
            this.radMenuSeparatorItem1.AutoSize = false;
            this.radMenuSeparatorItem1.Bounds = new System.Drawing.Rectangle(0, 88, 148, 1);
            this.radMenuSeparatorItem1.Class = "RadMenuItem";
            this.radMenuSeparatorItem1.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem1.IsMainMenuItem = false;
            this.radMenuSeparatorItem1.PositionOffset = new System.Drawing.SizeF(42F, 0F);
            this.radMenuSeparatorItem1.Text = "radMenuSeparatorItem1";
            // 
            // radMenuItem3
            // 
            this.radMenuItem3.Class = "RadMenuItem";
            this.radMenuItem3.DescriptionText = "";
            this.radMenuItem3.HasTwoColumnDropDown = false;
            this.radMenuItem3.Image = global::ECellDesigner.Properties.Resources.data_bars;
            this.radMenuItem3.IsMainMenuItem = false;
            this.radMenuItem3.Text = "数据条(&D)";
            this.radMenuItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItem4
            // 
            this.radMenuItem4.Class = "RadMenuItem";
            this.radMenuItem4.DescriptionText = "";
            this.radMenuItem4.HasTwoColumnDropDown = false;
            this.radMenuItem4.Image = global::ECellDesigner.Properties.Resources.color_scales;
            this.radMenuItem4.IsMainMenuItem = false;
            this.radMenuItem4.Text = "色阶(&S)";
            this.radMenuItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItem5
            // 
            this.radMenuItem5.Class = "RadMenuItem";
            this.radMenuItem5.DescriptionText = "";
            this.radMenuItem5.HasTwoColumnDropDown = false;
            this.radMenuItem5.Image = global::ECellDesigner.Properties.Resources.icon_sets;
            this.radMenuItem5.IsMainMenuItem = false;
            this.radMenuItem5.Text = "图标集(&I)";
            this.radMenuItem5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuSeparatorItem2
            // 
            this.radMenuSeparatorItem2.AutoSize = false;
            this.radMenuSeparatorItem2.Bounds = new System.Drawing.Rectangle(0, 161, 148, 1);
            this.radMenuSeparatorItem2.Class = "RadMenuItem";
            this.radMenuSeparatorItem2.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem2.IsMainMenuItem = false;
            this.radMenuSeparatorItem2.PositionOffset = new System.Drawing.SizeF(42F, 0F);
            this.radMenuSeparatorItem2.Text = "radMenuSeparatorItem2";
            // 
            // radMenuItem6
            // 
            this.radMenuItem6.Class = "RadMenuItem";
            this.radMenuItem6.DescriptionText = "";
            this.radMenuItem6.HasTwoColumnDropDown = false;
            this.radMenuItem6.IsMainMenuItem = false;
            this.radMenuItem6.Text = "管理规则(&R)";
            this.radMenuItem6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem6.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radDropDownMenu2
            // 
            this.radDropDownMenu2.AnimationEnabled = false;
            this.radDropDownMenu2.AnimationFrames = 4;
            this.radDropDownMenu2.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.radDropDownMenu2.Location = new System.Drawing.Point(-6, -54);
            this.radDropDownMenu2.Maximum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu2.Minimum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu2.Name = "radDropDownMenu2";
            this.radDropDownMenu2.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radDropDownMenu2.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radDropDownMenu2.Size = new System.Drawing.Size(2, 2);
            this.radDropDownMenu2.TabIndex = 0;
            this.radDropDownMenu2.Text = "radDropDownMenu2";
            this.radDropDownMenu2.Visible = false;
            // 
            // radDropDownMenu3
            // 
            this.radDropDownMenu3.AnimationEnabled = false;
            this.radDropDownMenu3.AnimationFrames = 4;
            this.radDropDownMenu3.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.radDropDownMenu3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.fixedMenuItem1});
            this.radDropDownMenu3.Location = new System.Drawing.Point(-9, -81);
            this.radDropDownMenu3.Maximum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu3.Minimum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu3.Name = "radDropDownMenu3";
            this.radDropDownMenu3.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radDropDownMenu3.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radDropDownMenu3.Size = new System.Drawing.Size(111, 24);
            this.radDropDownMenu3.TabIndex = 0;
            this.radDropDownMenu3.Text = "radDropDownMenu3";
            this.radDropDownMenu3.Visible = false;
            // 
            // fixedMenuItem1
            // 
            this.fixedMenuItem1.Class = "RadMenuItem";
            this.fixedMenuItem1.DescriptionText = "";
            this.fixedMenuItem1.HasTwoColumnDropDown = false;
            this.fixedMenuItem1.IsMainMenuItem = false;
            this.fixedMenuItem1.Text = "好、差和适中";
            this.fixedMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fixedMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // StyleMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 268);
            this.Name = "StyleMenu";
            this.Text = "StyleMenu";
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadDropDownMenu radDropDownMenu1;
        private Telerik.WinControls.UI.RadDropDownMenu radDropDownMenu2;
        private Telerik.WinControls.UI.RadDropDownMenu radDropDownMenu3;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem2;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem3;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem4;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem5;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem7;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem8;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem9;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem10;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem11;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem12;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem13;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem6;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem14;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem15;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem16;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem17;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem18;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem19;
        private FixedMenuItem fixedMenuItem1;
    }
}
