/*
 * Sets up part of the ribbon menu: it fills the depth combo box, hides the base-data tab, and
 * nests buttons and combo boxes into the clipboard, font, alignment and cell-format chunks, wiring
 * their events to handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection.Emit;
using System.Windows.Forms;
using log4net;
using Microsoft.Win32;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.CollectionEditors;
using Telerik.WinControls.UI.Docking;

namespace ECellDesigner
{
    public partial class MainForm : OcxShapeForm
    {

        #region 菜单
        /// <summary>
        /// All six alignment buttons share the AlignRadButtonElement_click handler.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // radComboBoxItem17
            // 
            this.radComboBoxItem17.CanFocus = false;
            this.radComboBoxItem17.OwnerComboElement = this.baseDataDepthComboBox;
            this.radComboBoxItem17.Text = "无限";
            // 
            // radComboBoxItem18
            // 
            this.radComboBoxItem18.CanFocus = false;
            this.radComboBoxItem18.OwnerComboElement = this.baseDataDepthComboBox;
            this.radComboBoxItem18.Text = "1";
            // 
            // radComboBoxItem19
            // 
            this.radComboBoxItem19.CanFocus = false;
            this.radComboBoxItem19.OwnerComboElement = this.baseDataDepthComboBox;
            this.radComboBoxItem19.Text = "2";
            // 
            // radComboBoxItem20
            // 
            this.radComboBoxItem20.CanFocus = false;
            this.radComboBoxItem20.OwnerComboElement = this.baseDataDepthComboBox;
            this.radComboBoxItem20.Text = "3";
            // 
            // baseDataTabItem
            // 
            this.baseDataTabItem.CanFocus = true;
            this.baseDataTabItem.Class = "TabItem";
            this.baseDataTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.baseDataTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.baseDataTabItem.ContentPanel.Name = "";
            this.baseDataTabItem.ContentPanel.TabIndex = 0;
            this.baseDataTabItem.Text = "基础档案";
            this.baseDataTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.baseDataTabItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.baseDataTabItem.ToolTipText = "基础档案";
            this.baseDataTabItem.Visibility = ElementVisibility.Collapsed;
            // 
            // radRibbonBarChunk1
            // 
            this.radRibbonBarChunk1.Items.AddRange(new RadItem[] {
            this.radRibbonBarButtonGroup1,
            this.radRibbonBarButtonGroup2});
            this.radRibbonBarChunk1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk1.Text = "剪贴板";
            this.radRibbonBarChunk1.ToolTipText = "剪贴板";
            // 
            // radRibbonBarButtonGroup1
            // 
            this.radRibbonBarButtonGroup1.Items.AddRange(new RadItem[] {
            this.pasteRadButtonElement,
            this.pasteRadButtonElement2});
            this.radRibbonBarButtonGroup1.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup1.Padding = new Padding(1);
            this.radRibbonBarButtonGroup1.ShowBackColor = false;
            this.radRibbonBarButtonGroup1.ShowBorder = false;
            this.radRibbonBarButtonGroup1.Text = "radRibbonBarButtonGroup1";
            // 
            // pasteRadButtonElement
            // 
            this.pasteRadButtonElement.CanFocus = true;
            this.pasteRadButtonElement.Class = "RibbonBarButtonElement";
            this.pasteRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.pasteRadButtonElement.Image = global::ECellDesigner.Properties.Resources.paste3;
            this.pasteRadButtonElement.Text = "pasteRadButtonElement";
            this.pasteRadButtonElement.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pasteRadButtonElement.TextImageRelation = TextImageRelation.Overlay;
            this.pasteRadButtonElement.ToolTipText = "粘贴按钮";
            this.pasteRadButtonElement.Click += new System.EventHandler(this.pasteRadButtonElement_Click);
            // 
            // pasteRadButtonElement2
            // 
            this.pasteRadButtonElement2.CanFocus = true;
            this.pasteRadButtonElement2.Class = "RibbonBarButtonElement";
            this.pasteRadButtonElement2.Image = global::ECellDesigner.Properties.Resources.dropdown3;
            this.pasteRadButtonElement2.Text = "粘贴";
            this.pasteRadButtonElement2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pasteRadButtonElement2.TextImageRelation = TextImageRelation.TextAboveImage;
            this.pasteRadButtonElement2.ToolTipText = "粘贴下拉";
            this.pasteRadButtonElement2.Click += new System.EventHandler(this.pasteRadButtonElement2_Click);
            // 
            // radRibbonBarButtonGroup2
            // 
            this.radRibbonBarButtonGroup2.Items.AddRange(new RadItem[] {
            this.cutRadButtonElement,
            this.copyRadButtonElement,
            this.formatBrushRadButtonElement});
            this.radRibbonBarButtonGroup2.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup2.Padding = new Padding(1);
            this.radRibbonBarButtonGroup2.ShowBackColor = false;
            this.radRibbonBarButtonGroup2.ShowBorder = false;
            this.radRibbonBarButtonGroup2.Text = "radRibbonBarButtonGroup2";
            // 
            // cutRadButtonElement
            // 
            this.cutRadButtonElement.CanFocus = true;
            this.cutRadButtonElement.Class = "RibbonBarButtonElement";
            this.cutRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.cutRadButtonElement.Image = global::ECellDesigner.Properties.Resources.cut;
            this.cutRadButtonElement.Text = "剪切";
            this.cutRadButtonElement.ToolTipText = "剪切";
            this.cutRadButtonElement.Click += new System.EventHandler(this.cutRadButtonElement_Click);
            // 
            // copyRadButtonElement
            // 
            this.copyRadButtonElement.CanFocus = true;
            this.copyRadButtonElement.Class = "RibbonBarButtonElement";
            this.copyRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.copyRadButtonElement.Image = global::ECellDesigner.Properties.Resources.copy;
            this.copyRadButtonElement.Text = "复制";
            this.copyRadButtonElement.ToolTipText = "复制";
            this.copyRadButtonElement.Click += new System.EventHandler(this.copyRadButtonElement_Click);
            // 
            // formatBrushRadButtonElement
            // 
            this.formatBrushRadButtonElement.CanFocus = true;
            this.formatBrushRadButtonElement.Class = "RibbonBarButtonElement";
            this.formatBrushRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.formatBrushRadButtonElement.Image = global::ECellDesigner.Properties.Resources.format;
            this.formatBrushRadButtonElement.IsChecked = false;
            this.formatBrushRadButtonElement.ShowBorder = false;
            this.formatBrushRadButtonElement.Text = "radToggleButtonElement1";
            this.formatBrushRadButtonElement.ToolTipText = "格式刷";
            this.formatBrushRadButtonElement.Click += new System.EventHandler(this.formatBrushRadButtonElement_Click);
            // 
            // radRibbonBarChunk2
            // 
            this.radRibbonBarChunk2.Items.AddRange(new RadItem[] {
            this.radRibbonBarButtonGroup3});
            this.radRibbonBarChunk2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk2.Text = "字体";
            this.radRibbonBarChunk2.ToolTipText = "字体";
            // 
            // radRibbonBarButtonGroup3
            // 
            this.radRibbonBarButtonGroup3.Items.AddRange(new RadItem[] {
            this.radRibbonBarButtonGroup4,
            this.radRibbonBarButtonGroup5});
            this.radRibbonBarButtonGroup3.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup3.ShowBackColor = false;
            this.radRibbonBarButtonGroup3.ShowBorder = false;
            this.radRibbonBarButtonGroup3.Text = "radRibbonBarButtonGroup3";
            // 
            // radRibbonBarButtonGroup4
            // 
            this.radRibbonBarButtonGroup4.Items.AddRange(new RadItem[] {
            this.fontRadComboBoxElement,
            this.fontSizeRadComboBoxElement,
            this.radRibbonBarButtonGroup9});
            this.radRibbonBarButtonGroup4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup4.Padding = new Padding(0, 6, 1, 6);
            this.radRibbonBarButtonGroup4.ShowBackColor = false;
            this.radRibbonBarButtonGroup4.ShowBorder = false;
            this.radRibbonBarButtonGroup4.Text = "radRibbonBarButtonGroup4";
            // 
            // fontRadComboBoxElement
            // 
            this.fontRadComboBoxElement.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.fontRadComboBoxElement.ArrowButtonMinWidth = 16;
            this.fontRadComboBoxElement.AutoCompleteMode = AutoCompleteMode.None;
            this.fontRadComboBoxElement.AutoSize = false;
            this.fontRadComboBoxElement.Bounds = new Rectangle(0, 0, 140, 20);
            this.fontRadComboBoxElement.DropDownSizingMode = ((SizingMode)((SizingMode.UpDown | SizingMode.RightBottom)));
            this.fontRadComboBoxElement.DropDownStyle = RadDropDownStyle.DropDownList;
            this.fontRadComboBoxElement.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.fontRadComboBoxElement.MaxLength = 32767;
            this.fontRadComboBoxElement.MaxSize = new System.Drawing.Size(140, 0);
            this.fontRadComboBoxElement.MinSize = new System.Drawing.Size(140, 0);
            this.fontRadComboBoxElement.ToolTipText = "字体";
            this.fontRadComboBoxElement.SelectedIndexChanged += new System.EventHandler(this.fontRadComboBoxElement_SelectedIndexChanged);
            // 
            // fontSizeRadComboBoxElement
            // 
            this.fontSizeRadComboBoxElement.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.fontSizeRadComboBoxElement.ArrowButtonMinWidth = 16;
            this.fontSizeRadComboBoxElement.AutoCompleteMode = AutoCompleteMode.None;
            this.fontSizeRadComboBoxElement.AutoSize = false;
            this.fontSizeRadComboBoxElement.Bounds = new Rectangle(140, 0, 40, 20);
            this.fontSizeRadComboBoxElement.DropDownSizingMode = ((SizingMode)((SizingMode.UpDown | SizingMode.RightBottom)));
            this.fontSizeRadComboBoxElement.Margin = new System.Windows.Forms.Padding(2);
            this.fontSizeRadComboBoxElement.MaxLength = 32767;
            this.fontSizeRadComboBoxElement.MaxSize = new System.Drawing.Size(140, 0);
            this.fontSizeRadComboBoxElement.MinSize = new System.Drawing.Size(140, 0);
            this.fontSizeRadComboBoxElement.ToolTipText = "字号";
            this.fontSizeRadComboBoxElement.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fontSizeRadComboBoxElement_KeyDown);
            this.fontSizeRadComboBoxElement.TextChanging += new TextChangingEventHandler(this.fontSizeRadComboBoxElement_TextChanging);
            this.fontSizeRadComboBoxElement.LostMouseCapture += new System.Windows.Forms.MouseEventHandler(this.fontSizeRadComboBoxElement_LostMouseCapture);
            this.fontSizeRadComboBoxElement.SelectedIndexChanged += new System.EventHandler(this.fontSizeRadComboBoxElement_SelectedIndexChanged);
            // 
            // radRibbonBarButtonGroup9
            // 
            this.radRibbonBarButtonGroup9.Items.AddRange(new RadItem[] {
            this.increaseFontSizeRadButtonElement,
            this.decreaseFontSizeRadButtonElement});
            this.radRibbonBarButtonGroup9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup9.ShowBackColor = true;
            this.radRibbonBarButtonGroup9.ShowBorder = true;
            this.radRibbonBarButtonGroup9.Text = "radRibbonBarButtonGroup9";
            // 
            // increaseFontSizeRadButtonElement
            // 
            this.increaseFontSizeRadButtonElement.CanFocus = true;
            this.increaseFontSizeRadButtonElement.Class = "ButtonElement";
            this.increaseFontSizeRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.increaseFontSizeRadButtonElement.Image = global::ECellDesigner.Properties.Resources.fontsize1;
            this.increaseFontSizeRadButtonElement.ShowBorder = false;
            this.increaseFontSizeRadButtonElement.Text = "radButtonElement7";
            this.increaseFontSizeRadButtonElement.ToolTipText = "增加字号";
            this.increaseFontSizeRadButtonElement.Click += new System.EventHandler(this.increaseFontSizeRadButtonElement_Click);
            // 
            // decreaseFontSizeRadButtonElement
            // 
            this.decreaseFontSizeRadButtonElement.CanFocus = true;
            this.decreaseFontSizeRadButtonElement.Class = "ButtonElement";
            this.decreaseFontSizeRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.decreaseFontSizeRadButtonElement.Image = global::ECellDesigner.Properties.Resources.fontsize2;
            this.decreaseFontSizeRadButtonElement.ShowBorder = false;
            this.decreaseFontSizeRadButtonElement.Text = "radButtonElement8";
            this.decreaseFontSizeRadButtonElement.ToolTipText = "减小字号";
            this.decreaseFontSizeRadButtonElement.Click += new System.EventHandler(this.decreaseFontSizeRadButtonElement_Click);
            // 
            // radRibbonBarButtonGroup5
            // 
            this.radRibbonBarButtonGroup5.Items.AddRange(new RadItem[] {
            this.radRibbonBarButtonGroup6,
            this.radRibbonBarButtonGroup7,
            this.radRibbonBarButtonGroup8});
            this.radRibbonBarButtonGroup5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup5.Padding = new Padding(0, 6, 1, 6);
            this.radRibbonBarButtonGroup5.ShowBackColor = false;
            this.radRibbonBarButtonGroup5.ShowBorder = false;
            this.radRibbonBarButtonGroup5.Text = "radRibbonBarButtonGroup5";
            // 
            // radRibbonBarButtonGroup6
            // 
            this.radRibbonBarButtonGroup6.Items.AddRange(new RadItem[] {
            this.fontBoldRadButtonElement,
            this.fontItalicRadButtonElement,
            this.fontUnderlineRadButtonElement,
            this.fontStrikethroughRadButtonElement});
            this.radRibbonBarButtonGroup6.Margin = new Padding(0, 0, 2, 0);
            this.radRibbonBarButtonGroup6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup6.Padding = new Padding(1);
            this.radRibbonBarButtonGroup6.ShowBackColor = true;
            this.radRibbonBarButtonGroup6.ShowBorder = true;
            this.radRibbonBarButtonGroup6.Text = "radRibbonBarButtonGroup6";
            // 
            // fontBoldRadButtonElement
            // 
            this.fontBoldRadButtonElement.CanFocus = true;
            this.fontBoldRadButtonElement.Class = "ButtonElement";
            this.fontBoldRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.fontBoldRadButtonElement.Image = global::ECellDesigner.Properties.Resources.fontB;
            this.fontBoldRadButtonElement.IsChecked = false;
            this.fontBoldRadButtonElement.ShowBorder = false;
            this.fontBoldRadButtonElement.Text = "radButtonElement2";
            this.fontBoldRadButtonElement.ToolTipText = "粗体";
            this.fontBoldRadButtonElement.Click += new System.EventHandler(this.fontBoldRadButtonElement_Click);
            // 
            // fontItalicRadButtonElement
            // 
            this.fontItalicRadButtonElement.CanFocus = true;
            this.fontItalicRadButtonElement.Class = "ButtonElement";
            this.fontItalicRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.fontItalicRadButtonElement.Image = global::ECellDesigner.Properties.Resources.fontI;
            this.fontItalicRadButtonElement.IsChecked = false;
            this.fontItalicRadButtonElement.ShowBorder = false;
            this.fontItalicRadButtonElement.Text = "radButtonElement3";
            this.fontItalicRadButtonElement.ToolTipText = "斜体";
            this.fontItalicRadButtonElement.Click += new System.EventHandler(this.fontItalicRadButtonElement_Click);
            // 
            // fontUnderlineRadButtonElement
            // 
            this.fontUnderlineRadButtonElement.CanFocus = true;
            this.fontUnderlineRadButtonElement.Class = "ButtonElement";
            this.fontUnderlineRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.fontUnderlineRadButtonElement.Image = global::ECellDesigner.Properties.Resources.fontU;
            this.fontUnderlineRadButtonElement.IsChecked = false;
            this.fontUnderlineRadButtonElement.ShowBorder = false;
            this.fontUnderlineRadButtonElement.Text = "radButtonElement4";
            this.fontUnderlineRadButtonElement.ToolTipText = "下划线";
            this.fontUnderlineRadButtonElement.Click += new System.EventHandler(this.fontUnderlineRadButtonElement_Click);
            // 
            // fontStrikethroughRadButtonElement
            // 
            this.fontStrikethroughRadButtonElement.CanFocus = true;
            this.fontStrikethroughRadButtonElement.Class = "ButtonElement";
            this.fontStrikethroughRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.fontStrikethroughRadButtonElement.Image = global::ECellDesigner.Properties.Resources.fonts;
            this.fontStrikethroughRadButtonElement.IsChecked = false;
            this.fontStrikethroughRadButtonElement.ShowBorder = false;
            this.fontStrikethroughRadButtonElement.Text = "radButtonElement2";
            this.fontStrikethroughRadButtonElement.ToolTipText = "删除线";
            this.fontStrikethroughRadButtonElement.Click += new System.EventHandler(this.fontStrikethroughRadButtonElement_Click);
            // 
            // radRibbonBarButtonGroup7
            // 
            this.radRibbonBarButtonGroup7.Items.AddRange(new RadItem[] {
            this.gridRadButtonElement,
            this.gridRadButtonElement2});
            this.radRibbonBarButtonGroup7.Margin = new Padding(2, 0, 2, 0);
            this.radRibbonBarButtonGroup7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup7.Padding = new Padding(0, 1, 0, 1);
            this.radRibbonBarButtonGroup7.ShowBackColor = true;
            this.radRibbonBarButtonGroup7.ShowBorder = true;
            this.radRibbonBarButtonGroup7.Text = "radRibbonBarButtonGroup7";
            // 
            // gridRadButtonElement
            // 
            this.gridRadButtonElement.CanFocus = true;
            this.gridRadButtonElement.Class = "ButtonElement";
            this.gridRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.gridRadButtonElement.Image = global::ECellDesigner.Properties.Resources.grido;
            this.gridRadButtonElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridRadButtonElement.ShowBorder = false;
            this.gridRadButtonElement.Tag = "grido";
            this.gridRadButtonElement.Text = "radImageButtonElement1";
            this.gridRadButtonElement.ToolTipText = "边框线";
            this.gridRadButtonElement.Click += new System.EventHandler(this.gridRadButtonElement_Click);
            // 
            // gridRadButtonElement2
            // 
            this.gridRadButtonElement2.CanFocus = true;
            this.gridRadButtonElement2.Class = "ButtonElement";
            this.gridRadButtonElement2.DisplayStyle = DisplayStyle.Image;
            this.gridRadButtonElement2.Image = global::ECellDesigner.Properties.Resources.dropdown12_22;
            this.gridRadButtonElement2.ShowBorder = false;
            this.gridRadButtonElement2.Text = "radButtonElement16";
            this.gridRadButtonElement2.ToolTipText = "边框线下拉";
            this.gridRadButtonElement2.Click += new System.EventHandler(this.gridRadButtonElement2_Click);
            // 
            // radRibbonBarButtonGroup8
            // 
            this.radRibbonBarButtonGroup8.Items.AddRange(new RadItem[] {
            this.bkColorRadButtonElement,
            this.bkColorRadButtonElement2,
            this.fontColorRadButtonElement,
            this.fontColorRadButtonElement2});
            this.radRibbonBarButtonGroup8.Margin = new Padding(2, 0, 2, 0);
            this.radRibbonBarButtonGroup8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup8.Padding = new Padding(0, 1, 0, 1);
            this.radRibbonBarButtonGroup8.ShowBackColor = true;
            this.radRibbonBarButtonGroup8.ShowBorder = true;
            this.radRibbonBarButtonGroup8.Text = "radRibbonBarButtonGroup8";
            // 
            // bkColorRadButtonElement
            // 
            this.bkColorRadButtonElement.CanFocus = true;
            this.bkColorRadButtonElement.Class = "ButtonElement";
            this.bkColorRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.bkColorRadButtonElement.Image = global::ECellDesigner.Properties.Resources.fontBKColor;
            this.bkColorRadButtonElement.ShowBorder = false;
            this.bkColorRadButtonElement.Text = "radButtonElement5";
            this.bkColorRadButtonElement.ToolTipText = "填充颜色";
            this.bkColorRadButtonElement.Click += new System.EventHandler(this.bkColorRadButtonElement_Click);
            // 
            // bkColorRadButtonElement2
            // 
            this.bkColorRadButtonElement2.CanFocus = true;
            this.bkColorRadButtonElement2.Class = "ButtonElement";
            this.bkColorRadButtonElement2.DisplayStyle = DisplayStyle.Image;
            this.bkColorRadButtonElement2.Image = global::ECellDesigner.Properties.Resources.dropdown12_22;
            this.bkColorRadButtonElement2.ShowBorder = false;
            this.bkColorRadButtonElement2.Text = "radButtonElement16";
            this.bkColorRadButtonElement2.ToolTipText = "填充颜色下拉";
            this.bkColorRadButtonElement2.Click += new System.EventHandler(this.bkColorRadButtonElement2_Click);
            // 
            // fontColorRadButtonElement
            // 
            this.fontColorRadButtonElement.CanFocus = true;
            this.fontColorRadButtonElement.Class = "ButtonElement";
            this.fontColorRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.fontColorRadButtonElement.Image = global::ECellDesigner.Properties.Resources.fontColor;
            this.fontColorRadButtonElement.ShowBorder = false;
            this.fontColorRadButtonElement.Text = "radButtonElement6";
            this.fontColorRadButtonElement.ToolTipText = "字体颜色";
            this.fontColorRadButtonElement.Click += new System.EventHandler(this.fontColorRadButtonElement_Click);
            // 
            // fontColorRadButtonElement2
            // 
            this.fontColorRadButtonElement2.CanFocus = true;
            this.fontColorRadButtonElement2.Class = "ButtonElement";
            this.fontColorRadButtonElement2.DisplayStyle = DisplayStyle.Image;
            this.fontColorRadButtonElement2.Image = global::ECellDesigner.Properties.Resources.dropdown12_22;
            this.fontColorRadButtonElement2.ShowBorder = false;
            this.fontColorRadButtonElement2.Text = "radButtonElement16";
            this.fontColorRadButtonElement2.ToolTipText = "字体颜色下拉";
            this.fontColorRadButtonElement2.Click += new System.EventHandler(this.fontColorRadButtonElement2_Click);
            // 
            // radRibbonBarChunk3
            // 
            this.radRibbonBarChunk3.Items.AddRange(new RadItem[] {
            this.radRibbonBarButtonGroup10,
            this.radButtonElement13,
            this.radRibbonBarButtonGroup13});
            this.radRibbonBarChunk3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk3.Text = "对齐方式";
            this.radRibbonBarChunk3.ToolTipText = "对齐方式";
            // 
            // radRibbonBarButtonGroup10
            // 
            this.radRibbonBarButtonGroup10.Items.AddRange(new RadItem[] {
            this.radRibbonBarButtonGroup11,
            this.radRibbonBarButtonGroup12});
            this.radRibbonBarButtonGroup10.Margin = new Padding(0, 0, 0, 2);
            this.radRibbonBarButtonGroup10.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup10.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup10.Padding = new Padding(0, 0, 1, 0);
            this.radRibbonBarButtonGroup10.ShowBackColor = false;
            this.radRibbonBarButtonGroup10.ShowBorder = false;
            this.radRibbonBarButtonGroup10.Text = "radRibbonBarButtonGroup10";
            // 
            // radRibbonBarButtonGroup11
            // 
            this.radRibbonBarButtonGroup11.Items.AddRange(new RadItem[] {
            this.topAlignRadButtonElement,
            this.vmidAlignRadButtonElement,
            this.bottomAlignRadButtonElement});
            this.radRibbonBarButtonGroup11.Margin = new Padding(0, 6, 1, 6);
            this.radRibbonBarButtonGroup11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup11.ShowBackColor = true;
            this.radRibbonBarButtonGroup11.ShowBorder = true;
            this.radRibbonBarButtonGroup11.Text = "radRibbonBarButtonGroup11";
            // 
            // topAlignRadButtonElement
            // 
            this.topAlignRadButtonElement.CanFocus = true;
            this.topAlignRadButtonElement.Class = "ButtonElement";
            this.topAlignRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.topAlignRadButtonElement.Image = global::ECellDesigner.Properties.Resources.align1v;
            this.topAlignRadButtonElement.IsChecked = false;
            this.topAlignRadButtonElement.ShowBorder = false;
            this.topAlignRadButtonElement.Text = "radButtonElement5";
            this.topAlignRadButtonElement.ToolTipText = "顶端对齐";
            this.topAlignRadButtonElement.Click += new System.EventHandler(this.AlignRadButtonElement_click);
            // 
            // vmidAlignRadButtonElement
            // 
            this.vmidAlignRadButtonElement.CanFocus = true;
            this.vmidAlignRadButtonElement.Class = "ButtonElement";
            this.vmidAlignRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.vmidAlignRadButtonElement.Image = global::ECellDesigner.Properties.Resources.align2v;
            this.vmidAlignRadButtonElement.IsChecked = false;
            this.vmidAlignRadButtonElement.ShowBorder = false;
            this.vmidAlignRadButtonElement.Text = "radButtonElement6";
            this.vmidAlignRadButtonElement.ToolTipText = "垂直居中对齐";
            this.vmidAlignRadButtonElement.Click += new System.EventHandler(this.AlignRadButtonElement_click);
            // 
            // bottomAlignRadButtonElement
            // 
            this.bottomAlignRadButtonElement.CanFocus = true;
            this.bottomAlignRadButtonElement.Class = "ButtonElement";
            this.bottomAlignRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.bottomAlignRadButtonElement.Image = global::ECellDesigner.Properties.Resources.align3v;
            this.bottomAlignRadButtonElement.IsChecked = false;
            this.bottomAlignRadButtonElement.ShowBorder = false;
            this.bottomAlignRadButtonElement.Text = "radButtonElement9";
            this.bottomAlignRadButtonElement.ToolTipText = "底端对齐";
            this.bottomAlignRadButtonElement.Click += new System.EventHandler(this.AlignRadButtonElement_click);
            // 
            // radRibbonBarButtonGroup12
            // 
            this.radRibbonBarButtonGroup12.Items.AddRange(new RadItem[] {
            this.leftAlignRadButtonElement,
            this.hmidAlignRadButtonElement,
            this.rightAlignRadButtonElement});
            this.radRibbonBarButtonGroup12.Margin = new Padding(0, 6, 1, 6);
            this.radRibbonBarButtonGroup12.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup12.ShowBackColor = true;
            this.radRibbonBarButtonGroup12.ShowBorder = true;
            this.radRibbonBarButtonGroup12.Text = "radRibbonBarButtonGroup12";
            // 
            // leftAlignRadButtonElement
            // 
            this.leftAlignRadButtonElement.CanFocus = true;
            this.leftAlignRadButtonElement.Class = "ButtonElement";
            this.leftAlignRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.leftAlignRadButtonElement.Image = global::ECellDesigner.Properties.Resources.align1h;
            this.leftAlignRadButtonElement.IsChecked = false;
            this.leftAlignRadButtonElement.ShowBorder = false;
            this.leftAlignRadButtonElement.Text = "radButtonElement10";
            this.leftAlignRadButtonElement.ToolTipText = "左对齐";
            this.leftAlignRadButtonElement.Click += new System.EventHandler(this.AlignRadButtonElement_click);
            // 
            // hmidAlignRadButtonElement
            // 
            this.hmidAlignRadButtonElement.CanFocus = true;
            this.hmidAlignRadButtonElement.Class = "ButtonElement";
            this.hmidAlignRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.hmidAlignRadButtonElement.Image = global::ECellDesigner.Properties.Resources.align2h;
            this.hmidAlignRadButtonElement.IsChecked = false;
            this.hmidAlignRadButtonElement.ShowBorder = false;
            this.hmidAlignRadButtonElement.Text = "radButtonElement11";
            this.hmidAlignRadButtonElement.ToolTipText = "居中";
            this.hmidAlignRadButtonElement.Click += new System.EventHandler(this.AlignRadButtonElement_click);
            // 
            // rightAlignRadButtonElement
            // 
            this.rightAlignRadButtonElement.CanFocus = true;
            this.rightAlignRadButtonElement.Class = "ButtonElement";
            this.rightAlignRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.rightAlignRadButtonElement.Image = global::ECellDesigner.Properties.Resources.align3h;
            this.rightAlignRadButtonElement.IsChecked = false;
            this.rightAlignRadButtonElement.ShowBorder = false;
            this.rightAlignRadButtonElement.Text = "radButtonElement12";
            this.rightAlignRadButtonElement.ToolTipText = "右对齐";
            this.rightAlignRadButtonElement.Click += new System.EventHandler(this.AlignRadButtonElement_click);
            // 
            // radButtonElement13
            // 
            this.radButtonElement13.CanFocus = true;
            this.radButtonElement13.Class = "RibbonBarButtonElement";
            this.radButtonElement13.DisplayStyle = DisplayStyle.Image;
            this.radButtonElement13.Enabled = false;
            this.radButtonElement13.Image = global::ECellDesigner.Properties.Resources.separator;
            this.radButtonElement13.Text = "radButtonElement13";
            // 
            // radRibbonBarButtonGroup13
            // 
            this.radRibbonBarButtonGroup13.Items.AddRange(new RadItem[] {
            this.autoEnterRadButtonElement,
            this.radRibbonBarButtonGroup14});
            this.radRibbonBarButtonGroup13.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup13.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup13.Padding = new Padding(1);
            this.radRibbonBarButtonGroup13.ShowBackColor = false;
            this.radRibbonBarButtonGroup13.ShowBorder = false;
            this.radRibbonBarButtonGroup13.Text = "radRibbonBarButtonGroup13";
            // 
            // autoEnterRadButtonElement
            // 
            this.autoEnterRadButtonElement.CanFocus = true;
            this.autoEnterRadButtonElement.Class = "RibbonBarButtonElement";
            this.autoEnterRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.autoEnterRadButtonElement.Image = global::ECellDesigner.Properties.Resources.autoEnter;
            this.autoEnterRadButtonElement.IsChecked = false;
            this.autoEnterRadButtonElement.Margin = new Padding(0, 6, 0, 6);
            this.autoEnterRadButtonElement.ShowBorder = false;
            this.autoEnterRadButtonElement.Text = "radButtonElement15";
            this.autoEnterRadButtonElement.ToolTipText = "自动换行";
            this.autoEnterRadButtonElement.Click += new System.EventHandler(this.autoEnterRadButtonElement_Click);
            // 
            // radRibbonBarButtonGroup14
            // 
            this.radRibbonBarButtonGroup14.Items.AddRange(new RadItem[] {
            this.mergeAndMidRadButtonElement,
            this.mergeAndMidRadButtonElement2});
            this.radRibbonBarButtonGroup14.Margin = new Padding(0, 5, 0, 6);
            this.radRibbonBarButtonGroup14.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup14.ShowBackColor = true;
            this.radRibbonBarButtonGroup14.ShowBorder = true;
            this.radRibbonBarButtonGroup14.Text = "radRibbonBarButtonGroup14";
            // 
            // mergeAndMidRadButtonElement
            // 
            this.mergeAndMidRadButtonElement.CanFocus = true;
            this.mergeAndMidRadButtonElement.Class = "ButtonElement";
            this.mergeAndMidRadButtonElement.DisplayStyle = DisplayStyle.Image;
            this.mergeAndMidRadButtonElement.Image = global::ECellDesigner.Properties.Resources.merge_mid;
            this.mergeAndMidRadButtonElement.IsChecked = false;
            this.mergeAndMidRadButtonElement.ShowBorder = false;
            this.mergeAndMidRadButtonElement.Text = "radButtonElement14";
            this.mergeAndMidRadButtonElement.ToolTipText = "合并";
            this.mergeAndMidRadButtonElement.Click += new System.EventHandler(this.mergeAndMidRadButtonElement_Click);
            // 
            // mergeAndMidRadButtonElement2
            // 
            this.mergeAndMidRadButtonElement2.CanFocus = true;
            this.mergeAndMidRadButtonElement2.Class = "ButtonElement";
            this.mergeAndMidRadButtonElement2.DisplayStyle = DisplayStyle.Image;
            this.mergeAndMidRadButtonElement2.Image = global::ECellDesigner.Properties.Resources.dropdown12_22;
            this.mergeAndMidRadButtonElement2.ShowBorder = false;
            this.mergeAndMidRadButtonElement2.Text = "radButtonElement16";
            this.mergeAndMidRadButtonElement2.ToolTipText = "合并下拉";
            this.mergeAndMidRadButtonElement2.Click += new System.EventHandler(this.mergeAndMidRadButtonElement2_Click);
            // 
            // radRibbonBarChunk4
            // 
            this.radRibbonBarChunk4.Items.AddRange(new RadItem[] {
            this.radRibbonBarButtonGroup15,
            this.radRibbonBarButtonGroup109});
            this.radRibbonBarChunk4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk4.Text = "单元格格式";
            this.radRibbonBarChunk4.ToolTipText = "单元格格式";
            // 
            // radRibbonBarButtonGroup15
            // 
            this.radRibbonBarButtonGroup15.Items.AddRange(new RadItem[] {
            this.radRibbonBarButtonGroup16,
            this.radRibbonBarButtonGroup17});
            this.radRibbonBarButtonGroup15.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup15.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup15.Padding = new Padding(0, 0, 0, 1);
            this.radRibbonBarButtonGroup15.ShowBackColor = false;
            this.radRibbonBarButtonGroup15.ShowBorder = false;
            this.radRibbonBarButtonGroup15.Text = "radRibbonBarButtonGroup15";
            // 
            // radRibbonBarButtonGroup16
            // 
            this.radRibbonBarButtonGroup16.Items.AddRange(new RadItem[] {
            this.primaryFormatComboBoxElement,
            this.radRibbonBarButtonGroup18});
            this.radRibbonBarButtonGroup16.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup16.Padding = new Padding(0, 6, 1, 6);
            this.radRibbonBarButtonGroup16.ShowBackColor = false;
            this.radRibbonBarButtonGroup16.ShowBorder = false;
            this.radRibbonBarButtonGroup16.Text = "radRibbonBarButtonGroup16";
            // 
            // primaryFormatComboBoxElement
            // 
            this.primaryFormatComboBoxElement.ArrowButtonMinWidth = 16;
            this.primaryFormatComboBoxElement.AutoCompleteMode = AutoCompleteMode.None;
            this.primaryFormatComboBoxElement.AutoSize = false;
            this.primaryFormatComboBoxElement.Bounds = new Rectangle(0, 0, 80, 20);
            this.primaryFormatComboBoxElement.DropDownHeight = 600;
            this.primaryFormatComboBoxElement.DropDownSizingMode = ((SizingMode)((SizingMode.UpDown | SizingMode.RightBottom)));
            this.primaryFormatComboBoxElement.DropDownStyle = RadDropDownStyle.DropDownList;
            this.primaryFormatComboBoxElement.DropDownWidth = 200;
            this.primaryFormatComboBoxElement.Items.AddRange(new RadItem[] {
            this.radComboBoxItem16,
            this.radComboBoxItem8,
            this.radComboBoxItem1,
            this.radComboBoxItem2,
            this.radComboBoxItem3,
            this.radComboBoxItem4,
            this.radComboBoxItem5,
            this.radComboBoxItem6,
            this.radComboBoxItem7,
            this.radComboBoxItem9,
            this.radComboBoxItem10,
            this.radComboBoxItem11,
            this.radComboBoxItem12,
            this.radComboBoxItem13,
            this.radComboBoxItem14,
            this.radComboBoxItem15,
            this.radComboBoxItem67});
            this.primaryFormatComboBoxElement.Margin = new Padding(0, 2, 2, 2);
            this.primaryFormatComboBoxElement.MaxLength = 32767;
            this.primaryFormatComboBoxElement.MaxSize = new System.Drawing.Size(140, 0);
            this.primaryFormatComboBoxElement.MinSize = new System.Drawing.Size(140, 0);
            this.primaryFormatComboBoxElement.Text = "常规";
            this.primaryFormatComboBoxElement.ToolTipText = "主格式";
            this.primaryFormatComboBoxElement.SelectedIndexChanged += new System.EventHandler(this.primaryFormatComboBoxElement_SelectedIndexChanged);
            // 
            // radComboBoxItem16
            // 
            this.radComboBoxItem16.CanFocus = false;
            this.radComboBoxItem16.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem16.Image = global::ECellDesigner.Properties.Resources.routine;
            this.radComboBoxItem16.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem16.Text = "常规";
            this.radComboBoxItem16.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem8
            // 
            this.radComboBoxItem8.CanFocus = false;
            this.radComboBoxItem8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem8.Image = global::ECellDesigner.Properties.Resources.text;
            this.radComboBoxItem8.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem8.Text = "文本";
            this.radComboBoxItem8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem1
            // 
            this.radComboBoxItem1.CanFocus = false;
            this.radComboBoxItem1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem1.Image = global::ECellDesigner.Properties.Resources.number;
            this.radComboBoxItem1.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem1.Text = "数字";
            this.radComboBoxItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem2
            // 
            this.radComboBoxItem2.CanFocus = false;
            this.radComboBoxItem2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem2.Image = global::ECellDesigner.Properties.Resources.currency;
            this.radComboBoxItem2.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem2.Text = "货币";
            this.radComboBoxItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem3
            // 
            this.radComboBoxItem3.CanFocus = false;
            this.radComboBoxItem3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem3.Image = global::ECellDesigner.Properties.Resources.date;
            this.radComboBoxItem3.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem3.Text = "短日期";
            this.radComboBoxItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem4
            // 
            this.radComboBoxItem4.CanFocus = false;
            this.radComboBoxItem4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem4.Image = global::ECellDesigner.Properties.Resources.date;
            this.radComboBoxItem4.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem4.Text = "长日期";
            this.radComboBoxItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem5
            // 
            this.radComboBoxItem5.CanFocus = false;
            this.radComboBoxItem5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem5.Image = global::ECellDesigner.Properties.Resources.time;
            this.radComboBoxItem5.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem5.Text = "时间";
            this.radComboBoxItem5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem6
            // 
            this.radComboBoxItem6.CanFocus = false;
            this.radComboBoxItem6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem6.Image = global::ECellDesigner.Properties.Resources.percent;
            this.radComboBoxItem6.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem6.Text = "百分比";
            this.radComboBoxItem6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem7
            // 
            this.radComboBoxItem7.CanFocus = false;
            this.radComboBoxItem7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem7.Image = global::ECellDesigner.Properties.Resources.science;
            this.radComboBoxItem7.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem7.Text = "科学计数";
            this.radComboBoxItem7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem9
            // 
            this.radComboBoxItem9.CanFocus = false;
            this.radComboBoxItem9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem9.Image = global::ECellDesigner.Properties.Resources.barcode;
            this.radComboBoxItem9.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem9.Text = "条形码框";
            this.radComboBoxItem9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem10
            // 
            this.radComboBoxItem10.CanFocus = false;
            this.radComboBoxItem10.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem10.Image = global::ECellDesigner.Properties.Resources.checkbox;
            this.radComboBoxItem10.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem10.Text = "检查框";
            this.radComboBoxItem10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem11
            // 
            this.radComboBoxItem11.CanFocus = false;
            this.radComboBoxItem11.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem11.Image = global::ECellDesigner.Properties.Resources.radio;
            this.radComboBoxItem11.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem11.Text = "单选框";
            this.radComboBoxItem11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem12
            // 
            this.radComboBoxItem12.CanFocus = false;
            this.radComboBoxItem12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem12.Image = global::ECellDesigner.Properties.Resources.combobox;
            this.radComboBoxItem12.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem12.Text = "下拉框";
            this.radComboBoxItem12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem13
            // 
            this.radComboBoxItem13.CanFocus = false;
            this.radComboBoxItem13.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem13.Image = global::ECellDesigner.Properties.Resources.autocode;
            this.radComboBoxItem13.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem13.Text = "自动编号";
            this.radComboBoxItem13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem14
            // 
            this.radComboBoxItem14.CanFocus = false;
            this.radComboBoxItem14.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem14.Image = global::ECellDesigner.Properties.Resources.pic;
            this.radComboBoxItem14.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem14.Text = "图片";
            this.radComboBoxItem14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem15
            // 
            this.radComboBoxItem15.CanFocus = false;
            this.radComboBoxItem15.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem15.Image = global::ECellDesigner.Properties.Resources.file;
            this.radComboBoxItem15.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem15.Text = "附件";
            this.radComboBoxItem15.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem67
            // 
            this.radComboBoxItem67.CanFocus = false;
            this.radComboBoxItem67.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem67.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem67.Image = global::ECellDesigner.Properties.Resources.longtext;
            this.radComboBoxItem67.OwnerComboElement = this.primaryFormatComboBoxElement;
            this.radComboBoxItem67.Text = "长文本";
            this.radComboBoxItem67.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radRibbonBarButtonGroup18
            // 
            this.radRibbonBarButtonGroup18.Items.AddRange(new RadItem[] {
            this.currencyRadButtonElement,
            this.currencyRadButtonElement2,
            this.percentRadButtonElement,
            this.commaRadButtonElement});
            this.radRibbonBarButtonGroup18.Orientation = System.Windows.Forms.Orientation.Horizontal;
        }
        #endregion
    }
}
