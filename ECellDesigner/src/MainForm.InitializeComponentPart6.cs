/*
 * Configures ribbon tab items, chunks, button groups and their buttons, check boxes and text
 * boxes: text, images, padding, layout, and event handlers.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using log4net;
using PELRILOR.BusinessPackage;
using PELRILOR.Common;
using PELRILOR.ExpressionValidate;
using log4net.Config;
using Telerik.WinControls;
using Telerik.WinControls.UI;


namespace ECellDesigner
{
    public partial class MainForm
    {
        /// <summary>
        /// Collapses the tab items it configures, so they stay hidden until their visibility is
        /// changed elsewhere.
        /// </summary>
        private void InitializeComponentPart6()
        {
            // 
            // radRibbonBarButtonGroup84
            // 
            this.radRibbonBarButtonGroup84.Text = "radRibbonBarButtonGroup84";
            // 
            // radButtonElement54
            // 
            this.radButtonElement54.CanFocus = true;
            this.radButtonElement54.Class = "RibbonBarButtonElement";
            this.radButtonElement54.Text = "其他";
            // 
            // radCheckBoxElement7
            // 
            this.radCheckBoxElement7.CanFocus = true;
            this.radCheckBoxElement7.Class = "RibbonBarButtonElement";
            this.radCheckBoxElement7.IsChecked = false;
            this.radCheckBoxElement7.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.radCheckBoxElement7.ShowBorder = false;
            this.radCheckBoxElement7.Text = "背景打印";
            this.radCheckBoxElement7.ToolTipText = "背景打印";
            // 
            // radCheckBoxElement8
            // 
            this.radCheckBoxElement8.CanFocus = true;
            this.radCheckBoxElement8.Class = "RibbonBarButtonElement";
            this.radCheckBoxElement8.IsChecked = false;
            this.radCheckBoxElement8.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radCheckBoxElement8.ShowBorder = false;
            this.radCheckBoxElement8.Text = "单色打印";
            this.radCheckBoxElement8.ToolTipText = "单色打印";
            // 
            // radButtonElement67
            // 
            this.radButtonElement67.CanFocus = true;
            this.radButtonElement67.Class = "RibbonBarButtonElement";
            this.radButtonElement67.DefaultSize = new System.Drawing.Size(0, 0);
            this.radButtonElement67.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement67.Enabled = false;
            this.radButtonElement67.Image = global::ECellDesigner.Properties.Resources.separator;
            this.radButtonElement67.Text = "radButtonElement67";
            // 
            // radRibbonBarButtonGroup108
            // 
            this.radRibbonBarButtonGroup108.DefaultSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarButtonGroup108.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement66,
            this.radCheckBoxElement1});
            this.radRibbonBarButtonGroup108.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup108.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup108.ShowBackColor = false;
            this.radRibbonBarButtonGroup108.ShowBorder = false;
            this.radRibbonBarButtonGroup108.Text = "radRibbonBarButtonGroup108";
            // 
            // radButtonElement66
            // 
            this.radButtonElement66.CanFocus = true;
            this.radButtonElement66.Class = "RibbonBarButtonElement";
            this.radButtonElement66.Text = "公式";
            // 
            // radCheckBoxElement1
            // 
            this.radCheckBoxElement1.CanFocus = true;
            this.radCheckBoxElement1.Class = "RibbonBarButtonElement";
            this.radCheckBoxElement1.IsChecked = false;
            this.radCheckBoxElement1.Padding = new System.Windows.Forms.Padding(0, 15, 0, 25);
            this.radCheckBoxElement1.ShowBorder = false;
            this.radCheckBoxElement1.Text = "在单元格中显示公式而非计算结果";
            this.radCheckBoxElement1.Click += new System.EventHandler(this.radCheckBoxElement1_Click);
            // 
            // radRibbonBarChunk45
            // 
            this.radRibbonBarChunk45.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement47});
            this.radRibbonBarChunk45.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk45.Text = "窗口";
            this.radRibbonBarChunk45.ToolTipText = "窗口";
            // 
            // radButtonElement47
            // 
            this.radButtonElement47.CanFocus = true;
            this.radButtonElement47.Class = "RibbonBarButtonElement";
            this.radButtonElement47.Image = global::ECellDesigner.Properties.Resources.freeze_cell;
            this.radButtonElement47.Padding = new System.Windows.Forms.Padding(0, 1, 0, 8);
            this.radButtonElement47.Text = "冻结窗格";
            this.radButtonElement47.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement47.ToolTipText = "冻结窗格";
            this.radButtonElement47.Click += new System.EventHandler(this.radButtonElement47_Click);
            // 
            // pageLayoutTabItem
            // 
            this.pageLayoutTabItem.CanFocus = true;
            this.pageLayoutTabItem.Class = "TabItem";
            this.pageLayoutTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.pageLayoutTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.pageLayoutTabItem.ContentPanel.Name = "";
            this.pageLayoutTabItem.ContentPanel.TabIndex = 0;
            this.pageLayoutTabItem.Text = "页面布局";
            this.pageLayoutTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pageLayoutTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.pageLayoutTabItem.ToolTipText = "页面布局";
            this.pageLayoutTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radRibbonBarChunk46
            // 
            this.radRibbonBarChunk46.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement55,
            this.radButtonElement56,
            this.radButtonElement57,
            this.radButtonElement58,
            this.radButtonElement59,
            this.radButtonElement60});
            this.radRibbonBarChunk46.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk46.Text = "布局";
            this.radRibbonBarChunk46.ToolTipText = "布局";
            // 
            // radButtonElement55
            // 
            this.radButtonElement55.CanFocus = true;
            this.radButtonElement55.Class = "RibbonBarButtonElement";
            this.radButtonElement55.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement55.Image = global::ECellDesigner.Properties.Resources.report_gather;
            this.radButtonElement55.Text = "分类小计";
            this.radButtonElement55.ToolTipText = "分类小计";
            this.radButtonElement55.Click += new System.EventHandler(this.radButtonElement55_Click);
            // 
            // radButtonElement56
            // 
            this.radButtonElement56.CanFocus = true;
            this.radButtonElement56.Class = "RibbonBarButtonElement";
            this.radButtonElement56.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement56.Image = global::ECellDesigner.Properties.Resources.report_total;
            this.radButtonElement56.Text = "总计";
            this.radButtonElement56.ToolTipText = "总计";
            this.radButtonElement56.Click += new System.EventHandler(this.radButtonElement56_Click);
            // 
            // radButtonElement57
            // 
            this.radButtonElement57.CanFocus = true;
            this.radButtonElement57.Class = "RibbonBarButtonElement";
            this.radButtonElement57.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement57.Image = global::ECellDesigner.Properties.Resources.separator;
            this.radButtonElement57.Text = "radButtonElement57";
            // 
            // radButtonElement58
            // 
            this.radButtonElement58.CanFocus = true;
            this.radButtonElement58.Class = "RibbonBarButtonElement";
            this.radButtonElement58.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement58.Image = global::ECellDesigner.Properties.Resources.report_layout;
            this.radButtonElement58.Text = "报表布局";
            this.radButtonElement58.ToolTipText = "报表布局";
            this.radButtonElement58.Click += new System.EventHandler(this.radButtonElement58_Click);
            // 
            // radButtonElement59
            // 
            this.radButtonElement59.CanFocus = true;
            this.radButtonElement59.Class = "RibbonBarButtonElement";
            this.radButtonElement59.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement59.Image = global::ECellDesigner.Properties.Resources.report_blandline;
            this.radButtonElement59.Text = "空行";
            this.radButtonElement59.ToolTipText = "空行";
            this.radButtonElement59.Click += new System.EventHandler(this.radButtonElement59_Click);
            // 
            // radButtonElement60
            // 
            this.radButtonElement60.CanFocus = true;
            this.radButtonElement60.Class = "RibbonBarButtonElement";
            this.radButtonElement60.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement60.Image = global::ECellDesigner.Properties.Resources.report_data_area;
            this.radButtonElement60.Text = "数据区";
            this.radButtonElement60.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonElement60.ToolTipText = "数据区";
            this.radButtonElement60.Click += new System.EventHandler(this.radButtonElement60_Click);
            // 
            // radRibbonBarChunk47
            // 
            this.radRibbonBarChunk47.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup85});
            this.radRibbonBarChunk47.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk47.Text = "样式选项";
            this.radRibbonBarChunk47.ToolTipText = "样式选项";
            // 
            // radRibbonBarButtonGroup85
            // 
            this.radRibbonBarButtonGroup85.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radCheckBoxElement9,
            this.radCheckBoxElement10});
            this.radRibbonBarButtonGroup85.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup85.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup85.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup85.ShowBackColor = false;
            this.radRibbonBarButtonGroup85.ShowBorder = false;
            this.radRibbonBarButtonGroup85.Text = "radRibbonBarButtonGroup85";
            // 
            // radCheckBoxElement9
            // 
            this.radCheckBoxElement9.CanFocus = true;
            this.radCheckBoxElement9.Class = "RibbonBarButtonElement";
            this.radCheckBoxElement9.IsChecked = false;
            this.radCheckBoxElement9.Padding = new System.Windows.Forms.Padding(0, 9, 0, 9);
            this.radCheckBoxElement9.ShowBorder = false;
            this.radCheckBoxElement9.Text = "显示行标题";
            this.radCheckBoxElement9.ToolTipText = "显示行标题";
            this.radCheckBoxElement9.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxElement9_ToggleStateChanged);
            // 
            // radCheckBoxElement10
            // 
            this.radCheckBoxElement10.CanFocus = true;
            this.radCheckBoxElement10.Class = "RibbonBarButtonElement";
            this.radCheckBoxElement10.IsChecked = false;
            this.radCheckBoxElement10.Padding = new System.Windows.Forms.Padding(0, 9, 0, 11);
            this.radCheckBoxElement10.ShowBorder = false;
            this.radCheckBoxElement10.Text = "显示列标题";
            this.radCheckBoxElement10.ToolTipText = "显示列标题";
            this.radCheckBoxElement10.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxElement10_ToggleStateChanged);
            // 
            // radRibbonBarChunk48
            // 
            this.radRibbonBarChunk48.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement61,
            this.radButtonElement62,
            this.radButtonElement63});
            this.radRibbonBarChunk48.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk48.Text = "数据";
            this.radRibbonBarChunk48.ToolTipText = "数据";
            // 
            // radButtonElement61
            // 
            this.radButtonElement61.CanFocus = true;
            this.radButtonElement61.Class = "RibbonBarButtonElement";
            this.radButtonElement61.Image = global::ECellDesigner.Properties.Resources.refurbish;
            this.radButtonElement61.Padding = new System.Windows.Forms.Padding(5, 17, 5, 10);
            this.radButtonElement61.Text = "刷新";
            this.radButtonElement61.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement61.ToolTipText = "刷新";
            this.radButtonElement61.Click += new System.EventHandler(this.radButtonElement61_Click);
            // 
            // radButtonElement62
            // 
            this.radButtonElement62.CanFocus = true;
            this.radButtonElement62.Class = "RibbonBarButtonElement";
            this.radButtonElement62.Image = global::ECellDesigner.Properties.Resources.clear;
            this.radButtonElement62.Padding = new System.Windows.Forms.Padding(5, 17, 5, 10);
            this.radButtonElement62.Text = "清除";
            this.radButtonElement62.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement62.ToolTipText = "清除";
            this.radButtonElement62.Click += new System.EventHandler(this.radButtonElement62_Click);
            // 
            // radButtonElement63
            // 
            this.radButtonElement63.CanFocus = true;
            this.radButtonElement63.Class = "RibbonBarButtonElement";
            this.radButtonElement63.Image = global::ECellDesigner.Properties.Resources.report_calc;
            this.radButtonElement63.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.radButtonElement63.Text = "计算字段";
            this.radButtonElement63.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement63.ToolTipText = "计算字段";
            this.radButtonElement63.Click += new System.EventHandler(this.radButtonElement63_Click);
            // 
            // radRibbonBarChunk49
            // 
            this.radRibbonBarChunk49.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup86});
            this.radRibbonBarChunk49.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk49.Text = "显示/隐藏";
            this.radRibbonBarChunk49.ToolTipText = "显示隐藏";
            // 
            // radRibbonBarButtonGroup86
            // 
            this.radRibbonBarButtonGroup86.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.reportSettingShowHideRightPanelButton,
            this.radToggleButtonElement2});
            this.radRibbonBarButtonGroup86.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup86.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup86.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup86.ShowBackColor = false;
            this.radRibbonBarButtonGroup86.ShowBorder = false;
            this.radRibbonBarButtonGroup86.Text = "radRibbonBarButtonGroup86";
            // 
            // reportSettingShowHideRightPanelButton
            // 
            this.reportSettingShowHideRightPanelButton.CanFocus = true;
            this.reportSettingShowHideRightPanelButton.Class = "RibbonBarButtonElement";
            this.reportSettingShowHideRightPanelButton.IsChecked = false;
            this.reportSettingShowHideRightPanelButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.reportSettingShowHideRightPanelButton.ShowBorder = false;
            this.reportSettingShowHideRightPanelButton.Text = "数据项列表";
            this.reportSettingShowHideRightPanelButton.ToolTipText = "数据项列表";
            this.reportSettingShowHideRightPanelButton.Click += new System.EventHandler(this.reportSettingShowHideRightPanelButton_Click);
            // 
            // radToggleButtonElement2
            // 
            this.radToggleButtonElement2.CanFocus = true;
            this.radToggleButtonElement2.Class = "RibbonBarButtonElement";
            this.radToggleButtonElement2.IsChecked = false;
            this.radToggleButtonElement2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 12);
            this.radToggleButtonElement2.ShowBorder = false;
            this.radToggleButtonElement2.Text = "数据项标题";
            this.radToggleButtonElement2.ToolTipText = "数据项标题";
            // 
            // reportSettingTabItem
            // 
            this.reportSettingTabItem.CanFocus = true;
            this.reportSettingTabItem.Class = "TabItem";
            this.reportSettingTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.reportSettingTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.reportSettingTabItem.ContentPanel.Name = "";
            this.reportSettingTabItem.ContentPanel.TabIndex = 0;
            this.reportSettingTabItem.Text = "报表设置";
            this.reportSettingTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.reportSettingTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.reportSettingTabItem.ToolTipText = "报表设置";
            this.reportSettingTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radRibbonBarChunk71
            // 
            this.radRibbonBarChunk71.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.deleteBtnElmt,
            this.startupBillBtnElmt,
            this.haltBillBtnElmt,
            this.importExcelBtnElmt,
            this.billPropertiesBtnElmt});
            this.radRibbonBarChunk71.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk71.Text = "设置";
            // 
            // importExcelBtnElmt
            // 
            this.importExcelBtnElmt.CanFocus = true;
            this.importExcelBtnElmt.Class = "RibbonBarButtonElement";
            this.importExcelBtnElmt.Image = global::ECellDesigner.Properties.Resources.export_excel;
            this.importExcelBtnElmt.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.importExcelBtnElmt.Text = "导入excel";
            this.importExcelBtnElmt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.importExcelBtnElmt.Click += new System.EventHandler(this.importExcelBtnElmt_Click);
            // 
            // billPropertiesBtnElmt
            // 
            this.billPropertiesBtnElmt.CanFocus = true;
            this.billPropertiesBtnElmt.Class = "RibbonBarButtonElement";
            this.billPropertiesBtnElmt.Image = global::ECellDesigner.Properties.Resources.properties;
            this.billPropertiesBtnElmt.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.billPropertiesBtnElmt.Text = "属性";
            this.billPropertiesBtnElmt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.billPropertiesBtnElmt.Click += new System.EventHandler(this.billPropertiesBtnElmt_Click);
            // 
            // deleteBtnElmt
            // 
            this.deleteBtnElmt.CanFocus = true;
            this.deleteBtnElmt.Class = "RibbonBarButtonElement";
            this.deleteBtnElmt.Image = global::ECellDesigner.Properties.Resources.delete48;
            this.deleteBtnElmt.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.deleteBtnElmt.Text = "删除";
            this.deleteBtnElmt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.deleteBtnElmt.Click += new System.EventHandler(this.deleteBtnElmt_Click);
            // 
            // startupBillBtnElmt
            // 
            this.startupBillBtnElmt.CanFocus = true;
            this.startupBillBtnElmt.Class = "RibbonBarButtonElement";
            this.startupBillBtnElmt.Image = global::ECellDesigner.Properties.Resources.startup_bill;
            this.startupBillBtnElmt.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.startupBillBtnElmt.Text = "启用";
            this.startupBillBtnElmt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.startupBillBtnElmt.Click += new System.EventHandler(this.startupBillBtnElmt_Click);
            // 
            // haltBillBtnElmt
            // 
            this.haltBillBtnElmt.CanFocus = true;
            this.haltBillBtnElmt.Class = "RibbonBarButtonElement";
            this.haltBillBtnElmt.Image = global::ECellDesigner.Properties.Resources.halt_bill;
            this.haltBillBtnElmt.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.haltBillBtnElmt.Text = "停用";
            this.haltBillBtnElmt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.haltBillBtnElmt.Click += new System.EventHandler(this.haltBillBtnElmt_Click);
            // 
            // settingTabItem
            // 
            this.settingTabItem.CanFocus = true;
            this.settingTabItem.Class = "TabItem";
            this.settingTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.settingTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.settingTabItem.ContentPanel.Name = "";
            this.settingTabItem.ContentPanel.TabIndex = 0;
            this.settingTabItem.Text = "设置";
            this.settingTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.settingTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.settingTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radRibbonBarChunk8
            // 
            this.radRibbonBarChunk8.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup34});
            this.radRibbonBarChunk8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk8.Text = "布局";
            this.radRibbonBarChunk8.ToolTipText = "布局";
            // 
            // radRibbonBarButtonGroup34
            // 
            this.radRibbonBarButtonGroup34.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRadioButtonElement1,
            this.radRadioButtonElement2});
            this.radRibbonBarButtonGroup34.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup34.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup34.ShowBackColor = false;
            this.radRibbonBarButtonGroup34.ShowBorder = false;
            this.radRibbonBarButtonGroup34.Text = "radRibbonBarButtonGroup34";
            // 
            // radRadioButtonElement1
            // 
            this.radRadioButtonElement1.CanFocus = true;
            this.radRadioButtonElement1.Class = "RibbonBarButtonElement";
            this.radRadioButtonElement1.IsChecked = true;
            this.radRadioButtonElement1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 9);
            this.radRadioButtonElement1.ShowBorder = false;
            this.radRadioButtonElement1.Text = "横向排列";
            this.radRadioButtonElement1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.radRadioButtonElement1.ToolTipText = "横向排列";
            this.radRadioButtonElement1.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonElement1_ToggleStateChanged);
            // 
            // radRadioButtonElement2
            // 
            this.radRadioButtonElement2.CanFocus = true;
            this.radRadioButtonElement2.Class = "RibbonBarButtonElement";
            this.radRadioButtonElement2.IsChecked = false;
            this.radRadioButtonElement2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 9);
            this.radRadioButtonElement2.ShowBorder = false;
            this.radRadioButtonElement2.Text = "纵向排列";
            this.radRadioButtonElement2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radRadioButtonElement2.ToolTipText = "纵向排列";
            this.radRadioButtonElement2.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonElement2_ToggleStateChanged);
            // 
            // radRibbonBarChunk9
            // 
            this.radRibbonBarChunk9.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup59});
            this.radRibbonBarChunk9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk9.Text = "数据绑定";
            this.radRibbonBarChunk9.ToolTipText = "数据绑定";
            // 
            // radRibbonBarButtonGroup59
            // 
            this.radRibbonBarButtonGroup59.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup60,
            this.radioRibbonBarButtonGroup1,
            this.radioRibbonBarButtonGroup2});
            this.radRibbonBarButtonGroup59.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup59.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup59.ShowBackColor = false;
            this.radRibbonBarButtonGroup59.ShowBorder = false;
            this.radRibbonBarButtonGroup59.Text = "radRibbonBarButtonGroup59";
            // 
            // radRibbonBarButtonGroup60
            // 
            this.radRibbonBarButtonGroup60.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radioFixedData_Radio1,
            this.radioFixedData_Radio2});
            this.radRibbonBarButtonGroup60.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup60.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup60.ShowBackColor = false;
            this.radRibbonBarButtonGroup60.ShowBorder = false;
            this.radRibbonBarButtonGroup60.Text = "radRibbonBarButtonGroup60";
            // 
            // radioFixedData_Radio1
            // 
            this.radioFixedData_Radio1.CanFocus = true;
            this.radioFixedData_Radio1.Class = "RibbonBarButtonElement";
            this.radioFixedData_Radio1.IsChecked = false;
            this.radioFixedData_Radio1.Padding = new System.Windows.Forms.Padding(0, 9, 0, 9);
            this.radioFixedData_Radio1.ShowBorder = false;
            this.radioFixedData_Radio1.Text = "固定数据";
            this.radioFixedData_Radio1.ToolTipText = "固定数据";
            this.radioFixedData_Radio1.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioFixedData_Radio1_ToggleStateChanged);
            // 
            // radioFixedData_Radio2
            // 
            this.radioFixedData_Radio2.CanFocus = true;
            this.radioFixedData_Radio2.Class = "RibbonBarButtonElement";
            this.radioFixedData_Radio2.IsChecked = false;
            this.radioFixedData_Radio2.Padding = new System.Windows.Forms.Padding(0, 9, 0, 9);
            this.radioFixedData_Radio2.ShowBorder = false;
            this.radioFixedData_Radio2.Text = "数据表";
            this.radioFixedData_Radio2.ToolTipText = "数据表";
            // 
            // radioRibbonBarButtonGroup1
            // 
            this.radioRibbonBarButtonGroup1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radioFixedDateTextBox});
            this.radioRibbonBarButtonGroup1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radioRibbonBarButtonGroup1.ShowBackColor = false;
            this.radioRibbonBarButtonGroup1.ShowBorder = false;
            this.radioRibbonBarButtonGroup1.Text = "radRibbonBarButtonGroup61";
            // 
            // radioFixedDateTextBox
            // 
            this.radioFixedDateTextBox.AcceptsReturn = true;
            this.radioFixedDateTextBox.AcceptsTab = false;
            this.radioFixedDateTextBox.AutoSize = false;
            this.radioFixedDateTextBox.BackColor = System.Drawing.Color.White;
            this.radioFixedDateTextBox.Bounds = new System.Drawing.Rectangle(0, 0, 200, 74);
            this.radioFixedDateTextBox.CanFocus = true;
            this.radioFixedDateTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radioFixedDateTextBox.Class = "RibbonBarTextBoxItem";
            this.radioFixedDateTextBox.DefaultSize = new System.Drawing.Size(200, 60);
            this.radioFixedDateTextBox.HideSelection = true;
            this.radioFixedDateTextBox.MaxLength = 32767;
            this.radioFixedDateTextBox.Modified = false;
            this.radioFixedDateTextBox.Multiline = true;
            this.radioFixedDateTextBox.PasswordChar = '\0';
            this.radioFixedDateTextBox.ReadOnly = false;
            this.radioFixedDateTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.radioFixedDateTextBox.SelectedText = "";
            this.radioFixedDateTextBox.SelectionLength = 0;
            this.radioFixedDateTextBox.SelectionStart = 0;
            this.radioFixedDateTextBox.ShortcutsEnabled = true;
            this.radioFixedDateTextBox.StretchVertically = true;
            this.radioFixedDateTextBox.TabStop = true;
            this.radioFixedDateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radioFixedDateTextBox.ToolTipText = "固定数据输入框";
            this.radioFixedDateTextBox.WordWrap = true;
            this.radioFixedDateTextBox.TextChanged += new System.EventHandler(this.radioFixedDateTextBox_TextChanged);
            // 
            // radioRibbonBarButtonGroup2
            // 
            this.radioRibbonBarButtonGroup2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup65,
            this.radRibbonBarButtonGroup70,
            this.radRibbonBarButtonGroup64});
            this.radioRibbonBarButtonGroup2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radioRibbonBarButtonGroup2.Padding = new System.Windows.Forms.Padding(1);
            this.radioRibbonBarButtonGroup2.ShowBackColor = false;
            this.radioRibbonBarButtonGroup2.ShowBorder = false;
            this.radioRibbonBarButtonGroup2.Text = "radRibbonBarButtonGroup62";
            // 
            // radRibbonBarButtonGroup65
            // 
            this.radRibbonBarButtonGroup65.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup63,
            this.radRibbonBarButtonGroup36});
            this.radRibbonBarButtonGroup65.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup65.ShowBackColor = false;
            this.radRibbonBarButtonGroup65.ShowBorder = false;
            this.radRibbonBarButtonGroup65.Text = "radRibbonBarButtonGroup65";
            // 
            // radRibbonBarButtonGroup63
            // 
            this.radRibbonBarButtonGroup63.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement123,
            this.dynamicRefTextBox_Radio,
            this.dynamicRefButton_Radio});
            this.radRibbonBarButtonGroup63.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup63.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup63.ShowBackColor = false;
            this.radRibbonBarButtonGroup63.ShowBorder = false;
            this.radRibbonBarButtonGroup63.Text = "radRibbonBarButtonGroup63";
            // 
            // radButtonElement123
            // 
            this.radButtonElement123.CanFocus = true;
            this.radButtonElement123.Class = "RibbonBarButtonElement";
            this.radButtonElement123.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.radButtonElement123.Text = "数据表";
            // 
            // dynamicRefTextBox_Radio
            // 
            this.dynamicRefTextBox_Radio.AcceptsReturn = false;
            this.dynamicRefTextBox_Radio.AcceptsTab = false;
            this.dynamicRefTextBox_Radio.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dynamicRefTextBox_Radio.AutoSize = false;
            this.dynamicRefTextBox_Radio.BackColor = System.Drawing.Color.White;
            this.dynamicRefTextBox_Radio.Bounds = new System.Drawing.Rectangle(44, 0, 130, 21);
            this.dynamicRefTextBox_Radio.CanFocus = true;
            this.dynamicRefTextBox_Radio.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dynamicRefTextBox_Radio.Class = "RibbonBarTextBoxItem";
            this.dynamicRefTextBox_Radio.DefaultSize = new System.Drawing.Size(140, 23);
            this.dynamicRefTextBox_Radio.HideSelection = true;
            this.dynamicRefTextBox_Radio.Margin = new System.Windows.Forms.Padding(0, 10, 0, 5);
            this.dynamicRefTextBox_Radio.MaxLength = 32767;
            this.dynamicRefTextBox_Radio.Modified = false;
            this.dynamicRefTextBox_Radio.Multiline = true;
            this.dynamicRefTextBox_Radio.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.dynamicRefTextBox_Radio.PasswordChar = '\0';
            this.dynamicRefTextBox_Radio.ReadOnly = true;
            this.dynamicRefTextBox_Radio.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dynamicRefTextBox_Radio.SelectedText = "";
            this.dynamicRefTextBox_Radio.SelectionLength = 0;
            this.dynamicRefTextBox_Radio.SelectionStart = 0;
            this.dynamicRefTextBox_Radio.ShortcutsEnabled = true;
            this.dynamicRefTextBox_Radio.StretchVertically = true;
            this.dynamicRefTextBox_Radio.TabStop = true;
            this.dynamicRefTextBox_Radio.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dynamicRefTextBox_Radio.ToolTipText = "数据表选择";
            this.dynamicRefTextBox_Radio.WordWrap = true;
            this.dynamicRefTextBox_Radio.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dynamicRefTextBox_Radio_MouseDown);
            // 
            // dynamicRefButton_Radio
            // 
            this.dynamicRefButton_Radio.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dynamicRefButton_Radio.CanFocus = true;
            this.dynamicRefButton_Radio.Class = "RibbonBarButtonElement";
            this.dynamicRefButton_Radio.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.dynamicRefButton_Radio.Image = global::ECellDesigner.Properties.Resources.dropdown12_22;
            this.dynamicRefButton_Radio.Margin = new System.Windows.Forms.Padding(0, 10, 0, 5);
            this.dynamicRefButton_Radio.Text = "radButtonElement15";
            this.dynamicRefButton_Radio.ToolTipText = "数据表选择下拉";
            this.dynamicRefButton_Radio.Click += new System.EventHandler(this.dynamicRefButton_Radio_Click);
            // 
            // radRibbonBarButtonGroup36
            // 
            this.radRibbonBarButtonGroup36.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement124,
            this.dataFieldComboBox_Radio});
            this.radRibbonBarButtonGroup36.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup36.ShowBackColor = false;
            this.radRibbonBarButtonGroup36.ShowBorder = false;
            this.radRibbonBarButtonGroup36.Text = "radRibbonBarButtonGroup36";
            // 
            // radButtonElement124
            // 
            this.radButtonElement124.CanFocus = true;
            this.radButtonElement124.Class = "RibbonBarButtonElement";
            this.radButtonElement124.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.radButtonElement124.Text = "数据项";
            // 
            // dataFieldComboBox_Radio
            // 
            this.dataFieldComboBox_Radio.ArrowButtonMinWidth = 16;
            this.dataFieldComboBox_Radio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dataFieldComboBox_Radio.DropDownHeight = 350;
            this.dataFieldComboBox_Radio.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.dataFieldComboBox_Radio.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.dataFieldComboBox_Radio.DropDownWidth = 280;
            this.dataFieldComboBox_Radio.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.dataFieldComboBox_Radio.MaxLength = 32767;
            this.dataFieldComboBox_Radio.MaxSize = new System.Drawing.Size(140, 0);
            this.dataFieldComboBox_Radio.MinSize = new System.Drawing.Size(140, 0);
            this.dataFieldComboBox_Radio.Sorted = Telerik.WinControls.Enumerations.SortStyle.None;
            this.dataFieldComboBox_Radio.ToolTipText = "数据项";
            this.dataFieldComboBox_Radio.SelectedIndexChanged += new System.EventHandler(this.dataFieldComboBox_Radio_SelectedIndexChanged);
            // 
            // radRibbonBarButtonGroup70
            // 
            this.radRibbonBarButtonGroup70.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup71,
            this.radRibbonBarButtonGroup37});
            this.radRibbonBarButtonGroup70.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup70.ShowBackColor = false;
            this.radRibbonBarButtonGroup70.ShowBorder = false;
            this.radRibbonBarButtonGroup70.Text = "radRibbonBarButtonGroup70";
            // 
            // radRibbonBarButtonGroup71
            // 
            this.radRibbonBarButtonGroup71.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement125,
            this.dynamicRefCondition_Radio,
            this.dynamicRefConditionPickerButton_Radio});
            this.radRibbonBarButtonGroup71.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup71.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup71.ShowBackColor = false;
            this.radRibbonBarButtonGroup71.ShowBorder = false;
            this.radRibbonBarButtonGroup71.Text = "radRibbonBarButtonGroup71";
            // 
            // radButtonElement125
            // 
            this.radButtonElement125.CanFocus = true;
            this.radButtonElement125.Class = "RibbonBarButtonElement";
            this.radButtonElement125.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.radButtonElement125.Text = "条件值";
            // 
            // dynamicRefCondition_Radio
            // 
            this.dynamicRefCondition_Radio.AcceptsReturn = false;
            this.dynamicRefCondition_Radio.AcceptsTab = false;
            this.dynamicRefCondition_Radio.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dynamicRefCondition_Radio.AutoSize = false;
            this.dynamicRefCondition_Radio.BackColor = System.Drawing.Color.White;
            this.dynamicRefCondition_Radio.Bounds = new System.Drawing.Rectangle(44, 0, 117, 21);
            this.dynamicRefCondition_Radio.CanFocus = true;
            this.dynamicRefCondition_Radio.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dynamicRefCondition_Radio.Class = "RibbonBarTextBoxItem";
            this.dynamicRefCondition_Radio.DefaultSize = new System.Drawing.Size(140, 23);
            this.dynamicRefCondition_Radio.HideSelection = true;
            this.dynamicRefCondition_Radio.Margin = new System.Windows.Forms.Padding(0, 10, 0, 5);
            this.dynamicRefCondition_Radio.MaxLength = 32767;
            this.dynamicRefCondition_Radio.Modified = false;
            this.dynamicRefCondition_Radio.Multiline = true;
            this.dynamicRefCondition_Radio.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.dynamicRefCondition_Radio.PasswordChar = '\0';
            this.dynamicRefCondition_Radio.ReadOnly = false;
            this.dynamicRefCondition_Radio.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dynamicRefCondition_Radio.SelectedText = "";
            this.dynamicRefCondition_Radio.SelectionLength = 0;
            this.dynamicRefCondition_Radio.SelectionStart = 0;
            this.dynamicRefCondition_Radio.ShortcutsEnabled = true;
            this.dynamicRefCondition_Radio.StretchVertically = true;
            this.dynamicRefCondition_Radio.TabStop = true;
            this.dynamicRefCondition_Radio.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dynamicRefCondition_Radio.ToolTipText = "条件值";
            this.dynamicRefCondition_Radio.WordWrap = true;
            this.dynamicRefCondition_Radio.TextChanged += new System.EventHandler(this.dynamicRefCondition_Radio_TextChanged);
            // 
            // dynamicRefConditionPickerButton_Radio
            // 
            this.dynamicRefConditionPickerButton_Radio.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dynamicRefConditionPickerButton_Radio.CanFocus = true;
            this.dynamicRefConditionPickerButton_Radio.Class = "RibbonBarButtonElement";
            this.dynamicRefConditionPickerButton_Radio.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.dynamicRefConditionPickerButton_Radio.Image = global::ECellDesigner.Properties.Resources.cellpicker1;
            this.dynamicRefConditionPickerButton_Radio.IsChecked = false;
            this.dynamicRefConditionPickerButton_Radio.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.dynamicRefConditionPickerButton_Radio.Padding = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.dynamicRefConditionPickerButton_Radio.ShowBorder = false;
            this.dynamicRefConditionPickerButton_Radio.Text = "radButtonElement26";
            this.dynamicRefConditionPickerButton_Radio.ToolTipText = "条件值选择";
            this.dynamicRefConditionPickerButton_Radio.Click += new System.EventHandler(this.dynamicRefConditionPickerButton_Radio_Click);
            // 
            // radRibbonBarButtonGroup37
            // 
            this.radRibbonBarButtonGroup37.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement126,
            this.dataFieldComboBox_Radio2});
            this.radRibbonBarButtonGroup37.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup37.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup37.ShowBackColor = false;
            this.radRibbonBarButtonGroup37.ShowBorder = false;
            this.radRibbonBarButtonGroup37.Text = "radRibbonBarButtonGroup37";
            // 
            // radButtonElement126
            // 
            this.radButtonElement126.CanFocus = true;
            this.radButtonElement126.Class = "RibbonBarButtonElement";
            this.radButtonElement126.Padding = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.radButtonElement126.Text = "条件项";
            // 
            // dataFieldComboBox_Radio2
            // 
            this.dataFieldComboBox_Radio2.ArrowButtonMinWidth = 16;
            this.dataFieldComboBox_Radio2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dataFieldComboBox_Radio2.DropDownHeight = 350;
            this.dataFieldComboBox_Radio2.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.dataFieldComboBox_Radio2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.dataFieldComboBox_Radio2.DropDownWidth = 280;
            this.dataFieldComboBox_Radio2.Margin = new System.Windows.Forms.Padding(0, 7, 0, 5);
            this.dataFieldComboBox_Radio2.MaxLength = 32767;
            this.dataFieldComboBox_Radio2.MaxSize = new System.Drawing.Size(140, 0);
            this.dataFieldComboBox_Radio2.MinSize = new System.Drawing.Size(140, 0);
            this.dataFieldComboBox_Radio2.Sorted = Telerik.WinControls.Enumerations.SortStyle.None;
            this.dataFieldComboBox_Radio2.ToolTipText = "条件项";
            this.dataFieldComboBox_Radio2.SelectedIndexChanged += new System.EventHandler(this.dataFieldComboBox_Radio2_SelectedIndexChanged);
            // 
            // radRibbonBarButtonGroup64
            // 
            this.radRibbonBarButtonGroup64.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement27,
            this.distinctCheckBox_radio});
            this.radRibbonBarButtonGroup64.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup64.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup64.ShowBackColor = false;
            this.radRibbonBarButtonGroup64.ShowBorder = false;
            this.radRibbonBarButtonGroup64.Text = "radRibbonBarButtonGroup64";
            // 
            // radButtonElement27
            // 
            this.radButtonElement27.CanFocus = true;
            this.radButtonElement27.Class = "RibbonBarButtonElement";
            this.radButtonElement27.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radButtonElement27.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.radButtonElement27.Text = "高级条件";
            this.radButtonElement27.ToolTipText = "高级条件";
            // 
            // distinctCheckBox_radio
            // 
            this.distinctCheckBox_radio.CanFocus = true;
            this.distinctCheckBox_radio.Class = "RibbonBarButtonElement";
            this.distinctCheckBox_radio.IsChecked = false;
            this.distinctCheckBox_radio.Margin = new System.Windows.Forms.Padding(0, 13, 0, 0);
            this.distinctCheckBox_radio.ShowBorder = false;
            this.distinctCheckBox_radio.Text = "去重复";
            this.distinctCheckBox_radio.ToolTipText = "去重复";
            this.distinctCheckBox_radio.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.distinctCheckBox_radio_ToggleStateChanged);
            // 
            // radioTabItem
            // 
            this.radioTabItem.CanFocus = true;
            this.radioTabItem.Class = "TabItem";
            this.radioTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.radioTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.radioTabItem.ContentPanel.Name = "";
            this.radioTabItem.ContentPanel.TabIndex = 0;
            this.radioTabItem.Text = "单选框";
            this.radioTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioTabItem.ToolTipText = "单选框";
            this.radioTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radRibbonBarChunk12
            // 
            this.radRibbonBarChunk12.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.organizationSaveButton,
            this.organizationCloseButton});
            this.radRibbonBarChunk12.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk12.Text = "设置";
            this.radRibbonBarChunk12.ToolTipText = "设置";
            // 
            // organizationSaveButton
            // 
            this.organizationSaveButton.CanFocus = true;
            this.organizationSaveButton.Class = "RibbonBarButtonElement";
            this.organizationSaveButton.Image = global::ECellDesigner.Properties.Resources.save_48;
            this.organizationSaveButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.organizationSaveButton.Text = "保存";
            this.organizationSaveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.organizationSaveButton.ToolTipText = "保存";
            this.organizationSaveButton.Click += new System.EventHandler(this.saveButtonElement_Click);
            // 
            // organizationCloseButton
            // 
            this.organizationCloseButton.CanFocus = true;
            this.organizationCloseButton.Class = "RibbonBarButtonElement";
            this.organizationCloseButton.Image = global::ECellDesigner.Properties.Resources.close;
            this.organizationCloseButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.organizationCloseButton.Text = "关闭";
            this.organizationCloseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.organizationCloseButton.ToolTipText = "关闭";
            this.organizationCloseButton.Click += new System.EventHandler(this.dockViewCloseButton_Click);
            // 
            // radRibbonBarChunk13
            // 
            this.radRibbonBarChunk13.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.organizationAddExtendButton,
            this.organizationDelExtendButton,
            this.radButtonElement6,
            this.radButtonElement7});
            this.radRibbonBarChunk13.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk13.Text = "补充信息";
            this.radRibbonBarChunk13.ToolTipText = "补充信息";
            // 
            // organizationAddExtendButton
            // 
            this.organizationAddExtendButton.CanFocus = true;
            this.organizationAddExtendButton.Class = "RibbonBarButtonElement";
        }
    }
}
