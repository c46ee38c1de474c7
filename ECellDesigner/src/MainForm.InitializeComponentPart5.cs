/*
 * Sets text, images, padding, layout and click handlers for ribbon chunks, button groups, buttons,
 * check boxes and two collapsed tabs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ECellDesigner.Properties;
using PELRILOR.BusinessPackage;
using Telerik.WinControls;
using Telerik.WinControls.Docking;
using Telerik.WinControls.UI;
using Microsoft.Win32;

namespace ECellDesigner
{
    public partial class MainForm : OcxShapeForm
    {
        /// <summary>
        /// All twelve punctuation buttons share the punctuation_Click handler.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // 
            // wfDesignButton
            // 
            this.wfDesignButton.Padding = new System.Windows.Forms.Padding(0, 5, 0, 2);
            this.wfDesignButton.Text = "设置";
            this.wfDesignButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.wfDesignButton.ToolTipText = "设置";
            this.wfDesignButton.Click += new System.EventHandler(this.wfDesignButton_Click);
            // 
            // wfClearButton
            // 
            this.wfClearButton.CanFocus = true;
            this.wfClearButton.Class = "RibbonBarButtonElement";
            this.wfClearButton.Image = global::ECellDesigner.Properties.Resources.wf_clear;
            this.wfClearButton.Padding = new System.Windows.Forms.Padding(0, 5, 0, 2);
            this.wfClearButton.Text = "清除";
            this.wfClearButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.wfClearButton.ToolTipText = "清除";
            this.wfClearButton.Click += new System.EventHandler(this.wfClearButton_Click);
            // 
            // radRibbonBarChunk36
            // 
            this.radRibbonBarChunk36.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.singleDataItemButton,
            this.mulitlineDataItemButton,
            this.modifyDataItemButton});
            this.radRibbonBarChunk36.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk36.Text = "数据项";
            this.radRibbonBarChunk36.ToolTipText = "数据项";
            // 
            // singleDataItemButton
            // 
            this.singleDataItemButton.CanFocus = true;
            this.singleDataItemButton.Class = "RibbonBarButtonElement";
            this.singleDataItemButton.Image = global::ECellDesigner.Properties.Resources.dataitem_single;
            this.singleDataItemButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.singleDataItemButton.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.singleDataItemButton.Text = "主表数据项";
            this.singleDataItemButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.singleDataItemButton.ToolTipText = "主表数据项";
            this.singleDataItemButton.Click += new System.EventHandler(this.singleDataItemButton_Click);
            // 
            // mulitlineDataItemButton
            // 
            this.mulitlineDataItemButton.CanFocus = true;
            this.mulitlineDataItemButton.Class = "RibbonBarButtonElement";
            this.mulitlineDataItemButton.Image = global::ECellDesigner.Properties.Resources.dataitem_multi;
            this.mulitlineDataItemButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.mulitlineDataItemButton.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.mulitlineDataItemButton.Text = "明细数据项";
            this.mulitlineDataItemButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mulitlineDataItemButton.ToolTipText = "明细数据项";
            this.mulitlineDataItemButton.Click += new System.EventHandler(this.mulitlineDataItemButton_Click);
            // 
            // modifyDataItemButton
            // 
            this.modifyDataItemButton.CanFocus = true;
            this.modifyDataItemButton.Class = "RibbonBarButtonElement";
            this.modifyDataItemButton.Image = global::ECellDesigner.Properties.Resources.dataitem_edit;
            this.modifyDataItemButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.modifyDataItemButton.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.modifyDataItemButton.Text = "修改数据项";
            this.modifyDataItemButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.modifyDataItemButton.ToolTipText = "修改数据项";
            this.modifyDataItemButton.Click += new System.EventHandler(this.modifyDataItemButton_Click);
            // 
            // radRibbonBarChunk37
            // 
            this.radRibbonBarChunk37.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup77});
            this.radRibbonBarChunk37.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk37.Text = "特殊符号";
            this.radRibbonBarChunk37.ToolTipText = "特殊符号";
            // 
            // radRibbonBarButtonGroup77
            // 
            this.radRibbonBarButtonGroup77.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup78,
            this.radRibbonBarButtonGroup79,
            this.radRibbonBarButtonGroup80});
            this.radRibbonBarButtonGroup77.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup77.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup77.ShowBackColor = false;
            this.radRibbonBarButtonGroup77.ShowBorder = false;
            this.radRibbonBarButtonGroup77.Text = "radRibbonBarButtonGroup77";
            // 
            // radRibbonBarButtonGroup78
            // 
            this.radRibbonBarButtonGroup78.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement10,
            this.radButtonElement33,
            this.radButtonElement34});
            this.radRibbonBarButtonGroup78.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup78.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup78.ShowBackColor = false;
            this.radRibbonBarButtonGroup78.ShowBorder = false;
            this.radRibbonBarButtonGroup78.Text = "radRibbonBarButtonGroup78";
            // 
            // radButtonElement10
            // 
            this.radButtonElement10.CanFocus = true;
            this.radButtonElement10.Class = "RibbonBarButtonElement";
            this.radButtonElement10.Padding = new System.Windows.Forms.Padding(2);
            this.radButtonElement10.Text = "，";
            this.radButtonElement10.ToolTipText = "逗号";
            this.radButtonElement10.Click += new System.EventHandler(this.punctuation_Click);
            // 
            // radButtonElement33
            // 
            this.radButtonElement33.CanFocus = true;
            this.radButtonElement33.Class = "RibbonBarButtonElement";
            this.radButtonElement33.Padding = new System.Windows.Forms.Padding(2);
            this.radButtonElement33.Text = "。";
            this.radButtonElement33.ToolTipText = "句号";
            this.radButtonElement33.Click += new System.EventHandler(this.punctuation_Click);
            // 
            // radButtonElement34
            // 
            this.radButtonElement34.CanFocus = true;
            this.radButtonElement34.Class = "RibbonBarButtonElement";
            this.radButtonElement34.Padding = new System.Windows.Forms.Padding(2);
            this.radButtonElement34.Text = "、";
            this.radButtonElement34.ToolTipText = "顿号";
            this.radButtonElement34.Click += new System.EventHandler(this.punctuation_Click);
            // 
            // radRibbonBarButtonGroup79
            // 
            this.radRibbonBarButtonGroup79.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement35,
            this.radButtonElement37,
            this.radButtonElement38});
            this.radRibbonBarButtonGroup79.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup79.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup79.ShowBackColor = false;
            this.radRibbonBarButtonGroup79.ShowBorder = false;
            this.radRibbonBarButtonGroup79.Text = "radRibbonBarButtonGroup79";
            // 
            // radButtonElement35
            // 
            this.radButtonElement35.CanFocus = true;
            this.radButtonElement35.Class = "RibbonBarButtonElement";
            this.radButtonElement35.Padding = new System.Windows.Forms.Padding(2);
            this.radButtonElement35.Text = "；";
            this.radButtonElement35.ToolTipText = "分号";
            this.radButtonElement35.Click += new System.EventHandler(this.punctuation_Click);
            // 
            // radButtonElement37
            // 
            this.radButtonElement37.CanFocus = true;
            this.radButtonElement37.Class = "RibbonBarButtonElement";
            this.radButtonElement37.Padding = new System.Windows.Forms.Padding(2);
            this.radButtonElement37.Text = "：";
            this.radButtonElement37.ToolTipText = "冒号";
            this.radButtonElement37.Click += new System.EventHandler(this.punctuation_Click);
            // 
            // radButtonElement38
            // 
            this.radButtonElement38.CanFocus = true;
            this.radButtonElement38.Class = "RibbonBarButtonElement";
            this.radButtonElement38.Padding = new System.Windows.Forms.Padding(2);
            this.radButtonElement38.Text = "？";
            this.radButtonElement38.ToolTipText = "问号";
            this.radButtonElement38.Click += new System.EventHandler(this.punctuation_Click);
            // 
            // radRibbonBarButtonGroup80
            // 
            this.radRibbonBarButtonGroup80.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement39,
            this.radButtonElement40});
            this.radRibbonBarButtonGroup80.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup80.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup80.ShowBackColor = false;
            this.radRibbonBarButtonGroup80.ShowBorder = false;
            this.radRibbonBarButtonGroup80.Text = "radRibbonBarButtonGroup80";
            // 
            // radButtonElement39
            // 
            this.radButtonElement39.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonElement39.CanFocus = true;
            this.radButtonElement39.Class = "RibbonBarButtonElement";
            this.radButtonElement39.Text = "符号";
            this.radButtonElement39.ToolTipText = "符号";
            // 
            // radButtonElement40
            // 
            this.radButtonElement40.CanFocus = true;
            this.radButtonElement40.Class = "RibbonBarButtonElement";
            this.radButtonElement40.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement40.Image = global::ECellDesigner.Properties.Resources.dropdown12_22;
            this.radButtonElement40.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.radButtonElement40.Text = "radButtonElement40";
            this.radButtonElement40.ToolTipText = "符号下拉";
            // 
            // billOfDocumentInsertTabItem
            // 
            this.billOfDocumentInsertTabItem.CanFocus = true;
            this.billOfDocumentInsertTabItem.Class = "TabItem";
            this.billOfDocumentInsertTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.billOfDocumentInsertTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.billOfDocumentInsertTabItem.ContentPanel.Name = "";
            this.billOfDocumentInsertTabItem.ContentPanel.TabIndex = 0;
            this.billOfDocumentInsertTabItem.Padding = new System.Windows.Forms.Padding(2);
            this.billOfDocumentInsertTabItem.Text = "插入";
            this.billOfDocumentInsertTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.billOfDocumentInsertTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.billOfDocumentInsertTabItem.ToolTipText = "表单插入";
            this.billOfDocumentInsertTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radRibbonBarChunk52
            // 
            this.radRibbonBarChunk52.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement68,
            this.radRibbonBarButtonGroup88,
            this.radRibbonBarButtonGroup90,
            this.radRibbonBarButtonGroup91,
            this.radRibbonBarButtonGroup92});
            this.radRibbonBarChunk52.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk52.Text = "函数库";
            this.radRibbonBarChunk52.ToolTipText = "函数库";
            // 
            // radButtonElement68
            // 
            this.radButtonElement68.CanFocus = true;
            this.radButtonElement68.Class = "RibbonBarButtonElement";
            this.radButtonElement68.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement68.Image = global::ECellDesigner.Properties.Resources.insert_function;
            this.radButtonElement68.Text = "插入函数";
            this.radButtonElement68.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement68.ToolTipText = "插入函数";
            // 
            // radRibbonBarButtonGroup88
            // 
            this.radRibbonBarButtonGroup88.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup89,
            this.radButtonElement69,
            this.radButtonElement77});
            this.radRibbonBarButtonGroup88.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup88.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup88.ShowBackColor = false;
            this.radRibbonBarButtonGroup88.ShowBorder = false;
            this.radRibbonBarButtonGroup88.Text = "radRibbonBarButtonGroup88";
            // 
            // radRibbonBarButtonGroup89
            // 
            this.radRibbonBarButtonGroup89.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement71,
            this.radButtonElement73});
            this.radRibbonBarButtonGroup89.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup89.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup89.ShowBackColor = false;
            this.radRibbonBarButtonGroup89.ShowBorder = false;
            this.radRibbonBarButtonGroup89.Text = "radRibbonBarButtonGroup89";
            // 
            // radButtonElement71
            // 
            this.radButtonElement71.CanFocus = true;
            this.radButtonElement71.Class = "RibbonBarButtonElement";
            this.radButtonElement71.Image = global::ECellDesigner.Properties.Resources.fun_sum;
            this.radButtonElement71.Text = "自动求和";
            this.radButtonElement71.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement71.ToolTipText = "自动求和";
            // 
            // radButtonElement73
            // 
            this.radButtonElement73.CanFocus = true;
            this.radButtonElement73.Class = "RibbonBarButtonElement";
            this.radButtonElement73.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement73.Image = global::ECellDesigner.Properties.Resources.dropdown12_22;
            this.radButtonElement73.Text = "自动求和";
            this.radButtonElement73.ToolTipText = "自动求和下拉";
            // 
            // radButtonElement69
            // 
            this.radButtonElement69.CanFocus = true;
            this.radButtonElement69.Class = "RibbonBarButtonElement";
            this.radButtonElement69.Image = global::ECellDesigner.Properties.Resources.fun_finance;
            this.radButtonElement69.Tag = "";
            this.radButtonElement69.Text = "财务";
            this.radButtonElement69.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement69.ToolTipText = "财务";
            // 
            // radButtonElement77
            // 
            this.radButtonElement77.CanFocus = true;
            this.radButtonElement77.Class = "RibbonBarButtonElement";
            this.radButtonElement77.Image = global::ECellDesigner.Properties.Resources.fun_logical;
            this.radButtonElement77.Tag = "";
            this.radButtonElement77.Text = "逻辑";
            this.radButtonElement77.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement77.ToolTipText = "逻辑";
            // 
            // radRibbonBarButtonGroup90
            // 
            this.radRibbonBarButtonGroup90.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement78,
            this.radButtonElement79,
            this.radButtonElement80});
            this.radRibbonBarButtonGroup90.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup90.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup90.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup90.ShowBackColor = false;
            this.radRibbonBarButtonGroup90.ShowBorder = false;
            this.radRibbonBarButtonGroup90.Text = "radRibbonBarButtonGroup90";
            // 
            // radButtonElement78
            // 
            this.radButtonElement78.CanFocus = true;
            this.radButtonElement78.Class = "RibbonBarButtonElement";
            this.radButtonElement78.Image = global::ECellDesigner.Properties.Resources.fun_text;
            this.radButtonElement78.Tag = "";
            this.radButtonElement78.Text = "文本";
            this.radButtonElement78.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement78.ToolTipText = "文本";
            // 
            // radButtonElement79
            // 
            this.radButtonElement79.CanFocus = true;
            this.radButtonElement79.Class = "RibbonBarButtonElement";
            this.radButtonElement79.Image = global::ECellDesigner.Properties.Resources.fun_datetime;
            this.radButtonElement79.Tag = "";
            this.radButtonElement79.Text = "日期和时间";
            this.radButtonElement79.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement79.ToolTipText = "日期和时间";
            // 
            // radButtonElement80
            // 
            this.radButtonElement80.CanFocus = true;
            this.radButtonElement80.Class = "RibbonBarButtonElement";
            this.radButtonElement80.Image = global::ECellDesigner.Properties.Resources.fun_find;
            this.radButtonElement80.Tag = "";
            this.radButtonElement80.Text = "查找与引用";
            this.radButtonElement80.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement80.ToolTipText = "查找与引用";
            // 
            // radRibbonBarButtonGroup91
            // 
            this.radRibbonBarButtonGroup91.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement81,
            this.radButtonElement82,
            this.radButtonElement83});
            this.radRibbonBarButtonGroup91.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup91.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup91.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup91.ShowBackColor = false;
            this.radRibbonBarButtonGroup91.ShowBorder = false;
            this.radRibbonBarButtonGroup91.Text = "radRibbonBarButtonGroup91";
            // 
            // radButtonElement81
            // 
            this.radButtonElement81.CanFocus = true;
            this.radButtonElement81.Class = "RibbonBarButtonElement";
            this.radButtonElement81.Image = global::ECellDesigner.Properties.Resources.fun_math;
            this.radButtonElement81.Tag = "";
            this.radButtonElement81.Text = "数学和三角函数";
            this.radButtonElement81.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement81.ToolTipText = "数学和三角函数";
            // 
            // radButtonElement82
            // 
            this.radButtonElement82.CanFocus = true;
            this.radButtonElement82.Class = "RibbonBarButtonElement";
            this.radButtonElement82.Image = global::ECellDesigner.Properties.Resources.fun_others;
            this.radButtonElement82.Tag = "";
            this.radButtonElement82.Text = "其它";
            this.radButtonElement82.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement82.ToolTipText = "其它";
            // 
            // radButtonElement83
            // 
            this.radButtonElement83.CanFocus = true;
            this.radButtonElement83.Class = "RibbonBarButtonElement";
            this.radButtonElement83.Image = global::ECellDesigner.Properties.Resources.fun_system;
            this.radButtonElement83.Text = "环境函数";
            this.radButtonElement83.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement83.ToolTipText = "环境函数";
            // 
            // radRibbonBarButtonGroup92
            // 
            this.radRibbonBarButtonGroup92.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement84,
            this.radButtonElement94});
            this.radRibbonBarButtonGroup92.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup92.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup92.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup92.ShowBackColor = false;
            this.radRibbonBarButtonGroup92.ShowBorder = false;
            this.radRibbonBarButtonGroup92.Text = "radRibbonBarButtonGroup92";
            // 
            // radButtonElement84
            // 
            this.radButtonElement84.CanFocus = true;
            this.radButtonElement84.Class = "RibbonBarButtonElement";
            this.radButtonElement84.Image = global::ECellDesigner.Properties.Resources.fun_data;
            this.radButtonElement84.Text = "取数函数";
            this.radButtonElement84.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radButtonElement94
            // 
            this.radButtonElement94.CanFocus = true;
            this.radButtonElement94.Class = "RibbonBarButtonElement";
            this.radButtonElement94.Image = global::ECellDesigner.Properties.Resources.fun_save;
            this.radButtonElement94.Text = "报表环境函数";
            this.radButtonElement94.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement94.ToolTipText = "报表环境函数";
            this.radButtonElement94.Click += new System.EventHandler(this.radButtonElement94_Click);
            // 
            // radRibbonBarChunk53
            // 
            this.radRibbonBarChunk53.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement95,
            this.radButtonElement96,
            this.radButtonElement97,
            this.radButtonElement98,
            this.radButtonElement99,
            this.radButtonElement100});
            this.radRibbonBarChunk53.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk53.Text = "图表";
            this.radRibbonBarChunk53.ToolTipText = "图表";
            // 
            // radButtonElement95
            // 
            this.radButtonElement95.CanFocus = true;
            this.radButtonElement95.Class = "RibbonBarButtonElement";
            this.radButtonElement95.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement95.Image = global::ECellDesigner.Properties.Resources.chart_histogram;
            this.radButtonElement95.Text = "柱形图";
            this.radButtonElement95.ToolTipText = "柱形图";
            this.radButtonElement95.Click += new System.EventHandler(this.radButtonElement95_Click);
            // 
            // radButtonElement96
            // 
            this.radButtonElement96.CanFocus = true;
            this.radButtonElement96.Class = "RibbonBarButtonElement";
            this.radButtonElement96.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement96.Image = global::ECellDesigner.Properties.Resources.chart_fold;
            this.radButtonElement96.Text = "折线图";
            this.radButtonElement96.ToolTipText = "折线图";
            this.radButtonElement96.Click += new System.EventHandler(this.radButtonElement96_Click);
            // 
            // radButtonElement97
            // 
            this.radButtonElement97.CanFocus = true;
            this.radButtonElement97.Class = "RibbonBarButtonElement";
            this.radButtonElement97.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement97.Image = global::ECellDesigner.Properties.Resources.chart_caky;
            this.radButtonElement97.Text = "饼图";
            this.radButtonElement97.ToolTipText = "饼图";
            this.radButtonElement97.Click += new System.EventHandler(this.radButtonElement97_Click);
            // 
            // radButtonElement98
            // 
            this.radButtonElement98.CanFocus = true;
            this.radButtonElement98.Class = "RibbonBarButtonElement";
            this.radButtonElement98.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement98.Image = global::ECellDesigner.Properties.Resources.chart_strip;
            this.radButtonElement98.Text = "条形图";
            this.radButtonElement98.ToolTipText = "条形图";
            this.radButtonElement98.Click += new System.EventHandler(this.radButtonElement98_Click);
            // 
            // radButtonElement99
            // 
            this.radButtonElement99.CanFocus = true;
            this.radButtonElement99.Class = "RibbonBarButtonElement";
            this.radButtonElement99.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement99.Image = global::ECellDesigner.Properties.Resources.chart_area;
            this.radButtonElement99.Text = "面积图";
            this.radButtonElement99.ToolTipText = "面积图";
            this.radButtonElement99.Click += new System.EventHandler(this.radButtonElement99_Click);
            // 
            // radButtonElement100
            // 
            this.radButtonElement100.CanFocus = true;
            this.radButtonElement100.Class = "RibbonBarButtonElement";
            this.radButtonElement100.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement100.Image = global::ECellDesigner.Properties.Resources.chart_dot;
            this.radButtonElement100.Text = "散点图";
            this.radButtonElement100.ToolTipText = "散点图";
            this.radButtonElement100.Click += new System.EventHandler(this.radButtonElement100_Click);
            // 
            // radRibbonBarChunk54
            // 
            this.radRibbonBarChunk54.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup102});
            this.radRibbonBarChunk54.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk54.Text = "特殊符号";
            this.radRibbonBarChunk54.ToolTipText = "特殊符号";
            // 
            // radRibbonBarButtonGroup102
            // 
            this.radRibbonBarButtonGroup102.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup103,
            this.radRibbonBarButtonGroup104,
            this.radRibbonBarButtonGroup105});
            this.radRibbonBarButtonGroup102.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup102.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup102.ShowBackColor = false;
            this.radRibbonBarButtonGroup102.ShowBorder = false;
            this.radRibbonBarButtonGroup102.Text = "radRibbonBarButtonGroup102";
            // 
            // radRibbonBarButtonGroup103
            // 
            this.radRibbonBarButtonGroup103.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement86,
            this.radButtonElement87,
            this.radButtonElement88});
            this.radRibbonBarButtonGroup103.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup103.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup103.ShowBackColor = false;
            this.radRibbonBarButtonGroup103.ShowBorder = false;
            this.radRibbonBarButtonGroup103.Text = "radRibbonBarButtonGroup103";
            // 
            // radButtonElement86
            // 
            this.radButtonElement86.CanFocus = true;
            this.radButtonElement86.Class = "RibbonBarButtonElement";
            this.radButtonElement86.Padding = new System.Windows.Forms.Padding(2);
            this.radButtonElement86.Text = "，";
            this.radButtonElement86.ToolTipText = "逗号";
            this.radButtonElement86.Click += new System.EventHandler(this.punctuation_Click);
            // 
            // radButtonElement87
            // 
            this.radButtonElement87.CanFocus = true;
            this.radButtonElement87.Class = "RibbonBarButtonElement";
            this.radButtonElement87.Padding = new System.Windows.Forms.Padding(2);
            this.radButtonElement87.Text = "。";
            this.radButtonElement87.ToolTipText = "句号";
            this.radButtonElement87.Click += new System.EventHandler(this.punctuation_Click);
            // 
            // radButtonElement88
            // 
            this.radButtonElement88.CanFocus = true;
            this.radButtonElement88.Class = "RibbonBarButtonElement";
            this.radButtonElement88.Padding = new System.Windows.Forms.Padding(2);
            this.radButtonElement88.Text = "、";
            this.radButtonElement88.ToolTipText = "顿号";
            this.radButtonElement88.Click += new System.EventHandler(this.punctuation_Click);
            // 
            // radRibbonBarButtonGroup104
            // 
            this.radRibbonBarButtonGroup104.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement89,
            this.radButtonElement90,
            this.radButtonElement91});
            this.radRibbonBarButtonGroup104.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup104.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup104.ShowBackColor = false;
            this.radRibbonBarButtonGroup104.ShowBorder = false;
            this.radRibbonBarButtonGroup104.Text = "radRibbonBarButtonGroup104";
            // 
            // radButtonElement89
            // 
            this.radButtonElement89.CanFocus = true;
            this.radButtonElement89.Class = "RibbonBarButtonElement";
            this.radButtonElement89.Padding = new System.Windows.Forms.Padding(2);
            this.radButtonElement89.Text = "；";
            this.radButtonElement89.ToolTipText = "分号";
            this.radButtonElement89.Click += new System.EventHandler(this.punctuation_Click);
            // 
            // radButtonElement90
            // 
            this.radButtonElement90.CanFocus = true;
            this.radButtonElement90.Class = "RibbonBarButtonElement";
            this.radButtonElement90.Padding = new System.Windows.Forms.Padding(2);
            this.radButtonElement90.Text = "：";
            this.radButtonElement90.ToolTipText = "冒号";
            this.radButtonElement90.Click += new System.EventHandler(this.punctuation_Click);
            // 
            // radButtonElement91
            // 
            this.radButtonElement91.CanFocus = true;
            this.radButtonElement91.Class = "RibbonBarButtonElement";
            this.radButtonElement91.Padding = new System.Windows.Forms.Padding(2);
            this.radButtonElement91.Text = "？";
            this.radButtonElement91.ToolTipText = "问号";
            this.radButtonElement91.Click += new System.EventHandler(this.punctuation_Click);
            // 
            // radRibbonBarButtonGroup105
            // 
            this.radRibbonBarButtonGroup105.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement92,
            this.radButtonElement93});
            this.radRibbonBarButtonGroup105.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup105.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup105.ShowBackColor = false;
            this.radRibbonBarButtonGroup105.ShowBorder = false;
            this.radRibbonBarButtonGroup105.Text = "radRibbonBarButtonGroup105";
            // 
            // radButtonElement92
            // 
            this.radButtonElement92.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonElement92.CanFocus = true;
            this.radButtonElement92.Class = "RibbonBarButtonElement";
            this.radButtonElement92.Text = "符号";
            this.radButtonElement92.ToolTipText = "符号";
            // 
            // radButtonElement93
            // 
            this.radButtonElement93.CanFocus = true;
            this.radButtonElement93.Class = "RibbonBarButtonElement";
            this.radButtonElement93.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement93.Image = global::ECellDesigner.Properties.Resources.dropdown12_22;
            this.radButtonElement93.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.radButtonElement93.Text = "radButtonElement93";
            this.radButtonElement93.ToolTipText = "符号下拉";
            // 
            // reportInsertTabItem
            // 
            this.reportInsertTabItem.CanFocus = true;
            this.reportInsertTabItem.Class = "TabItem";
            this.reportInsertTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.reportInsertTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.reportInsertTabItem.ContentPanel.Name = "";
            this.reportInsertTabItem.ContentPanel.TabIndex = 0;
            this.reportInsertTabItem.Text = "插入";
            this.reportInsertTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.reportInsertTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.reportInsertTabItem.ToolTipText = "报表插入";
            this.reportInsertTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radRibbonBarChunk43
            // 
            this.radRibbonBarChunk43.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement41,
            this.radButtonElement42,
            this.radButtonElement43,
            this.radButtonElement44,
            this.radButtonElement45,
            this.radButtonElement85,
            this.radButtonElement137});
            this.radRibbonBarChunk43.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk43.Text = "设置";
            this.radRibbonBarChunk43.ToolTipText = "页面设置";
            // 
            // radButtonElement41
            // 
            this.radButtonElement41.CanFocus = true;
            this.radButtonElement41.Class = "RibbonBarButtonElement";
            this.radButtonElement41.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement41.Image = global::ECellDesigner.Properties.Resources.page_margin;
            this.radButtonElement41.Text = "页边距";
            this.radButtonElement41.ToolTipText = "页边距";
            // 
            // radButtonElement42
            // 
            this.radButtonElement42.CanFocus = true;
            this.radButtonElement42.Class = "RibbonBarButtonElement";
            this.radButtonElement42.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement42.Image = global::ECellDesigner.Properties.Resources.page_direction;
            this.radButtonElement42.Text = "纸张方向";
            this.radButtonElement42.ToolTipText = "纸张方向";
            this.radButtonElement42.Click += new System.EventHandler(this.radButtonElement42_Click);
            // 
            // radButtonElement43
            // 
            this.radButtonElement43.CanFocus = true;
            this.radButtonElement43.Class = "RibbonBarButtonElement";
            this.radButtonElement43.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement43.Image = global::ECellDesigner.Properties.Resources.page_size;
            this.radButtonElement43.Text = "纸张大小";
            this.radButtonElement43.ToolTipText = "纸张大小";
            // 
            // radButtonElement44
            // 
            this.radButtonElement44.CanFocus = true;
            this.radButtonElement44.Class = "RibbonBarButtonElement";
            this.radButtonElement44.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement44.Image = global::ECellDesigner.Properties.Resources.page_layout;
            this.radButtonElement44.Text = "布局";
            this.radButtonElement44.ToolTipText = "布局";
            // 
            // radButtonElement45
            // 
            this.radButtonElement45.CanFocus = true;
            this.radButtonElement45.Class = "RibbonBarButtonElement";
            this.radButtonElement45.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement45.Image = global::ECellDesigner.Properties.Resources.page_direction;
            this.radButtonElement45.Text = "页面设置";
            this.radButtonElement45.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement45.ToolTipText = "页面设置";
            this.radButtonElement45.Click += new System.EventHandler(this.radButtonElement45_Click);
            // 
            // radButtonElement85
            // 
            this.radButtonElement85.CanFocus = true;
            this.radButtonElement85.Class = "RibbonBarButtonElement";
            this.radButtonElement85.Image = global::ECellDesigner.Properties.Resources.print_preview;
            this.radButtonElement85.Text = "打印预览";
            this.radButtonElement85.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement85.ToolTipText = "打印预览";
            this.radButtonElement85.Click += new System.EventHandler(this.radButtonElement85_Click);
            // 
            // radButtonElement137
            // 
            this.radButtonElement137.CanFocus = true;
            this.radButtonElement137.Class = "RibbonBarButtonElement";
            this.radButtonElement137.Image = global::ECellDesigner.Properties.Resources.print;
            this.radButtonElement137.Text = "打印";
            this.radButtonElement137.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement137.ToolTipText = "打印";
            this.radButtonElement137.Click += new System.EventHandler(this.radButtonElement137_Click);
            // 
            // radRibbonBarChunk44
            // 
            this.radRibbonBarChunk44.DefaultSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarChunk44.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup81,
            this.radButtonElement48,
            this.radRibbonBarButtonGroup82,
            this.radButtonElement49,
            this.radRibbonBarButtonGroup83,
            this.radButtonElement50,
            this.radRibbonBarButtonGroup84,
            this.radButtonElement67,
            this.radRibbonBarButtonGroup108});
            this.radRibbonBarChunk44.Margin = new System.Windows.Forms.Padding(0);
            this.radRibbonBarChunk44.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarChunk44.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarChunk44.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk44.Text = "表格选项";
            this.radRibbonBarChunk44.ToolTipText = "表格选项";
            // 
            // radRibbonBarButtonGroup81
            // 
            this.radRibbonBarButtonGroup81.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement51,
            this.showGridLineCheckBox,
            this.radCheckBoxElement2});
            this.radRibbonBarButtonGroup81.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup81.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup81.ShowBackColor = false;
            this.radRibbonBarButtonGroup81.ShowBorder = false;
            this.radRibbonBarButtonGroup81.Text = "radRibbonBarButtonGroup81";
            // 
            // radButtonElement51
            // 
            this.radButtonElement51.CanFocus = true;
            this.radButtonElement51.Class = "RibbonBarButtonElement";
            this.radButtonElement51.Text = "网格线";
            // 
            // showGridLineCheckBox
            // 
            this.showGridLineCheckBox.CanFocus = true;
            this.showGridLineCheckBox.Class = "RibbonBarButtonElement";
            this.showGridLineCheckBox.IsChecked = false;
            this.showGridLineCheckBox.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.showGridLineCheckBox.ShowBorder = false;
            this.showGridLineCheckBox.Text = "显示";
            this.showGridLineCheckBox.ToolTipText = "网格线显示";
            this.showGridLineCheckBox.Click += new System.EventHandler(this.showGridLineCheckBox_Click);
            // 
            // radCheckBoxElement2
            // 
            this.radCheckBoxElement2.CanFocus = true;
            this.radCheckBoxElement2.Class = "RibbonBarButtonElement";
            this.radCheckBoxElement2.IsChecked = false;
            this.radCheckBoxElement2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radCheckBoxElement2.ShowBorder = false;
            this.radCheckBoxElement2.Text = "打印";
            this.radCheckBoxElement2.ToolTipText = "网格线打印";
            // 
            // radButtonElement48
            // 
            this.radButtonElement48.CanFocus = true;
            this.radButtonElement48.Class = "RibbonBarButtonElement";
            this.radButtonElement48.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement48.Enabled = false;
            this.radButtonElement48.Image = global::ECellDesigner.Properties.Resources.separator;
            this.radButtonElement48.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.radButtonElement48.Text = "radButtonElement48";
            // 
            // radRibbonBarButtonGroup82
            // 
            this.radRibbonBarButtonGroup82.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement52,
            this.radCheckBoxElement3,
            this.radCheckBoxElement4});
            this.radRibbonBarButtonGroup82.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup82.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup82.ShowBackColor = false;
            this.radRibbonBarButtonGroup82.ShowBorder = false;
            this.radRibbonBarButtonGroup82.Text = "radRibbonBarButtonGroup82";
            // 
            // radButtonElement52
            // 
            this.radButtonElement52.CanFocus = true;
            this.radButtonElement52.Class = "RibbonBarButtonElement";
            this.radButtonElement52.Text = "行标";
            // 
            // radCheckBoxElement3
            // 
            this.radCheckBoxElement3.CanFocus = true;
            this.radCheckBoxElement3.Class = "RibbonBarButtonElement";
            this.radCheckBoxElement3.IsChecked = true;
            this.radCheckBoxElement3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.radCheckBoxElement3.ShowBorder = false;
            this.radCheckBoxElement3.Text = "显示";
            this.radCheckBoxElement3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.radCheckBoxElement3.ToolTipText = "行标显示";
            // 
            // radCheckBoxElement4
            // 
            this.radCheckBoxElement4.CanFocus = true;
            this.radCheckBoxElement4.Class = "RibbonBarButtonElement";
            this.radCheckBoxElement4.IsChecked = false;
            this.radCheckBoxElement4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radCheckBoxElement4.ShowBorder = false;
            this.radCheckBoxElement4.Text = "打印";
            this.radCheckBoxElement4.ToolTipText = "行标打印";
            // 
            // radButtonElement49
            // 
            this.radButtonElement49.CanFocus = true;
            this.radButtonElement49.Class = "RibbonBarButtonElement";
            this.radButtonElement49.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement49.Enabled = false;
            this.radButtonElement49.Image = global::ECellDesigner.Properties.Resources.separator;
            this.radButtonElement49.Text = "radButtonElement49";
            // 
            // radRibbonBarButtonGroup83
            // 
            this.radRibbonBarButtonGroup83.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement53,
            this.radCheckBoxElement5,
            this.radCheckBoxElement6});
            this.radRibbonBarButtonGroup83.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup83.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup83.ShowBackColor = false;
            this.radRibbonBarButtonGroup83.ShowBorder = false;
            this.radRibbonBarButtonGroup83.Text = "radRibbonBarButtonGroup83";
            // 
            // radButtonElement53
            // 
            this.radButtonElement53.CanFocus = true;
            this.radButtonElement53.Class = "RibbonBarButtonElement";
            this.radButtonElement53.Text = "列标";
            // 
            // radCheckBoxElement5
            // 
            this.radCheckBoxElement5.CanFocus = true;
            this.radCheckBoxElement5.Class = "RibbonBarButtonElement";
            this.radCheckBoxElement5.IsChecked = true;
            this.radCheckBoxElement5.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.radCheckBoxElement5.ShowBorder = false;
            this.radCheckBoxElement5.Text = "显示";
            this.radCheckBoxElement5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.radCheckBoxElement5.ToolTipText = "列标显示";
            // 
            // radCheckBoxElement6
            // 
            this.radCheckBoxElement6.CanFocus = true;
            this.radCheckBoxElement6.Class = "RibbonBarButtonElement";
            this.radCheckBoxElement6.IsChecked = false;
            this.radCheckBoxElement6.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radCheckBoxElement6.ShowBorder = false;
            this.radCheckBoxElement6.Text = "打印";
            this.radCheckBoxElement6.ToolTipText = "列标打印";
            // 
            // radButtonElement50
            // 
            this.radButtonElement50.CanFocus = true;
            this.radButtonElement50.Class = "RibbonBarButtonElement";
            this.radButtonElement50.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radButtonElement50.Enabled = false;
            this.radButtonElement50.Image = global::ECellDesigner.Properties.Resources.separator;
            this.radButtonElement50.Text = "radButtonElement50";
            // 
            // radRibbonBarButtonGroup84
            // 
            this.radRibbonBarButtonGroup84.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement54,
            this.radCheckBoxElement7,
            this.radCheckBoxElement8});
            this.radRibbonBarButtonGroup84.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup84.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup84.ShowBackColor = false;
            this.radRibbonBarButtonGroup84.ShowBorder = false;
        }
    }
}
