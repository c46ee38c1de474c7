namespace ECellDesigner
{
    partial class MainForm
    {
        void InitializeComponentPart7()
        {
            // organizationAddExtendButton
            // 
            this.organizationAddExtendButton.Image = global::ECellDesigner.Properties.Resources.company_extend_add;
            this.organizationAddExtendButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.organizationAddExtendButton.Text = "增加";
            this.organizationAddExtendButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.organizationAddExtendButton.ToolTipText = "增加";
            this.organizationAddExtendButton.Click += new System.EventHandler(this.organizationAddExtendButton_Click);
            // 
            // organizationDelExtendButton
            // 
            this.organizationDelExtendButton.CanFocus = true;
            this.organizationDelExtendButton.Class = "RibbonBarButtonElement";
            this.organizationDelExtendButton.Image = global::ECellDesigner.Properties.Resources.company_extend_del;
            this.organizationDelExtendButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.organizationDelExtendButton.Text = "删除";
            this.organizationDelExtendButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.organizationDelExtendButton.ToolTipText = "删除";
            this.organizationDelExtendButton.Click += new System.EventHandler(this.organizationDelExtendButton_Click);
            // 
            // radButtonElement6
            // 
            this.radButtonElement6.CanFocus = true;
            this.radButtonElement6.Class = "RibbonBarButtonElement";
            this.radButtonElement6.Image = global::ECellDesigner.Properties.Resources.company_import;
            this.radButtonElement6.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.radButtonElement6.Text = "导入";
            this.radButtonElement6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement6.ToolTipText = "导入";
            // 
            // radButtonElement7
            // 
            this.radButtonElement7.CanFocus = true;
            this.radButtonElement7.Class = "RibbonBarButtonElement";
            this.radButtonElement7.Image = global::ECellDesigner.Properties.Resources.company_export;
            this.radButtonElement7.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.radButtonElement7.Text = "导出";
            this.radButtonElement7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement7.ToolTipText = "导出";
            // 
            // organizationSettingtabItem
            // 
            this.organizationSettingtabItem.CanFocus = true;
            this.organizationSettingtabItem.Class = "TabItem";
            this.organizationSettingtabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.organizationSettingtabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.organizationSettingtabItem.ContentPanel.Name = "";
            this.organizationSettingtabItem.ContentPanel.TabIndex = 0;
            this.organizationSettingtabItem.Text = "机构设置";
            this.organizationSettingtabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.organizationSettingtabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.organizationSettingtabItem.ToolTipText = "机构设置";
            this.organizationSettingtabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radRibbonBarChunk15
            // 
            this.radRibbonBarChunk15.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.deptAndPersonCloseButton});
            this.radRibbonBarChunk15.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk15.Text = " ";
            this.radRibbonBarChunk15.ToolTipText = "第一个";
            // 
            // deptAndPersonCloseButton
            // 
            this.deptAndPersonCloseButton.CanFocus = true;
            this.deptAndPersonCloseButton.Class = "RibbonBarButtonElement";
            this.deptAndPersonCloseButton.Image = global::ECellDesigner.Properties.Resources.close;
            this.deptAndPersonCloseButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.deptAndPersonCloseButton.Text = "关闭";
            this.deptAndPersonCloseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.deptAndPersonCloseButton.ToolTipText = "关闭";
            this.deptAndPersonCloseButton.Click += new System.EventHandler(this.dockViewCloseButton_Click);
            // 
            // radRibbonBarChunk16
            // 
            this.radRibbonBarChunk16.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.deptNewButton,
            this.deptDelButton,
            this.deptModifyButton,
            this.stationLevelButton,
            this.deptImportButton,
            this.deptExportButton});
            this.radRibbonBarChunk16.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk16.Text = "部门设置";
            this.radRibbonBarChunk16.ToolTipText = "部门设置";
            // 
            // deptNewButton
            // 
            this.deptNewButton.CanFocus = true;
            this.deptNewButton.Class = "RibbonBarButtonElement";
            this.deptNewButton.Image = global::ECellDesigner.Properties.Resources.dept_add;
            this.deptNewButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.deptNewButton.Text = "新建";
            this.deptNewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.deptNewButton.ToolTipText = "新建";
            this.deptNewButton.Click += new System.EventHandler(this.deptNewButton_Click);
            // 
            // deptDelButton
            // 
            this.deptDelButton.CanFocus = true;
            this.deptDelButton.Class = "RibbonBarButtonElement";
            this.deptDelButton.Image = global::ECellDesigner.Properties.Resources.dept_del;
            this.deptDelButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.deptDelButton.Text = "删除";
            this.deptDelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.deptDelButton.ToolTipText = "删除";
            this.deptDelButton.Click += new System.EventHandler(this.deptDelButton_Click);
            // 
            // deptModifyButton
            // 
            this.deptModifyButton.CanFocus = true;
            this.deptModifyButton.Class = "RibbonBarButtonElement";
            this.deptModifyButton.Image = global::ECellDesigner.Properties.Resources.dept_edit;
            this.deptModifyButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.deptModifyButton.Text = "修改";
            this.deptModifyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.deptModifyButton.ToolTipText = "修改";
            this.deptModifyButton.Click += new System.EventHandler(this.deptModifyButton_Click);
            // 
            // stationLevelButton
            // 
            this.stationLevelButton.CanFocus = true;
            this.stationLevelButton.Class = "RibbonBarButtonElement";
            this.stationLevelButton.Image = global::ECellDesigner.Properties.Resources.station_level;
            this.stationLevelButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.stationLevelButton.Text = "级别维护";
            this.stationLevelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.stationLevelButton.ToolTipText = "级别维护";
            this.stationLevelButton.Click += new System.EventHandler(this.stationLevelButton_Click);
            // 
            // deptImportButton
            // 
            this.deptImportButton.CanFocus = true;
            this.deptImportButton.Class = "RibbonBarButtonElement";
            this.deptImportButton.Image = global::ECellDesigner.Properties.Resources.dept_import;
            this.deptImportButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.deptImportButton.Text = "导入";
            this.deptImportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.deptImportButton.ToolTipText = "导入";
            // 
            // deptExportButton
            // 
            this.deptExportButton.CanFocus = true;
            this.deptExportButton.Class = "RibbonBarButtonElement";
            this.deptExportButton.Image = global::ECellDesigner.Properties.Resources.dept_export;
            this.deptExportButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.deptExportButton.Text = "导出";
            this.deptExportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.deptExportButton.ToolTipText = "导出";
            // 
            // radRibbonBarChunk17
            // 
            this.radRibbonBarChunk17.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.stationAddButton,
            this.stationDelButton,
            this.stationModifyButton,
            this.stationImportButton,
            this.stationExportButton,
            this.stationBrowseButton});
            this.radRibbonBarChunk17.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk17.Text = "岗位职务设置";
            this.radRibbonBarChunk17.ToolTipText = "岗位设置";
            // 
            // stationAddButton
            // 
            this.stationAddButton.CanFocus = true;
            this.stationAddButton.Class = "RibbonBarButtonElement";
            this.stationAddButton.Image = global::ECellDesigner.Properties.Resources.station_add;
            this.stationAddButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.stationAddButton.Text = "添加";
            this.stationAddButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.stationAddButton.ToolTipText = "添加";
            this.stationAddButton.Click += new System.EventHandler(this.stationAddButton_Click);
            // 
            // stationDelButton
            // 
            this.stationDelButton.CanFocus = true;
            this.stationDelButton.Class = "RibbonBarButtonElement";
            this.stationDelButton.Image = global::ECellDesigner.Properties.Resources.station_del;
            this.stationDelButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.stationDelButton.Text = "删除";
            this.stationDelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.stationDelButton.ToolTipText = "删除";
            this.stationDelButton.Click += new System.EventHandler(this.stationDelButton_Click);
            // 
            // stationModifyButton
            // 
            this.stationModifyButton.CanFocus = true;
            this.stationModifyButton.Class = "RibbonBarButtonElement";
            this.stationModifyButton.Image = global::ECellDesigner.Properties.Resources.station_edit;
            this.stationModifyButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.stationModifyButton.Text = "修改";
            this.stationModifyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.stationModifyButton.ToolTipText = "修改";
            this.stationModifyButton.Click += new System.EventHandler(this.stationModifyButton_Click);
            // 
            // stationImportButton
            // 
            this.stationImportButton.CanFocus = true;
            this.stationImportButton.Class = "RibbonBarButtonElement";
            this.stationImportButton.Image = global::ECellDesigner.Properties.Resources.station_import;
            this.stationImportButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.stationImportButton.Text = "导入";
            this.stationImportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.stationImportButton.ToolTipText = "导入";
            // 
            // stationExportButton
            // 
            this.stationExportButton.CanFocus = true;
            this.stationExportButton.Class = "RibbonBarButtonElement";
            this.stationExportButton.Image = global::ECellDesigner.Properties.Resources.station_export;
            this.stationExportButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.stationExportButton.Text = "导出";
            this.stationExportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.stationExportButton.ToolTipText = "导出";
            // 
            // stationBrowseButton
            // 
            this.stationBrowseButton.CanFocus = true;
            this.stationBrowseButton.Class = "RibbonBarButtonElement";
            this.stationBrowseButton.Image = global::ECellDesigner.Properties.Resources.station_browse;
            this.stationBrowseButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.stationBrowseButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.stationBrowseButton.Text = "浏览岗位成员";
            this.stationBrowseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.stationBrowseButton.ToolTipText = "浏览岗位成员";
            this.stationBrowseButton.Click += new System.EventHandler(this.stationBrowseButton_Click);
            // 
            // radRibbonBarChunk18
            // 
            this.radRibbonBarChunk18.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.personAddButton,
            this.personDelButton,
            this.personModifyButton,
            this.personImportButton,
            this.personExportButton,
            this.personChangeDeptButton,
            this.personChangeStationButton,
            this.personDimissionButton});
            this.radRibbonBarChunk18.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk18.Text = "人员设置";
            this.radRibbonBarChunk18.ToolTipText = "人员设置";
            // 
            // personAddButton
            // 
            this.personAddButton.CanFocus = true;
            this.personAddButton.Class = "RibbonBarButtonElement";
            this.personAddButton.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.personAddButton.Image = global::ECellDesigner.Properties.Resources.user_add;
            this.personAddButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.personAddButton.Text = "添加";
            this.personAddButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.personAddButton.ToolTipText = "添加";
            this.personAddButton.Click += new System.EventHandler(this.personAddButton_Click);
            // 
            // personDelButton
            // 
            this.personDelButton.CanFocus = true;
            this.personDelButton.Class = "RibbonBarButtonElement";
            this.personDelButton.Image = global::ECellDesigner.Properties.Resources.user_del;
            this.personDelButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.personDelButton.Text = "删除";
            this.personDelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.personDelButton.ToolTipText = "删除";
            this.personDelButton.Click += new System.EventHandler(this.personDelButton_Click);
            // 
            // personModifyButton
            // 
            this.personModifyButton.CanFocus = true;
            this.personModifyButton.Class = "RibbonBarButtonElement";
            this.personModifyButton.Image = global::ECellDesigner.Properties.Resources.user_edit;
            this.personModifyButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.personModifyButton.Text = "修改";
            this.personModifyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.personModifyButton.ToolTipText = "修改";
            this.personModifyButton.Click += new System.EventHandler(this.personModifyButton_Click);
            // 
            // personImportButton
            // 
            this.personImportButton.CanFocus = true;
            this.personImportButton.Class = "RibbonBarButtonElement";
            this.personImportButton.Image = global::ECellDesigner.Properties.Resources.user_import;
            this.personImportButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.personImportButton.Text = "导入";
            this.personImportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.personImportButton.ToolTipText = "导入";
            // 
            // personExportButton
            // 
            this.personExportButton.CanFocus = true;
            this.personExportButton.Class = "RibbonBarButtonElement";
            this.personExportButton.Image = global::ECellDesigner.Properties.Resources.user_export;
            this.personExportButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.personExportButton.Text = "导出";
            this.personExportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.personExportButton.ToolTipText = "导出";
            // 
            // personChangeDeptButton
            // 
            this.personChangeDeptButton.CanFocus = true;
            this.personChangeDeptButton.Class = "RibbonBarButtonElement";
            this.personChangeDeptButton.Image = global::ECellDesigner.Properties.Resources.dept_adject;
            this.personChangeDeptButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.personChangeDeptButton.Text = "调整部门";
            this.personChangeDeptButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.personChangeDeptButton.ToolTipText = "调整部门";
            this.personChangeDeptButton.Click += new System.EventHandler(this.personChangeDeptButton_Click);
            // 
            // personChangeStationButton
            // 
            this.personChangeStationButton.CanFocus = true;
            this.personChangeStationButton.Class = "RibbonBarButtonElement";
            this.personChangeStationButton.Image = global::ECellDesigner.Properties.Resources.station_adject;
            this.personChangeStationButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.personChangeStationButton.Text = "调整岗位";
            this.personChangeStationButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.personChangeStationButton.ToolTipText = "调整岗位";
            this.personChangeStationButton.Click += new System.EventHandler(this.personChangeStationButton_Click);
            // 
            // personDimissionButton
            // 
            this.personDimissionButton.CanFocus = true;
            this.personDimissionButton.Class = "RibbonBarButtonElement";
            this.personDimissionButton.Image = global::ECellDesigner.Properties.Resources.dimission;
            this.personDimissionButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
            this.personDimissionButton.Text = "离职";
            this.personDimissionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.personDimissionButton.ToolTipText = "离职";
            // 
            // deptAndPersonnelSettingTabItem
            // 
            this.deptAndPersonnelSettingTabItem.CanFocus = true;
            this.deptAndPersonnelSettingTabItem.Class = "TabItem";
            this.deptAndPersonnelSettingTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.deptAndPersonnelSettingTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.deptAndPersonnelSettingTabItem.ContentPanel.Name = "";
            this.deptAndPersonnelSettingTabItem.ContentPanel.TabIndex = 0;
            this.deptAndPersonnelSettingTabItem.Text = "部门人员设置";
            this.deptAndPersonnelSettingTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.deptAndPersonnelSettingTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.deptAndPersonnelSettingTabItem.ToolTipText = "部门人员设置";
            this.deptAndPersonnelSettingTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radRibbonBarChunk22
            // 
            this.radRibbonBarChunk22.AutoSize = false;
            this.radRibbonBarChunk22.Bounds = new System.Drawing.Rectangle(0, 0, 137, 95);
            this.radRibbonBarChunk22.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup46,
            this.radRibbonBarButtonGroup47});
            this.radRibbonBarChunk22.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk22.Text = "类型";
            this.radRibbonBarChunk22.ToolTipText = "类型";
            // 
            // radRibbonBarButtonGroup46
            // 
            this.radRibbonBarButtonGroup46.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.dropdownTypeRadio1,
            this.dropdownTypeRadio2,
            this.dropdownTypeRadio3});
            this.radRibbonBarButtonGroup46.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup46.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup46.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup46.ShowBackColor = false;
            this.radRibbonBarButtonGroup46.ShowBorder = false;
            this.radRibbonBarButtonGroup46.Text = "radRibbonBarButtonGroup46";
            // 
            // dropdownTypeRadio1
            // 
            this.dropdownTypeRadio1.CanFocus = true;
            this.dropdownTypeRadio1.Class = "RibbonBarButtonElement";
            this.dropdownTypeRadio1.IsChecked = true;
            this.dropdownTypeRadio1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.dropdownTypeRadio1.ShowBorder = false;
            this.dropdownTypeRadio1.Text = "单列";
            this.dropdownTypeRadio1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.dropdownTypeRadio1.ToolTipText = "单列";
            this.dropdownTypeRadio1.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.dropdownTypeRadio1_ToggleStateChanged);
            // 
            // dropdownTypeRadio2
            // 
            this.dropdownTypeRadio2.CanFocus = true;
            this.dropdownTypeRadio2.Class = "RibbonBarButtonElement";
            this.dropdownTypeRadio2.IsChecked = false;
            this.dropdownTypeRadio2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.dropdownTypeRadio2.ShowBorder = false;
            this.dropdownTypeRadio2.Text = "多列";
            this.dropdownTypeRadio2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.dropdownTypeRadio2.ToolTipText = "多列";
            // 
            // dropdownTypeRadio3
            // 
            this.dropdownTypeRadio3.CanFocus = true;
            this.dropdownTypeRadio3.Class = "RibbonBarButtonElement";
            this.dropdownTypeRadio3.IsChecked = false;
            this.dropdownTypeRadio3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.dropdownTypeRadio3.ShowBorder = false;
            this.dropdownTypeRadio3.Text = "树";
            this.dropdownTypeRadio3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.dropdownTypeRadio3.ToolTipText = "树";
            this.dropdownTypeRadio3.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.dropdownTypeRadio3_ToggleStateChanged);
            // 
            // radRibbonBarButtonGroup47
            // 
            this.radRibbonBarButtonGroup47.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.onlyTreetopCheckBox});
            this.radRibbonBarButtonGroup47.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup47.Padding = new System.Windows.Forms.Padding(1, 50, 1, 1);
            this.radRibbonBarButtonGroup47.ShowBackColor = false;
            this.radRibbonBarButtonGroup47.ShowBorder = false;
            this.radRibbonBarButtonGroup47.Text = "radRibbonBarButtonGroup47";
            // 
            // onlyTreetopCheckBox
            // 
            this.onlyTreetopCheckBox.CanFocus = true;
            this.onlyTreetopCheckBox.Class = "RibbonBarButtonElement";
            this.onlyTreetopCheckBox.IsChecked = false;
            this.onlyTreetopCheckBox.ShowBorder = false;
            this.onlyTreetopCheckBox.Text = "只选择末级";
            this.onlyTreetopCheckBox.ToolTipText = "只选择末级";
            // 
            // radRibbonBarChunk23
            // 
            this.radRibbonBarChunk23.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup55});
            this.radRibbonBarChunk23.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk23.Text = "数据绑定";
            this.radRibbonBarChunk23.ToolTipText = "数据绑定";
            // 
            // radRibbonBarButtonGroup55
            // 
            this.radRibbonBarButtonGroup55.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup72,
            this.dropDownRibbonBarButtonGroup1,
            this.dropDownRibbonBarButtonGroup2,
            this.dropDownRibbonBarButtonGroup3});
            this.radRibbonBarButtonGroup55.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup55.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup55.ShowBackColor = false;
            this.radRibbonBarButtonGroup55.ShowBorder = false;
            this.radRibbonBarButtonGroup55.Text = "radRibbonBarButtonGroup55";
            // 
            // radRibbonBarButtonGroup72
            // 
            this.radRibbonBarButtonGroup72.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.dropDownFixedData_Radio,
            this.dropDownFixedData_Radio2});
            this.radRibbonBarButtonGroup72.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup72.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup72.ShowBackColor = false;
            this.radRibbonBarButtonGroup72.ShowBorder = false;
            this.radRibbonBarButtonGroup72.Text = "radRibbonBarButtonGroup72";
            // 
            // dropDownFixedData_Radio
            // 
            this.dropDownFixedData_Radio.CanFocus = true;
            this.dropDownFixedData_Radio.Class = "RibbonBarButtonElement";
            this.dropDownFixedData_Radio.IsChecked = false;
            this.dropDownFixedData_Radio.Padding = new System.Windows.Forms.Padding(0, 9, 0, 9);
            this.dropDownFixedData_Radio.ShowBorder = false;
            this.dropDownFixedData_Radio.Text = "固定数据";
            this.dropDownFixedData_Radio.ToolTipText = "固定数据";
            this.dropDownFixedData_Radio.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.dropDownFixedData_Radio_ToggleStateChanged);
            // 
            // dropDownFixedData_Radio2
            // 
            this.dropDownFixedData_Radio2.CanFocus = true;
            this.dropDownFixedData_Radio2.Class = "RibbonBarButtonElement";
            this.dropDownFixedData_Radio2.IsChecked = false;
            this.dropDownFixedData_Radio2.Padding = new System.Windows.Forms.Padding(0, 9, 0, 9);
            this.dropDownFixedData_Radio2.ShowBorder = false;
            this.dropDownFixedData_Radio2.Text = "引用数据表数据";
            this.dropDownFixedData_Radio2.ToolTipText = "引用数据表数据";
            // 
            // dropDownRibbonBarButtonGroup1
            // 
            this.dropDownRibbonBarButtonGroup1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.dropDownFixedDateTextBox});
            this.dropDownRibbonBarButtonGroup1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dropDownRibbonBarButtonGroup1.Padding = new System.Windows.Forms.Padding(1);
            this.dropDownRibbonBarButtonGroup1.ShowBackColor = false;
            this.dropDownRibbonBarButtonGroup1.ShowBorder = false;
            this.dropDownRibbonBarButtonGroup1.Text = "radRibbonBarButtonGroup73";
            // 
            // dropDownFixedDateTextBox
            // 
            this.dropDownFixedDateTextBox.AcceptsReturn = true;
            this.dropDownFixedDateTextBox.AcceptsTab = false;
            this.dropDownFixedDateTextBox.AutoSize = false;
            this.dropDownFixedDateTextBox.BackColor = System.Drawing.Color.White;
            this.dropDownFixedDateTextBox.Bounds = new System.Drawing.Rectangle(0, 0, 200, 74);
            this.dropDownFixedDateTextBox.CanFocus = true;
            this.dropDownFixedDateTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dropDownFixedDateTextBox.Class = "RibbonBarTextBoxItem";
            this.dropDownFixedDateTextBox.DefaultSize = new System.Drawing.Size(200, 60);
            this.dropDownFixedDateTextBox.HideSelection = true;
            this.dropDownFixedDateTextBox.MaxLength = 32767;
            this.dropDownFixedDateTextBox.Modified = false;
            this.dropDownFixedDateTextBox.Multiline = true;
            this.dropDownFixedDateTextBox.PasswordChar = '\0';
            this.dropDownFixedDateTextBox.ReadOnly = false;
            this.dropDownFixedDateTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dropDownFixedDateTextBox.SelectedText = "";
            this.dropDownFixedDateTextBox.SelectionLength = 0;
            this.dropDownFixedDateTextBox.SelectionStart = 0;
            this.dropDownFixedDateTextBox.ShortcutsEnabled = true;
            this.dropDownFixedDateTextBox.StretchVertically = true;
            this.dropDownFixedDateTextBox.TabStop = true;
            this.dropDownFixedDateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dropDownFixedDateTextBox.ToolTipText = "固定数据输入框";
            this.dropDownFixedDateTextBox.WordWrap = true;
            this.dropDownFixedDateTextBox.TextChanged += new System.EventHandler(this.dropDownFixedDateTextBox_TextChanged);
            // 
            // dropDownRibbonBarButtonGroup2
            // 
            this.dropDownRibbonBarButtonGroup2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.dropDownEditTreeButton});
            this.dropDownRibbonBarButtonGroup2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dropDownRibbonBarButtonGroup2.Padding = new System.Windows.Forms.Padding(1);
            this.dropDownRibbonBarButtonGroup2.ShowBackColor = false;
            this.dropDownRibbonBarButtonGroup2.ShowBorder = false;
            this.dropDownRibbonBarButtonGroup2.Text = "radRibbonBarButtonGroup74";
            // 
            // dropDownEditTreeButton
            // 
            this.dropDownEditTreeButton.CanFocus = true;
            this.dropDownEditTreeButton.Class = "RibbonBarButtonElement";
            this.dropDownEditTreeButton.Image = global::ECellDesigner.Properties.Resources.tree;
            this.dropDownEditTreeButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 3);
            this.dropDownEditTreeButton.Text = "编辑树";
            this.dropDownEditTreeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dropDownEditTreeButton.ToolTipText = "编辑树";
            this.dropDownEditTreeButton.Click += new System.EventHandler(this.dropDownEditTreeButton_Click);
            // 
            // dropDownRibbonBarButtonGroup3
            // 
            this.dropDownRibbonBarButtonGroup3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup75,
            this.radRibbonBarButtonGroup57,
            this.radRibbonBarButtonGroup58});
            this.dropDownRibbonBarButtonGroup3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dropDownRibbonBarButtonGroup3.ShowBackColor = false;
            this.dropDownRibbonBarButtonGroup3.ShowBorder = false;
            this.dropDownRibbonBarButtonGroup3.Text = "radRibbonBarButtonGroup57";
            // 
            // radRibbonBarButtonGroup75
            // 
            this.radRibbonBarButtonGroup75.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup56,
            this.radRibbonBarButtonGroup106});
            this.radRibbonBarButtonGroup75.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup75.ShowBackColor = false;
            this.radRibbonBarButtonGroup75.ShowBorder = false;
            this.radRibbonBarButtonGroup75.Text = "radRibbonBarButtonGroup75";
            // 
            // radRibbonBarButtonGroup56
            // 
            this.radRibbonBarButtonGroup56.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement127,
            this.dynamicRefTextBox,
            this.dynamicRefButton});
            this.radRibbonBarButtonGroup56.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup56.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup56.ShowBackColor = false;
            this.radRibbonBarButtonGroup56.ShowBorder = false;
            this.radRibbonBarButtonGroup56.Text = "radRibbonBarButtonGroup56";
            // 
            // radButtonElement127
            // 
            this.radButtonElement127.CanFocus = true;
            this.radButtonElement127.Class = "RibbonBarButtonElement";
            this.radButtonElement127.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.radButtonElement127.Text = "数据表";
            // 
            // dynamicRefTextBox
            // 
            this.dynamicRefTextBox.AcceptsReturn = false;
            this.dynamicRefTextBox.AcceptsTab = false;
            this.dynamicRefTextBox.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dynamicRefTextBox.AutoSize = false;
            this.dynamicRefTextBox.BackColor = System.Drawing.Color.White;
            this.dynamicRefTextBox.Bounds = new System.Drawing.Rectangle(44, 0, 130, 21);
            this.dynamicRefTextBox.CanFocus = true;
            this.dynamicRefTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dynamicRefTextBox.Class = "RibbonBarTextBoxItem";
            this.dynamicRefTextBox.DefaultSize = new System.Drawing.Size(140, 23);
            this.dynamicRefTextBox.HideSelection = true;
            this.dynamicRefTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 5);
            this.dynamicRefTextBox.MaxLength = 32767;
            this.dynamicRefTextBox.Modified = false;
            this.dynamicRefTextBox.Multiline = true;
            this.dynamicRefTextBox.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.dynamicRefTextBox.PasswordChar = '\0';
            this.dynamicRefTextBox.ReadOnly = true;
            this.dynamicRefTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dynamicRefTextBox.SelectedText = "";
            this.dynamicRefTextBox.SelectionLength = 0;
            this.dynamicRefTextBox.SelectionStart = 0;
            this.dynamicRefTextBox.ShortcutsEnabled = true;
            this.dynamicRefTextBox.StretchVertically = true;
            this.dynamicRefTextBox.TabStop = true;
            this.dynamicRefTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dynamicRefTextBox.ToolTipText = "数据表选择";
            this.dynamicRefTextBox.WordWrap = true;
            this.dynamicRefTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dynamicRefTextBox_Radio_MouseDown);
            // 
            // dynamicRefButton
            // 
            this.dynamicRefButton.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dynamicRefButton.CanFocus = true;
            this.dynamicRefButton.Class = "RibbonBarButtonElement";
            this.dynamicRefButton.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.dynamicRefButton.Image = global::ECellDesigner.Properties.Resources.dropdown12_22;
            this.dynamicRefButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 5);
            this.dynamicRefButton.Text = "radButtonElement15";
            this.dynamicRefButton.ToolTipText = "数据表选择下拉";
            this.dynamicRefButton.Click += new System.EventHandler(this.dynamicRefButton_Radio_Click);
            // 
            // radRibbonBarButtonGroup106
            // 
            this.radRibbonBarButtonGroup106.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement128,
            this.dataFieldComboBox});
            this.radRibbonBarButtonGroup106.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup106.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup106.ShowBackColor = false;
            this.radRibbonBarButtonGroup106.ShowBorder = false;
            this.radRibbonBarButtonGroup106.Text = "radRibbonBarButtonGroup106";
            // 
            // radButtonElement128
            // 
            this.radButtonElement128.CanFocus = true;
            this.radButtonElement128.Class = "RibbonBarButtonElement";
            this.radButtonElement128.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radButtonElement128.Text = "数据项";
            // 
            // dataFieldComboBox
            // 
            this.dataFieldComboBox.ArrowButtonMinWidth = 16;
            this.dataFieldComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dataFieldComboBox.DropDownHeight = 380;
            this.dataFieldComboBox.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.dataFieldComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.dataFieldComboBox.DropDownWidth = 280;
            this.dataFieldComboBox.MaxDropDownItems = 25;
            this.dataFieldComboBox.MaxLength = 32767;
            this.dataFieldComboBox.MaxSize = new System.Drawing.Size(140, 0);
            this.dataFieldComboBox.MinSize = new System.Drawing.Size(140, 0);
            this.dataFieldComboBox.Sorted = Telerik.WinControls.Enumerations.SortStyle.None;
            this.dataFieldComboBox.ToolTipText = "数据项";
            this.dataFieldComboBox.SelectedIndexChanged += new System.EventHandler(this.dataFieldComboBox_SelectedIndexChanged);
            // 
            // radRibbonBarButtonGroup57
            // 
            this.radRibbonBarButtonGroup57.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup73,
            this.radRibbonBarButtonGroup107});
            this.radRibbonBarButtonGroup57.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup57.ShowBackColor = false;
            this.radRibbonBarButtonGroup57.ShowBorder = false;
            this.radRibbonBarButtonGroup57.Text = "radRibbonBarButtonGroup57";
            // 
            // radRibbonBarButtonGroup73
            // 
            this.radRibbonBarButtonGroup73.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement129,
            this.dynamicRefCondition_dropdown,
            this.dynamicRefConditionPickerButton_dropdown});
            this.radRibbonBarButtonGroup73.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup73.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup73.ShowBackColor = false;
            this.radRibbonBarButtonGroup73.ShowBorder = false;
            this.radRibbonBarButtonGroup73.Text = "radRibbonBarButtonGroup73";
            // 
            // radButtonElement129
            // 
            this.radButtonElement129.CanFocus = true;
            this.radButtonElement129.Class = "RibbonBarButtonElement";
            this.radButtonElement129.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.radButtonElement129.Text = "条件值";
            // 
            // dynamicRefCondition_dropdown
            // 
            this.dynamicRefCondition_dropdown.AcceptsReturn = false;
            this.dynamicRefCondition_dropdown.AcceptsTab = false;
            this.dynamicRefCondition_dropdown.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dynamicRefCondition_dropdown.AutoSize = false;
            this.dynamicRefCondition_dropdown.BackColor = System.Drawing.Color.White;
            this.dynamicRefCondition_dropdown.Bounds = new System.Drawing.Rectangle(44, 0, 117, 21);
            this.dynamicRefCondition_dropdown.CanFocus = true;
            this.dynamicRefCondition_dropdown.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dynamicRefCondition_dropdown.Class = "RibbonBarTextBoxItem";
            this.dynamicRefCondition_dropdown.DefaultSize = new System.Drawing.Size(140, 23);
            this.dynamicRefCondition_dropdown.HideSelection = true;
            this.dynamicRefCondition_dropdown.Margin = new System.Windows.Forms.Padding(0, 10, 0, 5);
            this.dynamicRefCondition_dropdown.MaxLength = 32767;
            this.dynamicRefCondition_dropdown.Modified = false;
            this.dynamicRefCondition_dropdown.Multiline = true;
            this.dynamicRefCondition_dropdown.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.dynamicRefCondition_dropdown.PasswordChar = '\0';
            this.dynamicRefCondition_dropdown.ReadOnly = false;
            this.dynamicRefCondition_dropdown.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dynamicRefCondition_dropdown.SelectedText = "";
            this.dynamicRefCondition_dropdown.SelectionLength = 0;
            this.dynamicRefCondition_dropdown.SelectionStart = 0;
            this.dynamicRefCondition_dropdown.ShortcutsEnabled = true;
            this.dynamicRefCondition_dropdown.StretchVertically = true;
            this.dynamicRefCondition_dropdown.TabStop = true;
            this.dynamicRefCondition_dropdown.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dynamicRefCondition_dropdown.ToolTipText = "条件值";
            this.dynamicRefCondition_dropdown.WordWrap = true;
            this.dynamicRefCondition_dropdown.TextChanged += new System.EventHandler(this.dynamicRefCondition_dropdown_TextChanged);
            // 
            // dynamicRefConditionPickerButton_dropdown
            // 
            this.dynamicRefConditionPickerButton_dropdown.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dynamicRefConditionPickerButton_dropdown.CanFocus = true;
            this.dynamicRefConditionPickerButton_dropdown.Class = "RibbonBarButtonElement";
            this.dynamicRefConditionPickerButton_dropdown.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.dynamicRefConditionPickerButton_dropdown.Image = global::ECellDesigner.Properties.Resources.cellpicker1;
            this.dynamicRefConditionPickerButton_dropdown.IsChecked = false;
            this.dynamicRefConditionPickerButton_dropdown.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.dynamicRefConditionPickerButton_dropdown.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.dynamicRefConditionPickerButton_dropdown.ShowBorder = false;
            this.dynamicRefConditionPickerButton_dropdown.Text = "radButtonElement37";
            this.dynamicRefConditionPickerButton_dropdown.ToolTipText = "条件值选择";
            this.dynamicRefConditionPickerButton_dropdown.Click += new System.EventHandler(this.dynamicRefConditionPickerButton_Radio_Click);
            // 
            // radRibbonBarButtonGroup107
            // 
            this.radRibbonBarButtonGroup107.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement130,
            this.dataFieldComboBox2});
            this.radRibbonBarButtonGroup107.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup107.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup107.ShowBackColor = false;
            this.radRibbonBarButtonGroup107.ShowBorder = false;
            this.radRibbonBarButtonGroup107.Text = "radRibbonBarButtonGroup107";
            // 
            // radButtonElement130
            // 
            this.radButtonElement130.CanFocus = true;
            this.radButtonElement130.Class = "RibbonBarButtonElement";
            this.radButtonElement130.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radButtonElement130.Text = "条件项";
            // 
            // dataFieldComboBox2
            // 
            this.dataFieldComboBox2.ArrowButtonMinWidth = 16;
            this.dataFieldComboBox2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dataFieldComboBox2.DropDownHeight = 380;
            this.dataFieldComboBox2.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.dataFieldComboBox2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.dataFieldComboBox2.DropDownWidth = 280;
            this.dataFieldComboBox2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dataFieldComboBox2.MaxLength = 32767;
            this.dataFieldComboBox2.MaxSize = new System.Drawing.Size(140, 0);
            this.dataFieldComboBox2.MinSize = new System.Drawing.Size(140, 0);
            this.dataFieldComboBox2.Sorted = Telerik.WinControls.Enumerations.SortStyle.None;
            this.dataFieldComboBox2.ToolTipText = "条件项";
            this.dataFieldComboBox2.SelectedIndexChanged += new System.EventHandler(this.dataFieldComboBox2_SelectedIndexChanged);
            // 
            // radRibbonBarButtonGroup58
            // 
            this.radRibbonBarButtonGroup58.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.illegibilitySearchCheckBox2,
            this.radButtonElement36,
            this.takeOutRepeatedCheckBox});
            this.radRibbonBarButtonGroup58.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup58.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup58.ShowBackColor = false;
            this.radRibbonBarButtonGroup58.ShowBorder = false;
            this.radRibbonBarButtonGroup58.Text = "radRibbonBarButtonGroup58";
            // 
            // illegibilitySearchCheckBox2
            // 
            this.illegibilitySearchCheckBox2.CanFocus = true;
            this.illegibilitySearchCheckBox2.Class = "RibbonBarButtonElement";
            this.illegibilitySearchCheckBox2.IsChecked = false;
            this.illegibilitySearchCheckBox2.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.illegibilitySearchCheckBox2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.illegibilitySearchCheckBox2.ShowBorder = false;
            this.illegibilitySearchCheckBox2.Text = "模糊查询";
            this.illegibilitySearchCheckBox2.ToolTipText = "模糊查询";
            this.illegibilitySearchCheckBox2.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.illegibilitySearchCheckBox2_ToggleStateChanged);
            // 
            // radButtonElement36
            // 
            this.radButtonElement36.CanFocus = true;
            this.radButtonElement36.Class = "RibbonBarButtonElement";
            this.radButtonElement36.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radButtonElement36.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.radButtonElement36.Text = "高级条件";
            this.radButtonElement36.ToolTipText = "高级条件";
            // 
            // takeOutRepeatedCheckBox
            // 
            this.takeOutRepeatedCheckBox.CanFocus = true;
            this.takeOutRepeatedCheckBox.Class = "RibbonBarButtonElement";
            this.takeOutRepeatedCheckBox.IsChecked = false;
            this.takeOutRepeatedCheckBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.takeOutRepeatedCheckBox.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.takeOutRepeatedCheckBox.ShowBorder = false;
            this.takeOutRepeatedCheckBox.Text = "去重复";
            this.takeOutRepeatedCheckBox.ToolTipText = "去重复";
            this.takeOutRepeatedCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.takeOutRepeatedCheckBox_ToggleStateChanged);
            // 
            // radRibbonBarChunk24
            // 
            this.radRibbonBarChunk24.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup48});
            this.radRibbonBarChunk24.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk24.Text = "选项";
            this.radRibbonBarChunk24.ToolTipText = "选项";
        }
    }
}
