/*
 * Creates and configures ribbon items, menu items and format combo boxes, wiring their click
 * handlers.
 */
namespace ECellDesigner
{
    using Telerik.WinControls.UI;
    using Telerik.WinControls;
    using System.Drawing;
    
    
    public partial class MainForm
    {
        /// <summary>
        /// Calls BeginInit and SuspendLayout without matching EndInit or ResumeLayout here.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.contextualTabGroup7 = new Telerik.WinControls.UI.ContextualTabGroup();
            this.radBtnHelp = new Telerik.WinControls.UI.RadButton();
            this.saveButtonElement = new Telerik.WinControls.UI.RadButtonElement();
            this.undoButtonElement = new Telerik.WinControls.UI.RadButtonElement();
            this.redoButtonElement = new Telerik.WinControls.UI.RadButtonElement();
            // 
            // loginMenuItem
            // 
            this.loginMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            // 
            // logoutMenuItem
            // 
            this.logoutMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            // 
            // radMenuItem40
            // 
            this.radMenuItem40 = new Telerik.WinControls.UI.RadMenuItem();
            // 
            // radMenuItem71
            // 
            this.radMenuItem71 = new Telerik.WinControls.UI.RadMenuItem();
            // 
            // radMenuItem87
            // 
            this.radMenuItem87 = new Telerik.WinControls.UI.RadMenuItem();
            // 
            // radMenuSeparatorItem8
            // 
            this.radMenuSeparatorItem8 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            // 
            // radMenuItem86
            // 
            this.radMenuItem86 = new Telerik.WinControls.UI.RadMenuItem();
            // 
            // radMenuItem81
            // 
            this.radMenuItem81 = new Telerik.WinControls.UI.RadMenuItem();
            // 
            // radMenuSeparatorItem9
            // 
            this.radMenuSeparatorItem9 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            // 
            // radMenuItem27
            // 
            this.radMenuItem27 = new Telerik.WinControls.UI.RadMenuItem();
            // 
            // radMenuItem28
            // 
            this.radMenuItem28 = new Telerik.WinControls.UI.RadMenuItem();
            // 
            // radMenuSeparatorItem4
            // 
            this.radMenuSeparatorItem4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            // 
            // radMenuItem41
            // 
            this.radMenuItem41 = new Telerik.WinControls.UI.RadMenuItem();
            // 
            // fontColorDropDownMenu
            // 
            ((System.ComponentModel.ISupportInitialize)(this.fontColorDropDownMenu)).BeginInit();
            // 
            // bkColorDropDownMenu
            // 
            ((System.ComponentModel.ISupportInitialize)(this.bkColorDropDownMenu)).BeginInit();
            // 
            // gridDropDownMenu
            // 
            ((System.ComponentModel.ISupportInitialize)(this.gridDropDownMenu)).BeginInit();
            // 
            // gridColorDropDownMenu
            // 
            ((System.ComponentModel.ISupportInitialize)(this.gridColorDropDownMenu)).BeginInit();
            // 
            // dockingManager
            // 
            ((System.ComponentModel.ISupportInitialize)(this.dockingManager)).BeginInit();
            this.dockingManager.SuspendLayout();
            // 
            // pasteDropDownMenu
            // 
            ((System.ComponentModel.ISupportInitialize)(this.pasteDropDownMenu)).BeginInit();
            // 
            // commonFunctionDropDownMenu
            // 
            ((System.ComponentModel.ISupportInitialize)(this.commonFunctionDropDownMenu)).BeginInit();
            // 
            // radRibbonBar1
            // 
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).BeginInit();
            this.radRibbonBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radBtnHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // radRibbonBarChunk14
            // 
            this.radRibbonBarChunk14.Items.AddRange(new RadItem[] {
            this.radRibbonBarButtonGroup35});
            this.radRibbonBarChunk14.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk14.Text = "新建";
            this.radRibbonBarChunk14.ToolTipText = "新建";
            // 
            // radRibbonBarButtonGroup35
            // 
            this.radRibbonBarButtonGroup35.Items.AddRange(new RadItem[] {
            this.newBillButton,
            this.radButtonElement120,
            this.newCommonReportButtonElement,
            this.newComplexReportButton,
            this.radButtonElement121,
            this.newBaseDataButtonElement,
            this.newBaseDataButtonElement2,
            this.newBaseDataButtonElement3});
            this.radRibbonBarButtonGroup35.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup35.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup35.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup35.ShowBackColor = false;
            this.radRibbonBarButtonGroup35.ShowBorder = false;
            this.radRibbonBarButtonGroup35.Text = "radRibbonBarButtonGroup35";
            // 
            // newBillButton
            // 
            this.newBillButton.CanFocus = true;
            this.newBillButton.Class = "RibbonBarButtonElement";
            this.newBillButton.Image = global::ECellDesigner.Properties.Resources.bill_add;
            this.newBillButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.newBillButton.Text = "表单";
            this.newBillButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.newBillButton.ToolTipText = "表单";
            this.newBillButton.Click += new System.EventHandler(this.newBillButton_Click);
            // 
            // radButtonElement120
            // 
            this.radButtonElement120.CanFocus = true;
            this.radButtonElement120.Class = "RibbonBarButtonElement";
            this.radButtonElement120.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement120.Enabled = false;
            this.radButtonElement120.Image = global::ECellDesigner.Properties.Resources.separator;
            this.radButtonElement120.Text = "radButtonElement120";
            // 
            // newCommonReportButtonElement
            // 
            this.newCommonReportButtonElement.CanFocus = true;
            this.newCommonReportButtonElement.Class = "RibbonBarButtonElement";
            this.newCommonReportButtonElement.Image = global::ECellDesigner.Properties.Resources.report_ordinary_add;
            this.newCommonReportButtonElement.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.newCommonReportButtonElement.Text = "明细报表";
            this.newCommonReportButtonElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.newCommonReportButtonElement.ToolTipText = "明细报表";
            this.newCommonReportButtonElement.Click += new System.EventHandler(this.newCommonReportButtonElement_Click);
            // 
            // newComplexReportButton
            // 
            this.newComplexReportButton.CanFocus = true;
            this.newComplexReportButton.Class = "RibbonBarButtonElement";
            this.newComplexReportButton.Image = global::ECellDesigner.Properties.Resources.report_complax_add;
            this.newComplexReportButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.newComplexReportButton.Text = "统计报表";
            this.newComplexReportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.newComplexReportButton.ToolTipText = "统计报表";
            this.newComplexReportButton.Click += new System.EventHandler(this.newComplexReportButton_Click);
            // 
            // radButtonElement121
            // 
            this.radButtonElement121.CanFocus = true;
            this.radButtonElement121.Class = "RibbonBarButtonElement";
            this.radButtonElement121.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement121.Enabled = false;
            this.radButtonElement121.Image = global::ECellDesigner.Properties.Resources.separator;
            this.radButtonElement121.Text = "radButtonElement121";
            // 
            // newBaseDataButtonElement
            // 
            this.newBaseDataButtonElement.CanFocus = true;
            this.newBaseDataButtonElement.Class = "RibbonBarButtonElement";
            this.newBaseDataButtonElement.Image = global::ECellDesigner.Properties.Resources.basedata_list_add;
            this.newBaseDataButtonElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.newBaseDataButtonElement.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.newBaseDataButtonElement.Text = "列表型基础档案";
            this.newBaseDataButtonElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.newBaseDataButtonElement.ToolTipText = "列表型基础档案";
            this.newBaseDataButtonElement.Click += new System.EventHandler(this.newBaseDataButtonElement_Click);
            // 
            // newBaseDataButtonElement2
            // 
            this.newBaseDataButtonElement2.CanFocus = true;
            this.newBaseDataButtonElement2.Class = "RibbonBarButtonElement";
            this.newBaseDataButtonElement2.Image = global::ECellDesigner.Properties.Resources.basedata_tree_add;
            this.newBaseDataButtonElement2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.newBaseDataButtonElement2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.newBaseDataButtonElement2.Text = "层次型基础档案";
            this.newBaseDataButtonElement2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.newBaseDataButtonElement2.ToolTipText = "层次型基础档案";
            this.newBaseDataButtonElement2.Click += new System.EventHandler(this.newBaseDataButtonElement2_Click);
            // 
            // newBaseDataButtonElement3
            // 
            this.newBaseDataButtonElement3.CanFocus = true;
            this.newBaseDataButtonElement3.Class = "RibbonBarButtonElement";
            this.newBaseDataButtonElement3.Image = global::ECellDesigner.Properties.Resources.basedata_add3;
            this.newBaseDataButtonElement3.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.newBaseDataButtonElement3.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.newBaseDataButtonElement3.Text = "组合型基础档案";
            this.newBaseDataButtonElement3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.newBaseDataButtonElement3.ToolTipText = "组合型基础档案";
            this.newBaseDataButtonElement3.Click += new System.EventHandler(this.newBaseDataButtonElement3_Click);
            // 
            // radRibbonBarChunk64
            // 
            this.radRibbonBarChunk64.Items.AddRange(new RadItem[] {
            this.radButtonElement103,
            this.radButtonElement104,
            this.radButtonElement119});
            this.radRibbonBarChunk64.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk64.Text = "设置";
            this.radRibbonBarChunk64.ToolTipText = "设置";
            // 
            // radButtonElement103
            // 
            this.radButtonElement103.CanFocus = true;
            this.radButtonElement103.Class = "RibbonBarButtonElement";
            this.radButtonElement103.Image = global::ECellDesigner.Properties.Resources.code_rule;
            this.radButtonElement103.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.radButtonElement103.Text = "编码规则";
            this.radButtonElement103.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement103.ToolTipText = "编码规则";
            this.radButtonElement103.Click += new System.EventHandler(this.radButtonElement103_Click);
            // 
            // radButtonElement104
            // 
            this.radButtonElement104.CanFocus = true;
            this.radButtonElement104.Class = "RibbonBarButtonElement";
            this.radButtonElement104.Image = global::ECellDesigner.Properties.Resources.ref_business;
            this.radButtonElement104.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement104.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.radButtonElement104.Text = "数据规范";
            this.radButtonElement104.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement104.ToolTipText = "数据规范";
            this.radButtonElement104.Click += new System.EventHandler(this.radButtonElement104_Click);
            // 
            // radButtonElement119
            // 
            this.radButtonElement119.CanFocus = true;
            this.radButtonElement119.Class = "RibbonBarButtonElement";
            this.radButtonElement119.Image = global::ECellDesigner.Properties.Resources.view_manager;
            this.radButtonElement119.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.radButtonElement119.Text = "视图管理";
            this.radButtonElement119.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement119.ToolTipText = "视图管理";
            this.radButtonElement119.Click += new System.EventHandler(this.radButtonElement119_Click);
            // 
            // radRibbonBarChunk76
            // 
            this.radRibbonBarChunk76.Items.AddRange(new RadItem[] {
            this.radImageButtonElement5,
            this.radImageButtonElement6,
            this.radImageButtonElement7,
            this.radImageButtonElement8,
            this.radImageButtonElement9});
            this.radRibbonBarChunk76.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk76.Text = "数据源";
            // 
            // radImageButtonElement5
            // 
            this.radImageButtonElement5.CanFocus = true;
            this.radImageButtonElement5.Class = "RibbonBarButtonElement";
            this.radImageButtonElement5.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radImageButtonElement5.Enabled = false;
            this.radImageButtonElement5.Image = global::ECellDesigner.Properties.Resources.ds_conn;
            this.radImageButtonElement5.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radImageButtonElement5.Padding = new System.Windows.Forms.Padding(4, 4, 4, 5);
            this.radImageButtonElement5.Text = "连接";
            this.radImageButtonElement5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radImageButtonElement5.Click += new System.EventHandler(this.radImageButtonElement5_Click);
            // 
            // radImageButtonElement6
            // 
            this.radImageButtonElement6.CanFocus = true;
            this.radImageButtonElement6.Class = "RibbonBarButtonElement";
            this.radImageButtonElement6.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radImageButtonElement6.Enabled = false;
            this.radImageButtonElement6.Image = global::ECellDesigner.Properties.Resources.ds_unConn;
            this.radImageButtonElement6.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radImageButtonElement6.Padding = new System.Windows.Forms.Padding(4, 4, 4, 5);
            this.radImageButtonElement6.Text = "断开";
            this.radImageButtonElement6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radImageButtonElement6.Click += new System.EventHandler(this.radImageButtonElement6_Click);
            // 
            // radImageButtonElement7
            // 
            this.radImageButtonElement7.CanFocus = true;
            this.radImageButtonElement7.Class = "RibbonBarButtonElement";
            this.radImageButtonElement7.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radImageButtonElement7.Enabled = false;
            this.radImageButtonElement7.Image = global::ECellDesigner.Properties.Resources.ds_config;
            this.radImageButtonElement7.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radImageButtonElement7.Padding = new System.Windows.Forms.Padding(4, 4, 4, 5);
            this.radImageButtonElement7.Text = "设置";
            this.radImageButtonElement7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radImageButtonElement7.Click += new System.EventHandler(this.radImageButtonElement7_Click);
            // 
            // radImageButtonElement8
            // 
            this.radImageButtonElement8.CanFocus = true;
            this.radImageButtonElement8.Class = "RibbonBarButtonElement";
            this.radImageButtonElement8.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radImageButtonElement8.Image = global::ECellDesigner.Properties.Resources.separator;
            this.radImageButtonElement8.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radImageButtonElement8.Padding = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.radImageButtonElement8.Text = "radImageButtonElement8";
            // 
            // radImageButtonElement9
            // 
            this.radImageButtonElement9.CanFocus = true;
            this.radImageButtonElement9.Class = "RibbonBarButtonElement";
            this.radImageButtonElement9.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radImageButtonElement9.Image = global::ECellDesigner.Properties.Resources.chart_caky1;
            this.radImageButtonElement9.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radImageButtonElement9.Text = "数据接口管理";
            this.radImageButtonElement9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radImageButtonElement9.Click += new System.EventHandler(this.radImageButtonElement9_Click);
            // 
            // radRibbonBarChunk65
            // 
            this.radRibbonBarChunk65.Items.AddRange(new RadItem[] {
            this.radButtonElement105,
            this.radButtonElement107,
            this.radButtonElement106});
            this.radRibbonBarChunk65.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk65.Text = "设置";
            this.radRibbonBarChunk65.ToolTipText = "外部数据接口设置";
            // 
            // radButtonElement105
            // 
            this.radButtonElement105.CanFocus = true;
            this.radButtonElement105.Class = "RibbonBarButtonElement";
            this.radButtonElement105.Image = global::ECellDesigner.Properties.Resources.data_semantic_calc_item;
            this.radButtonElement105.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement105.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.radButtonElement105.Text = "数据表";
            this.radButtonElement105.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement105.ToolTipText = "数据语义与计算项";
            this.radButtonElement105.Click += new System.EventHandler(this.radButtonElement105_Click);
            // 
            // radButtonElement107
            // 
            this.radButtonElement107.CanFocus = true;
            this.radButtonElement107.Class = "RibbonBarButtonElement";
            this.radButtonElement107.Image = global::ECellDesigner.Properties.Resources.data_rule;
            this.radButtonElement107.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.radButtonElement107.Text = "数据规范";
            this.radButtonElement107.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement107.ToolTipText = "数据规范";
            this.radButtonElement107.Click += new System.EventHandler(this.radButtonElement107_Click);
            // 
            // radButtonElement106
            // 
            this.radButtonElement106.CanFocus = true;
            this.radButtonElement106.Class = "RibbonBarButtonElement";
            this.radButtonElement106.Image = global::ECellDesigner.Properties.Resources.relation_view;
            this.radButtonElement106.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.radButtonElement106.Text = "关系视图";
            this.radButtonElement106.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement106.ToolTipText = "关系视图";
            this.radButtonElement106.Click += new System.EventHandler(this.radButtonElement106_Click);
            // 
            // bpkStartTabItem
            // 
            this.bpkStartTabItem.CanFocus = true;
            this.bpkStartTabItem.Class = "TabItem";
            this.bpkStartTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;

            this.bpkStartTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.bpkStartTabItem.ContentPanel.Name = "";
            this.bpkStartTabItem.ContentPanel.TabIndex = 0;
            this.bpkStartTabItem.Text = "开始";
            this.bpkStartTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.bpkStartTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bpkStartTabItem.ToolTipText = "开始";
            // 
            // radRibbonBarChunk19
            // 
            this.radRibbonBarChunk19.Items.AddRange(new RadItem[] {
            this.radRibbonBarButtonGroup38});
            this.radRibbonBarChunk19.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk19.Text = "数据项";
            this.radRibbonBarChunk19.ToolTipText = "数据项";
            // 
            // radRibbonBarButtonGroup38
            // 
            this.radRibbonBarButtonGroup38.Items.AddRange(new RadItem[] {
            this.baseDataNewButton,
            this.radRibbonBarButtonGroup39});
            this.radRibbonBarButtonGroup38.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup38.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup38.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup38.ShowBackColor = false;
            this.radRibbonBarButtonGroup38.ShowBorder = false;
            this.radRibbonBarButtonGroup38.Text = "radRibbonBarButtonGroup38";
            // 
            // baseDataNewButton
            // 
            this.baseDataNewButton.CanFocus = true;
            this.baseDataNewButton.Class = "RibbonBarButtonElement";
            this.baseDataNewButton.Image = global::ECellDesigner.Properties.Resources.base_item_add;
            this.baseDataNewButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.baseDataNewButton.Padding = new System.Windows.Forms.Padding(0, 5, 0, 4);
            this.baseDataNewButton.Text = "新建数据项";
            this.baseDataNewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.baseDataNewButton.ToolTipText = "新建字段";
            this.baseDataNewButton.Click += new System.EventHandler(this.baseDataNewButton_Click);
            // 
            // radRibbonBarButtonGroup39
            // 
            this.radRibbonBarButtonGroup39.Items.AddRange(new RadItem[] {
            this.baseDataInsertButton,
            this.baseDataDeleteButton,
            this.baseDataRenameButton});
            this.radRibbonBarButtonGroup39.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup39.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup39.ShowBackColor = false;
            this.radRibbonBarButtonGroup39.ShowBorder = false;
            this.radRibbonBarButtonGroup39.Text = "radRibbonBarButtonGroup39";
            // 
            // baseDataInsertButton
            // 
            this.baseDataInsertButton.CanFocus = true;
            this.baseDataInsertButton.Class = "RibbonBarButtonElement";
            this.baseDataInsertButton.Image = global::ECellDesigner.Properties.Resources.base_item_insert;
            this.baseDataInsertButton.Text = "插入";
            this.baseDataInsertButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.baseDataInsertButton.ToolTipText = "插入";
            this.baseDataInsertButton.Click += new System.EventHandler(this.baseDataInsertButton_Click);
            // 
            // baseDataDeleteButton
            // 
            this.baseDataDeleteButton.CanFocus = true;
            this.baseDataDeleteButton.Class = "RibbonBarButtonElement";
            this.baseDataDeleteButton.Image = global::ECellDesigner.Properties.Resources.base_item_del;
            this.baseDataDeleteButton.Text = "删除";
            this.baseDataDeleteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.baseDataDeleteButton.ToolTipText = "删除";
            this.baseDataDeleteButton.Click += new System.EventHandler(this.baseDataDeleteButton_Click);
            // 
            // baseDataRenameButton
            // 
            this.baseDataRenameButton.CanFocus = true;
            this.baseDataRenameButton.Class = "RibbonBarButtonElement";
            this.baseDataRenameButton.Image = global::ECellDesigner.Properties.Resources.base_item_edit;
            this.baseDataRenameButton.Text = "重命名";
            this.baseDataRenameButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.baseDataRenameButton.ToolTipText = "重命名";
            this.baseDataRenameButton.Click += new System.EventHandler(this.baseDataRenameButton_Click);
            // 
            // radRibbonBarChunk20
            // 
            this.radRibbonBarChunk20.Items.AddRange(new RadItem[] {
            this.radRibbonBarButtonGroup40});
            this.radRibbonBarChunk20.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk20.Text = "格式";
            this.radRibbonBarChunk20.ToolTipText = "格式";
            // 
            // radRibbonBarButtonGroup40
            // 
            this.radRibbonBarButtonGroup40.Items.AddRange(new RadItem[] {
            this.radRibbonBarButtonGroup41,
            this.radRibbonBarButtonGroup42});
            this.radRibbonBarButtonGroup40.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup40.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup40.ShowBackColor = false;
            this.radRibbonBarButtonGroup40.ShowBorder = false;
            this.radRibbonBarButtonGroup40.Text = "radRibbonBarButtonGroup40";
            // 
            // radRibbonBarButtonGroup41
            // 
            this.radRibbonBarButtonGroup41.Items.AddRange(new RadItem[] {
            this.baseDataPrimaryFormatComboBox,
            this.radRibbonBarButtonGroup45});
            this.radRibbonBarButtonGroup41.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup41.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.radRibbonBarButtonGroup41.ShowBackColor = false;
            this.radRibbonBarButtonGroup41.ShowBorder = false;
            this.radRibbonBarButtonGroup41.Text = "radRibbonBarButtonGroup41";
            // 
            // baseDataPrimaryFormatComboBox
            // 
            this.baseDataPrimaryFormatComboBox.ArrowButtonMinWidth = 16;
            this.baseDataPrimaryFormatComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.baseDataPrimaryFormatComboBox.AutoSize = false;
            this.baseDataPrimaryFormatComboBox.Bounds = new System.Drawing.Rectangle(0, 0, 80, 20);
            this.baseDataPrimaryFormatComboBox.DropDownHeight = 600;
            this.baseDataPrimaryFormatComboBox.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.baseDataPrimaryFormatComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.baseDataPrimaryFormatComboBox.DropDownWidth = 200;
            this.baseDataPrimaryFormatComboBox.Items.AddRange(new RadItem[] {
            this.radComboBoxItem28,
            this.radComboBoxItem21,
            this.radComboBoxItem22,
            this.radComboBoxItem23,
            this.radComboBoxItem24,
            this.radComboBoxItem25,
            this.radComboBoxItem26,
            this.radComboBoxItem27,
            this.radComboBoxItem29,
            this.radComboBoxItem30,
            this.radComboBoxItem31,
            this.radComboBoxItem32,
            this.radComboBoxItem33,
            this.radComboBoxItem34,
            this.radComboBoxItem68});
            this.baseDataPrimaryFormatComboBox.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.baseDataPrimaryFormatComboBox.MaxLength = 32767;
            this.baseDataPrimaryFormatComboBox.MaxSize = new System.Drawing.Size(140, 0);
            this.baseDataPrimaryFormatComboBox.MinSize = new System.Drawing.Size(140, 0);
            this.baseDataPrimaryFormatComboBox.Text = "文本";
            this.baseDataPrimaryFormatComboBox.ToolTipText = "主格式";
            this.baseDataPrimaryFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.primaryFormatComboBoxElement_SelectedIndexChanged);
            // 
            // radComboBoxItem28
            // 
            this.radComboBoxItem28.CanFocus = false;
            this.radComboBoxItem28.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem28.Image = global::ECellDesigner.Properties.Resources.text;
            this.radComboBoxItem28.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem28.Text = "文本";
            this.radComboBoxItem28.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem21
            // 
            this.radComboBoxItem21.CanFocus = false;
            this.radComboBoxItem21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem21.Image = global::ECellDesigner.Properties.Resources.number;
            this.radComboBoxItem21.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem21.Text = "数字";
            this.radComboBoxItem21.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem22
            // 
            this.radComboBoxItem22.CanFocus = false;
            this.radComboBoxItem22.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem22.Image = global::ECellDesigner.Properties.Resources.currency;
            this.radComboBoxItem22.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem22.Text = "货币";
            this.radComboBoxItem22.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem23
            // 
            this.radComboBoxItem23.CanFocus = false;
            this.radComboBoxItem23.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem23.Image = global::ECellDesigner.Properties.Resources.date;
            this.radComboBoxItem23.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem23.Text = "短日期";
            this.radComboBoxItem23.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem24
            // 
            this.radComboBoxItem24.CanFocus = false;
            this.radComboBoxItem24.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem24.Image = global::ECellDesigner.Properties.Resources.date;
            this.radComboBoxItem24.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem24.Text = "长日期";
            this.radComboBoxItem24.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem25
            // 
            this.radComboBoxItem25.CanFocus = false;
            this.radComboBoxItem25.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem25.Image = global::ECellDesigner.Properties.Resources.time;
            this.radComboBoxItem25.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem25.Text = "时间";
            this.radComboBoxItem25.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem26
            // 
            this.radComboBoxItem26.CanFocus = false;
            this.radComboBoxItem26.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem26.Image = global::ECellDesigner.Properties.Resources.percent;
            this.radComboBoxItem26.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem26.Text = "百分比";
            this.radComboBoxItem26.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem27
            // 
            this.radComboBoxItem27.CanFocus = false;
            this.radComboBoxItem27.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem27.Image = global::ECellDesigner.Properties.Resources.science;
            this.radComboBoxItem27.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem27.Text = "科学计数";
            this.radComboBoxItem27.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem29
            // 
            this.radComboBoxItem29.CanFocus = false;
            this.radComboBoxItem29.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem29.Image = global::ECellDesigner.Properties.Resources.barcode;
            this.radComboBoxItem29.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem29.Text = "条形码框";
            this.radComboBoxItem29.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem30
            // 
            this.radComboBoxItem30.CanFocus = false;
            this.radComboBoxItem30.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem30.Image = global::ECellDesigner.Properties.Resources.checkbox;
            this.radComboBoxItem30.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem30.Text = "检查框";
            this.radComboBoxItem30.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem31
            // 
            this.radComboBoxItem31.CanFocus = false;
            this.radComboBoxItem31.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem31.Image = global::ECellDesigner.Properties.Resources.radio;
            this.radComboBoxItem31.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem31.Text = "单选框";
            this.radComboBoxItem31.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem32
            // 
            this.radComboBoxItem32.CanFocus = false;
            this.radComboBoxItem32.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem32.Image = global::ECellDesigner.Properties.Resources.combobox;
            this.radComboBoxItem32.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem32.Text = "下拉框";
            this.radComboBoxItem32.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem33
            // 
            this.radComboBoxItem33.CanFocus = false;
            this.radComboBoxItem33.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem33.Image = global::ECellDesigner.Properties.Resources.pic;
            this.radComboBoxItem33.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem33.Text = "图片";
            this.radComboBoxItem33.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem34
            // 
            this.radComboBoxItem34.CanFocus = false;
            this.radComboBoxItem34.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem34.Image = global::ECellDesigner.Properties.Resources.file;
            this.radComboBoxItem34.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem34.Text = "附件";
            this.radComboBoxItem34.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radComboBoxItem68
            // 
            this.radComboBoxItem68.CanFocus = false;
            this.radComboBoxItem68.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radComboBoxItem68.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.radComboBoxItem68.Image = global::ECellDesigner.Properties.Resources.longtext;
            this.radComboBoxItem68.OwnerComboElement = this.baseDataPrimaryFormatComboBox;
            this.radComboBoxItem68.Text = "长文本";
            this.radComboBoxItem68.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radRibbonBarButtonGroup45
            // 
            this.radRibbonBarButtonGroup45.Items.AddRange(new RadItem[] {
            this.baseDataCurrencyButton,
            this.baseDataCurrencyButton2,
            this.baseDataPercentButton,
            this.baseDataCommaButton,
            this.baseDataNecessaryCheckBox});
            this.radRibbonBarButtonGroup45.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup45.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup45.ShowBackColor = false;
            this.radRibbonBarButtonGroup45.ShowBorder = false;
            this.radRibbonBarButtonGroup45.Text = "radRibbonBarButtonGroup45";
            // 
            // baseDataCurrencyButton
            // 
            this.baseDataCurrencyButton.CanFocus = true;
            this.baseDataCurrencyButton.Class = "RibbonBarButtonElement";
            this.baseDataCurrencyButton.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.baseDataCurrencyButton.Image = global::ECellDesigner.Properties.Resources.numCurrency;
            this.baseDataCurrencyButton.Text = "radButtonElement49";
            this.baseDataCurrencyButton.ToolTipText = "货币符号";
            this.baseDataCurrencyButton.Click += new System.EventHandler(this.currencyRadButtonElement_Click);
            // 
            // baseDataCurrencyButton2
            // 
            this.baseDataCurrencyButton2.CanFocus = true;
            this.baseDataCurrencyButton2.Class = "RibbonBarButtonElement";
            this.baseDataCurrencyButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.baseDataCurrencyButton2.Image = global::ECellDesigner.Properties.Resources.dropdown12_22;
            this.baseDataCurrencyButton2.Text = "radButtonElement49";
            this.baseDataCurrencyButton2.ToolTipText = "货币符号下拉";
            this.baseDataCurrencyButton2.Click += new System.EventHandler(this.currencyRadButtonElement2_Click);
            // 
            // baseDataPercentButton
            // 
            this.baseDataPercentButton.CanFocus = true;
            this.baseDataPercentButton.Class = "RibbonBarButtonElement";
            this.baseDataPercentButton.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.baseDataPercentButton.Image = global::ECellDesigner.Properties.Resources.numPercent;
            this.baseDataPercentButton.Text = "radButtonElement49";
            this.baseDataPercentButton.ToolTipText = "百分比";
            this.baseDataPercentButton.Click += new System.EventHandler(this.percentRadButtonElement_Click);
            // 
            // baseDataCommaButton
            // 
            this.baseDataCommaButton.CanFocus = true;
            this.baseDataCommaButton.Class = "RibbonBarButtonElement";
            this.baseDataCommaButton.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.baseDataCommaButton.Image = global::ECellDesigner.Properties.Resources.comma;
            this.baseDataCommaButton.IsChecked = false;
            this.baseDataCommaButton.ShowBorder = false;
            this.baseDataCommaButton.Text = "radButtonElement50";
            this.baseDataCommaButton.ToolTipText = "科学计数";
            this.baseDataCommaButton.Click += new System.EventHandler(this.commaRadButtonElement_Click);
            // 
            // baseDataNecessaryCheckBox
            // 
            this.baseDataNecessaryCheckBox.CanFocus = true;
            this.baseDataNecessaryCheckBox.Class = "RibbonBarButtonElement";
            this.baseDataNecessaryCheckBox.IsChecked = false;
            this.baseDataNecessaryCheckBox.Padding = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.baseDataNecessaryCheckBox.ShowBorder = false;
            this.baseDataNecessaryCheckBox.Text = "必填";
            this.baseDataNecessaryCheckBox.ToolTipText = "必填";
            this.baseDataNecessaryCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.baseDataNecessaryCheckBox_ToggleStateChanged);
            // 
            // radRibbonBarButtonGroup42
            // 
            this.radRibbonBarButtonGroup42.Items.AddRange(new RadItem[] {
            this.baseDataSubsidiaryFormatComboBox,
            this.radRibbonBarButtonGroup44});
            this.radRibbonBarButtonGroup42.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup42.Padding = new System.Windows.Forms.Padding(0, 5, 0, 7);
            this.radRibbonBarButtonGroup42.ShowBackColor = false;
            this.radRibbonBarButtonGroup42.ShowBorder = false;
            this.radRibbonBarButtonGroup42.Text = "radRibbonBarButtonGroup42";
            // 
            // baseDataSubsidiaryFormatComboBox
            // 
            this.baseDataSubsidiaryFormatComboBox.ArrowButtonMinWidth = 16;
            this.baseDataSubsidiaryFormatComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.baseDataSubsidiaryFormatComboBox.AutoSize = false;
            this.baseDataSubsidiaryFormatComboBox.Bounds = new System.Drawing.Rectangle(0, 0, 80, 20);
            this.baseDataSubsidiaryFormatComboBox.DropDownHeight = 225;
            this.baseDataSubsidiaryFormatComboBox.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.baseDataSubsidiaryFormatComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.baseDataSubsidiaryFormatComboBox.DropDownWidth = 150;
            this.baseDataSubsidiaryFormatComboBox.Enabled = false;
            this.baseDataSubsidiaryFormatComboBox.Margin = new System.Windows.Forms.Padding(0, 3, 2, 2);
            this.baseDataSubsidiaryFormatComboBox.MaxLength = 32767;
            this.baseDataSubsidiaryFormatComboBox.MaxSize = new System.Drawing.Size(140, 0);
            this.baseDataSubsidiaryFormatComboBox.MinSize = new System.Drawing.Size(140, 0);
            this.baseDataSubsidiaryFormatComboBox.ToolTipText = "副格式";
            this.baseDataSubsidiaryFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.subsidiaryFormatComboBoxElement_SelectedIndexChanged);
            // 
            // radRibbonBarButtonGroup44
            // 
            this.radRibbonBarButtonGroup44.Items.AddRange(new RadItem[] {
            this.baseDataNegativeButton,
            this.baseDataNegativeButton2,
            this.baseDataIncreaseDecimaButton,
            this.baseDataDecreaseDecimaButton,
            this.baseDataOnlyCheckBox});
            this.radRibbonBarButtonGroup44.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup44.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup44.ShowBackColor = false;
            this.radRibbonBarButtonGroup44.ShowBorder = false;
            this.radRibbonBarButtonGroup44.Text = "radRibbonBarButtonGroup44";
            // 
            // baseDataNegativeButton
            // 
            this.baseDataNegativeButton.CanFocus = true;
            this.baseDataNegativeButton.Class = "RibbonBarButtonElement";
            this.baseDataNegativeButton.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.baseDataNegativeButton.Image = global::ECellDesigner.Properties.Resources.negative;
            this.baseDataNegativeButton.Text = "radButtonElement48";
            this.baseDataNegativeButton.ToolTipText = "负数显示";
            this.baseDataNegativeButton.Click += new System.EventHandler(this.negativeRadButtonElement_Click);
            // 
            // baseDataNegativeButton2
            // 
            this.baseDataNegativeButton2.CanFocus = true;
            this.baseDataNegativeButton2.Class = "RibbonBarButtonElement";
            this.baseDataNegativeButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.baseDataNegativeButton2.Image = global::ECellDesigner.Properties.Resources.dropdown12_22;
            this.baseDataNegativeButton2.Text = "radButtonElement49";
            this.baseDataNegativeButton2.ToolTipText = "负数显示下拉";
            this.baseDataNegativeButton2.Click += new System.EventHandler(this.negativeRadButtonElement2_Click);
            // 
            // baseDataIncreaseDecimaButton
            // 
            this.baseDataIncreaseDecimaButton.CanFocus = true;
            this.baseDataIncreaseDecimaButton.Class = "RibbonBarButtonElement";
            this.baseDataIncreaseDecimaButton.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.baseDataIncreaseDecimaButton.Image = global::ECellDesigner.Properties.Resources.numIncreaseDecimal;
            this.baseDataIncreaseDecimaButton.Text = "radButtonElement50";
            this.baseDataIncreaseDecimaButton.ToolTipText = "小数点左移";
            this.baseDataIncreaseDecimaButton.Click += new System.EventHandler(this.increaseDecimaRadButtonElement_Click);
            // 
            // baseDataDecreaseDecimaButton
            // 
            this.baseDataDecreaseDecimaButton.CanFocus = true;
            this.baseDataDecreaseDecimaButton.Class = "RibbonBarButtonElement";
            this.baseDataDecreaseDecimaButton.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.baseDataDecreaseDecimaButton.Image = global::ECellDesigner.Properties.Resources.numDecreaseDecimal;
            this.baseDataDecreaseDecimaButton.Text = "radButtonElement51";
            this.baseDataDecreaseDecimaButton.ToolTipText = "小数点右移";
            this.baseDataDecreaseDecimaButton.Click += new System.EventHandler(this.decreaseDecimaRadButtonElement_Click);
            // 
            // baseDataOnlyCheckBox
            // 
            this.baseDataOnlyCheckBox.CanFocus = true;
            this.baseDataOnlyCheckBox.Class = "RibbonBarButtonElement";
            this.baseDataOnlyCheckBox.IsChecked = false;
            this.baseDataOnlyCheckBox.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.baseDataOnlyCheckBox.ShowBorder = false;
            this.baseDataOnlyCheckBox.Text = "唯一";
            this.baseDataOnlyCheckBox.ToolTipText = "唯一";
            this.baseDataOnlyCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.baseDataOnlyCheckBox_ToggleStateChanged);
            // 
            // radRibbonBarChunk21
            // 
            this.radRibbonBarChunk21.AutoSize = false;
            this.radRibbonBarChunk21.Bounds = new Rectangle(381, 0, 80, 95);
            this.radRibbonBarChunk21.Items.AddRange(new RadItem[] {
            this.radRibbonBarButtonGroup43});
            this.radRibbonBarChunk21.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk21.Text = "层次";
            this.radRibbonBarChunk21.ToolTipText = "层次";
            // 
            // radRibbonBarButtonGroup43
            // 
            this.radRibbonBarButtonGroup43.Items.AddRange(new RadItem[] {
            this.radButtonElement46,
            this.baseDataDepthComboBox});
            this.radRibbonBarButtonGroup43.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup43.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup43.ShowBackColor = false;
            this.radRibbonBarButtonGroup43.ShowBorder = false;
            this.radRibbonBarButtonGroup43.Text = "radRibbonBarButtonGroup43";
            // 
            // radButtonElement46
            // 
            this.radButtonElement46.CanFocus = true;
            this.radButtonElement46.Class = "ButtonElement";
            this.radButtonElement46.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.radButtonElement46.Text = "层深限制";
            // 
            // baseDataDepthComboBox
            // 
            this.baseDataDepthComboBox.ArrowButtonMinWidth = 16;
            this.baseDataDepthComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.baseDataDepthComboBox.AutoSize = false;
            this.baseDataDepthComboBox.Bounds = new System.Drawing.Rectangle(0, 27, 70, 20);
            this.baseDataDepthComboBox.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.baseDataDepthComboBox.Items.AddRange(new RadItem[] {
            this.radComboBoxItem17,
            this.radComboBoxItem18,
            this.radComboBoxItem19,
            this.radComboBoxItem20});
            this.baseDataDepthComboBox.Margin = new System.Windows.Forms.Padding(2, 10, 0, 0);
            this.baseDataDepthComboBox.MaxLength = 32767;
            this.baseDataDepthComboBox.MaxSize = new System.Drawing.Size(140, 0);
            this.baseDataDepthComboBox.MinSize = new System.Drawing.Size(140, 0);
            this.baseDataDepthComboBox.Text = "无限";
            this.baseDataDepthComboBox.ToolTipText = "层深限制";
            this.baseDataDepthComboBox.SelectedIndexChanged += new System.EventHandler(this.baseDataDepthComboBox_SelectedIndexChanged);
        }
    }
}
