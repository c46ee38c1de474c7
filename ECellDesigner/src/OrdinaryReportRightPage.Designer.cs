namespace ECellDesigner
{
    partial class OrdinaryReportRightPage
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

        private void InitializeComponent()
        {
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radListBox1 = new ECellDesigner.DragListBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radListBox2 = new ECellDesigner.DragListBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radListBox3 = new ECellDesigner.DragListBox();
            this.radCheckBox1 = new Telerik.WinControls.UI.RadCheckBox();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.resourceComboBox = new ECellDesigner.ResourceComboBox();
            this.filterConditionDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem6 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem7 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem8 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem9 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem10 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem18 = new Telerik.WinControls.UI.RadMenuItem();
            this.sortDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem2 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem3 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem4 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem11 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem12 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem14 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem15 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem16 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem17 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem5 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem13 = new Telerik.WinControls.UI.RadMenuItem();
            this.radComboBox1 = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxItem1 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem2 = new Telerik.WinControls.UI.RadComboBoxItem();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterConditionDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.Location = new System.Drawing.Point(10, 46);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(75, 23);
            this.radButton1.TabIndex = 1;
            this.radButton1.Text = "建立视图";
            this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(10, 75);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(44, 18);
            this.radLabel1.TabIndex = 2;
            this.radLabel1.Text = "数据项";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radListBox1
            // 
            this.radListBox1.AllowDragDropBetweenDragListBoxs = true;
            this.radListBox1.AllowDragInSelf = false;
            this.radListBox1.AllowDrop = true;
            this.radListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radListBox1.Location = new System.Drawing.Point(10, 99);
            this.radListBox1.Name = "radListBox1";
            this.radListBox1.Size = new System.Drawing.Size(240, 196);
            this.radListBox1.TabIndex = 3;
            // 
            // radLabel2
            // 
            this.radLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radLabel2.Location = new System.Drawing.Point(10, 310);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(68, 18);
            this.radLabel2.TabIndex = 2;
            this.radLabel2.Text = "报表列属性";
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radListBox2
            // 
            this.radListBox2.AllowDragDropBetweenDragListBoxs = true;
            this.radListBox2.AllowDragInSelf = true;
            this.radListBox2.AllowDrop = true;
            this.radListBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radListBox2.Location = new System.Drawing.Point(10, 329);
            this.radListBox2.Name = "radListBox2";
            this.radListBox2.Size = new System.Drawing.Size(240, 208);
            this.radListBox2.TabIndex = 3;
            // 
            // radLabel3
            // 
            this.radLabel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radLabel3.Location = new System.Drawing.Point(10, 550);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(56, 18);
            this.radLabel3.TabIndex = 2;
            this.radLabel3.Text = "过滤条件";
            this.radLabel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel4
            // 
            this.radLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radLabel4.Location = new System.Drawing.Point(10, 703);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(31, 18);
            this.radLabel4.TabIndex = 2;
            this.radLabel4.Text = "选项";
            this.radLabel4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radListBox3
            // 
            this.radListBox3.AllowDragDropBetweenDragListBoxs = true;
            this.radListBox3.AllowDragInSelf = true;
            this.radListBox3.AllowDrop = true;
            this.radListBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radListBox3.Location = new System.Drawing.Point(10, 574);
            this.radListBox3.Name = "radListBox3";
            this.radListBox3.Size = new System.Drawing.Size(240, 117);
            this.radListBox3.TabIndex = 3;
            // 
            // radCheckBox1
            // 
            this.radCheckBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radCheckBox1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radCheckBox1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radCheckBox1.IsChecked = false;
            this.radCheckBox1.Location = new System.Drawing.Point(10, 723);
            this.radCheckBox1.Name = "radCheckBox1";
            this.radCheckBox1.Size = new System.Drawing.Size(71, 18);
            this.radCheckBox1.TabIndex = 4;
            this.radCheckBox1.Text = "自动更新";
            this.radCheckBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radCheckBox1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radCheckBox1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radButton3
            // 
            this.radButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radButton3.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButton3.Image = global::ECellDesigner.Properties.Resources.refresh16_16;
            this.radButton3.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton3.Location = new System.Drawing.Point(212, 718);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(27, 23);
            this.radButton3.TabIndex = 5;
            this.radButton3.Text = "刷新";
            this.radButton3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // resourceComboBox
            // 
            this.resourceComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resourceComboBox.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.resourceComboBox.Location = new System.Drawing.Point(10, 10);
            this.resourceComboBox.Name = "resourceComboBox";
            this.resourceComboBox.SelectText = "";
            this.resourceComboBox.SelectValue = null;
            this.resourceComboBox.Size = new System.Drawing.Size(240, 30);
            this.resourceComboBox.TabIndex = 6;
            this.resourceComboBox.AfterDropDown += new ECellDesigner.ResourceComboBoxEventHandle(this.resourceComboBox_AfterDropDown);
            // 
            // filterConditionDropDownMenu
            // 
            this.filterConditionDropDownMenu.AnimationEnabled = false;
            this.filterConditionDropDownMenu.AnimationFrames = 4;
            this.filterConditionDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.filterConditionDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem6,
            this.radMenuItem7,
            this.radMenuItem8,
            this.radMenuItem9,
            this.radMenuSeparatorItem2,
            this.radMenuItem10,
            this.radMenuItem18});
            this.filterConditionDropDownMenu.Location = new System.Drawing.Point(-15, -135);
            this.filterConditionDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.filterConditionDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.filterConditionDropDownMenu.Name = "sortDropDownMenu";
            this.filterConditionDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.filterConditionDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.filterConditionDropDownMenu.Size = new System.Drawing.Size(2, 2);
            this.filterConditionDropDownMenu.TabIndex = 0;
            this.filterConditionDropDownMenu.Text = "radDropDownMenu1";
            this.filterConditionDropDownMenu.Visible = false;
            // 
            // radMenuItem6
            // 
            this.radMenuItem6.Class = "RadMenuItem";
            this.radMenuItem6.DescriptionText = "";
            this.radMenuItem6.HasTwoColumnDropDown = false;
            this.radMenuItem6.IsMainMenuItem = false;
            this.radMenuItem6.Text = "上移(&U)";
            this.radMenuItem6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem6.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem6.Click += new System.EventHandler(this.moveup_Click);
            // 
            // radMenuItem7
            // 
            this.radMenuItem7.Class = "RadMenuItem";
            this.radMenuItem7.DescriptionText = "";
            this.radMenuItem7.HasTwoColumnDropDown = false;
            this.radMenuItem7.IsMainMenuItem = false;
            this.radMenuItem7.Text = "下移(&D)";
            this.radMenuItem7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem7.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem7.Click += new System.EventHandler(this.movedown_Click);
            // 
            // radMenuItem8
            // 
            this.radMenuItem8.Class = "RadMenuItem";
            this.radMenuItem8.DescriptionText = "";
            this.radMenuItem8.HasTwoColumnDropDown = false;
            this.radMenuItem8.IsMainMenuItem = false;
            this.radMenuItem8.Text = "移至开头(&G)";
            this.radMenuItem8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem8.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem8.Click += new System.EventHandler(this.movetop_Click);
            // 
            // radMenuItem9
            // 
            this.radMenuItem9.Class = "RadMenuItem";
            this.radMenuItem9.DescriptionText = "";
            this.radMenuItem9.HasTwoColumnDropDown = false;
            this.radMenuItem9.IsMainMenuItem = false;
            this.radMenuItem9.Text = "移至结尾(&E)";
            this.radMenuItem9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem9.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem9.Click += new System.EventHandler(this.movebottom_Click);
            // 
            // radMenuSeparatorItem2
            // 
            this.radMenuSeparatorItem2.AutoSize = false;
            this.radMenuSeparatorItem2.Bounds = new System.Drawing.Rectangle(0, 96, 78, 1);
            this.radMenuSeparatorItem2.Class = "RadMenuItem";
            this.radMenuSeparatorItem2.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem2.IsMainMenuItem = false;
            this.radMenuSeparatorItem2.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem2.Text = "radMenuSeparatorItem2";
            // 
            // radMenuItem10
            // 
            this.radMenuItem10.Class = "RadMenuItem";
            this.radMenuItem10.DescriptionText = "";
            this.radMenuItem10.HasTwoColumnDropDown = false;
            this.radMenuItem10.IsMainMenuItem = false;
            this.radMenuItem10.Text = "删除字段";
            this.radMenuItem10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem10.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem10.Click += new System.EventHandler(this.delete_Click);
            // 
            // radMenuItem18
            // 
            this.radMenuItem18.Class = "RadMenuItem";
            this.radMenuItem18.DescriptionText = "";
            this.radMenuItem18.HasTwoColumnDropDown = false;
            this.radMenuItem18.IsMainMenuItem = false;
            this.radMenuItem18.Text = "字段设置";
            this.radMenuItem18.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem18.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem18.Click += new System.EventHandler(this.radMenuItem18_Click);
            // 
            // sortDropDownMenu
            // 
            this.sortDropDownMenu.AnimationEnabled = false;
            this.sortDropDownMenu.AnimationFrames = 4;
            this.sortDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.sortDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem1,
            this.radMenuItem2,
            this.radMenuItem3,
            this.radMenuItem4,
            this.radMenuSeparatorItem1,
            this.radMenuItem11,
            this.radMenuItem12,
            this.radMenuItem14,
            this.radMenuSeparatorItem3,
            this.radMenuItem5,
            this.radMenuSeparatorItem4,
            this.radMenuItem13});
            this.sortDropDownMenu.Location = new System.Drawing.Point(-21, -189);
            this.sortDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.sortDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.sortDropDownMenu.Name = "filterConditionDropDownMenu";
            this.sortDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.sortDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.sortDropDownMenu.Size = new System.Drawing.Size(2, 2);
            this.sortDropDownMenu.TabIndex = 0;
            this.sortDropDownMenu.Text = "radDropDownMenu2";
            this.sortDropDownMenu.Visible = false;
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Class = "RadMenuItem";
            this.radMenuItem1.DescriptionText = "";
            this.radMenuItem1.HasTwoColumnDropDown = false;
            this.radMenuItem1.IsMainMenuItem = false;
            this.radMenuItem1.Text = "上移(&U)";
            this.radMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem1.Click += new System.EventHandler(this.moveup_Click);
            // 
            // radMenuItem2
            // 
            this.radMenuItem2.Class = "RadMenuItem";
            this.radMenuItem2.DescriptionText = "";
            this.radMenuItem2.HasTwoColumnDropDown = false;
            this.radMenuItem2.IsMainMenuItem = false;
            this.radMenuItem2.Text = "下移(&D)";
            this.radMenuItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem2.Click += new System.EventHandler(this.movedown_Click);
            // 
            // radMenuItem3
            // 
            this.radMenuItem3.Class = "RadMenuItem";
            this.radMenuItem3.DescriptionText = "";
            this.radMenuItem3.HasTwoColumnDropDown = false;
            this.radMenuItem3.IsMainMenuItem = false;
            this.radMenuItem3.Text = "移至开头(&G)";
            this.radMenuItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem3.Click += new System.EventHandler(this.movetop_Click);
            // 
            // radMenuItem4
            // 
            this.radMenuItem4.Class = "RadMenuItem";
            this.radMenuItem4.DescriptionText = "";
            this.radMenuItem4.HasTwoColumnDropDown = false;
            this.radMenuItem4.IsMainMenuItem = false;
            this.radMenuItem4.Text = "移至结尾(&E)";
            this.radMenuItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem4.Click += new System.EventHandler(this.movebottom_Click);
            // 
            // radMenuSeparatorItem1
            // 
            this.radMenuSeparatorItem1.AutoSize = false;
            this.radMenuSeparatorItem1.Bounds = new System.Drawing.Rectangle(0, 96, 105, 1);
            this.radMenuSeparatorItem1.Class = "RadMenuItem";
            this.radMenuSeparatorItem1.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem1.IsMainMenuItem = false;
            this.radMenuSeparatorItem1.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem1.Text = "radMenuSeparatorItem1";
            // 
            // radMenuItem11
            // 
            this.radMenuItem11.Class = "RadMenuItem";
            this.radMenuItem11.DescriptionText = "";
            this.radMenuItem11.HasTwoColumnDropDown = false;
            this.radMenuItem11.IsMainMenuItem = false;
            this.radMenuItem11.Text = "复制到报表过滤";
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
            this.radMenuItem12.Text = "允许小计";
            this.radMenuItem12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem12.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem12.Click += new System.EventHandler(this.radMenuItem12_Click);
            // 
            // radMenuItem14
            // 
            this.radMenuItem14.Class = "RadMenuItem";
            this.radMenuItem14.DescriptionText = "";
            this.radMenuItem14.HasTwoColumnDropDown = false;
            this.radMenuItem14.IsMainMenuItem = false;
            this.radMenuItem14.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem15,
            this.radMenuItem16,
            this.radMenuItem17});
            this.radMenuItem14.Text = "排序";
            this.radMenuItem14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem14.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItem15
            // 
            this.radMenuItem15.Class = "RadMenuItem";
            this.radMenuItem15.DescriptionText = "";
            this.radMenuItem15.HasTwoColumnDropDown = false;
            this.radMenuItem15.IsMainMenuItem = false;
            this.radMenuItem15.Text = "升序";
            this.radMenuItem15.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem15.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem15.Click += new System.EventHandler(this.radMenuItem15_Click);
            // 
            // radMenuItem16
            // 
            this.radMenuItem16.Class = "RadMenuItem";
            this.radMenuItem16.DescriptionText = "";
            this.radMenuItem16.HasTwoColumnDropDown = false;
            this.radMenuItem16.IsMainMenuItem = false;
            this.radMenuItem16.Text = "降序";
            this.radMenuItem16.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem16.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem16.Click += new System.EventHandler(this.radMenuItem16_Click);
            // 
            // radMenuItem17
            // 
            this.radMenuItem17.Class = "RadMenuItem";
            this.radMenuItem17.DescriptionText = "";
            this.radMenuItem17.HasTwoColumnDropDown = false;
            this.radMenuItem17.IsMainMenuItem = false;
            this.radMenuItem17.Text = "无";
            this.radMenuItem17.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem17.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem17.Click += new System.EventHandler(this.radMenuItem17_Click);
            // 
            // radMenuSeparatorItem3
            // 
            this.radMenuSeparatorItem3.AutoSize = false;
            this.radMenuSeparatorItem3.Bounds = new System.Drawing.Rectangle(0, 169, 105, 1);
            this.radMenuSeparatorItem3.Class = "RadMenuItem";
            this.radMenuSeparatorItem3.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem3.IsMainMenuItem = false;
            this.radMenuSeparatorItem3.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem3.Text = "radMenuSeparatorItem3";
            // 
            // radMenuItem5
            // 
            this.radMenuItem5.Class = "RadMenuItem";
            this.radMenuItem5.DescriptionText = "";
            this.radMenuItem5.HasTwoColumnDropDown = false;
            this.radMenuItem5.IsMainMenuItem = false;
            this.radMenuItem5.Text = "删除字段";
            this.radMenuItem5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem5.Click += new System.EventHandler(this.delete_Click);
            // 
            // radMenuSeparatorItem4
            // 
            this.radMenuSeparatorItem4.AutoSize = false;
            this.radMenuSeparatorItem4.Bounds = new System.Drawing.Rectangle(0, 194, 105, 1);
            this.radMenuSeparatorItem4.Class = "RadMenuItem";
            this.radMenuSeparatorItem4.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem4.IsMainMenuItem = false;
            this.radMenuSeparatorItem4.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem4.Text = "radMenuSeparatorItem4";
            // 
            // radMenuItem13
            // 
            this.radMenuItem13.Class = "RadMenuItem";
            this.radMenuItem13.DescriptionText = "";
            this.radMenuItem13.HasTwoColumnDropDown = false;
            this.radMenuItem13.IsMainMenuItem = false;
            this.radMenuItem13.Text = "字段设置(&N)...";
            this.radMenuItem13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem13.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem13.Click += new System.EventHandler(this.radMenuItem13_Click);
            // 
            // radComboBox1
            // 
            this.radComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radComboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBox1.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComboBox1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radComboBox1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem1,
            this.radComboBoxItem2});
            this.radComboBox1.Location = new System.Drawing.Point(132, 721);
            this.radComboBox1.MaxLength = 32767;
            this.radComboBox1.Name = "radComboBox1";
            this.radComboBox1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBox1.Size = new System.Drawing.Size(110, 20);
            this.radComboBox1.TabIndex = 7;
            this.radComboBox1.Visible = false;
            // 
            // radComboBoxItem1
            // 
            this.radComboBoxItem1.CanFocus = false;
            this.radComboBoxItem1.Text = "使用示例数据";
            // 
            // radComboBoxItem2
            // 
            this.radComboBoxItem2.CanFocus = false;
            this.radComboBoxItem2.Text = "使用业务包数据";
            // 
            // OrdinaryReportRightPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radListBox1);
            this.Controls.Add(this.radComboBox1);
            this.Controls.Add(this.resourceComboBox);
            this.Controls.Add(this.radButton3);
            this.Controls.Add(this.radCheckBox1);
            this.Controls.Add(this.radListBox3);
            this.Controls.Add(this.radListBox2);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radButton1);
            this.Name = "OrdinaryReportRightPage";
            this.Size = new System.Drawing.Size(260, 753);
            this.SizeChanged += new System.EventHandler(this.OrdinaryReportRightPage_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterConditionDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Telerik.WinControls.UI.RadButton radButton1;
        protected Telerik.WinControls.UI.RadLabel radLabel1;
        protected DragListBox radListBox1;
        protected Telerik.WinControls.UI.RadLabel radLabel2;
        protected Telerik.WinControls.UI.RadLabel radLabel3;
        protected Telerik.WinControls.UI.RadLabel radLabel4;
        protected DragListBox radListBox2;
        protected DragListBox radListBox3;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox1;
        private Telerik.WinControls.UI.RadButton radButton3;
        protected ResourceComboBox resourceComboBox;
        private Telerik.WinControls.UI.RadDropDownMenu filterConditionDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem6;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem7;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem8;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem9;
        private Telerik.WinControls.UI.RadDropDownMenu sortDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem3;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem4;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem5;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem10;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem11;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem12;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem3;
        private Telerik.WinControls.UI.RadComboBox radComboBox1;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem1;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem2;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem4;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem13;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem14;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem15;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem16;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem17;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem18;
    }
}
