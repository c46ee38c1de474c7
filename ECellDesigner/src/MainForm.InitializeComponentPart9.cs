/*
 * Configures ribbon chunks, buttons and collapsed tabs, with several buttons sharing one click
 * handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ECellDesigner.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;


namespace ECellDesigner
{
    public partial class MainForm
    {

        #region "初始化"

        /// <summary>
        /// Each validity menu item carries a numeric Tag string alongside its text.
        /// </summary>
        private void InitializeComponentPart9()
        {

            // 
            // radButtonElement122
            // 
            this.radButtonElement122.DisplayStyle = DisplayStyle.Image;
            this.radButtonElement122.Enabled = false;
            this.radButtonElement122.Image = Resources.separator;
            this.radButtonElement122.Text = "radButtonElement122";
            //
            // refNewBusinessButton
            //
            this.refNewBusinessButton.CanFocus = true;
            this.refNewBusinessButton.Class = "RibbonBarButtonElement";
            this.refNewBusinessButton.Image = Resources.ref_business_add;
            this.refNewBusinessButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.refNewBusinessButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.refNewBusinessButton.Text = "业务数据规范";
            this.refNewBusinessButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.refNewBusinessButton.ToolTipText = "业务数据规范";
            this.refNewBusinessButton.Click += new EventHandler(refNewtButton_Click);
            //
            // refNewUserDefineButton
            //
            this.refNewUserDefineButton.CanFocus = true;
            this.refNewUserDefineButton.Class = "RibbonBarButtonElement";
            this.refNewUserDefineButton.Image = Resources.ref_user_define_add;
            this.refNewUserDefineButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.refNewUserDefineButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.refNewUserDefineButton.Text = "自定义数据规范";
            this.refNewUserDefineButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.refNewUserDefineButton.ToolTipText = "自定义数据规范";
            this.refNewUserDefineButton.Click += new EventHandler(refNewtButton_Click);
            //
            // radRibbonBarChunk40
            //
            this.radRibbonBarChunk40.Items.AddRange(new RadItem[] {
            this.refModifyListButton,
            this.refDelButton});
            this.radRibbonBarChunk40.Orientation = Orientation.Horizontal;
            this.radRibbonBarChunk40.Text = "编辑";
            this.radRibbonBarChunk40.ToolTipText = "编辑";

            // refModifyListButton
            // 
            this.refModifyListButton.CanFocus = true;
            this.refModifyListButton.Class = "RibbonBarButtonElement";
            this.refModifyListButton.Image = Resources.ref_edit;
            this.refModifyListButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.refModifyListButton.Text = "修改";
            this.refModifyListButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.refModifyListButton.ToolTipText = "修改";
            this.refModifyListButton.Click += new EventHandler(refModifyListButton_Click);
            // 
            // refDelButton
            // 
            this.refDelButton.CanFocus = true;
            this.refDelButton.Class = "RibbonBarButtonElement";
            this.refDelButton.Image = Resources.ref_del;
            this.refDelButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.refDelButton.Text = "删除";
            this.refDelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.refDelButton.ToolTipText = "删除";
            this.refDelButton.Click += new EventHandler(refDelButton_Click);

            //
            // 数据规范 tab
            //
            this.selfDefineRefTabItem.CanFocus = true;
            this.selfDefineRefTabItem.Class = "TabItem";
            this.selfDefineRefTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.selfDefineRefTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.selfDefineRefTabItem.ContentPanel.Name = "";
            this.selfDefineRefTabItem.ContentPanel.TabIndex = 0;
            this.selfDefineRefTabItem.Text = "数据规范";
            this.selfDefineRefTabItem.TextAlignment = ContentAlignment.MiddleLeft;
            this.selfDefineRefTabItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.selfDefineRefTabItem.ToolTipText = "数据规范";
            this.selfDefineRefTabItem.Visibility = ElementVisibility.Collapsed;

            this.radRibbonBarChunk62.Items.AddRange(new RadItem[] {
            this.radButtonElement132});
            this.radRibbonBarChunk62.Orientation = Orientation.Horizontal;
            this.radRibbonBarChunk62.Text = " ";
            this.radRibbonBarChunk62.ToolTipText = "第一个";

            //
            // 关闭按钮
            //
            this.radButtonElement132.CanFocus = true;
            this.radButtonElement132.Class = "RibbonBarButtonElement";
            this.radButtonElement132.Image = Resources.close;
            this.radButtonElement132.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.radButtonElement132.Text = "关闭";
            this.radButtonElement132.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement132.ToolTipText = "关闭";
            this.radButtonElement132.Click += new EventHandler(dockViewCloseButton_Click);


            //
            // 设置,操作
            //
            this.radRibbonBarChunk41.Items.AddRange(new RadItem[] {
                this.SNRuleNew
                ,this.SNRuleDelte
                ,this.SNRuleUpdate
            });
            this.radRibbonBarChunk41.Orientation = Orientation.Horizontal;
            this.radRibbonBarChunk41.Text = "设置";
            this.radRibbonBarChunk41.ToolTipText = "设置";
            this.SNRuleNew.CanFocus = true;
            this.SNRuleNew.Class = "RibbonBarButtonElement";
            this.SNRuleNew.Image = Resources.code_rule_add;
            this.SNRuleNew.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.SNRuleNew.Text = "新增";
            this.SNRuleNew.TextImageRelation = TextImageRelation.ImageAboveText;
            this.SNRuleNew.ToolTipText = "新增";
            this.SNRuleNew.Click += new System.EventHandler(this.SNRuleManager_Click);

            this.SNRuleDelte.CanFocus = true;
            this.SNRuleDelte.Class = "RibbonBarButtonElement";
            this.SNRuleDelte.Enabled = false;
            this.SNRuleDelte.Image = Resources.code_rule_del;
            this.SNRuleDelte.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.SNRuleDelte.Text = "删除";
            this.SNRuleDelte.TextImageRelation = TextImageRelation.ImageAboveText;
            this.SNRuleDelte.ToolTipText = "删除";
            this.SNRuleDelte.Click += new System.EventHandler(this.SNRuleManager_Click);

            this.SNRuleUpdate.CanFocus = true;
            this.SNRuleUpdate.Class = "RibbonBarButtonElement";
            this.SNRuleUpdate.Enabled = false;
            this.SNRuleUpdate.Image = Resources.code_rule_edit;
            this.SNRuleUpdate.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.SNRuleUpdate.Text = "修改";
            this.SNRuleUpdate.TextImageRelation = TextImageRelation.ImageAboveText;
            this.SNRuleUpdate.ToolTipText = "修改";
            this.SNRuleUpdate.Click += new System.EventHandler(this.SNRuleManager_Click);

            this.radRibbonBarChunk42.Items.AddRange(new RadItem[] {
                this.SNRuleReset
                ,this.SNRuleAbandonSNRec
            });
            this.radRibbonBarChunk42.Orientation = Orientation.Horizontal;
            this.radRibbonBarChunk42.Text = "操作";
            this.radRibbonBarChunk42.ToolTipText = "操作";

            this.SNRuleReset.CanFocus = true;
            this.SNRuleReset.Class = "RibbonBarButtonElement";
            this.SNRuleReset.Image = Resources.code_rule_reset;
            this.SNRuleReset.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.SNRuleReset.Text = "重置";
            this.SNRuleReset.TextImageRelation = TextImageRelation.ImageAboveText;
            this.SNRuleReset.ToolTipText = "重置";
            this.SNRuleReset.Click += new System.EventHandler(this.SNRuleManager_Click);

            this.SNRuleAbandonSNRec.CanFocus = true;
            this.SNRuleAbandonSNRec.Class = "RibbonBarButtonElement";
            this.SNRuleAbandonSNRec.Image = Resources.code_rule_recycle;
            this.SNRuleAbandonSNRec.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.SNRuleAbandonSNRec.Text = "废号回收";
            this.SNRuleAbandonSNRec.TextImageRelation = TextImageRelation.ImageAboveText;
            this.SNRuleAbandonSNRec.ToolTipText = "废号回收";
            this.SNRuleAbandonSNRec.Click += new System.EventHandler(this.SNRuleManager_Click);
            //
            // 编码规则 tab
            //
            this.SNRuleManagertabItem.CanFocus = true;
            this.SNRuleManagertabItem.Class = "TabItem";
            this.SNRuleManagertabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.SNRuleManagertabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.SNRuleManagertabItem.ContentPanel.Name = "";
            this.SNRuleManagertabItem.ContentPanel.TabIndex = 0;
            this.SNRuleManagertabItem.Text = "编码规则";
            this.SNRuleManagertabItem.TextAlignment = ContentAlignment.MiddleLeft;
            this.SNRuleManagertabItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.SNRuleManagertabItem.ToolTipText = "编码规则";
            this.SNRuleManagertabItem.Visibility = ElementVisibility.Collapsed;

            #region 有效性设置

            // 
            // radRibbonBarChunk11，设置
            // 
            this.radRibbonBarChunk11.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup87});
            this.radRibbonBarChunk11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk11.Text = "设置";
            this.radRibbonBarChunk11.ToolTipText = "设置";

            //
            // radRibbonBarButtonGroup87
            //
            this.radRibbonBarButtonGroup87.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup99,
            this.radRibbonBarButtonGroup100,
            this.radRibbonBarButtonGroup101});
            this.radRibbonBarButtonGroup87.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup87.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup87.ShowBackColor = false;
            this.radRibbonBarButtonGroup87.ShowBorder = false;
            this.radRibbonBarButtonGroup87.Text = "radRibbonBarButtonGroup87";
            // 
            // radRibbonBarButtonGroup99
            // 
            this.radRibbonBarButtonGroup99.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement64,
            this.allowDropDownButton,
            this.ignoreNullValueCheckBox,
            this.radButtonElement65,
            this.cmpComboBox});
            this.radRibbonBarButtonGroup99.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radRibbonBarButtonGroup99.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup99.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup99.ShowBackColor = false;
            this.radRibbonBarButtonGroup99.ShowBorder = false;
            this.radRibbonBarButtonGroup99.Text = "radRibbonBarButtonGroup99";
            // 
            // radButtonElement64
            // 
            this.radButtonElement64.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonElement64.CanFocus = true;
            this.radButtonElement64.Class = "RibbonBarButtonElement";
            this.radButtonElement64.Text = "允许";
            //
            // allowDropDownButton
            //
            this.allowDropDownButton.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.allowDropDownButton.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            this.allowDropDownButton.ExpandArrowButton = false;
            this.allowDropDownButton.HasTwoColumnDropDown = false;
            this.allowDropDownButton.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem61,
            this.radMenuItem76,
            this.radMenuItem77,
            this.radMenuItem78,
            this.radMenuItem79,
            this.radMenuItem80,
            this.radMenuItem29});
            this.allowDropDownButton.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.allowDropDownButton.Text = "任何值";
            this.allowDropDownButton.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.allowDropDownButton.ToolTipText = "允许";
            this.allowDropDownButton.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.allowDropDownButton_DropDownOpening);
            //
            // 有效性，任何值
            //
            this.radMenuItem61.Class = "RadMenuItem";
            this.radMenuItem61.DescriptionText = "";
            this.radMenuItem61.HasTwoColumnDropDown = false;
            this.radMenuItem61.IsMainMenuItem = false;
            this.radMenuItem61.Tag = "0";
            this.radMenuItem61.Text = "任何值";
            this.radMenuItem61.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem61.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem61.Click += new System.EventHandler(this.allowDropDownButtonItem_Click);
            //
            // 有效性，整数
            //
            this.radMenuItem76.Class = "RadMenuItem";
            this.radMenuItem76.DescriptionText = "";
            this.radMenuItem76.HasTwoColumnDropDown = false;
            this.radMenuItem76.IsMainMenuItem = false;
            this.radMenuItem76.Tag = "1";
            this.radMenuItem76.Text = "整数";
            this.radMenuItem76.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem76.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem76.Click += new System.EventHandler(this.allowDropDownButtonItem_Click);
            // 
            // 有效性，小数
            //
            this.radMenuItem77.Class = "RadMenuItem";
            this.radMenuItem77.DescriptionText = "";
            this.radMenuItem77.HasTwoColumnDropDown = false;
            this.radMenuItem77.IsMainMenuItem = false;
            this.radMenuItem77.Tag = "2";
            this.radMenuItem77.Text = "小数";
            this.radMenuItem77.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem77.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem77.Click += new System.EventHandler(this.allowDropDownButtonItem_Click);
            // 
            // 有效性，日期
            // 
            this.radMenuItem78.Class = "RadMenuItem";
            this.radMenuItem78.DescriptionText = "";
            this.radMenuItem78.HasTwoColumnDropDown = false;
            this.radMenuItem78.IsMainMenuItem = false;
            this.radMenuItem78.Tag = "4";
            this.radMenuItem78.Text = "日期";
            this.radMenuItem78.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem78.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem78.Click += new System.EventHandler(this.allowDropDownButtonItem_Click);
            // 
            // 有效性，时间
            //
            this.radMenuItem79.Class = "RadMenuItem";
            this.radMenuItem79.DescriptionText = "";
            this.radMenuItem79.HasTwoColumnDropDown = false;
            this.radMenuItem79.IsMainMenuItem = false;
            this.radMenuItem79.Tag = "5";
            this.radMenuItem79.Text = "时间";
            this.radMenuItem79.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem79.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem79.Click += new System.EventHandler(this.allowDropDownButtonItem_Click);
            // 
            // 有效性，文本长度范围
            // 
            this.radMenuItem80.Class = "RadMenuItem";
            this.radMenuItem80.DescriptionText = "";
            this.radMenuItem80.HasTwoColumnDropDown = false;
            this.radMenuItem80.IsMainMenuItem = false;
            this.radMenuItem80.Tag = "6";
            this.radMenuItem80.Text = "文本长度范围";
            this.radMenuItem80.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem80.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem80.Click += new System.EventHandler(this.allowDropDownButtonItem_Click);
            //
            // 有效性，公式
            //
            this.radMenuItem29.Class = "RadMenuItem";
            this.radMenuItem29.DescriptionText = "";
            this.radMenuItem29.HasTwoColumnDropDown = false;
            this.radMenuItem29.IsMainMenuItem = false;
            this.radMenuItem29.Tag = "7";
            this.radMenuItem29.Text = "公式";
            this.radMenuItem29.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem29.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem29.Click += new System.EventHandler(this.allowDropDownButtonItem_Click);
            // 
            // ignoreNullValueCheckBox
            // 
            this.ignoreNullValueCheckBox.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.ignoreNullValueCheckBox.CanFocus = true;
            this.ignoreNullValueCheckBox.Class = "RibbonBarButtonElement";
            this.ignoreNullValueCheckBox.IsChecked = false;
            this.ignoreNullValueCheckBox.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.ignoreNullValueCheckBox.ShowBorder = false;
            this.ignoreNullValueCheckBox.Text = "忽略空值";
            this.ignoreNullValueCheckBox.ToolTipText = "忽略空值";
            // 
            // radButtonElement65
            // 
            this.radButtonElement65.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonElement65.CanFocus = true;
            this.radButtonElement65.Class = "RibbonBarButtonElement";
            this.radButtonElement65.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.radButtonElement65.Text = "数据";
            //
            // cmpComboBox
            // 
            this.cmpComboBox.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmpComboBox.ArrowButtonMinWidth = 16;
            this.cmpComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cmpComboBox.AutoSize = false;
            this.cmpComboBox.Bounds = new System.Drawing.Rectangle(191, 0, 120, 20);
            this.cmpComboBox.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.cmpComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmpComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem76,
            this.radComboBoxItem77,
            this.radComboBoxItem78,
            this.radComboBoxItem79,
            this.radComboBoxItem80,
            this.radComboBoxItem81,
            this.radComboBoxItem82,
            this.radComboBoxItem83});
            this.cmpComboBox.Margin = new System.Windows.Forms.Padding(11, 0, 0, 0);
            this.cmpComboBox.MaxLength = 32767;
            this.cmpComboBox.MaxSize = new System.Drawing.Size(140, 0);
            this.cmpComboBox.MinSize = new System.Drawing.Size(140, 0);
            this.cmpComboBox.ToolTipText = "数据";
            this.cmpComboBox.SelectedIndexChanged += new System.EventHandler(this.cmpComboBox_SelectedIndexChanged);
            // 
            // radComboBoxItem76
            // 
            this.radComboBoxItem76.CanFocus = false;
            this.radComboBoxItem76.OwnerComboElement = this.cmpComboBox;
            this.radComboBoxItem76.Text = "介于";
            // 
            // radComboBoxItem77
            // 
            this.radComboBoxItem77.CanFocus = false;
            this.radComboBoxItem77.OwnerComboElement = this.cmpComboBox;
            this.radComboBoxItem77.Text = "不介于";
            // 
            // radComboBoxItem78
            // 
            this.radComboBoxItem78.CanFocus = false;
            this.radComboBoxItem78.OwnerComboElement = this.cmpComboBox;
            this.radComboBoxItem78.Text = "等于";
            // 
            // radComboBoxItem79
            // 
            this.radComboBoxItem79.CanFocus = false;
            this.radComboBoxItem79.OwnerComboElement = this.cmpComboBox;
            this.radComboBoxItem79.Text = "不等于";
            // 
            // radComboBoxItem80
            // 
            this.radComboBoxItem80.CanFocus = false;
            this.radComboBoxItem80.OwnerComboElement = this.cmpComboBox;
            this.radComboBoxItem80.Text = "大于";
            // 
            // radComboBoxItem81
            // 
            this.radComboBoxItem81.CanFocus = false;
            this.radComboBoxItem81.OwnerComboElement = this.cmpComboBox;
            this.radComboBoxItem81.Text = "小于";
            // 
            // radComboBoxItem82
            // 
            this.radComboBoxItem82.CanFocus = false;
            this.radComboBoxItem82.OwnerComboElement = this.cmpComboBox;
            this.radComboBoxItem82.Text = "大于等于";
            // 
            // radComboBoxItem83
            // 
            this.radComboBoxItem83.CanFocus = false;
            this.radComboBoxItem83.OwnerComboElement = this.cmpComboBox;
            this.radComboBoxItem83.Text = "小于等于";
            // 
            // radRibbonBarButtonGroup100
            // 
            this.radRibbonBarButtonGroup100.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.vcMinLabel,
            this.minTextBox,
            this.minMergeCheckBox,
            this.vcMaxLabel,
            this.maxTextBox,
            this.maxMergeCheckBox});
            this.radRibbonBarButtonGroup100.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radRibbonBarButtonGroup100.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup100.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup100.ShowBackColor = false;
            this.radRibbonBarButtonGroup100.ShowBorder = false;
            this.radRibbonBarButtonGroup100.Text = "radRibbonBarButtonGroup100";
            // 
            // vcMinLabel
            // 
            this.vcMinLabel.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.vcMinLabel.CanFocus = true;
            this.vcMinLabel.Class = "RibbonBarButtonElement";
            this.vcMinLabel.Text = "最小值";
            // 
            // minTextBox
            // 
            this.minTextBox.AcceptsReturn = false;
            this.minTextBox.AcceptsTab = false;
            this.minTextBox.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.minTextBox.AutoSize = false;
            this.minTextBox.BackColor = System.Drawing.Color.White;
            this.minTextBox.Bounds = new System.Drawing.Rectangle(44, 0, 120, 20);
            this.minTextBox.CanFocus = true;
            this.minTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.minTextBox.Class = "RibbonBarTextBoxItem";
            this.minTextBox.DefaultSize = new System.Drawing.Size(140, 23);
            this.minTextBox.HideSelection = true;
            this.minTextBox.MaxLength = 32767;
            this.minTextBox.Modified = false;
            this.minTextBox.Multiline = false;
            this.minTextBox.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.minTextBox.PasswordChar = '\0';
            this.minTextBox.ReadOnly = false;
            this.minTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.minTextBox.SelectedText = "";
            this.minTextBox.SelectionLength = 0;
            this.minTextBox.SelectionStart = 0;
            this.minTextBox.ShortcutsEnabled = true;
            this.minTextBox.StretchVertically = true;
            this.minTextBox.TabStop = true;
            this.minTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.minTextBox.ToolTipText = "最小值";
            this.minTextBox.WordWrap = true;
            // 
            // minMergeCheckBox
            // 
            this.minMergeCheckBox.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.minMergeCheckBox.CanFocus = true;
            this.minMergeCheckBox.Class = "RibbonBarButtonElement";
            this.minMergeCheckBox.IsChecked = false;
            this.minMergeCheckBox.ShowBorder = false;
            this.minMergeCheckBox.Text = "合并验证";
            this.minMergeCheckBox.ToolTipText = "最小值合并验证";
            // 
            // vcMaxLabel
            // 
            this.vcMaxLabel.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.vcMaxLabel.CanFocus = true;
            this.vcMaxLabel.Class = "RibbonBarButtonElement";
            this.vcMaxLabel.Text = "最大值";
            // 
            // maxTextBox
            // 
            this.maxTextBox.AcceptsReturn = false;
            this.maxTextBox.AcceptsTab = false;
            this.maxTextBox.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.maxTextBox.AutoSize = false;
            this.maxTextBox.BackColor = System.Drawing.Color.White;
            this.maxTextBox.Bounds = new System.Drawing.Rectangle(278, 0, 120, 20);
            this.maxTextBox.CanFocus = true;
            this.maxTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.maxTextBox.Class = "RibbonBarTextBoxItem";
            this.maxTextBox.DefaultSize = new System.Drawing.Size(140, 23);
            this.maxTextBox.HideSelection = true;
            this.maxTextBox.MaxLength = 32767;
            this.maxTextBox.Modified = false;
            this.maxTextBox.Multiline = false;
            this.maxTextBox.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.maxTextBox.PasswordChar = '\0';
            this.maxTextBox.ReadOnly = false;
            this.maxTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.maxTextBox.SelectedText = "";
            this.maxTextBox.SelectionLength = 0;
            this.maxTextBox.SelectionStart = 0;
            this.maxTextBox.ShortcutsEnabled = true;
            this.maxTextBox.StretchVertically = true;
            this.maxTextBox.TabStop = true;
            this.maxTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.maxTextBox.ToolTipText = "最大值";
            this.maxTextBox.WordWrap = true;
            // 
            // maxMergeCheckBox
            // 
            this.maxMergeCheckBox.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.maxMergeCheckBox.CanFocus = true;
            this.maxMergeCheckBox.Class = "RibbonBarButtonElement";
            this.maxMergeCheckBox.IsChecked = false;
            this.maxMergeCheckBox.ShowBorder = false;
            this.maxMergeCheckBox.Text = "合并验证";
            this.maxMergeCheckBox.ToolTipText = "最大值合并验证";
            // 
            // radRibbonBarButtonGroup101
            // 
            this.radRibbonBarButtonGroup101.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.minFunctionButton,
            this.maxFunctionButton});
            this.radRibbonBarButtonGroup101.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radRibbonBarButtonGroup101.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup101.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup101.ShowBackColor = false;
            this.radRibbonBarButtonGroup101.ShowBorder = false;
            this.radRibbonBarButtonGroup101.Text = "radRibbonBarButtonGroup101";
            // 
            // minFunctionButton
            // 
            this.minFunctionButton.CanFocus = true;
            this.minFunctionButton.Class = "RibbonBarButtonElement";
            this.minFunctionButton.Image = global::ECellDesigner.Properties.Resources.dropdown12_22;
            this.minFunctionButton.Margin = new System.Windows.Forms.Padding(45, 0, 0, 0);
            this.minFunctionButton.Text = "函数";
            this.minFunctionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.minFunctionButton.ToolTipText = "最小值函数";
            this.minFunctionButton.Click += new System.EventHandler(this.minFunctionButton_Click);
            // 
            // maxFunctionButton
            // 
            this.maxFunctionButton.CanFocus = true;
            this.maxFunctionButton.Class = "RibbonBarButtonElement";
            this.maxFunctionButton.Image = global::ECellDesigner.Properties.Resources.dropdown12_22;
            this.maxFunctionButton.Margin = new System.Windows.Forms.Padding(190, 0, 0, 0);
            this.maxFunctionButton.Text = "函数";
            this.maxFunctionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.maxFunctionButton.ToolTipText = "最大值函数";
            this.maxFunctionButton.Click += new System.EventHandler(this.maxFunctionButton_Click);
            //
            // radRibbonBarChunk50
            //
            this.radRibbonBarChunk50.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup93,
            this.radRibbonBarButtonGroup94});
            this.radRibbonBarChunk50.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk50.Text = "输入信息";
            this.radRibbonBarChunk50.ToolTipText = "输入信息";
            // 
            // radRibbonBarButtonGroup93
            // 
            this.radRibbonBarButtonGroup93.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.inputCheckBox,
            this.radButtonElement101,
            this.radButtonElement70,
            this.inputTitleTextBox});
            this.radRibbonBarButtonGroup93.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup93.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup93.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup93.ShowBackColor = false;
            this.radRibbonBarButtonGroup93.ShowBorder = false;
            this.radRibbonBarButtonGroup93.Text = "radRibbonBarButtonGroup93";
            // 
            // inputCheckBox
            // 
            this.inputCheckBox.CanFocus = true;
            this.inputCheckBox.Class = "RibbonBarButtonElement";
            this.inputCheckBox.IsChecked = false;
            this.inputCheckBox.ShowBorder = false;
            this.inputCheckBox.Text = "选择单元格时";
            this.inputCheckBox.ToolTipText = "选择单元格时";
            this.inputCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.inputCheckBox_ToggleStateChanged);
            // 
            // radButtonElement101
            // 
            this.radButtonElement101.CanFocus = true;
            this.radButtonElement101.Class = "RibbonBarButtonElement";
            this.radButtonElement101.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.radButtonElement101.Text = "显示输入信息";
            // 
            // radButtonElement70
            // 
            this.radButtonElement70.CanFocus = true;
            this.radButtonElement70.Class = "RibbonBarButtonElement";
            this.radButtonElement70.Text = "标题";
            // 
            // inputTitleTextBox
            // 
            this.inputTitleTextBox.AcceptsReturn = false;
            this.inputTitleTextBox.AcceptsTab = false;
            this.inputTitleTextBox.AutoSize = false;
            this.inputTitleTextBox.BackColor = System.Drawing.Color.White;
            this.inputTitleTextBox.Bounds = new System.Drawing.Rectangle(0, 51, 94, 21);
            this.inputTitleTextBox.CanFocus = true;
            this.inputTitleTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.inputTitleTextBox.Class = "RibbonBarTextBoxItem";
            this.inputTitleTextBox.DefaultSize = new System.Drawing.Size(140, 23);
            this.inputTitleTextBox.HideSelection = true;
            this.inputTitleTextBox.MaxLength = 32767;
            this.inputTitleTextBox.Modified = false;
            this.inputTitleTextBox.Multiline = false;
            this.inputTitleTextBox.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.inputTitleTextBox.PasswordChar = '\0';
            this.inputTitleTextBox.ReadOnly = true;
            this.inputTitleTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.inputTitleTextBox.SelectedText = "";
            this.inputTitleTextBox.SelectionLength = 0;
            this.inputTitleTextBox.SelectionStart = 0;
            this.inputTitleTextBox.ShortcutsEnabled = true;
            this.inputTitleTextBox.StretchVertically = true;
            this.inputTitleTextBox.TabStop = true;
            this.inputTitleTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.inputTitleTextBox.ToolTipText = "标题";
            this.inputTitleTextBox.WordWrap = true;
            // 
            // radRibbonBarButtonGroup94
            // 
            this.radRibbonBarButtonGroup94.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement72,
            this.inputTextBox});
            this.radRibbonBarButtonGroup94.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup94.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup94.ShowBackColor = false;
            this.radRibbonBarButtonGroup94.ShowBorder = false;
            this.radRibbonBarButtonGroup94.Text = "radRibbonBarButtonGroup94";
            // 
            // radButtonElement72
            // 
            this.radButtonElement72.CanFocus = true;
            this.radButtonElement72.Class = "RibbonBarButtonElement";
            this.radButtonElement72.Text = "输入信息";
            // 
            // inputTextBox
            // 
            this.inputTextBox.AcceptsReturn = false;
            this.inputTextBox.AcceptsTab = false;
            this.inputTextBox.AutoSize = false;
            this.inputTextBox.BackColor = System.Drawing.Color.White;
            this.inputTextBox.Bounds = new System.Drawing.Rectangle(0, 17, 150, 57);
            this.inputTextBox.CanFocus = true;
            this.inputTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.inputTextBox.Class = "RibbonBarTextBoxItem";
            this.inputTextBox.DefaultSize = new System.Drawing.Size(200, 57);
            this.inputTextBox.HideSelection = true;
            this.inputTextBox.MaxLength = 32767;
            this.inputTextBox.Modified = false;
            this.inputTextBox.Multiline = true;
            this.inputTextBox.PasswordChar = '\0';
            this.inputTextBox.ReadOnly = true;
            this.inputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.inputTextBox.SelectedText = "";
            this.inputTextBox.SelectionLength = 0;
            this.inputTextBox.SelectionStart = 0;
            this.inputTextBox.ShortcutsEnabled = true;
            this.inputTextBox.StretchVertically = true;
            this.inputTextBox.TabStop = true;
            this.inputTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.inputTextBox.ToolTipText = "内容";
            this.inputTextBox.WordWrap = true;
            //
            // radRibbonBarChunk51
            //
            this.radRibbonBarChunk51.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup95,
            this.radRibbonBarButtonGroup98});
            this.radRibbonBarChunk51.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk51.Text = "出错警告";
            this.radRibbonBarChunk51.ToolTipText = "出错警告";
            // 
            // radRibbonBarButtonGroup95
            // 
            this.radRibbonBarButtonGroup95.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.warningCheckBox,
            this.radButtonElement102,
            this.radRibbonBarButtonGroup96,
            this.radRibbonBarButtonGroup97});
            this.radRibbonBarButtonGroup95.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup95.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup95.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup95.ShowBackColor = false;
            this.radRibbonBarButtonGroup95.ShowBorder = false;
            this.radRibbonBarButtonGroup95.Text = "radRibbonBarButtonGroup95";
            // 
            // warningCheckBox
            // 
            this.warningCheckBox.CanFocus = true;
            this.warningCheckBox.Class = "RibbonBarButtonElement";
            this.warningCheckBox.IsChecked = false;
            this.warningCheckBox.ShowBorder = false;
            this.warningCheckBox.Text = "输入无效数据时";
            this.warningCheckBox.ToolTipText = "输入无效数据时";
            this.warningCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.warningCheckBox_ToggleStateChanged);
            // 
            // radButtonElement102
            // 
            this.radButtonElement102.CanFocus = true;
            this.radButtonElement102.Class = "RibbonBarButtonElement";
            this.radButtonElement102.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.radButtonElement102.Text = "显示出错警告";
            // 
            // radRibbonBarButtonGroup96
            // 
            this.radRibbonBarButtonGroup96.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement74,
            this.warningStyleComboBox});
            this.radRibbonBarButtonGroup96.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup96.ShowBackColor = false;
            this.radRibbonBarButtonGroup96.ShowBorder = false;
            this.radRibbonBarButtonGroup96.Text = "radRibbonBarButtonGroup96";
            // 
            // radButtonElement74
            // 
            this.radButtonElement74.CanFocus = true;
            this.radButtonElement74.Class = "RibbonBarButtonElement";
            this.radButtonElement74.Text = "样式";
            // 
            // warningStyleComboBox
            // 
            this.warningStyleComboBox.ArrowButtonMinWidth = 16;
            this.warningStyleComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.warningStyleComboBox.AutoSize = false;
            this.warningStyleComboBox.Bounds = new System.Drawing.Rectangle(31, 0, 73, 20);
            this.warningStyleComboBox.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.warningStyleComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.warningStyleComboBox.Enabled = false;
            this.warningStyleComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem73,
            this.radComboBoxItem74,
            this.radComboBoxItem75});
            this.warningStyleComboBox.MaxLength = 32767;
            this.warningStyleComboBox.MaxSize = new System.Drawing.Size(140, 0);
            this.warningStyleComboBox.MinSize = new System.Drawing.Size(140, 0);
            this.warningStyleComboBox.ToolTipText = "样式";
            // 
            // radComboBoxItem73
            // 
            this.radComboBoxItem73.CanFocus = false;
            this.radComboBoxItem73.DefaultSize = new System.Drawing.Size(0, 0);
            this.radComboBoxItem73.OwnerComboElement = this.warningStyleComboBox;
            this.radComboBoxItem73.Text = "停止";
            // 
            // radComboBoxItem74
            // 
            this.radComboBoxItem74.CanFocus = false;
            this.radComboBoxItem74.DefaultSize = new System.Drawing.Size(0, 0);
            this.radComboBoxItem74.OwnerComboElement = this.warningStyleComboBox;
            this.radComboBoxItem74.Text = "警告";
            // 
            // radComboBoxItem75
            // 
            this.radComboBoxItem75.CanFocus = false;
            this.radComboBoxItem75.DefaultSize = new System.Drawing.Size(0, 0);
            this.radComboBoxItem75.OwnerComboElement = this.warningStyleComboBox;
            this.radComboBoxItem75.Text = "信息";
            // 
            // radRibbonBarButtonGroup97
            // 
            this.radRibbonBarButtonGroup97.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement75,
            this.warningTitleTextBox});
            this.radRibbonBarButtonGroup97.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup97.ShowBackColor = false;
            this.radRibbonBarButtonGroup97.ShowBorder = false;
            this.radRibbonBarButtonGroup97.Text = "radRibbonBarButtonGroup97";
            // 
            // radButtonElement75
            // 
            this.radButtonElement75.CanFocus = true;
            this.radButtonElement75.Class = "RibbonBarButtonElement";
            this.radButtonElement75.Text = "标题";
            // 
            // warningTitleTextBox
            // 
            this.warningTitleTextBox.AcceptsReturn = false;
            this.warningTitleTextBox.AcceptsTab = false;
            this.warningTitleTextBox.AutoSize = false;
            this.warningTitleTextBox.BackColor = System.Drawing.Color.White;
            this.warningTitleTextBox.Bounds = new System.Drawing.Rectangle(31, 0, 71, 20);
            this.warningTitleTextBox.CanFocus = true;
            this.warningTitleTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.warningTitleTextBox.Class = "RibbonBarTextBoxItem";
            this.warningTitleTextBox.DefaultSize = new System.Drawing.Size(140, 23);
            this.warningTitleTextBox.HideSelection = true;
            this.warningTitleTextBox.MaxLength = 32767;
            this.warningTitleTextBox.Modified = false;
            this.warningTitleTextBox.Multiline = false;
            this.warningTitleTextBox.PasswordChar = '\0';
            this.warningTitleTextBox.ReadOnly = true;
            this.warningTitleTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.warningTitleTextBox.SelectedText = "";
            this.warningTitleTextBox.SelectionLength = 0;
            this.warningTitleTextBox.SelectionStart = 0;
            this.warningTitleTextBox.ShortcutsEnabled = true;
            this.warningTitleTextBox.StretchVertically = true;
            this.warningTitleTextBox.TabStop = true;
            this.warningTitleTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.warningTitleTextBox.ToolTipText = "标题";
            this.warningTitleTextBox.WordWrap = true;
            // 
            // radRibbonBarButtonGroup98
            // 
            this.radRibbonBarButtonGroup98.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement76,
            this.warningTextBox});
            this.radRibbonBarButtonGroup98.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup98.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup98.ShowBackColor = false;
            this.radRibbonBarButtonGroup98.ShowBorder = false;
            this.radRibbonBarButtonGroup98.Text = "radRibbonBarButtonGroup98";
            // 
            // radButtonElement76
            // 
            this.radButtonElement76.CanFocus = true;
            this.radButtonElement76.Class = "ButtonElement";
            this.radButtonElement76.Text = "错误信息";
            // 
            // warningTextBox
            // 
            this.warningTextBox.AcceptsReturn = false;
            this.warningTextBox.AcceptsTab = false;
            this.warningTextBox.AutoSize = false;
            this.warningTextBox.BackColor = System.Drawing.Color.White;
            this.warningTextBox.Bounds = new System.Drawing.Rectangle(0, 17, 150, 57);
            this.warningTextBox.CanFocus = true;
            this.warningTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.warningTextBox.Class = "RibbonBarTextBoxItem";
            this.warningTextBox.DefaultSize = new System.Drawing.Size(200, 57);
            this.warningTextBox.HideSelection = true;
            this.warningTextBox.MaxLength = 32767;
            this.warningTextBox.Modified = false;
            this.warningTextBox.Multiline = true;
            this.warningTextBox.PasswordChar = '\0';
            this.warningTextBox.ReadOnly = true;
            this.warningTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.warningTextBox.SelectedText = "";
            this.warningTextBox.SelectionLength = 0;
            this.warningTextBox.SelectionStart = 0;
            this.warningTextBox.ShortcutsEnabled = true;
            this.warningTextBox.StretchVertically = true;
            this.warningTextBox.TabStop = true;
            this.warningTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.warningTextBox.ToolTipText = "内容";
            this.warningTextBox.WordWrap = true;
            // 
            // validityTabItem
            // 
            this.validityTabItem.CanFocus = true;
            this.validityTabItem.Class = "TabItem";
            this.validityTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.validityTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.validityTabItem.ContentPanel.Name = "";
            this.validityTabItem.ContentPanel.TabIndex = 0;
            this.validityTabItem.Text = "有效性";
            this.validityTabItem.TextAlignment = ContentAlignment.MiddleLeft;
            this.validityTabItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.validityTabItem.ToolTipText = "有效性";
            this.validityTabItem.Visibility = ElementVisibility.Collapsed;

            #endregion

            #region 图表设计

            // 
            // groupBox6，类型
            // 
            this.radRibbonBarChunk58.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk58.Text = "类型";
            this.radRibbonBarChunk58.ToolTipText = "类型";
            // 
            // groupBox7，数据
            //
            this.radRibbonBarChunk59.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk59.Text = "数据";
            this.radRibbonBarChunk59.ToolTipText = "数据";
            // 
            // groupBox8，图表布局
            //
            this.radRibbonBarChunk60.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk60.Text = "图表布局";
            this.radRibbonBarChunk60.ToolTipText = "图表布局";
            // 
            // groupBox9，图表样式
            //
            this.radRibbonBarChunk61.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk61.Text = "图表样式";
            this.radRibbonBarChunk61.ToolTipText = "图表样式";
            //
            // 图表设计 tab
            //
            this.chartDesignTabItem.CanFocus = true;
            this.chartDesignTabItem.Class = "TabItem";
            this.chartDesignTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.chartDesignTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.chartDesignTabItem.ContentPanel.Name = "";
            this.chartDesignTabItem.ContentPanel.TabIndex = 0;
            this.chartDesignTabItem.Text = "设计";
            this.chartDesignTabItem.TextAlignment = ContentAlignment.MiddleLeft;
            this.chartDesignTabItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.chartDesignTabItem.ToolTipText = "设计";
            this.chartDesignTabItem.Visibility = ElementVisibility.Collapsed;

            # endregion

            #region 图表格式

            //
            // groupBox10，当前所选内容
            // 
            this.radRibbonBarChunk55.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk55.Text = "当前所选内容";
            this.radRibbonBarChunk55.ToolTipText = "当前所选内容";
            // 
            // groupBox11，形状样式
            // 
            this.radRibbonBarChunk56.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk56.Text = "形状样式";
            this.radRibbonBarChunk56.ToolTipText = "形状样式";
            // 
            // groupBox12，大小
            // 
            this.radRibbonBarChunk57.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk57.Text = "大小";
            this.radRibbonBarChunk57.ToolTipText = "大小";
            // 
            // 图表格式 tab
            // 
            this.chartFormatTabItem.CanFocus = true;
            this.chartFormatTabItem.Class = "TabItem";
            this.chartFormatTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.chartFormatTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);

            # endregion
        }

        #endregion
    }
}
