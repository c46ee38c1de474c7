namespace ECellDesigner
{
    partial class DataFilterMenu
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
            this.label1 = new System.Windows.Forms.Label();
            this.textKindDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem2 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem3 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem4 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem6 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem5 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem7 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem8 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem9 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem10 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem11 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem12 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem13 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem5 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem14 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem15 = new Telerik.WinControls.UI.RadMenuItem();
            this.dateKindDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem16 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem6 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem17 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem8 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem21 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem22 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem23 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem9 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem24 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem25 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem26 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem10 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem27 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem28 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem29 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem11 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem30 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem31 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem32 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem12 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem33 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem34 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem35 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem13 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem36 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem37 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem38 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem14 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem39 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem40 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem42 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem43 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem44 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem45 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem15 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem46 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem47 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem48 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem49 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem50 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem51 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem52 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem53 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem54 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem55 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem56 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem57 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem41 = new Telerik.WinControls.UI.RadMenuItem();
            this.numericalKindDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem18 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem7 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem19 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem20 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem16 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem58 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem59 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem60 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem61 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem17 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem62 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem63 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem18 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem64 = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.textKindDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateKindDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericalKindDropDownMenu)).BeginInit();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(485, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "本界面是为报表右侧面板和业务数据规范、自定义数据规范提供数据过滤菜单的！！不会被单独show出";
            // textKindDropDownMenu
            this.textKindDropDownMenu.AnimationEnabled = false;
            this.textKindDropDownMenu.AnimationFrames = 4;
            this.textKindDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.textKindDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem1,
            this.radMenuSeparatorItem1,
            this.radMenuItem2,
            this.radMenuItem3,
            this.radMenuSeparatorItem2,
            this.radMenuItem4,
            this.radMenuItem6,
            this.radMenuItem5,
            this.radMenuItem7,
            this.radMenuSeparatorItem3,
            this.radMenuItem8,
            this.radMenuItem9,
            this.radMenuSeparatorItem4,
            this.radMenuItem10,
            this.radMenuItem11,
            this.radMenuItem12,
            this.radMenuItem13,
            this.radMenuSeparatorItem5,
            this.radMenuItem14,
            this.radMenuItem15});
            this.textKindDropDownMenu.Location = new System.Drawing.Point(-15, -135);
            this.textKindDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.textKindDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.textKindDropDownMenu.Name = "textKindDropDownMenu";
            this.textKindDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.textKindDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.textKindDropDownMenu.Size = new System.Drawing.Size(137, 367);
            this.textKindDropDownMenu.TabIndex = 0;
            this.textKindDropDownMenu.Text = "textKindDropDownMenu";
            this.textKindDropDownMenu.Visible = false;
            // radMenuItem1
            this.radMenuItem1.Class = "RadMenuItem";
            this.radMenuItem1.DescriptionText = "";
            this.radMenuItem1.HasTwoColumnDropDown = false;
            this.radMenuItem1.IsMainMenuItem = false;
            this.radMenuItem1.Text = "清除筛选(&C)";
            this.radMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem1.Click += new System.EventHandler(this.clear_Click);
            // radMenuSeparatorItem1
            this.radMenuSeparatorItem1.AutoSize = false;
            this.radMenuSeparatorItem1.Bounds = new System.Drawing.Rectangle(0, 24, 109, 1);
            this.radMenuSeparatorItem1.Class = "RadMenuItem";
            this.radMenuSeparatorItem1.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem1.IsMainMenuItem = false;
            this.radMenuSeparatorItem1.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem1.Text = "radMenuSeparatorItem1";
            // radMenuItem2
            this.radMenuItem2.Class = "RadMenuItem";
            this.radMenuItem2.DescriptionText = "";
            this.radMenuItem2.HasTwoColumnDropDown = false;
            this.radMenuItem2.IsMainMenuItem = false;
            this.radMenuItem2.Text = "等于(&E)...";
            this.radMenuItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem2.Click += new System.EventHandler(this.radMenuItem2_Click);
            // radMenuItem3
            this.radMenuItem3.Class = "RadMenuItem";
            this.radMenuItem3.DescriptionText = "";
            this.radMenuItem3.HasTwoColumnDropDown = false;
            this.radMenuItem3.IsMainMenuItem = false;
            this.radMenuItem3.Text = "不等于(&N)...";
            this.radMenuItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem3.Click += new System.EventHandler(this.radMenuItem3_Click);
            // radMenuSeparatorItem2
            this.radMenuSeparatorItem2.AutoSize = false;
            this.radMenuSeparatorItem2.Bounds = new System.Drawing.Rectangle(0, 73, 109, 1);
            this.radMenuSeparatorItem2.Class = "RadMenuItem";
            this.radMenuSeparatorItem2.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem2.IsMainMenuItem = false;
            this.radMenuSeparatorItem2.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem2.Text = "radMenuSeparatorItem2";
            // radMenuItem4
            this.radMenuItem4.Class = "RadMenuItem";
            this.radMenuItem4.DescriptionText = "";
            this.radMenuItem4.HasTwoColumnDropDown = false;
            this.radMenuItem4.IsMainMenuItem = false;
            this.radMenuItem4.Text = "开头是(&I)...";
            this.radMenuItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem4.Click += new System.EventHandler(this.radMenuItem4_Click);
            // radMenuItem6
            this.radMenuItem6.Class = "RadMenuItem";
            this.radMenuItem6.DescriptionText = "";
            this.radMenuItem6.HasTwoColumnDropDown = false;
            this.radMenuItem6.IsMainMenuItem = false;
            this.radMenuItem6.Text = "开头不是(&T)...";
            this.radMenuItem6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem6.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem6.Click += new System.EventHandler(this.radMenuItem6_Click);
            // radMenuItem5
            this.radMenuItem5.Class = "RadMenuItem";
            this.radMenuItem5.DescriptionText = "";
            this.radMenuItem5.HasTwoColumnDropDown = false;
            this.radMenuItem5.IsMainMenuItem = false;
            this.radMenuItem5.Text = "结尾是(&T)...";
            this.radMenuItem5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem5.Click += new System.EventHandler(this.radMenuItem5_Click);
            // radMenuItem7
            this.radMenuItem7.Class = "RadMenuItem";
            this.radMenuItem7.DescriptionText = "";
            this.radMenuItem7.HasTwoColumnDropDown = false;
            this.radMenuItem7.IsMainMenuItem = false;
            this.radMenuItem7.Text = "结尾不是(&H)...";
            this.radMenuItem7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem7.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem7.Click += new System.EventHandler(this.radMenuItem7_Click);
            // radMenuSeparatorItem3
            this.radMenuSeparatorItem3.AutoSize = false;
            this.radMenuSeparatorItem3.Bounds = new System.Drawing.Rectangle(0, 170, 109, 1);
            this.radMenuSeparatorItem3.Class = "RadMenuItem";
            this.radMenuSeparatorItem3.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem3.IsMainMenuItem = false;
            this.radMenuSeparatorItem3.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem3.Text = "radMenuSeparatorItem3";
            // radMenuItem8
            this.radMenuItem8.Class = "RadMenuItem";
            this.radMenuItem8.DescriptionText = "";
            this.radMenuItem8.HasTwoColumnDropDown = false;
            this.radMenuItem8.IsMainMenuItem = false;
            this.radMenuItem8.Text = "包含(&A)...";
            this.radMenuItem8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem8.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem8.Click += new System.EventHandler(this.radMenuItem8_Click);
            // radMenuItem9
            this.radMenuItem9.Class = "RadMenuItem";
            this.radMenuItem9.DescriptionText = "";
            this.radMenuItem9.HasTwoColumnDropDown = false;
            this.radMenuItem9.IsMainMenuItem = false;
            this.radMenuItem9.Text = "不包含(&D)...";
            this.radMenuItem9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem9.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem9.Click += new System.EventHandler(this.radMenuItem9_Click);
            // radMenuSeparatorItem4
            this.radMenuSeparatorItem4.AutoSize = false;
            this.radMenuSeparatorItem4.Bounds = new System.Drawing.Rectangle(0, 219, 109, 1);
            this.radMenuSeparatorItem4.Class = "RadMenuItem";
            this.radMenuSeparatorItem4.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem4.IsMainMenuItem = false;
            this.radMenuSeparatorItem4.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem4.Text = "radMenuSeparatorItem4";
            // radMenuItem10
            this.radMenuItem10.Class = "RadMenuItem";
            this.radMenuItem10.DescriptionText = "";
            this.radMenuItem10.HasTwoColumnDropDown = false;
            this.radMenuItem10.IsMainMenuItem = false;
            this.radMenuItem10.Text = "大于(&G)...";
            this.radMenuItem10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem10.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem10.Click += new System.EventHandler(this.radMenuItem10_Click);
            // radMenuItem11
            this.radMenuItem11.Class = "RadMenuItem";
            this.radMenuItem11.DescriptionText = "";
            this.radMenuItem11.HasTwoColumnDropDown = false;
            this.radMenuItem11.IsMainMenuItem = false;
            this.radMenuItem11.Text = "大于或等于(&O)...";
            this.radMenuItem11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem11.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem11.Click += new System.EventHandler(this.radMenuItem11_Click);
            // radMenuItem12
            this.radMenuItem12.Class = "RadMenuItem";
            this.radMenuItem12.DescriptionText = "";
            this.radMenuItem12.HasTwoColumnDropDown = false;
            this.radMenuItem12.IsMainMenuItem = false;
            this.radMenuItem12.Text = "小于(&L)...";
            this.radMenuItem12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem12.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem12.Click += new System.EventHandler(this.radMenuItem12_Click);
            // radMenuItem13
            this.radMenuItem13.Class = "RadMenuItem";
            this.radMenuItem13.DescriptionText = "";
            this.radMenuItem13.HasTwoColumnDropDown = false;
            this.radMenuItem13.IsMainMenuItem = false;
            this.radMenuItem13.Text = "小于或等于(&Q)...";
            this.radMenuItem13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem13.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem13.Click += new System.EventHandler(this.radMenuItem13_Click);
            // radMenuSeparatorItem5
            this.radMenuSeparatorItem5.AutoSize = false;
            this.radMenuSeparatorItem5.Bounds = new System.Drawing.Rectangle(0, 316, 109, 1);
            this.radMenuSeparatorItem5.Class = "RadMenuItem";
            this.radMenuSeparatorItem5.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem5.IsMainMenuItem = false;
            this.radMenuSeparatorItem5.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem5.Text = "radMenuSeparatorItem5";
            // radMenuItem14
            this.radMenuItem14.Class = "RadMenuItem";
            this.radMenuItem14.DescriptionText = "";
            this.radMenuItem14.HasTwoColumnDropDown = false;
            this.radMenuItem14.IsMainMenuItem = false;
            this.radMenuItem14.Text = "介于(&W)...";
            this.radMenuItem14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem14.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem14.Click += new System.EventHandler(this.radMenuItem14_Click);
            // radMenuItem15
            this.radMenuItem15.Class = "RadMenuItem";
            this.radMenuItem15.DescriptionText = "";
            this.radMenuItem15.HasTwoColumnDropDown = false;
            this.radMenuItem15.IsMainMenuItem = false;
            this.radMenuItem15.Text = "不介于(B)...";
            this.radMenuItem15.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem15.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem15.Click += new System.EventHandler(this.radMenuItem15_Click);
            // dateKindDropDownMenu
            this.dateKindDropDownMenu.AnimationEnabled = false;
            this.dateKindDropDownMenu.AnimationFrames = 4;
            this.dateKindDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.dateKindDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem16,
            this.radMenuSeparatorItem6,
            this.radMenuItem17,
            this.radMenuSeparatorItem8,
            this.radMenuItem21,
            this.radMenuItem22,
            this.radMenuItem23,
            this.radMenuSeparatorItem9,
            this.radMenuItem24,
            this.radMenuItem25,
            this.radMenuItem26,
            this.radMenuSeparatorItem10,
            this.radMenuItem27,
            this.radMenuItem28,
            this.radMenuItem29,
            this.radMenuSeparatorItem11,
            this.radMenuItem30,
            this.radMenuItem31,
            this.radMenuItem32,
            this.radMenuSeparatorItem12,
            this.radMenuItem33,
            this.radMenuItem34,
            this.radMenuItem35,
            this.radMenuSeparatorItem13,
            this.radMenuItem36,
            this.radMenuItem37,
            this.radMenuItem38,
            this.radMenuSeparatorItem14,
            this.radMenuItem39,
            this.radMenuItem40,
            this.radMenuItem41});
            this.dateKindDropDownMenu.Location = new System.Drawing.Point(-15, -135);
            this.dateKindDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.dateKindDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.dateKindDropDownMenu.Name = "dateKindDropDownMenu";
            this.dateKindDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.dateKindDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.dateKindDropDownMenu.Size = new System.Drawing.Size(164, 562);
            this.dateKindDropDownMenu.TabIndex = 0;
            this.dateKindDropDownMenu.Text = "radDropDownMenu2";
            this.dateKindDropDownMenu.Visible = false;
            // radMenuItem16
            this.radMenuItem16.Class = "RadMenuItem";
            this.radMenuItem16.DescriptionText = "";
            this.radMenuItem16.HasTwoColumnDropDown = false;
            this.radMenuItem16.IsMainMenuItem = false;
            this.radMenuItem16.Text = "清除筛选(&C)";
            this.radMenuItem16.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem16.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem16.Click += new System.EventHandler(this.clear_Click);
            // radMenuSeparatorItem6
            this.radMenuSeparatorItem6.AutoSize = false;
            this.radMenuSeparatorItem6.Bounds = new System.Drawing.Rectangle(0, 24, 136, 1);
            this.radMenuSeparatorItem6.Class = "RadMenuItem";
            this.radMenuSeparatorItem6.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem6.IsMainMenuItem = false;
            this.radMenuSeparatorItem6.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem6.Text = "radMenuSeparatorItem6";
            // radMenuItem17
            this.radMenuItem17.Class = "RadMenuItem";
            this.radMenuItem17.DescriptionText = "";
            this.radMenuItem17.HasTwoColumnDropDown = false;
            this.radMenuItem17.IsMainMenuItem = false;
            this.radMenuItem17.Text = "等于(&E)...";
            this.radMenuItem17.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem17.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem17.Click += new System.EventHandler(this.radMenuItem17_Click);
            // radMenuSeparatorItem8
            this.radMenuSeparatorItem8.AutoSize = false;
            this.radMenuSeparatorItem8.Bounds = new System.Drawing.Rectangle(0, 49, 136, 1);
            this.radMenuSeparatorItem8.Class = "RadMenuItem";
            this.radMenuSeparatorItem8.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem8.IsMainMenuItem = false;
            this.radMenuSeparatorItem8.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem8.Text = "radMenuSeparatorItem8";
            // radMenuItem21
            this.radMenuItem21.Class = "RadMenuItem";
            this.radMenuItem21.DescriptionText = "";
            this.radMenuItem21.HasTwoColumnDropDown = false;
            this.radMenuItem21.IsMainMenuItem = false;
            this.radMenuItem21.Text = "之前(&B)...";
            this.radMenuItem21.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem21.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem21.Click += new System.EventHandler(this.radMenuItem21_Click);
            // radMenuItem22
            this.radMenuItem22.Class = "RadMenuItem";
            this.radMenuItem22.DescriptionText = "";
            this.radMenuItem22.HasTwoColumnDropDown = false;
            this.radMenuItem22.IsMainMenuItem = false;
            this.radMenuItem22.Text = "之后(&A)...";
            this.radMenuItem22.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem22.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem22.Click += new System.EventHandler(this.radMenuItem22_Click);
            // radMenuItem23
            this.radMenuItem23.Class = "RadMenuItem";
            this.radMenuItem23.DescriptionText = "";
            this.radMenuItem23.HasTwoColumnDropDown = false;
            this.radMenuItem23.IsMainMenuItem = false;
            this.radMenuItem23.Text = "介于(&W)...";
            this.radMenuItem23.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem23.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem23.Click += new System.EventHandler(this.radMenuItem23_Click);
            // radMenuSeparatorItem9
            this.radMenuSeparatorItem9.AutoSize = false;
            this.radMenuSeparatorItem9.Bounds = new System.Drawing.Rectangle(0, 122, 136, 1);
            this.radMenuSeparatorItem9.Class = "RadMenuItem";
            this.radMenuSeparatorItem9.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem9.IsMainMenuItem = false;
            this.radMenuSeparatorItem9.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem9.Text = "radMenuSeparatorItem9";
            // radMenuItem24
            this.radMenuItem24.Class = "RadMenuItem";
            this.radMenuItem24.DescriptionText = "";
            this.radMenuItem24.HasTwoColumnDropDown = false;
            this.radMenuItem24.IsMainMenuItem = false;
            this.radMenuItem24.Text = "明天(&T)";
            this.radMenuItem24.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem24.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem24.Click += new System.EventHandler(this.radMenuItem24_Click);
            // radMenuItem25
            this.radMenuItem25.Class = "RadMenuItem";
            this.radMenuItem25.DescriptionText = "";
            this.radMenuItem25.HasTwoColumnDropDown = false;
            this.radMenuItem25.IsMainMenuItem = false;
            this.radMenuItem25.Text = "今天(&O)";
            this.radMenuItem25.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem25.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem25.Click += new System.EventHandler(this.radMenuItem25_Click);
            // radMenuItem26
            this.radMenuItem26.Class = "RadMenuItem";
            this.radMenuItem26.DescriptionText = "";
            this.radMenuItem26.HasTwoColumnDropDown = false;
            this.radMenuItem26.IsMainMenuItem = false;
            this.radMenuItem26.Text = "昨天(&D)";
            this.radMenuItem26.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem26.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem26.Click += new System.EventHandler(this.radMenuItem26_Click);
            // radMenuSeparatorItem10
            this.radMenuSeparatorItem10.AutoSize = false;
            this.radMenuSeparatorItem10.Bounds = new System.Drawing.Rectangle(0, 195, 136, 1);
            this.radMenuSeparatorItem10.Class = "RadMenuItem";
            this.radMenuSeparatorItem10.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem10.IsMainMenuItem = false;
            this.radMenuSeparatorItem10.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem10.Text = "radMenuSeparatorItem10";
            // radMenuItem27
            this.radMenuItem27.Class = "RadMenuItem";
            this.radMenuItem27.DescriptionText = "";
            this.radMenuItem27.HasTwoColumnDropDown = false;
            this.radMenuItem27.IsMainMenuItem = false;
            this.radMenuItem27.Text = "下周(&K)";
            this.radMenuItem27.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem27.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem27.Click += new System.EventHandler(this.radMenuItem27_Click);
            // radMenuItem28
            this.radMenuItem28.Class = "RadMenuItem";
            this.radMenuItem28.DescriptionText = "";
            this.radMenuItem28.HasTwoColumnDropDown = false;
            this.radMenuItem28.IsMainMenuItem = false;
            this.radMenuItem28.Text = "本周(&H)";
            this.radMenuItem28.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem28.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem28.Click += new System.EventHandler(this.radMenuItem28_Click);
            // radMenuItem29
            this.radMenuItem29.Class = "RadMenuItem";
            this.radMenuItem29.DescriptionText = "";
            this.radMenuItem29.HasTwoColumnDropDown = false;
            this.radMenuItem29.IsMainMenuItem = false;
            this.radMenuItem29.Text = "上周(&L)";
            this.radMenuItem29.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem29.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem29.Click += new System.EventHandler(this.radMenuItem29_Click);
            // radMenuSeparatorItem11
            this.radMenuSeparatorItem11.AutoSize = false;
            this.radMenuSeparatorItem11.Bounds = new System.Drawing.Rectangle(0, 268, 136, 1);
            this.radMenuSeparatorItem11.Class = "RadMenuItem";
            this.radMenuSeparatorItem11.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem11.IsMainMenuItem = false;
            this.radMenuSeparatorItem11.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem11.Text = "radMenuSeparatorItem11";
            // radMenuItem30
            this.radMenuItem30.Class = "RadMenuItem";
            this.radMenuItem30.DescriptionText = "";
            this.radMenuItem30.HasTwoColumnDropDown = false;
            this.radMenuItem30.IsMainMenuItem = false;
            this.radMenuItem30.Text = "下月(&M)";
            this.radMenuItem30.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem30.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem30.Click += new System.EventHandler(this.radMenuItem30_Click);
            // radMenuItem31
            this.radMenuItem31.Class = "RadMenuItem";
            this.radMenuItem31.DescriptionText = "";
            this.radMenuItem31.HasTwoColumnDropDown = false;
            this.radMenuItem31.IsMainMenuItem = false;
            this.radMenuItem31.Text = "本月(&S)";
            this.radMenuItem31.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem31.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem31.Click += new System.EventHandler(this.radMenuItem31_Click);
            // radMenuItem32
            this.radMenuItem32.Class = "RadMenuItem";
            this.radMenuItem32.DescriptionText = "";
            this.radMenuItem32.HasTwoColumnDropDown = false;
            this.radMenuItem32.IsMainMenuItem = false;
            this.radMenuItem32.Text = "上月(&N)";
            this.radMenuItem32.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem32.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem32.Click += new System.EventHandler(this.radMenuItem32_Click);
            // radMenuSeparatorItem12
            this.radMenuSeparatorItem12.AutoSize = false;
            this.radMenuSeparatorItem12.Bounds = new System.Drawing.Rectangle(0, 341, 136, 1);
            this.radMenuSeparatorItem12.Class = "RadMenuItem";
            this.radMenuSeparatorItem12.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem12.IsMainMenuItem = false;
            this.radMenuSeparatorItem12.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem12.Text = "radMenuSeparatorItem12";
            // radMenuItem33
            this.radMenuItem33.Class = "RadMenuItem";
            this.radMenuItem33.DescriptionText = "";
            this.radMenuItem33.HasTwoColumnDropDown = false;
            this.radMenuItem33.IsMainMenuItem = false;
            this.radMenuItem33.Text = "下季度(&Q)";
            this.radMenuItem33.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem33.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem33.Click += new System.EventHandler(this.radMenuItem33_Click);
            // radMenuItem34
            this.radMenuItem34.Class = "RadMenuItem";
            this.radMenuItem34.DescriptionText = "";
            this.radMenuItem34.HasTwoColumnDropDown = false;
            this.radMenuItem34.IsMainMenuItem = false;
            this.radMenuItem34.Text = "本季度(&U)";
            this.radMenuItem34.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem34.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem34.Click += new System.EventHandler(this.radMenuItem34_Click);
            // radMenuItem35
            this.radMenuItem35.Class = "RadMenuItem";
            this.radMenuItem35.DescriptionText = "";
            this.radMenuItem35.HasTwoColumnDropDown = false;
            this.radMenuItem35.IsMainMenuItem = false;
            this.radMenuItem35.Text = "上季度(&R)";
            this.radMenuItem35.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem35.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem35.Click += new System.EventHandler(this.radMenuItem35_Click);
            // radMenuSeparatorItem13
            this.radMenuSeparatorItem13.AutoSize = false;
            this.radMenuSeparatorItem13.Bounds = new System.Drawing.Rectangle(0, 414, 136, 1);
            this.radMenuSeparatorItem13.Class = "RadMenuItem";
            this.radMenuSeparatorItem13.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem13.IsMainMenuItem = false;
            this.radMenuSeparatorItem13.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem13.Text = "radMenuSeparatorItem13";
            // radMenuItem36
            this.radMenuItem36.Class = "RadMenuItem";
            this.radMenuItem36.DescriptionText = "";
            this.radMenuItem36.HasTwoColumnDropDown = false;
            this.radMenuItem36.IsMainMenuItem = false;
            this.radMenuItem36.Text = "明年(&X)";
            this.radMenuItem36.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem36.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem36.Click += new System.EventHandler(this.radMenuItem36_Click);
            // radMenuItem37
            this.radMenuItem37.Class = "RadMenuItem";
            this.radMenuItem37.DescriptionText = "";
            this.radMenuItem37.HasTwoColumnDropDown = false;
            this.radMenuItem37.IsMainMenuItem = false;
            this.radMenuItem37.Text = "今年(&I)";
            this.radMenuItem37.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem37.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem37.Click += new System.EventHandler(this.radMenuItem37_Click);
            // radMenuItem38
            this.radMenuItem38.Class = "RadMenuItem";
            this.radMenuItem38.DescriptionText = "";
            this.radMenuItem38.HasTwoColumnDropDown = false;
            this.radMenuItem38.IsMainMenuItem = false;
            this.radMenuItem38.Text = "去年(&Y)";
            this.radMenuItem38.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem38.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem38.Click += new System.EventHandler(this.radMenuItem38_Click);
            // radMenuSeparatorItem14
            this.radMenuSeparatorItem14.AutoSize = false;
            this.radMenuSeparatorItem14.Bounds = new System.Drawing.Rectangle(0, 487, 136, 1);
            this.radMenuSeparatorItem14.Class = "RadMenuItem";
            this.radMenuSeparatorItem14.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem14.IsMainMenuItem = false;
            this.radMenuSeparatorItem14.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem14.Text = "radMenuSeparatorItem14";
            // radMenuItem39
            this.radMenuItem39.Class = "RadMenuItem";
            this.radMenuItem39.DescriptionText = "";
            this.radMenuItem39.HasTwoColumnDropDown = false;
            this.radMenuItem39.IsMainMenuItem = false;
            this.radMenuItem39.Text = "本年度截至到现在(&A)";
            this.radMenuItem39.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem39.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem39.Click += new System.EventHandler(this.radMenuItem39_Click);
            // radMenuItem40
            this.radMenuItem40.Class = "RadMenuItem";
            this.radMenuItem40.DescriptionText = "";
            this.radMenuItem40.HasTwoColumnDropDown = false;
            this.radMenuItem40.IsMainMenuItem = false;
            this.radMenuItem40.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem42,
            this.radMenuItem43,
            this.radMenuItem44,
            this.radMenuItem45,
            this.radMenuSeparatorItem15,
            this.radMenuItem46,
            this.radMenuItem47,
            this.radMenuItem48,
            this.radMenuItem49,
            this.radMenuItem50,
            this.radMenuItem51,
            this.radMenuItem52,
            this.radMenuItem53,
            this.radMenuItem54,
            this.radMenuItem55,
            this.radMenuItem56,
            this.radMenuItem57});
            this.radMenuItem40.Text = "期间所有日期(&P)";
            this.radMenuItem40.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem40.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // radMenuItem42
            this.radMenuItem42.Class = "RadMenuItem";
            this.radMenuItem42.DescriptionText = "";
            this.radMenuItem42.HasTwoColumnDropDown = false;
            this.radMenuItem42.IsMainMenuItem = false;
            this.radMenuItem42.Text = "第一季度(&1)";
            this.radMenuItem42.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem42.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem42.Click += new System.EventHandler(this.radMenuItem42_Click);
            // radMenuItem43
            this.radMenuItem43.Class = "RadMenuItem";
            this.radMenuItem43.DescriptionText = "";
            this.radMenuItem43.HasTwoColumnDropDown = false;
            this.radMenuItem43.IsMainMenuItem = false;
            this.radMenuItem43.Text = "第二季度(&2)";
            this.radMenuItem43.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem43.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem43.Click += new System.EventHandler(this.radMenuItem43_Click);
            // radMenuItem44
            this.radMenuItem44.Class = "RadMenuItem";
            this.radMenuItem44.DescriptionText = "";
            this.radMenuItem44.HasTwoColumnDropDown = false;
            this.radMenuItem44.IsMainMenuItem = false;
            this.radMenuItem44.Text = "第三季度(&3)";
            this.radMenuItem44.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem44.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem44.Click += new System.EventHandler(this.radMenuItem44_Click);
            // radMenuItem45
            this.radMenuItem45.Class = "RadMenuItem";
            this.radMenuItem45.DescriptionText = "";
            this.radMenuItem45.HasTwoColumnDropDown = false;
            this.radMenuItem45.IsMainMenuItem = false;
            this.radMenuItem45.Text = "第四季度(&4)";
            this.radMenuItem45.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem45.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem45.Click += new System.EventHandler(this.radMenuItem45_Click);
            // radMenuSeparatorItem15
            this.radMenuSeparatorItem15.Class = "RadMenuItem";
            this.radMenuSeparatorItem15.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem15.IsMainMenuItem = false;
            this.radMenuSeparatorItem15.Text = "radMenuSeparatorItem15";
            // radMenuItem46
            this.radMenuItem46.Class = "RadMenuItem";
            this.radMenuItem46.DescriptionText = "";
            this.radMenuItem46.HasTwoColumnDropDown = false;
            this.radMenuItem46.IsMainMenuItem = false;
            this.radMenuItem46.Text = "一月(&J)";
            this.radMenuItem46.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem46.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem46.Click += new System.EventHandler(this.radMenuItem46_Click);
            // radMenuItem47
            this.radMenuItem47.Class = "RadMenuItem";
            this.radMenuItem47.DescriptionText = "";
            this.radMenuItem47.HasTwoColumnDropDown = false;
            this.radMenuItem47.IsMainMenuItem = false;
            this.radMenuItem47.Text = "二月(&F)";
            this.radMenuItem47.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem47.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem47.Click += new System.EventHandler(this.radMenuItem47_Click);
            // radMenuItem48
            this.radMenuItem48.Class = "RadMenuItem";
            this.radMenuItem48.DescriptionText = "";
            this.radMenuItem48.HasTwoColumnDropDown = false;
            this.radMenuItem48.IsMainMenuItem = false;
            this.radMenuItem48.Text = "三月(&M)";
            this.radMenuItem48.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem48.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem48.Click += new System.EventHandler(this.radMenuItem48_Click);
            // radMenuItem49
            this.radMenuItem49.Class = "RadMenuItem";
            this.radMenuItem49.DescriptionText = "";
            this.radMenuItem49.HasTwoColumnDropDown = false;
            this.radMenuItem49.IsMainMenuItem = false;
            this.radMenuItem49.Text = "四月(&A)";
            this.radMenuItem49.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem49.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem49.Click += new System.EventHandler(this.radMenuItem49_Click);
            // radMenuItem50
            this.radMenuItem50.Class = "RadMenuItem";
            this.radMenuItem50.DescriptionText = "";
            this.radMenuItem50.HasTwoColumnDropDown = false;
            this.radMenuItem50.IsMainMenuItem = false;
            this.radMenuItem50.Text = "五月(&Y)";
            this.radMenuItem50.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem50.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem50.Click += new System.EventHandler(this.radMenuItem50_Click);
            // radMenuItem51
            this.radMenuItem51.Class = "RadMenuItem";
            this.radMenuItem51.DescriptionText = "";
            this.radMenuItem51.HasTwoColumnDropDown = false;
            this.radMenuItem51.IsMainMenuItem = false;
            this.radMenuItem51.Text = "六月(&U)";
            this.radMenuItem51.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem51.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem51.Click += new System.EventHandler(this.radMenuItem51_Click);
            // radMenuItem52
            this.radMenuItem52.Class = "RadMenuItem";
            this.radMenuItem52.DescriptionText = "";
            this.radMenuItem52.HasTwoColumnDropDown = false;
            this.radMenuItem52.IsMainMenuItem = false;
            this.radMenuItem52.Text = "七月(&L)";
            this.radMenuItem52.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem52.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem52.Click += new System.EventHandler(this.radMenuItem52_Click);
            // radMenuItem53
            this.radMenuItem53.Class = "RadMenuItem";
            this.radMenuItem53.DescriptionText = "";
            this.radMenuItem53.HasTwoColumnDropDown = false;
            this.radMenuItem53.IsMainMenuItem = false;
            this.radMenuItem53.Text = "八月(&T)";
            this.radMenuItem53.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem53.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem53.Click += new System.EventHandler(this.radMenuItem53_Click);
            // radMenuItem54
            this.radMenuItem54.Class = "RadMenuItem";
            this.radMenuItem54.DescriptionText = "";
            this.radMenuItem54.HasTwoColumnDropDown = false;
            this.radMenuItem54.IsMainMenuItem = false;
            this.radMenuItem54.Text = "九月(&S)";
            this.radMenuItem54.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem54.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem54.Click += new System.EventHandler(this.radMenuItem54_Click);
            // radMenuItem55
            this.radMenuItem55.Class = "RadMenuItem";
            this.radMenuItem55.DescriptionText = "";
            this.radMenuItem55.HasTwoColumnDropDown = false;
            this.radMenuItem55.IsMainMenuItem = false;
            this.radMenuItem55.Text = "十月(&O)";
            this.radMenuItem55.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem55.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem55.Click += new System.EventHandler(this.radMenuItem55_Click);
            // radMenuItem56
            this.radMenuItem56.Class = "RadMenuItem";
            this.radMenuItem56.DescriptionText = "";
            this.radMenuItem56.HasTwoColumnDropDown = false;
            this.radMenuItem56.IsMainMenuItem = false;
            this.radMenuItem56.Text = "十一月(&N)";
            this.radMenuItem56.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem56.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem56.Click += new System.EventHandler(this.radMenuItem56_Click);
            // radMenuItem57
            this.radMenuItem57.Class = "RadMenuItem";
            this.radMenuItem57.DescriptionText = "";
            this.radMenuItem57.HasTwoColumnDropDown = false;
            this.radMenuItem57.IsMainMenuItem = false;
            this.radMenuItem57.Text = "十二月(&D)";
            this.radMenuItem57.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem57.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem57.Click += new System.EventHandler(this.radMenuItem57_Click);
            // radMenuItem41
            this.radMenuItem41.Class = "RadMenuItem";
            this.radMenuItem41.DescriptionText = "";
            this.radMenuItem41.Enabled = false;
            this.radMenuItem41.HasTwoColumnDropDown = false;
            this.radMenuItem41.IsMainMenuItem = false;
            this.radMenuItem41.Text = "自定义筛选(&F)...";
            this.radMenuItem41.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem41.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // numericalKindDropDownMenu
            this.numericalKindDropDownMenu.AnimationEnabled = false;
            this.numericalKindDropDownMenu.AnimationFrames = 4;
            this.numericalKindDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.numericalKindDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem18,
            this.radMenuSeparatorItem7,
            this.radMenuItem19,
            this.radMenuItem20,
            this.radMenuSeparatorItem16,
            this.radMenuItem58,
            this.radMenuItem59,
            this.radMenuItem60,
            this.radMenuItem61,
            this.radMenuSeparatorItem17,
            this.radMenuItem62,
            this.radMenuItem63,
            this.radMenuSeparatorItem18,
            this.radMenuItem64});
            this.numericalKindDropDownMenu.Location = new System.Drawing.Point(-15, -135);
            this.numericalKindDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.numericalKindDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.numericalKindDropDownMenu.Name = "numericalKindDropDownMenu";
            this.numericalKindDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.numericalKindDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.numericalKindDropDownMenu.Size = new System.Drawing.Size(150, 246);
            this.numericalKindDropDownMenu.TabIndex = 0;
            this.numericalKindDropDownMenu.Text = "radDropDownMenu3";
            this.numericalKindDropDownMenu.Visible = false;
            // radMenuItem18
            this.radMenuItem18.Class = "RadMenuItem";
            this.radMenuItem18.DescriptionText = "";
            this.radMenuItem18.HasTwoColumnDropDown = false;
            this.radMenuItem18.IsMainMenuItem = false;
            this.radMenuItem18.Text = "清除筛选(&C)";
            this.radMenuItem18.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem18.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem18.Click += new System.EventHandler(this.clear_Click);
            // radMenuSeparatorItem7
            this.radMenuSeparatorItem7.AutoSize = false;
            this.radMenuSeparatorItem7.Bounds = new System.Drawing.Rectangle(0, 24, 122, 1);
            this.radMenuSeparatorItem7.Class = "RadMenuItem";
            this.radMenuSeparatorItem7.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem7.IsMainMenuItem = false;
            this.radMenuSeparatorItem7.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem7.Text = "radMenuSeparatorItem7";
            // radMenuItem19
            this.radMenuItem19.Class = "RadMenuItem";
            this.radMenuItem19.DescriptionText = "";
            this.radMenuItem19.HasTwoColumnDropDown = false;
            this.radMenuItem19.IsMainMenuItem = false;
            this.radMenuItem19.Text = "等于(&E)...";
            this.radMenuItem19.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem19.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem19.Click += new System.EventHandler(this.radMenuItem19_Click);
            // radMenuItem20
            this.radMenuItem20.Class = "RadMenuItem";
            this.radMenuItem20.DescriptionText = "";
            this.radMenuItem20.HasTwoColumnDropDown = false;
            this.radMenuItem20.IsMainMenuItem = false;
            this.radMenuItem20.Text = "不等于(&N)...";
            this.radMenuItem20.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem20.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem20.Click += new System.EventHandler(this.radMenuItem20_Click);
            // radMenuSeparatorItem16
            this.radMenuSeparatorItem16.AutoSize = false;
            this.radMenuSeparatorItem16.Bounds = new System.Drawing.Rectangle(0, 73, 122, 1);
            this.radMenuSeparatorItem16.Class = "RadMenuItem";
            this.radMenuSeparatorItem16.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem16.IsMainMenuItem = false;
            this.radMenuSeparatorItem16.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem16.Text = "radMenuSeparatorItem16";
            // radMenuItem58
            this.radMenuItem58.Class = "RadMenuItem";
            this.radMenuItem58.DescriptionText = "";
            this.radMenuItem58.HasTwoColumnDropDown = false;
            this.radMenuItem58.IsMainMenuItem = false;
            this.radMenuItem58.Text = "大于(&G)...";
            this.radMenuItem58.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem58.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem58.Click += new System.EventHandler(this.radMenuItem58_Click);
            // radMenuItem59
            this.radMenuItem59.Class = "RadMenuItem";
            this.radMenuItem59.DescriptionText = "";
            this.radMenuItem59.HasTwoColumnDropDown = false;
            this.radMenuItem59.IsMainMenuItem = false;
            this.radMenuItem59.Text = "大于或等于(&O)...";
            this.radMenuItem59.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem59.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem59.Click += new System.EventHandler(this.radMenuItem59_Click);
            // radMenuItem60
            this.radMenuItem60.Class = "RadMenuItem";
            this.radMenuItem60.DescriptionText = "";
            this.radMenuItem60.HasTwoColumnDropDown = false;
            this.radMenuItem60.IsMainMenuItem = false;
            this.radMenuItem60.Text = "小于(&L)...";
            this.radMenuItem60.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem60.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem60.Click += new System.EventHandler(this.radMenuItem60_Click);
            // radMenuItem61
            this.radMenuItem61.Class = "RadMenuItem";
            this.radMenuItem61.DescriptionText = "";
            this.radMenuItem61.HasTwoColumnDropDown = false;
            this.radMenuItem61.IsMainMenuItem = false;
            this.radMenuItem61.Text = "小于或等于(&Q)...";
            this.radMenuItem61.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem61.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem61.Click += new System.EventHandler(this.radMenuItem61_Click);
            // radMenuSeparatorItem17
            this.radMenuSeparatorItem17.AutoSize = false;
            this.radMenuSeparatorItem17.Bounds = new System.Drawing.Rectangle(0, 170, 122, 1);
            this.radMenuSeparatorItem17.Class = "RadMenuItem";
            this.radMenuSeparatorItem17.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem17.IsMainMenuItem = false;
            this.radMenuSeparatorItem17.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem17.Text = "radMenuSeparatorItem17";
            // radMenuItem62
            this.radMenuItem62.Class = "RadMenuItem";
            this.radMenuItem62.DescriptionText = "";
            this.radMenuItem62.HasTwoColumnDropDown = false;
            this.radMenuItem62.IsMainMenuItem = false;
            this.radMenuItem62.Text = "介于(&W)...";
            this.radMenuItem62.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem62.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem62.Click += new System.EventHandler(this.radMenuItem62_Click);
            // radMenuItem63
            this.radMenuItem63.Class = "RadMenuItem";
            this.radMenuItem63.DescriptionText = "";
            this.radMenuItem63.HasTwoColumnDropDown = false;
            this.radMenuItem63.IsMainMenuItem = false;
            this.radMenuItem63.Text = "不介于(&B)...";
            this.radMenuItem63.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem63.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem63.Click += new System.EventHandler(this.radMenuItem63_Click);
            // radMenuSeparatorItem18
            this.radMenuSeparatorItem18.AutoSize = false;
            this.radMenuSeparatorItem18.Bounds = new System.Drawing.Rectangle(0, 219, 122, 1);
            this.radMenuSeparatorItem18.Class = "RadMenuItem";
            this.radMenuSeparatorItem18.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem18.IsMainMenuItem = false;
            this.radMenuSeparatorItem18.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem18.Text = "radMenuSeparatorItem18";
            // radMenuItem64
            this.radMenuItem64.Class = "RadMenuItem";
            this.radMenuItem64.DescriptionText = "";
            this.radMenuItem64.HasTwoColumnDropDown = false;
            this.radMenuItem64.IsMainMenuItem = false;
            this.radMenuItem64.Text = "10个最大的值(&T)...";
            this.radMenuItem64.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem64.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem64.Click += new System.EventHandler(this.radMenuItem64_Click);
            // DataFilterMenu
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 151);
            this.Controls.Add(this.label1);
            this.Name = "DataFilterMenu";
            this.Text = "DataFilterMenuForm";
            ((System.ComponentModel.ISupportInitialize)(this.textKindDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateKindDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericalKindDropDownMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadDropDownMenu textKindDropDownMenu;
        private Telerik.WinControls.UI.RadDropDownMenu dateKindDropDownMenu;
        private Telerik.WinControls.UI.RadDropDownMenu numericalKindDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem3;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem4;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem6;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem5;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem7;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem3;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem8;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem9;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem4;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem10;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem11;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem12;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem13;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem5;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem14;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem15;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem16;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem6;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem17;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem18;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem7;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem19;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem20;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem8;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem21;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem22;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem23;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem9;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem24;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem25;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem26;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem10;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem27;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem28;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem29;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem11;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem30;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem31;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem32;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem12;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem33;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem34;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem35;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem13;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem36;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem37;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem38;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem14;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem39;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem40;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem41;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem42;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem43;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem44;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem45;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem15;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem46;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem47;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem48;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem49;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem50;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem51;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem52;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem53;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem54;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem55;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem56;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem57;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem16;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem58;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem59;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem60;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem61;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem17;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem62;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem63;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem18;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem64;
    }
}
