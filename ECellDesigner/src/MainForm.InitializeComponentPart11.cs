/*
 * Sets up the main form's ribbon tabs, drop-down menus and docking area, and connects each menu
 * item's click to a handler that several items share; items that share a handler carry their own
 * Tag values.
 */
namespace ECellDesigner
{
    public partial class MainForm : OcxShapeForm
    {
        private void InitializeComponentPart11()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab1 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab2 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab3 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab4 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab5 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab6 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab7 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab8 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab9 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab10 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab11 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab12 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab13 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab14 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab15 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab16 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab17 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab18 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab19 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab20 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab21 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab22 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab23 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab24 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab25 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            Telerik.WinControls.UI.RadRibbonBarCommandTab radRibbonBarCommandTab26 = new Telerik.WinControls.UI.RadRibbonBarCommandTab();
            this.radMenuItem11.IsMainMenuItem = false;
            this.radMenuItem11.Tag = "5";
            this.radMenuItem11.Text = "radMenuItem11";
            this.radMenuItem11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem11.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem11.Click += new System.EventHandler(this.GridLineType_Click);
            this.radMenuItem20.Class = "RadMenuItem";
            this.radMenuItem20.DescriptionText = "";
            this.radMenuItem20.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radMenuItem20.HasTwoColumnDropDown = false;
            this.radMenuItem20.Image = global::ECellDesigner.Properties.Resources.gridlinetype6;
            this.radMenuItem20.IsMainMenuItem = false;
            this.radMenuItem20.Tag = "6";
            this.radMenuItem20.Text = "radMenuItem20";
            this.radMenuItem20.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem20.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem20.Click += new System.EventHandler(this.GridLineType_Click);
            this.radMenuItem21.Class = "RadMenuItem";
            this.radMenuItem21.DescriptionText = "";
            this.radMenuItem21.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radMenuItem21.HasTwoColumnDropDown = false;
            this.radMenuItem21.Image = global::ECellDesigner.Properties.Resources.gridlinetype7;
            this.radMenuItem21.IsMainMenuItem = false;
            this.radMenuItem21.Tag = "7";
            this.radMenuItem21.Text = "radMenuItem21";
            this.radMenuItem21.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem21.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem21.Click += new System.EventHandler(this.GridLineType_Click);
            this.radMenuItem22.Class = "RadMenuItem";
            this.radMenuItem22.DescriptionText = "";
            this.radMenuItem22.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radMenuItem22.HasTwoColumnDropDown = false;
            this.radMenuItem22.Image = global::ECellDesigner.Properties.Resources.gridlinetype8;
            this.radMenuItem22.IsMainMenuItem = false;
            this.radMenuItem22.Tag = "8";
            this.radMenuItem22.Text = "radMenuItem22";
            this.radMenuItem22.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem22.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem22.Click += new System.EventHandler(this.GridLineType_Click);
            this.radMenuItem23.Class = "RadMenuItem";
            this.radMenuItem23.DescriptionText = "";
            this.radMenuItem23.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radMenuItem23.HasTwoColumnDropDown = false;
            this.radMenuItem23.Image = global::ECellDesigner.Properties.Resources.gridlinetype9;
            this.radMenuItem23.IsMainMenuItem = false;
            this.radMenuItem23.Tag = "9";
            this.radMenuItem23.Text = "radMenuItem23";
            this.radMenuItem23.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem23.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem23.Click += new System.EventHandler(this.GridLineType_Click);
            this.radMenuItem24.Class = "RadMenuItem";
            this.radMenuItem24.DescriptionText = "";
            this.radMenuItem24.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radMenuItem24.HasTwoColumnDropDown = false;
            this.radMenuItem24.Image = global::ECellDesigner.Properties.Resources.gridlinetype10;
            this.radMenuItem24.IsMainMenuItem = false;
            this.radMenuItem24.Tag = "10";
            this.radMenuItem24.Text = "radMenuItem24";
            this.radMenuItem24.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem24.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem24.Click += new System.EventHandler(this.GridLineType_Click);
            this.radMenuItem25.Class = "RadMenuItem";
            this.radMenuItem25.DescriptionText = "";
            this.radMenuItem25.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radMenuItem25.HasTwoColumnDropDown = false;
            this.radMenuItem25.Image = global::ECellDesigner.Properties.Resources.gridlinetype11;
            this.radMenuItem25.IsMainMenuItem = false;
            this.radMenuItem25.Tag = "11";
            this.radMenuItem25.Text = "radMenuItem25";
            this.radMenuItem25.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem25.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem25.Click += new System.EventHandler(this.GridLineType_Click);
            this.radMenuItem26.Class = "RadMenuItem";
            this.radMenuItem26.DescriptionText = "";
            this.radMenuItem26.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radMenuItem26.HasTwoColumnDropDown = false;
            this.radMenuItem26.Image = global::ECellDesigner.Properties.Resources.gridlinetype12;
            this.radMenuItem26.IsMainMenuItem = false;
            this.radMenuItem26.Tag = "12";
            this.radMenuItem26.Text = "radMenuItem26";
            this.radMenuItem26.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem26.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem26.Click += new System.EventHandler(this.GridLineType_Click);
            this.gridColorDropDownMenu.AnimationEnabled = false;
            this.gridColorDropDownMenu.AnimationFrames = 4;
            this.gridColorDropDownMenu.EasingType = ((Telerik.WinControls.RadEasingType)(0));
            this.gridColorDropDownMenu.Location = new System.Drawing.Point(-222, -2012);
            this.gridColorDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.gridColorDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.gridColorDropDownMenu.Name = "gridColorDropDownMenu";
            this.gridColorDropDownMenu.RootElement.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(1));
            this.gridColorDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.gridColorDropDownMenu.Size = new System.Drawing.Size(2, 2);
            this.gridColorDropDownMenu.TabIndex = 0;
            this.gridColorDropDownMenu.Text = "radDropDownMenu1";
            this.gridColorDropDownMenu.Visible = false;
            this.dockingManager.ActiveDocument = null;
            this.dockingManager.AllowDrag = false;
            this.dockingManager.AllowFloating = false;
            this.dockingManager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dockingManager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
            this.dockingManager.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dockingManager.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.dockingManager.LayoutTree = resources.GetString("dockingManager.LayoutTree");
            this.dockingManager.Location = new System.Drawing.Point(2, 150);
            this.dockingManager.Name = "dockingManager";
            this.dockingManager.PrimarySiteComponent.ActiveDocument = null;
            this.dockingManager.PrimarySiteComponent.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.dockingManager.PrimarySiteComponent.Location = new System.Drawing.Point(0, 0);
            this.dockingManager.PrimarySiteComponent.Name = "PrimarySite";
            this.dockingManager.PrimarySiteComponent.PresenterMinSize = 25;
            this.dockingManager.PrimarySiteComponent.TabIndex = 0;
            this.dockingManager.Size = new System.Drawing.Size(1748, 284);
            this.dockingManager.SizeWeight = 0.5;
            this.dockingManager.TabIndex = 1;
            this.dockingManager.Text = "dockingManager";
            this.dockingManager.DockTabChanging += new Telerik.WinControls.Docking.DockTabChangingEventHandler(this.dockingManager_DockTabChanging);
            this.dockingManager.DockTabChanged += new Telerik.WinControls.Docking.DockTabChangedEventHandler(this.dockingManager_DockTabChanged);
            this.pasteDropDownMenu.AnimationEnabled = false;
            this.pasteDropDownMenu.AnimationFrames = 4;
            this.pasteDropDownMenu.EasingType = ((Telerik.WinControls.RadEasingType)(0));
            this.pasteDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem33,
            this.radMenuItem34,
            this.radMenuItem36,
            this.radMenuItem35,
            this.radMenuItem37});
            this.pasteDropDownMenu.Location = new System.Drawing.Point(-156, -1418);
            this.pasteDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.pasteDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.pasteDropDownMenu.Name = "pasteDropDownMenu";
            this.pasteDropDownMenu.RootElement.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(1));
            this.pasteDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.pasteDropDownMenu.Size = new System.Drawing.Size(2, 2);
            this.pasteDropDownMenu.TabIndex = 0;
            this.pasteDropDownMenu.Text = "radDropDownMenu1";
            this.pasteDropDownMenu.Visible = false;
            this.radMenuItem33.Class = "RadMenuItem";
            this.radMenuItem33.DescriptionText = "";
            this.radMenuItem33.HasTwoColumnDropDown = false;
            this.radMenuItem33.IsMainMenuItem = false;
            this.radMenuItem33.Tag = "100";
            this.radMenuItem33.Text = "粘贴所有";
            this.radMenuItem33.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem33.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem33.Click += new System.EventHandler(this.PasteMenuItem_Click);
            this.radMenuItem34.Class = "RadMenuItem";
            this.radMenuItem34.DescriptionText = "";
            this.radMenuItem34.HasTwoColumnDropDown = false;
            this.radMenuItem34.IsMainMenuItem = false;
            this.radMenuItem34.Tag = "101";
            this.radMenuItem34.Text = "公式";
            this.radMenuItem34.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem34.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem34.Click += new System.EventHandler(this.PasteMenuItem_Click);
            this.radMenuItem36.Class = "RadMenuItem";
            this.radMenuItem36.DescriptionText = "";
            this.radMenuItem36.HasTwoColumnDropDown = false;
            this.radMenuItem36.IsMainMenuItem = false;
            this.radMenuItem36.Tag = "102";
            this.radMenuItem36.Text = "值";
            this.radMenuItem36.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem36.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem36.Click += new System.EventHandler(this.PasteMenuItem_Click);
            this.radMenuItem35.Class = "RadMenuItem";
            this.radMenuItem35.DescriptionText = "";
            this.radMenuItem35.HasTwoColumnDropDown = false;
            this.radMenuItem35.IsMainMenuItem = false;
            this.radMenuItem35.Tag = "120";
            this.radMenuItem35.Text = "无边框";
            this.radMenuItem35.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem35.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem35.Click += new System.EventHandler(this.PasteMenuItem_Click);
            this.radMenuItem37.Class = "RadMenuItem";
            this.radMenuItem37.DescriptionText = "";
            this.radMenuItem37.HasTwoColumnDropDown = false;
            this.radMenuItem37.IsMainMenuItem = false;
            this.radMenuItem37.Tag = "121";
            this.radMenuItem37.Text = "公式链接";
            this.radMenuItem37.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem37.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem37.Click += new System.EventHandler(this.PasteMenuItem_Click);
            this.radRibbonBarChunk25.DefaultSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarChunk25.Margin = new System.Windows.Forms.Padding(0);
            this.radRibbonBarChunk25.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarChunk25.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarChunk25.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk25.Text = "设置";
            this.radButtonElement8.CanFocus = true;
            this.radButtonElement8.Class = "RibbonBarButtonElement";
            this.radButtonElement8.DefaultSize = new System.Drawing.Size(0, 0);
            this.radButtonElement8.Text = "新建";
            this.radButtonElement30.CanFocus = true;
            this.radButtonElement30.Class = "RibbonBarButtonElement";
            this.radButtonElement30.DefaultSize = new System.Drawing.Size(0, 0);
            this.radButtonElement30.Text = "删除";
            this.radButtonElement31.CanFocus = true;
            this.radButtonElement31.Class = "RibbonBarButtonElement";
            this.radButtonElement31.DefaultSize = new System.Drawing.Size(0, 0);
            this.radButtonElement31.Text = "修改";
            this.commonFunctionDropDownMenu.AnimationEnabled = false;
            this.commonFunctionDropDownMenu.AnimationFrames = 4;
            this.commonFunctionDropDownMenu.EasingType = ((Telerik.WinControls.RadEasingType)(0));
            this.commonFunctionDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem53,
            this.radMenuItem54,
            this.radMenuItem55,
            this.radMenuItem56,
            this.radMenuItem57});
            this.commonFunctionDropDownMenu.Location = new System.Drawing.Point(-69, -633);
            this.commonFunctionDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.commonFunctionDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.commonFunctionDropDownMenu.Name = "commonFunctionDropDownMenu";
            this.commonFunctionDropDownMenu.RootElement.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(1));
            this.commonFunctionDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.commonFunctionDropDownMenu.Size = new System.Drawing.Size(2, 2);
            this.commonFunctionDropDownMenu.TabIndex = 0;
            this.commonFunctionDropDownMenu.Text = "radDropDownMenu1";
            this.commonFunctionDropDownMenu.Visible = false;
            this.radMenuItem53.Class = "RadMenuItem";
            this.radMenuItem53.DescriptionText = "";
            this.radMenuItem53.HasTwoColumnDropDown = false;
            this.radMenuItem53.IsMainMenuItem = false;
            this.radMenuItem53.Text = "合计";
            this.radMenuItem53.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem53.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem53.Click += new System.EventHandler(this.commonFunctionDropDownMenuItem_Click);
            this.radMenuItem54.Class = "RadMenuItem";
            this.radMenuItem54.DescriptionText = "";
            this.radMenuItem54.HasTwoColumnDropDown = false;
            this.radMenuItem54.IsMainMenuItem = false;
            this.radMenuItem54.Text = "计数";
            this.radMenuItem54.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem54.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem54.Click += new System.EventHandler(this.commonFunctionDropDownMenuItem_Click);
            this.radMenuItem55.Class = "RadMenuItem";
            this.radMenuItem55.DescriptionText = "";
            this.radMenuItem55.HasTwoColumnDropDown = false;
            this.radMenuItem55.IsMainMenuItem = false;
            this.radMenuItem55.Text = "平均";
            this.radMenuItem55.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem55.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem55.Click += new System.EventHandler(this.commonFunctionDropDownMenuItem_Click);
            this.radMenuItem56.Class = "RadMenuItem";
            this.radMenuItem56.DescriptionText = "";
            this.radMenuItem56.HasTwoColumnDropDown = false;
            this.radMenuItem56.IsMainMenuItem = false;
            this.radMenuItem56.Text = "最大";
            this.radMenuItem56.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem56.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem56.Click += new System.EventHandler(this.commonFunctionDropDownMenuItem_Click);
            this.radMenuItem57.Class = "RadMenuItem";
            this.radMenuItem57.DescriptionText = "";
            this.radMenuItem57.HasTwoColumnDropDown = false;
            this.radMenuItem57.IsMainMenuItem = false;
            this.radMenuItem57.Text = "最小";
            this.radMenuItem57.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem57.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem57.Click += new System.EventHandler(this.commonFunctionDropDownMenuItem_Click);
            this.radMenuItem99.Class = "RadMenuItem";
            this.radMenuItem99.DescriptionText = "";
            this.radMenuItem99.HasTwoColumnDropDown = false;
            this.radMenuItem99.IsMainMenuItem = false;
            this.radMenuItem99.Text = "表单";
            this.radMenuItem99.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem99.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem99.ToolTipText = null;
            this.radMenuItem99.Click += new System.EventHandler(this.radMenuItem99_Click);
            this.radMenuSeparatorItem10.AutoSize = false;
            this.radMenuSeparatorItem10.Bounds = new System.Drawing.Rectangle(0, 24, 97, 1);
            this.radMenuSeparatorItem10.Class = "RadMenuItem";
            this.radMenuSeparatorItem10.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem10.IsMainMenuItem = false;
            this.radMenuSeparatorItem10.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem10.SweepAngle = 0;
            this.radMenuSeparatorItem10.Text = "radMenuSeparatorItem10";
            this.radMenuItem102.Class = "RadMenuItem";
            this.radMenuItem102.DescriptionText = "";
            this.radMenuItem102.HasTwoColumnDropDown = false;
            this.radMenuItem102.IsMainMenuItem = false;
            this.radMenuItem102.Text = "明细报表";
            this.radMenuItem102.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem102.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem102.ToolTipText = null;
            this.radMenuItem102.Click += new System.EventHandler(this.radMenuItem102_Click);
            this.radMenuItem103.Class = "RadMenuItem";
            this.radMenuItem103.DescriptionText = "";
            this.radMenuItem103.HasTwoColumnDropDown = false;
            this.radMenuItem103.IsMainMenuItem = false;
            this.radMenuItem103.Text = "统计报表";
            this.radMenuItem103.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem103.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem103.ToolTipText = null;
            this.radMenuItem103.Click += new System.EventHandler(this.radMenuItem103_Click);
            this.radMenuSeparatorItem11.AutoSize = false;
            this.radMenuSeparatorItem11.Bounds = new System.Drawing.Rectangle(0, 73, 97, 1);
            this.radMenuSeparatorItem11.Class = "RadMenuItem";
            this.radMenuSeparatorItem11.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem11.IsMainMenuItem = false;
            this.radMenuSeparatorItem11.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem11.SweepAngle = 0;
            this.radMenuSeparatorItem11.Text = "radMenuSeparatorItem11";
            this.radMenuItem104.Class = "RadMenuItem";
            this.radMenuItem104.DescriptionText = "";
            this.radMenuItem104.HasTwoColumnDropDown = false;
            this.radMenuItem104.IsMainMenuItem = false;
            this.radMenuItem104.Text = "列表型基础档案";
            this.radMenuItem104.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem104.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem104.ToolTipText = null;
            this.radMenuItem104.Click += new System.EventHandler(this.radMenuItem104_Click);
            this.radMenuItem105.Class = "RadMenuItem";
            this.radMenuItem105.DescriptionText = "";
            this.radMenuItem105.HasTwoColumnDropDown = false;
            this.radMenuItem105.IsMainMenuItem = false;
            this.radMenuItem105.Text = "层次型基础档案";
            this.radMenuItem105.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem105.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem105.ToolTipText = null;
            this.radMenuItem105.Click += new System.EventHandler(this.radMenuItem105_Click);
            this.radMenuItem106.Class = "RadMenuItem";
            this.radMenuItem106.DescriptionText = "";
            this.radMenuItem106.HasTwoColumnDropDown = false;
            this.radMenuItem106.IsMainMenuItem = false;
            this.radMenuItem106.Text = "组合型基础档案";
            this.radMenuItem106.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem106.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem106.ToolTipText = null;
            this.radMenuItem106.Click += new System.EventHandler(this.radMenuItem106_Click);
            this.radMenuItem88.Class = "RadMenuItem";
            this.radMenuItem88.DescriptionText = "";
            this.radMenuItem88.HasTwoColumnDropDown = false;
            this.radMenuItem88.IsMainMenuItem = false;
            this.radMenuItem88.Text = "编码规则";
            this.radMenuItem88.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem88.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem88.ToolTipText = null;
            this.radMenuItem88.Click += new System.EventHandler(this.radMenuItem88_Click);
            this.radMenuItem89.Class = "RadMenuItem";
            this.radMenuItem89.DescriptionText = "";
            this.radMenuItem89.HasTwoColumnDropDown = false;
            this.radMenuItem89.IsMainMenuItem = false;
            this.radMenuItem89.Text = "数据规范";
            this.radMenuItem89.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem89.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem89.Click += new System.EventHandler(this.radMenuItem89_Click);
            this.radMenuItem90.Class = "RadMenuItem";
            this.radMenuItem90.DescriptionText = "";
            this.radMenuItem90.HasTwoColumnDropDown = false;
            this.radMenuItem90.IsMainMenuItem = false;
            this.radMenuItem90.Text = "视图管理";
            this.radMenuItem90.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem90.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem90.ToolTipText = null;
            this.radMenuItem90.Click += new System.EventHandler(this.radMenuItem90_Click);
            this.radRibbonBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(254)))));
            radRibbonBarCommandTab1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk14,
            this.radRibbonBarChunk64,
            this.radRibbonBarChunk76,
            this.radRibbonBarChunk65});
            radRibbonBarCommandTab1.Tab = this.bpkStartTabItem;
            radRibbonBarCommandTab2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk19,
            this.radRibbonBarChunk20,
            this.radRibbonBarChunk21});
            radRibbonBarCommandTab2.Tab = this.baseDataTabItem;
            radRibbonBarCommandTab3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk1,
            this.radRibbonBarChunk2,
            this.radRibbonBarChunk3,
            this.radRibbonBarChunk4,
            this.radRibbonBarChunk5,
            this.radRibbonBarChunk6,
            this.radRibbonBarChunk7});
            radRibbonBarCommandTab3.Tab = this.excelTabItem;
            radRibbonBarCommandTab4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk32,
            this.radRibbonBarChunk33,
            this.radRibbonBarChunk35,
            this.radRibbonBarChunk36,
            this.radRibbonBarChunk37});
            radRibbonBarCommandTab4.Tab = this.billOfDocumentInsertTabItem;
            radRibbonBarCommandTab5.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk52,
            this.radRibbonBarChunk53,
            this.radRibbonBarChunk54});
            radRibbonBarCommandTab5.Tab = this.reportInsertTabItem;
            radRibbonBarCommandTab6.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk43,
            this.radRibbonBarChunk44,
            this.radRibbonBarChunk45});
            radRibbonBarCommandTab6.Tab = this.pageLayoutTabItem;
            radRibbonBarCommandTab7.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk46,
            this.radRibbonBarChunk47,
            this.radRibbonBarChunk48,
            this.radRibbonBarChunk49});
            radRibbonBarCommandTab7.Tab = this.reportSettingTabItem;
            radRibbonBarCommandTab8.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk71});
            radRibbonBarCommandTab8.Tab = this.settingTabItem;
            radRibbonBarCommandTab9.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk8,
            this.radRibbonBarChunk9});
            radRibbonBarCommandTab9.Tab = this.radioTabItem;
            radRibbonBarCommandTab10.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk12,
            this.radRibbonBarChunk13});
            radRibbonBarCommandTab10.Tab = this.organizationSettingtabItem;
            radRibbonBarCommandTab11.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk15,
            this.radRibbonBarChunk16,
            this.radRibbonBarChunk17,
            this.radRibbonBarChunk18});
            radRibbonBarCommandTab11.Tab = this.deptAndPersonnelSettingTabItem;
            radRibbonBarCommandTab12.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk22,
            this.radRibbonBarChunk23,
            this.radRibbonBarChunk24});
            radRibbonBarCommandTab12.Tab = this.dropDownTabItem;
            radRibbonBarCommandTab13.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk38});
            radRibbonBarCommandTab13.Tab = this.autoCodeTabItem;
            radRibbonBarCommandTab14.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk26,
            this.radRibbonBarChunk27,
            this.radRibbonBarChunk28});
            radRibbonBarCommandTab14.Tab = this.pictureTabItem;
            radRibbonBarCommandTab15.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk29});
            radRibbonBarCommandTab15.Tab = this.fileTabItem;
            radRibbonBarCommandTab16.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk10,
            this.radRibbonBarChunk30,
            this.radRibbonBarChunk31});
            radRibbonBarCommandTab16.Tab = this.groupSettingTabItem;
            radRibbonBarCommandTab17.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk39,
            this.radRibbonBarChunk34,
            this.radRibbonBarChunk40});
            radRibbonBarCommandTab17.Tab = this.selfDefineRefTabItem;
            radRibbonBarCommandTab18.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk62,
            this.radRibbonBarChunk41,
            this.radRibbonBarChunk42});
            radRibbonBarCommandTab18.Tab = this.SNRuleManagertabItem;
            radRibbonBarCommandTab19.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk11,
            this.radRibbonBarChunk50,
            this.radRibbonBarChunk51});
            radRibbonBarCommandTab19.Tab = this.validityTabItem;
            radRibbonBarCommandTab20.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk58,
            this.radRibbonBarChunk59,
            this.radRibbonBarChunk60,
            this.radRibbonBarChunk61});
            radRibbonBarCommandTab20.Tab = this.chartDesignTabItem;
            radRibbonBarCommandTab21.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk55,
            this.radRibbonBarChunk56,
            this.radRibbonBarChunk57});
            radRibbonBarCommandTab21.Tab = this.chartFormatTabItem;
            radRibbonBarCommandTab22.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk66,
            this.radRibbonBarChunk67});
            radRibbonBarCommandTab22.Tab = this.bpTabItem;
            radRibbonBarCommandTab23.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk68,
            this.radRibbonBarChunk69});
            radRibbonBarCommandTab23.Tab = this.vmTabItem;
            radRibbonBarCommandTab24.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk63,
            this.radRibbonBarChunk70});
            radRibbonBarCommandTab24.Tab = this.designerPurviewTabItem;
            radRibbonBarCommandTab25.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk72,
            this.radRibbonBarChunk73});
            radRibbonBarCommandTab25.Tab = this.tabDIMgr;
            radRibbonBarCommandTab26.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk75,
            this.radRibbonBarChunk74});
            radRibbonBarCommandTab26.Tab = this.tabItemDataTables;
            this.radRibbonBar1.CommandTabs.AddRange(new Telerik.WinControls.UI.RadRibbonBarCommandTab[] {
            radRibbonBarCommandTab1,
            radRibbonBarCommandTab2,
            radRibbonBarCommandTab3,
            radRibbonBarCommandTab4,
            radRibbonBarCommandTab5,
            radRibbonBarCommandTab6,
            radRibbonBarCommandTab7,
            radRibbonBarCommandTab8,
            radRibbonBarCommandTab9,
            radRibbonBarCommandTab10,
            radRibbonBarCommandTab11,
            radRibbonBarCommandTab12,
            radRibbonBarCommandTab13,
            radRibbonBarCommandTab14,
            radRibbonBarCommandTab15,
            radRibbonBarCommandTab16,
            radRibbonBarCommandTab17,
            radRibbonBarCommandTab18,
            radRibbonBarCommandTab19,
            radRibbonBarCommandTab20,
            radRibbonBarCommandTab21,
            radRibbonBarCommandTab22,
            radRibbonBarCommandTab23,
            radRibbonBarCommandTab24,
            radRibbonBarCommandTab25,
            radRibbonBarCommandTab26});
            this.radRibbonBar1.ContextualTabGroups.AddRange(new Telerik.WinControls.RadItem[] {
            this.contextualTabGroup1,
            this.contextualTabGroup2,
            this.contextualTabGroup3,
            this.contextualTabGroup4,
            this.contextualTabGroup5,
            this.contextualTabGroup6,
            this.contextualTabGroup7});
            this.radRibbonBar1.Controls.Add(this.radBtnHelp);
            this.radRibbonBar1.Dock = System.Windows.Forms.DockStyle.Top;
            ((Telerik.WinControls.RadControl)(this.radRibbonBar1)).EnableKeyMap = true;
            this.radRibbonBar1.ExitButton.Alignment = System.Drawing.ContentAlignment.TopRight;
            this.radRibbonBar1.ExitButton.CanFocus = true;
            this.radRibbonBar1.ExitButton.Margin = new System.Windows.Forms.Padding(3);
            this.radRibbonBar1.ExitButton.Padding = new System.Windows.Forms.Padding(3);
            this.radRibbonBar1.ExitButton.Text = "Exit";
            this.radRibbonBar1.ExitButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radRibbonBar1.ExitButton.ToolTipText = null;
            this.radRibbonBar1.ExitButton.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            this.radRibbonBar1.ExitButton.ZIndex = 2;
            this.radRibbonBar1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radRibbonBar1.Location = new System.Drawing.Point(0, 0);
            this.radRibbonBar1.Name = "radRibbonBar1";
            this.radRibbonBar1.OptionsButton.Alignment = System.Drawing.ContentAlignment.TopRight;
            this.radRibbonBar1.OptionsButton.CanFocus = true;
            this.radRibbonBar1.OptionsButton.Margin = new System.Windows.Forms.Padding(3);
            this.radRibbonBar1.OptionsButton.Padding = new System.Windows.Forms.Padding(3);
            this.radRibbonBar1.OptionsButton.Text = "Options";
            this.radRibbonBar1.OptionsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radRibbonBar1.OptionsButton.ToolTipText = null;
            this.radRibbonBar1.OptionsButton.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            this.radRibbonBar1.OptionsButton.ZIndex = 2;
            this.radRibbonBar1.QuickAccessToolbarBelowRibbon = false;
            this.radRibbonBar1.QuickAccessToolBarItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.saveButtonElement,
            this.undoButtonElement,
            this.redoButtonElement});
            this.radRibbonBar1.RootElement.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(1));
            this.radRibbonBar1.RootElement.StretchVertically = false;
            this.radRibbonBar1.Size = new System.Drawing.Size(1753, 150);
            this.radRibbonBar1.StartButtonImage = ((System.Drawing.Image)(resources.GetObject("radRibbonBar1.StartButtonImage")));
            this.radRibbonBar1.StartMenuItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.loginMenuItem,
            this.logoutMenuItem,
            this.radMenuItem40,
            this.radMenuItem71,
            this.radMenuItem87,
            this.radMenuSeparatorItem8,
            this.radMenuItem86,
            this.radMenuItem81,
            this.radMenuSeparatorItem9,
            this.radMenuItem27,
            this.radMenuItem28,
            this.radMenuSeparatorItem4,
            this.radMenuItem41});
            this.radRibbonBar1.StartMenuWidth = 0;
            this.radRibbonBar1.TabIndex = 0;
            this.radRibbonBar1.Text = "未登录";
            ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadRibbonBarElement)(this.radRibbonBar1.GetChildAt(0))))).Text = "未登录";
            this.contextualTabGroup1.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(0));
            this.contextualTabGroup1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(219)))), ((int)(((byte)(130)))));
            this.contextualTabGroup1.TabItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.radioTabItem});
            this.contextualTabGroup1.Text = "单选框";
            this.contextualTabGroup2.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(0));
            this.contextualTabGroup2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(217)))), ((int)(((byte)(178)))), ((int)(((byte)(216)))));
            this.contextualTabGroup2.TabItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.validityTabItem});
            this.contextualTabGroup2.Text = "有效性";
            this.contextualTabGroup3.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(0));
            this.contextualTabGroup3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(246)))), ((int)(((byte)(159)))), ((int)(((byte)(141)))));
            this.contextualTabGroup3.TabItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.dropDownTabItem});
            this.contextualTabGroup3.Text = "下拉框";
            this.contextualTabGroup4.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(0));
            this.contextualTabGroup4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(161)))), ((int)(((byte)(216)))));
            this.contextualTabGroup4.TabItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.autoCodeTabItem});
            this.contextualTabGroup4.Text = "自动编号";
            this.contextualTabGroup5.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(0));
            this.contextualTabGroup5.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(237)))), ((int)(((byte)(226)))), ((int)(((byte)(120)))));
            this.contextualTabGroup5.TabItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.pictureTabItem});
            this.contextualTabGroup5.Text = "图片";
            this.contextualTabGroup6.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(0));
            this.contextualTabGroup6.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(165)))), ((int)(((byte)(226)))), ((int)(((byte)(142)))));
            this.contextualTabGroup6.TabItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.fileTabItem});
            this.contextualTabGroup6.Text = "附件";
            this.contextualTabGroup7.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(0));
            this.contextualTabGroup7.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(219)))), ((int)(((byte)(130)))));
            this.contextualTabGroup7.TabItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.chartDesignTabItem,
            this.chartFormatTabItem});
            this.contextualTabGroup7.Text = "图表工具";
            this.radBtnHelp.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radBtnHelp.Image = global::ECellDesigner.Properties.Resources.help;
            this.radBtnHelp.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radBtnHelp.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radBtnHelp.Location = new System.Drawing.Point(1715, 27);
            this.radBtnHelp.Name = "radBtnHelp";
            this.radBtnHelp.Size = new System.Drawing.Size(22, 17);
            this.radBtnHelp.TabIndex = 33;
            this.radBtnHelp.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radBtnHelp.ThemeName = "Plain";
            this.radBtnHelp.Click += new System.EventHandler(this.radBtnHelp_Click);
            this.saveButtonElement.CanFocus = true;
            this.saveButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.saveButtonElement.Image = global::ECellDesigner.Properties.Resources.save;
            this.saveButtonElement.MaxSize = new System.Drawing.Size(0, 18);
            this.saveButtonElement.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.saveButtonElement.Text = "保存";
            this.saveButtonElement.ZIndex = 3;
            this.saveButtonElement.Click += new System.EventHandler(this.saveButtonElement_Click);
        }
    }
}
