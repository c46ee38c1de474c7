using System;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    partial class MainForm
    {
    private void InitializeComponentPart8()
    {
                // 
                // radRibbonBarButtonGroup48
                // 
                this.radRibbonBarButtonGroup48.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup49,
            this.radRibbonBarButtonGroup50});
                this.radRibbonBarButtonGroup48.MinSize = new System.Drawing.Size(22, 22);
                this.radRibbonBarButtonGroup48.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.radRibbonBarButtonGroup48.ShowBackColor = false;
                this.radRibbonBarButtonGroup48.ShowBorder = false;
                this.radRibbonBarButtonGroup48.Text = "radRibbonBarButtonGroup48";

                // 
                // radRibbonBarButtonGroup49
                // 
                this.radRibbonBarButtonGroup49.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.allowManualCheckBox,
            this.validityCheckBox,
            this.illegibilitySearchCheckBox,
            this.radRibbonBarButtonGroup51});
                this.radRibbonBarButtonGroup49.Orientation = System.Windows.Forms.Orientation.Vertical;
                this.radRibbonBarButtonGroup49.Padding = new System.Windows.Forms.Padding(1);
                this.radRibbonBarButtonGroup49.ShowBackColor = true;
                this.radRibbonBarButtonGroup49.ShowBorder = false;
                this.radRibbonBarButtonGroup49.Text = "radRibbonBarButtonGroup49";

                // 
                // allowManualCheckBox
                // 
                this.allowManualCheckBox.CanFocus = true;
                this.allowManualCheckBox.Class = "RibbonBarButtonElement";
                this.allowManualCheckBox.IsChecked = false;
                this.allowManualCheckBox.ShowBorder = false;
                this.allowManualCheckBox.Text = "允许手工输入";
                this.allowManualCheckBox.ToolTipText = "允许手工输入";
                this.allowManualCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.allowManualCheckBox_ToggleStateChanged);

                // 
                // validityCheckBox
                // 
                this.validityCheckBox.CanFocus = true;
                this.validityCheckBox.Class = "RibbonBarButtonElement";
                this.validityCheckBox.IsChecked = false;
                this.validityCheckBox.ShowBorder = false;
                this.validityCheckBox.Text = "进行合法性验证";
                this.validityCheckBox.ToolTipText = "进行合法性验证";

                // 
                // illegibilitySearchCheckBox
                // 
                this.illegibilitySearchCheckBox.CanFocus = true;
                this.illegibilitySearchCheckBox.Class = "RibbonBarButtonElement";
                this.illegibilitySearchCheckBox.IsChecked = false;
                this.illegibilitySearchCheckBox.ShowBorder = false;
                this.illegibilitySearchCheckBox.Text = "允许模糊查询";
                this.illegibilitySearchCheckBox.ToolTipText = "允许模糊查询";

                // 
                // radRibbonBarButtonGroup51
                // 
                this.radRibbonBarButtonGroup51.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.illegibilitySearchTypeRadioButton1,
            this.illegibilitySearchTypeRadioButton2});
                this.radRibbonBarButtonGroup51.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.radRibbonBarButtonGroup51.Padding = new System.Windows.Forms.Padding(1);
                this.radRibbonBarButtonGroup51.ShowBackColor = true;
                this.radRibbonBarButtonGroup51.ShowBorder = false;
                this.radRibbonBarButtonGroup51.Text = "radRibbonBarButtonGroup51";

                // 
                // illegibilitySearchTypeRadioButton1
                // 
                this.illegibilitySearchTypeRadioButton1.CanFocus = true;
                this.illegibilitySearchTypeRadioButton1.Class = "RibbonBarButtonElement";
                this.illegibilitySearchTypeRadioButton1.IsChecked = true;
                this.illegibilitySearchTypeRadioButton1.ShowBorder = false;
                this.illegibilitySearchTypeRadioButton1.Text = "关键字";
                this.illegibilitySearchTypeRadioButton1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                this.illegibilitySearchTypeRadioButton1.ToolTipText = "关键字";

                // 
                // illegibilitySearchTypeRadioButton2
                // 
                this.illegibilitySearchTypeRadioButton2.CanFocus = true;
                this.illegibilitySearchTypeRadioButton2.Class = "RibbonBarButtonElement";
                this.illegibilitySearchTypeRadioButton2.IsChecked = false;
                this.illegibilitySearchTypeRadioButton2.ShowBorder = false;
                this.illegibilitySearchTypeRadioButton2.Text = "助记码";
                this.illegibilitySearchTypeRadioButton2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                this.illegibilitySearchTypeRadioButton2.ToolTipText = "助记码";

                // 
                // radRibbonBarButtonGroup50
                // 
                this.radRibbonBarButtonGroup50.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.runtimeAddCheckBox,
            this.radComboBoxElement1,
            this.runtimeEditCheckBox,
            this.radComboBoxElement2});
                this.radRibbonBarButtonGroup50.Orientation = System.Windows.Forms.Orientation.Vertical;
                this.radRibbonBarButtonGroup50.Padding = new System.Windows.Forms.Padding(1);
                this.radRibbonBarButtonGroup50.ShowBackColor = true;
                this.radRibbonBarButtonGroup50.ShowBorder = false;
                this.radRibbonBarButtonGroup50.Text = "radRibbonBarButtonGroup50";

                // 
                // runtimeAddCheckBox
                // 
                this.runtimeAddCheckBox.CanFocus = true;
                this.runtimeAddCheckBox.Class = "RibbonBarButtonElement";
                this.runtimeAddCheckBox.IsChecked = false;
                this.runtimeAddCheckBox.ShowBorder = false;
                this.runtimeAddCheckBox.Text = "运行期新增";
                this.runtimeAddCheckBox.ToolTipText = "运行期新增";

                // 
                // radComboBoxElement1
                // 
                this.radComboBoxElement1.ArrowButtonMinWidth = 16;
                this.radComboBoxElement1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                this.radComboBoxElement1.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
                this.radComboBoxElement1.MaxLength = 32767;
                this.radComboBoxElement1.MaxSize = new System.Drawing.Size(140, 0);
                this.radComboBoxElement1.MinSize = new System.Drawing.Size(140, 0);
                this.radComboBoxElement1.Text = "radComboBoxElement1";
                this.radComboBoxElement1.ToolTipText = "运行期新增选择";

                // 
                // runtimeEditCheckBox
                // 
                this.runtimeEditCheckBox.CanFocus = true;
                this.runtimeEditCheckBox.Class = "RibbonBarButtonElement";
                this.runtimeEditCheckBox.IsChecked = false;
                this.runtimeEditCheckBox.ShowBorder = false;
                this.runtimeEditCheckBox.Text = "运行期编辑";
                this.runtimeEditCheckBox.ToolTipText = "运行期编辑";

                // 
                // radComboBoxElement2
                // 
                this.radComboBoxElement2.ArrowButtonMinWidth = 16;
                this.radComboBoxElement2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                this.radComboBoxElement2.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
                this.radComboBoxElement2.MaxLength = 32767;
                this.radComboBoxElement2.MaxSize = new System.Drawing.Size(140, 0);
                this.radComboBoxElement2.MinSize = new System.Drawing.Size(140, 0);
                this.radComboBoxElement2.Text = "radComboBoxElement2";
                this.radComboBoxElement2.ToolTipText = "运行期编辑选择";

                // 
                // dropDownTabItem
                // 
                this.dropDownTabItem.CanFocus = true;
                this.dropDownTabItem.Class = "TabItem";

                // 
                // dropDownTabItem.ContentPanel
                // 
                this.dropDownTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
                this.dropDownTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
                this.dropDownTabItem.ContentPanel.Name = "";
                this.dropDownTabItem.ContentPanel.TabIndex = 0;
                this.dropDownTabItem.Text = "下拉框";
                this.dropDownTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                this.dropDownTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                this.dropDownTabItem.ToolTipText = "下拉框";
                this.dropDownTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;

                // 
                // radRibbonBarChunk38
                // 
                this.radRibbonBarChunk38.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement26,
            this.radButtonElement32});
                this.radRibbonBarChunk38.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.radRibbonBarChunk38.Text = "设置";
                this.radRibbonBarChunk38.ToolTipText = "设置";

                // 
                // radButtonElement26
                // 
                this.radButtonElement26.ArrowButtonMinWidth = 16;
                this.radButtonElement26.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                this.radButtonElement26.AutoSize = false;
                this.radButtonElement26.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.Auto;
                this.radButtonElement26.Bounds = new System.Drawing.Rectangle(0, 0, 80, 20);
                this.radButtonElement26.DropDownHeight = 310;
                this.radButtonElement26.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
                this.radButtonElement26.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                this.radButtonElement26.Margin = new System.Windows.Forms.Padding(0, 20, 2, 2);
                this.radButtonElement26.MaxLength = 32767;
                this.radButtonElement26.MaxSize = new System.Drawing.Size(140, 0);
                this.radButtonElement26.MinSize = new System.Drawing.Size(140, 0);
                this.radButtonElement26.ToolTipText = "自动编号选择";
                this.radButtonElement26.SelectedValueChanged += new System.EventHandler(this.radButtonElement26_SelectedValueChanged);

                // 
                // radButtonElement32
                // 
                this.radButtonElement32.CanFocus = true;
                this.radButtonElement32.Class = "RibbonBarButtonElement";
                this.radButtonElement32.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
                this.radButtonElement32.Image = global::ECellDesigner.Properties.Resources.auto_sn;
                this.radButtonElement32.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.radButtonElement32.Text = "新建";
                this.radButtonElement32.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.radButtonElement32.ToolTipText = "新建";
                this.radButtonElement32.Click += new System.EventHandler(this.radButtonElement32_Click);

                // 
                // autoCodeTabItem
                // 
                this.autoCodeTabItem.CanFocus = true;
                this.autoCodeTabItem.Class = "TabItem";

                // 
                // autoCodeTabItem.ContentPanel
                // 
                this.autoCodeTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
                this.autoCodeTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
                this.autoCodeTabItem.ContentPanel.Name = "";
                this.autoCodeTabItem.ContentPanel.TabIndex = 0;
                this.autoCodeTabItem.Text = "自动编号";
                this.autoCodeTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                this.autoCodeTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                this.autoCodeTabItem.ToolTipText = "自动编号";
                this.autoCodeTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;

                // 
                // radRibbonBarChunk26
                // 
                this.radRibbonBarChunk26.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup52});
                this.radRibbonBarChunk26.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.radRibbonBarChunk26.Text = "布局";
                this.radRibbonBarChunk26.ToolTipText = "布局";

                // 
                // radRibbonBarButtonGroup52
                // 
                this.radRibbonBarButtonGroup52.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup53,
            this.radRibbonBarButtonGroup54});
                this.radRibbonBarButtonGroup52.MinSize = new System.Drawing.Size(22, 22);
                this.radRibbonBarButtonGroup52.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.radRibbonBarButtonGroup52.ShowBackColor = false;
                this.radRibbonBarButtonGroup52.ShowBorder = false;
                this.radRibbonBarButtonGroup52.Text = "radRibbonBarButtonGroup52";

                // 
                // radRibbonBarButtonGroup53
                // 
                this.radRibbonBarButtonGroup53.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.picExtendRadioButton,
            this.picTileRadioButton,
            this.picCenterRadioButton});
                this.radRibbonBarButtonGroup53.Orientation = System.Windows.Forms.Orientation.Vertical;
                this.radRibbonBarButtonGroup53.Padding = new System.Windows.Forms.Padding(1);
                this.radRibbonBarButtonGroup53.ShowBackColor = false;
                this.radRibbonBarButtonGroup53.ShowBorder = false;
                this.radRibbonBarButtonGroup53.Text = "radRibbonBarButtonGroup53";

                // 
                // picExtendRadioButton
                // 
                this.picExtendRadioButton.CanFocus = true;
                this.picExtendRadioButton.Class = "RibbonBarButtonElement";
                this.picExtendRadioButton.IsChecked = true;
                this.picExtendRadioButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 4);
                this.picExtendRadioButton.ShowBorder = false;
                this.picExtendRadioButton.Text = "拉伸";
                this.picExtendRadioButton.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                this.picExtendRadioButton.ToolTipText = "拉伸";
                this.picExtendRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.picExtendRadioButton_ToggleStateChanged);

                // 
                // picTileRadioButton
                // 
                this.picTileRadioButton.CanFocus = true;
                this.picTileRadioButton.Class = "RibbonBarButtonElement";
                this.picTileRadioButton.IsChecked = false;
                this.picTileRadioButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 4);
                this.picTileRadioButton.ShowBorder = false;
                this.picTileRadioButton.Text = "平铺";
                this.picTileRadioButton.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                this.picTileRadioButton.ToolTipText = "平铺";
                this.picTileRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.picTileRadioButton_ToggleStateChanged);

                // 
                // picCenterRadioButton
                // 
                this.picCenterRadioButton.CanFocus = true;
                this.picCenterRadioButton.Class = "RibbonBarButtonElement";
                this.picCenterRadioButton.IsChecked = false;
                this.picCenterRadioButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 4);
                this.picCenterRadioButton.ShowBorder = false;
                this.picCenterRadioButton.Text = "居中";
                this.picCenterRadioButton.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                this.picCenterRadioButton.ToolTipText = "居中";
                this.picCenterRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.picCenterRadioButton_ToggleStateChanged);

                // 
                // radRibbonBarButtonGroup54
                // 
                this.radRibbonBarButtonGroup54.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.picABALCheckBox,
            this.picCenterComboBox});
                this.radRibbonBarButtonGroup54.Orientation = System.Windows.Forms.Orientation.Vertical;
                this.radRibbonBarButtonGroup54.Padding = new System.Windows.Forms.Padding(1);
                this.radRibbonBarButtonGroup54.ShowBackColor = false;
                this.radRibbonBarButtonGroup54.ShowBorder = false;
                this.radRibbonBarButtonGroup54.Text = "radRibbonBarButtonGroup54";

                // 
                // picABALCheckBox
                // 
                this.picABALCheckBox.CanFocus = true;
                this.picABALCheckBox.Class = "RibbonBarButtonElement";
                this.picABALCheckBox.IsChecked = true;
                this.picABALCheckBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
                this.picABALCheckBox.ShowBorder = false;
                this.picABALCheckBox.Text = "锁定长宽比例";
                this.picABALCheckBox.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                this.picABALCheckBox.ToolTipText = "锁定长宽比例";
                this.picABALCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.picABALCheckBox_ToggleStateChanged);

                // 
                // picCenterComboBox
                // 
                this.picCenterComboBox.ArrowButtonMinWidth = 16;
                this.picCenterComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                this.picCenterComboBox.AutoSize = false;
                this.picCenterComboBox.Bounds = new System.Drawing.Rectangle(0, 20, 70, 20);
                this.picCenterComboBox.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
                this.picCenterComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                this.picCenterComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem58,
            this.radComboBoxItem59,
            this.radComboBoxItem60,
            this.radComboBoxItem61,
            this.radComboBoxItem62,
            this.radComboBoxItem63,
            this.radComboBoxItem64,
            this.radComboBoxItem65,
            this.radComboBoxItem66});
                this.picCenterComboBox.Margin = new System.Windows.Forms.Padding(0, 29, 0, 0);
                this.picCenterComboBox.MaxLength = 32767;
                this.picCenterComboBox.MaxSize = new System.Drawing.Size(140, 0);
                this.picCenterComboBox.MinSize = new System.Drawing.Size(140, 0);
                this.picCenterComboBox.Text = "左上";
                this.picCenterComboBox.ToolTipText = "居中模式";
                this.picCenterComboBox.SelectedIndexChanged += new System.EventHandler(this.picCenterComboBox_SelectedIndexChanged);

                // 
                // radComboBoxItem58
                // 
                this.radComboBoxItem58.CanFocus = false;
                this.radComboBoxItem58.OwnerComboElement = this.picCenterComboBox;
                this.radComboBoxItem58.Text = "左上";

                // 
                // radComboBoxItem59
                // 
                this.radComboBoxItem59.CanFocus = false;
                this.radComboBoxItem59.OwnerComboElement = this.picCenterComboBox;
                this.radComboBoxItem59.Text = "左中";

                // 
                // radComboBoxItem60
                // 
                this.radComboBoxItem60.CanFocus = false;
                this.radComboBoxItem60.OwnerComboElement = this.picCenterComboBox;
                this.radComboBoxItem60.Text = "左下";

                // 
                // radComboBoxItem61
                // 
                this.radComboBoxItem61.CanFocus = false;
                this.radComboBoxItem61.OwnerComboElement = this.picCenterComboBox;
                this.radComboBoxItem61.Text = "中上";

                // 
                // radComboBoxItem62
                // 
                this.radComboBoxItem62.CanFocus = false;
                this.radComboBoxItem62.OwnerComboElement = this.picCenterComboBox;
                this.radComboBoxItem62.Text = "中中";

                // 
                // radComboBoxItem63
                // 
                this.radComboBoxItem63.CanFocus = false;
                this.radComboBoxItem63.OwnerComboElement = this.picCenterComboBox;
                this.radComboBoxItem63.Text = "中下";

                // 
                // radComboBoxItem64
                // 
                this.radComboBoxItem64.CanFocus = false;
                this.radComboBoxItem64.OwnerComboElement = this.picCenterComboBox;
                this.radComboBoxItem64.Text = "右上";

                // 
                // radComboBoxItem65
                // 
                this.radComboBoxItem65.CanFocus = false;
                this.radComboBoxItem65.OwnerComboElement = this.picCenterComboBox;
                this.radComboBoxItem65.Text = "右中";

                // 
                // radComboBoxItem66
                // 
                this.radComboBoxItem66.CanFocus = false;
                this.radComboBoxItem66.OwnerComboElement = this.picCenterComboBox;
                this.radComboBoxItem66.Text = "右下";

                // 
                // radRibbonBarChunk27
                // 
                this.radRibbonBarChunk27.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.picEmbeddedButton,
            this.picLinkButton,
            this.picClearButton});
                this.radRibbonBarChunk27.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.radRibbonBarChunk27.Text = "图像";
                this.radRibbonBarChunk27.ToolTipText = "图像";

                // 
                // picEmbeddedButton
                // 
                this.picEmbeddedButton.CanFocus = true;
                this.picEmbeddedButton.Class = "RibbonBarButtonElement";
                this.picEmbeddedButton.Image = global::ECellDesigner.Properties.Resources.image1;
                this.picEmbeddedButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.picEmbeddedButton.Text = "嵌入图像";
                this.picEmbeddedButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.picEmbeddedButton.ToolTipText = "嵌入图像";
                this.picEmbeddedButton.Click += new System.EventHandler(this.picEmbeddedButton_Click);

                // 
                // picLinkButton
                // 
                this.picLinkButton.CanFocus = true;
                this.picLinkButton.Class = "RibbonBarButtonElement";
                this.picLinkButton.Text = "链接图像";
                this.picLinkButton.ToolTipText = "链接图像";
                this.picLinkButton.Click += new System.EventHandler(this.picLinkButton_Click);

                // 
                // picClearButton
                // 
                this.picClearButton.CanFocus = true;
                this.picClearButton.Class = "RibbonBarButtonElement";
                this.picClearButton.Image = global::ECellDesigner.Properties.Resources.postil_del;
                this.picClearButton.Text = "清除";
                this.picClearButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.picClearButton.ToolTipText = "清除";
                this.picClearButton.Click += new System.EventHandler(this.picClearButton_Click);

                // 
                // radRibbonBarChunk28
                // 
                this.radRibbonBarChunk28.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup74});
                this.radRibbonBarChunk28.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.radRibbonBarChunk28.Text = "运行时选项";

                // 
                // radRibbonBarButtonGroup74
                // 
                this.radRibbonBarButtonGroup74.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.picRunTimeRestrictTypeComboBox,
            this.picRunTimeRestrictSizeComboBox});
                this.radRibbonBarButtonGroup74.Orientation = System.Windows.Forms.Orientation.Vertical;
                this.radRibbonBarButtonGroup74.ShowBackColor = false;
                this.radRibbonBarButtonGroup74.ShowBorder = false;
                this.radRibbonBarButtonGroup74.Text = "radRibbonBarButtonGroup74";

                // 
                // picRunTimeRestrictTypeComboBox
                // 
                this.picRunTimeRestrictTypeComboBox.ArrowButtonMinWidth = 16;
                this.picRunTimeRestrictTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                this.picRunTimeRestrictTypeComboBox.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
                this.picRunTimeRestrictTypeComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                this.picRunTimeRestrictTypeComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem35,
            this.radComboBoxItem36,
            this.radComboBoxItem37,
            this.radComboBoxItem38,
            this.radComboBoxItem39});
                this.picRunTimeRestrictTypeComboBox.Margin = new System.Windows.Forms.Padding(0, 9, 0, 8);
                this.picRunTimeRestrictTypeComboBox.MaxLength = 32767;
                this.picRunTimeRestrictTypeComboBox.MaxSize = new System.Drawing.Size(140, 0);
                this.picRunTimeRestrictTypeComboBox.MinSize = new System.Drawing.Size(140, 0);
                this.picRunTimeRestrictTypeComboBox.Text = "不限";
                this.picRunTimeRestrictTypeComboBox.ToolTipText = "图片类型";
                this.picRunTimeRestrictTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.picRunTimeRestrictTypeComboBox_SelectedIndexChanged);

                // 
                // radComboBoxItem35
                // 
                this.radComboBoxItem35.CanFocus = false;
                this.radComboBoxItem35.OwnerComboElement = this.picRunTimeRestrictTypeComboBox;
                this.radComboBoxItem35.Tag = "*.*";
                this.radComboBoxItem35.Text = "不限";

                // 
                // radComboBoxItem36
                // 
                this.radComboBoxItem36.CanFocus = false;
                this.radComboBoxItem36.OwnerComboElement = this.picRunTimeRestrictTypeComboBox;
                this.radComboBoxItem36.Tag = "*.jpg";
                this.radComboBoxItem36.Text = "jpg";

                // 
                // radComboBoxItem37
                // 
                this.radComboBoxItem37.CanFocus = false;
                this.radComboBoxItem37.OwnerComboElement = this.picRunTimeRestrictTypeComboBox;
                this.radComboBoxItem37.Tag = "*.bmp";
                this.radComboBoxItem37.Text = "bmp";

                // 
                // radComboBoxItem38
                // 
                this.radComboBoxItem38.CanFocus = false;
                this.radComboBoxItem38.OwnerComboElement = this.picRunTimeRestrictTypeComboBox;
                this.radComboBoxItem38.Tag = "*.gif";
                this.radComboBoxItem38.Text = "gif";

                // 
                // radComboBoxItem39
                // 
                this.radComboBoxItem39.CanFocus = false;
                this.radComboBoxItem39.OwnerComboElement = this.picRunTimeRestrictTypeComboBox;
                this.radComboBoxItem39.Text = "自定义";

                // 
                // picRunTimeRestrictSizeComboBox
                // 
                this.picRunTimeRestrictSizeComboBox.ArrowButtonMinWidth = 16;
                this.picRunTimeRestrictSizeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                this.picRunTimeRestrictSizeComboBox.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
                this.picRunTimeRestrictSizeComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                this.picRunTimeRestrictSizeComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem40,
            this.radComboBoxItem41,
            this.radComboBoxItem42,
            this.radComboBoxItem43,
            this.radComboBoxItem44});
                this.picRunTimeRestrictSizeComboBox.Margin = new System.Windows.Forms.Padding(0, 9, 0, 8);
                this.picRunTimeRestrictSizeComboBox.MaxLength = 32767;
                this.picRunTimeRestrictSizeComboBox.MaxSize = new System.Drawing.Size(140, 0);
                this.picRunTimeRestrictSizeComboBox.MinSize = new System.Drawing.Size(140, 0);
                this.picRunTimeRestrictSizeComboBox.Text = "不限";
                this.picRunTimeRestrictSizeComboBox.ToolTipText = "图片大小";
                this.picRunTimeRestrictSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.picRunTimeRestrictSizeComboBox_SelectedIndexChanged);

                // 
                // radComboBoxItem40
                // 
                this.radComboBoxItem40.CanFocus = false;
                this.radComboBoxItem40.OwnerComboElement = this.picRunTimeRestrictSizeComboBox;
                this.radComboBoxItem40.Tag = "-1";
                this.radComboBoxItem40.Text = "不限";

                // 
                // radComboBoxItem41
                // 
                this.radComboBoxItem41.CanFocus = false;
                this.radComboBoxItem41.OwnerComboElement = this.picRunTimeRestrictSizeComboBox;
                this.radComboBoxItem41.Tag = "512000";
                this.radComboBoxItem41.Text = "<500K";

                // 
                // radComboBoxItem42
                // 
                this.radComboBoxItem42.CanFocus = false;
                this.radComboBoxItem42.OwnerComboElement = this.picRunTimeRestrictSizeComboBox;
                this.radComboBoxItem42.Tag = "1048576";
                this.radComboBoxItem42.Text = "<1M";

                // 
                // radComboBoxItem43
                // 
                this.radComboBoxItem43.CanFocus = false;
                this.radComboBoxItem43.OwnerComboElement = this.picRunTimeRestrictSizeComboBox;
                this.radComboBoxItem43.Tag = "10485760";
                this.radComboBoxItem43.Text = "<10M";

                // 
                // radComboBoxItem44
                // 
                this.radComboBoxItem44.CanFocus = false;
                this.radComboBoxItem44.OwnerComboElement = this.picRunTimeRestrictSizeComboBox;
                this.radComboBoxItem44.Text = "自定义";

                // 
                // pictureTabItem
                // 
                this.pictureTabItem.CanFocus = true;
                this.pictureTabItem.Class = "TabItem";

                // 
                // pictureTabItem.ContentPanel
                // 
                this.pictureTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
                this.pictureTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
                this.pictureTabItem.ContentPanel.Name = "";
                this.pictureTabItem.ContentPanel.TabIndex = 0;
                this.pictureTabItem.Text = "图片";
                this.pictureTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                this.pictureTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                this.pictureTabItem.ToolTipText = "图片";
                this.pictureTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;

                // 
                // radRibbonBarChunk29
                // 
                this.radRibbonBarChunk29.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup76});
                this.radRibbonBarChunk29.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.radRibbonBarChunk29.Text = "运行时选项";
                this.radRibbonBarChunk29.ToolTipText = "运行时选项";

                // 
                // radRibbonBarButtonGroup76
                // 
                this.radRibbonBarButtonGroup76.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.fileRunTimeRestrictTypeComboBox,
            this.fileRunTimeRestrictSizeComboBox});
                this.radRibbonBarButtonGroup76.MinSize = new System.Drawing.Size(22, 22);
                this.radRibbonBarButtonGroup76.Orientation = System.Windows.Forms.Orientation.Vertical;
                this.radRibbonBarButtonGroup76.ShowBackColor = false;
                this.radRibbonBarButtonGroup76.ShowBorder = false;
                this.radRibbonBarButtonGroup76.Text = "radRibbonBarButtonGroup76";

                // 
                // fileRunTimeRestrictTypeComboBox
                // 
                this.fileRunTimeRestrictTypeComboBox.ArrowButtonMinWidth = 16;
                this.fileRunTimeRestrictTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                this.fileRunTimeRestrictTypeComboBox.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
                this.fileRunTimeRestrictTypeComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                this.fileRunTimeRestrictTypeComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem45,
            this.radComboBoxItem46,
            this.radComboBoxItem47,
            this.radComboBoxItem48,
            this.radComboBoxItem49,
            this.radComboBoxItem50});
                this.fileRunTimeRestrictTypeComboBox.Margin = new System.Windows.Forms.Padding(0, 9, 0, 8);
                this.fileRunTimeRestrictTypeComboBox.MaxLength = 32767;
                this.fileRunTimeRestrictTypeComboBox.MaxSize = new System.Drawing.Size(140, 0);
                this.fileRunTimeRestrictTypeComboBox.MinSize = new System.Drawing.Size(140, 0);
                this.fileRunTimeRestrictTypeComboBox.Text = "不限";
                this.fileRunTimeRestrictTypeComboBox.ToolTipText = "附件类型";
                this.fileRunTimeRestrictTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.fileRunTimeRestrictTypeComboBox_SelectedIndexChanged);

                // 
                // radComboBoxItem45
                // 
                this.radComboBoxItem45.CanFocus = false;
                this.radComboBoxItem45.OwnerComboElement = this.fileRunTimeRestrictTypeComboBox;
                this.radComboBoxItem45.Tag = "*.*";
                this.radComboBoxItem45.Text = "不限";

                // 
                // radComboBoxItem46
                // 
                this.radComboBoxItem46.CanFocus = false;
                this.radComboBoxItem46.OwnerComboElement = this.fileRunTimeRestrictTypeComboBox;
                this.radComboBoxItem46.Tag = "*.doc|*.xls|*.ppt";
                this.radComboBoxItem46.Text = "OFFICE文档";

                // 
                // radComboBoxItem47
                // 
                this.radComboBoxItem47.CanFocus = false;
                this.radComboBoxItem47.OwnerComboElement = this.fileRunTimeRestrictTypeComboBox;
                this.radComboBoxItem47.Tag = "*.jpg|*.bmp|*.gif";
                this.radComboBoxItem47.Text = "图片";

                // 
                // radComboBoxItem48
                // 
                this.radComboBoxItem48.CanFocus = false;
                this.radComboBoxItem48.OwnerComboElement = this.fileRunTimeRestrictTypeComboBox;
                this.radComboBoxItem48.Tag = "*.zip|*.rar";
                this.radComboBoxItem48.Text = "压缩包";

                // 
                // radComboBoxItem49
                // 
                this.radComboBoxItem49.CanFocus = false;
                this.radComboBoxItem49.OwnerComboElement = this.fileRunTimeRestrictTypeComboBox;
                this.radComboBoxItem49.Tag = "*.com|*.exe|*.msi";
                this.radComboBoxItem49.Text = "可执行文件及安装包";

                // 
                // radComboBoxItem50
                // 
                this.radComboBoxItem50.CanFocus = false;
                this.radComboBoxItem50.OwnerComboElement = this.fileRunTimeRestrictTypeComboBox;
                this.radComboBoxItem50.Text = "自定义";

                // 
                // fileRunTimeRestrictSizeComboBox
                // 
                this.fileRunTimeRestrictSizeComboBox.ArrowButtonMinWidth = 16;
                this.fileRunTimeRestrictSizeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                this.fileRunTimeRestrictSizeComboBox.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
                this.fileRunTimeRestrictSizeComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                this.fileRunTimeRestrictSizeComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem51,
            this.radComboBoxItem52,
            this.radComboBoxItem53,
            this.radComboBoxItem54,
            this.radComboBoxItem55,
            this.radComboBoxItem56,
            this.radComboBoxItem57});
                this.fileRunTimeRestrictSizeComboBox.Margin = new System.Windows.Forms.Padding(0, 9, 0, 8);
                this.fileRunTimeRestrictSizeComboBox.MaxLength = 32767;
                this.fileRunTimeRestrictSizeComboBox.MaxSize = new System.Drawing.Size(140, 0);
                this.fileRunTimeRestrictSizeComboBox.MinSize = new System.Drawing.Size(140, 0);
                this.fileRunTimeRestrictSizeComboBox.Text = "不限";
                this.fileRunTimeRestrictSizeComboBox.ToolTipText = "附件大小";
                this.fileRunTimeRestrictSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.fileRunTimeRestrictSizeComboBox_SelectedIndexChanged);

                // 
                // radComboBoxItem51
                // 
                this.radComboBoxItem51.CanFocus = false;
                this.radComboBoxItem51.OwnerComboElement = this.fileRunTimeRestrictSizeComboBox;
                this.radComboBoxItem51.Tag = "-1";
                this.radComboBoxItem51.Text = "不限";

                // 
                // radComboBoxItem52
                // 
                this.radComboBoxItem52.CanFocus = false;
                this.radComboBoxItem52.OwnerComboElement = this.fileRunTimeRestrictSizeComboBox;
                this.radComboBoxItem52.Tag = "512000";
                this.radComboBoxItem52.Text = "<500K";

                // 
                // radComboBoxItem53
                // 
                this.radComboBoxItem53.CanFocus = false;
                this.radComboBoxItem53.OwnerComboElement = this.fileRunTimeRestrictSizeComboBox;
                this.radComboBoxItem53.Tag = "1048576";
                this.radComboBoxItem53.Text = "<1M";

                // 
                // radComboBoxItem54
                // 
                this.radComboBoxItem54.CanFocus = false;
                this.radComboBoxItem54.OwnerComboElement = this.fileRunTimeRestrictSizeComboBox;
                this.radComboBoxItem54.Tag = "10485760";
                this.radComboBoxItem54.Text = "<10M";

                // 
                // radComboBoxItem55
                // 
                this.radComboBoxItem55.CanFocus = false;
                this.radComboBoxItem55.OwnerComboElement = this.fileRunTimeRestrictSizeComboBox;
                this.radComboBoxItem55.Tag = "52428800";
                this.radComboBoxItem55.Text = "<50M";

                // 
                // radComboBoxItem56
                // 
                this.radComboBoxItem56.CanFocus = false;
                this.radComboBoxItem56.OwnerComboElement = this.fileRunTimeRestrictSizeComboBox;
                this.radComboBoxItem56.Tag = "104857600";
                this.radComboBoxItem56.Text = "<100M";

                // 
                // radComboBoxItem57
                // 
                this.radComboBoxItem57.CanFocus = false;
                this.radComboBoxItem57.OwnerComboElement = this.fileRunTimeRestrictSizeComboBox;
                this.radComboBoxItem57.Text = "自定义";

                // 
                // fileTabItem
                // 
                this.fileTabItem.CanFocus = true;
                this.fileTabItem.Class = "TabItem";

                // 
                // fileTabItem.ContentPanel
                // 
                this.fileTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
                this.fileTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
                this.fileTabItem.ContentPanel.Name = "";
                this.fileTabItem.ContentPanel.TabIndex = 0;
                this.fileTabItem.Text = "附件";
                this.fileTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                this.fileTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                this.fileTabItem.ToolTipText = "附件";
                this.fileTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                // 
                // radRibbonBarChunk10
                // 
                this.radRibbonBarChunk10.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement2});
                this.radRibbonBarChunk10.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.radRibbonBarChunk10.Text = " ";
                this.radRibbonBarChunk10.ToolTipText = "第一个";
                // 
                // radButtonElement2
                // 
                this.radButtonElement2.CanFocus = true;
                this.radButtonElement2.Class = "RibbonBarButtonElement";
                this.radButtonElement2.Image = global::ECellDesigner.Properties.Resources.close;
                this.radButtonElement2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.radButtonElement2.Text = "关闭";
                this.radButtonElement2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.radButtonElement2.ToolTipText = "关闭";
                this.radButtonElement2.Click += new System.EventHandler(this.dockViewCloseButton_Click);
                // 
                // radRibbonBarChunk30
                // 
                this.radRibbonBarChunk30.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.groupNewButton,
            this.groupDelButton,
            this.groupModifyButton,
            this.groupImportButton,
            this.groupExportButton});
                this.radRibbonBarChunk30.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.radRibbonBarChunk30.Text = "组设置";
                this.radRibbonBarChunk30.ToolTipText = "组设置";
                // 
                // groupNewButton
                // 
                this.groupNewButton.CanFocus = true;
                this.groupNewButton.Class = "RibbonBarButtonElement";
                this.groupNewButton.Image = global::ECellDesigner.Properties.Resources.group_add;
                this.groupNewButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.groupNewButton.Text = "新建";
                this.groupNewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.groupNewButton.ToolTipText = "新建";
                this.groupNewButton.Click += new System.EventHandler(this.groupNewButton_Click);
                // 
                // groupDelButton
                // 
                this.groupDelButton.CanFocus = true;
                this.groupDelButton.Class = "RibbonBarButtonElement";
                this.groupDelButton.Image = global::ECellDesigner.Properties.Resources.group_del;
                this.groupDelButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.groupDelButton.Text = "删除";
                this.groupDelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.groupDelButton.ToolTipText = "删除";
                this.groupDelButton.Click += new System.EventHandler(this.groupDelButton_Click);
                // 
                // groupModifyButton
                // 
                this.groupModifyButton.CanFocus = true;
                this.groupModifyButton.Class = "RibbonBarButtonElement";
                this.groupModifyButton.Image = global::ECellDesigner.Properties.Resources.group_edit;
                this.groupModifyButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.groupModifyButton.Text = "修改";
                this.groupModifyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.groupModifyButton.ToolTipText = "修改";
                this.groupModifyButton.Click += new System.EventHandler(this.groupModifyButton_Click);
                // 
                // groupImportButton
                // 
                this.groupImportButton.CanFocus = true;
                this.groupImportButton.Class = "RibbonBarButtonElement";
                this.groupImportButton.Image = global::ECellDesigner.Properties.Resources.group_import;
                this.groupImportButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.groupImportButton.Text = "导入";
                this.groupImportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.groupImportButton.ToolTipText = "导入";
                // 
                // groupExportButton
                // 
                this.groupExportButton.CanFocus = true;
                this.groupExportButton.Class = "RibbonBarButtonElement";
                this.groupExportButton.Image = global::ECellDesigner.Properties.Resources.group_export;
                this.groupExportButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.groupExportButton.Text = "导出";
                this.groupExportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.groupExportButton.ToolTipText = "导出";
                // 
                // radRibbonBarChunk31
                // 
                this.radRibbonBarChunk31.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.groupMemberNewButton,
            this.groupMemberDelButton,
            this.groupMemberModifyButton});
                this.radRibbonBarChunk31.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.radRibbonBarChunk31.Text = "组职务与成员设置";
                this.radRibbonBarChunk31.ToolTipText = "组职务成员设置";
                // 
                // groupMemberNewButton
                // 
                this.groupMemberNewButton.CanFocus = true;
                this.groupMemberNewButton.Class = "RibbonBarButtonElement";
                this.groupMemberNewButton.Image = global::ECellDesigner.Properties.Resources.group_station_add;
                this.groupMemberNewButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.groupMemberNewButton.Text = "新建";
                this.groupMemberNewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.groupMemberNewButton.ToolTipText = "新建";
                this.groupMemberNewButton.Click += new System.EventHandler(this.groupMemberNewButton_Click);
                // 
                // groupMemberDelButton
                // 
                this.groupMemberDelButton.CanFocus = true;
                this.groupMemberDelButton.Class = "RibbonBarButtonElement";
                this.groupMemberDelButton.Image = global::ECellDesigner.Properties.Resources.group_station_del;
                this.groupMemberDelButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.groupMemberDelButton.Text = "删除";
                this.groupMemberDelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.groupMemberDelButton.ToolTipText = "删除";
                this.groupMemberDelButton.Click += new System.EventHandler(this.groupMemberDelButton_Click);
                // 
                // groupMemberModifyButton
                // 
                this.groupMemberModifyButton.CanFocus = true;
                this.groupMemberModifyButton.Class = "RibbonBarButtonElement";
                this.groupMemberModifyButton.Image = global::ECellDesigner.Properties.Resources.group_station_edit;
                this.groupMemberModifyButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.groupMemberModifyButton.Text = "修改";
                this.groupMemberModifyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.groupMemberModifyButton.ToolTipText = "修改";
                this.groupMemberModifyButton.Click += new System.EventHandler(this.groupMemberModifyButton_Click);
                // 
                // groupSettingTabItem
                // 
                this.groupSettingTabItem.CanFocus = true;
                this.groupSettingTabItem.Class = "TabItem";
                // 
                // groupSettingTabItem.ContentPanel
                // 
                this.groupSettingTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
                this.groupSettingTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
                this.groupSettingTabItem.ContentPanel.Name = "";
                this.groupSettingTabItem.ContentPanel.TabIndex = 0;
                this.groupSettingTabItem.Text = "组设置";
                this.groupSettingTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                this.groupSettingTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                this.groupSettingTabItem.ToolTipText = "组设置";
                this.groupSettingTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                // 
                // radRibbonBarChunk39
                // 
                this.radRibbonBarChunk39.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement131});
                this.radRibbonBarChunk39.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.radRibbonBarChunk39.Text = " ";
                this.radRibbonBarChunk39.ToolTipText = "第一个";
                // 
                // radButtonElement131
                // 
                this.radButtonElement131.CanFocus = true;
                this.radButtonElement131.Class = "RibbonBarButtonElement";
                this.radButtonElement131.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
                this.radButtonElement131.Image = global::ECellDesigner.Properties.Resources.close;
                this.radButtonElement131.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.radButtonElement131.Text = "关闭";
                this.radButtonElement131.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.radButtonElement131.ToolTipText = "关闭";
                this.radButtonElement131.Click += new System.EventHandler(this.dockViewCloseButton_Click);
                // 
                // radRibbonBarChunk34
                // 
                this.radRibbonBarChunk34.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.refNewFixedListButton,
            this.refNewFixedTreetButton,
            this.radButtonElement122,
            this.refNewBusinessButton,
            this.refNewUserDefineButton});
                this.radRibbonBarChunk34.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.radRibbonBarChunk34.Text = "新建";
                this.radRibbonBarChunk34.ToolTipText = "新建";
                // 
                // refNewFixedListButton
                // 
                this.refNewFixedListButton.CanFocus = true;
                this.refNewFixedListButton.Class = "RibbonBarButtonElement";
                this.refNewFixedListButton.Image = global::ECellDesigner.Properties.Resources.ref_list;
                this.refNewFixedListButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                this.refNewFixedListButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.refNewFixedListButton.Text = "列表型预置规范";
                this.refNewFixedListButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.refNewFixedListButton.ToolTipText = "列表型预置规范";
                this.refNewFixedListButton.Click += new System.EventHandler(this.refNewtButton_Click);
                // 
                // refNewFixedTreetButton
                // 
                this.refNewFixedTreetButton.CanFocus = true;
                this.refNewFixedTreetButton.Class = "RibbonBarButtonElement";
                this.refNewFixedTreetButton.Image = global::ECellDesigner.Properties.Resources.ref_tree;
                this.refNewFixedTreetButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                this.refNewFixedTreetButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
                this.refNewFixedTreetButton.Text = "层次型预置规范";
                this.refNewFixedTreetButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                this.refNewFixedTreetButton.ToolTipText = "层次型预置规范";
                this.refNewFixedTreetButton.Click += new System.EventHandler(this.refNewtButton_Click);
                // 
                // radButtonElement122
                // 
                this.radButtonElement122.CanFocus = true;
                this.radButtonElement122.Class = "RibbonBarButtonElement";
            }
    }
}
