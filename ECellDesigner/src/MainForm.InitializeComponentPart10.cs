using System;
using System.Windows.Forms;
using PELRILOR.BusinessPackage;
using PELRILOR.Common;
using Telerik.WinControls;
using Telerik.WinControls.Docking;
using Telerik.WinControls.UI;


namespace ECellDesigner {
	/// <summary>
	/// 主窗口
	/// </summary>
	public partial class MainForm : OcxShapeForm {
		#region Windows 窗体设计器生成的代码

		private void InitializeComponentPart10() {
			// 格式标签
			chartFormatTabItem.ContentPanel.Name = "";
			chartFormatTabItem.ContentPanel.TabIndex = 0;
			chartFormatTabItem.Text = "格式";
			chartFormatTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			chartFormatTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			chartFormatTabItem.ToolTipText = "格式";
			chartFormatTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			radRibbonBarChunk66.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement109});
			radRibbonBarChunk66.Orientation = System.Windows.Forms.Orientation.Horizontal;
			radRibbonBarChunk66.Text = " ";
			radRibbonBarChunk66.ToolTipText = "第一个";
			radButtonElement109.CanFocus = true;
			radButtonElement109.Class = "RibbonBarButtonElement";
			radButtonElement109.Image = global::ECellDesigner.Properties.Resources.close;
			radButtonElement109.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			radButtonElement109.Text = "关闭";
			radButtonElement109.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement109.ToolTipText = "关闭";
			radButtonElement109.Click += new System.EventHandler(this.dockViewCloseButton_Click);
			radRibbonBarChunk67.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement110,
            this.radButtonElement111,
            this.radButtonElement112,
            this.radButtonElement113,
            this.radButtonElement114});
			radRibbonBarChunk67.Orientation = System.Windows.Forms.Orientation.Horizontal;
			radRibbonBarChunk67.Text = "设置";
			radRibbonBarChunk67.ToolTipText = "设置";
			radButtonElement110.CanFocus = true;
			radButtonElement110.Class = "RibbonBarButtonElement";
			radButtonElement110.Image = global::ECellDesigner.Properties.Resources.bp_add;
			radButtonElement110.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			radButtonElement110.Text = "新建";
			radButtonElement110.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement110.ToolTipText = "新建";
			radButtonElement110.Click += new System.EventHandler(this.radButtonElement110_Click);
			radButtonElement111.CanFocus = true;
			radButtonElement111.Class = "RibbonBarButtonElement";
			radButtonElement111.Image = global::ECellDesigner.Properties.Resources.bp_del;
			radButtonElement111.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			radButtonElement111.Text = "删除";
			radButtonElement111.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement111.ToolTipText = "删除";
			radButtonElement111.Click += new System.EventHandler(this.radButtonElement111_Click);
			radButtonElement112.CanFocus = true;
			radButtonElement112.Class = "RibbonBarButtonElement";
			radButtonElement112.Image = global::ECellDesigner.Properties.Resources.bp_edit;
			radButtonElement112.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			radButtonElement112.Text = "修改";
			radButtonElement112.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement112.ToolTipText = "修改";
			radButtonElement112.Click += new System.EventHandler(this.radButtonElement112_Click);
			radButtonElement113.CanFocus = true;
			radButtonElement113.Class = "RibbonBarButtonElement";
			radButtonElement113.Image = global::ECellDesigner.Properties.Resources.bp_import;
			radButtonElement113.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			radButtonElement113.Text = "导入";
			radButtonElement113.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement113.ToolTipText = "导入";
			radButtonElement113.Click += new System.EventHandler(this.radButtonElement113_Click);
			radButtonElement114.CanFocus = true;
			radButtonElement114.Class = "RibbonBarButtonElement";
			radButtonElement114.Image = global::ECellDesigner.Properties.Resources.bp_export;
			radButtonElement114.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			radButtonElement114.Text = "导出";
			radButtonElement114.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement114.ToolTipText = "导出";
			radButtonElement114.Click += new System.EventHandler(this.radButtonElement114_Click);

			// 业务包标签
			bpTabItem.CanFocus = true;
			bpTabItem.Class = "TabItem";
			bpTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			bpTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
			bpTabItem.ContentPanel.Name = "";
			bpTabItem.ContentPanel.TabIndex = 0;
			bpTabItem.Text = "业务包管理";
			bpTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			bpTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			bpTabItem.ToolTipText = "业务包管理";
			bpTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			radRibbonBarChunk68.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement115});
			radRibbonBarChunk68.Orientation = System.Windows.Forms.Orientation.Horizontal;
			radRibbonBarChunk68.Text = " ";
			radRibbonBarChunk68.ToolTipText = "第一个";
			radButtonElement115.CanFocus = true;
			radButtonElement115.Class = "RibbonBarButtonElement";
			radButtonElement115.Image = global::ECellDesigner.Properties.Resources.close;
			radButtonElement115.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			radButtonElement115.Text = "关闭";
			radButtonElement115.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement115.ToolTipText = "关闭";
			radButtonElement115.Click += new System.EventHandler(this.dockViewCloseButton_Click);
			radRibbonBarChunk69.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement116,
            this.radButtonElement117,
            this.radButtonElement118});
			radRibbonBarChunk69.Orientation = System.Windows.Forms.Orientation.Horizontal;
			radRibbonBarChunk69.Text = "编辑";
			radRibbonBarChunk69.ToolTipText = "编辑";
			radButtonElement116.CanFocus = true;
			radButtonElement116.Class = "RibbonBarButtonElement";
			radButtonElement116.Image = global::ECellDesigner.Properties.Resources.view_add;
			radButtonElement116.Padding = new System.Windows.Forms.Padding(0, 5, 0, 3);
			radButtonElement116.Text = "新建";
			radButtonElement116.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement116.ToolTipText = "新建";
			radButtonElement116.Click += new System.EventHandler(this.radButtonElement116_Click);
			radButtonElement117.CanFocus = true;
			radButtonElement117.Class = "RibbonBarButtonElement";
			radButtonElement117.Image = global::ECellDesigner.Properties.Resources.view_edit;
			radButtonElement117.Padding = new System.Windows.Forms.Padding(0, 5, 0, 3);
			radButtonElement117.Text = "修改";
			radButtonElement117.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement117.ToolTipText = "修改";
			radButtonElement117.Click += new System.EventHandler(this.radButtonElement117_Click);
			radButtonElement118.CanFocus = true;
			radButtonElement118.Class = "RibbonBarButtonElement";
			radButtonElement118.Image = global::ECellDesigner.Properties.Resources.view_del;
			radButtonElement118.Padding = new System.Windows.Forms.Padding(0, 5, 0, 3);
			radButtonElement118.Text = "删除";
			radButtonElement118.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement118.ToolTipText = "删除";
			radButtonElement118.Click += new System.EventHandler(this.radButtonElement118_Click);

			// 视图标签
			vmTabItem.CanFocus = true;
			vmTabItem.Class = "TabItem";
			vmTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			vmTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
			vmTabItem.ContentPanel.Name = "";
			vmTabItem.ContentPanel.TabIndex = 0;
			vmTabItem.Text = "视图";
			vmTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			vmTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			vmTabItem.ToolTipText = "视图";
			vmTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			radRibbonBarChunk63.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement133,});
			radRibbonBarChunk63.Orientation = System.Windows.Forms.Orientation.Horizontal;
			radRibbonBarChunk63.Text = " ";
			radRibbonBarChunk63.ToolTipText = "第一个";
			radButtonElement133.CanFocus = true;
			radButtonElement133.Class = "RibbonBarButtonElement";
			radButtonElement133.Image = global::ECellDesigner.Properties.Resources.close;
			radButtonElement133.Padding = new System.Windows.Forms.Padding(0, 5, 0, 4);
			radButtonElement133.Text = "关闭";
			radButtonElement133.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement133.ToolTipText = "关闭";
			radButtonElement133.Click += new System.EventHandler(this.dockViewCloseButton_Click);
			radRibbonBarChunk70.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement134,
            this.radButtonElement135,
            this.radButtonElement136});
			radRibbonBarChunk70.Orientation = System.Windows.Forms.Orientation.Horizontal;
			radRibbonBarChunk70.Text = "编辑";
			radRibbonBarChunk70.ToolTipText = "编辑";
			radButtonElement134.CanFocus = true;
			radButtonElement134.Class = "RibbonBarButtonElement";
			radButtonElement134.Image = global::ECellDesigner.Properties.Resources.manager_add;
			radButtonElement134.Padding = new System.Windows.Forms.Padding(0, 5, 0, 4);
			radButtonElement134.Text = "添加";
			radButtonElement134.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement134.ToolTipText = "添加";
			radButtonElement134.Click += new System.EventHandler(this.radButtonElement134_Click);
			radButtonElement135.CanFocus = true;
			radButtonElement135.Class = "RibbonBarButtonElement";
			radButtonElement135.Image = global::ECellDesigner.Properties.Resources.manager_edit;
			radButtonElement135.Padding = new System.Windows.Forms.Padding(0, 5, 0, 4);
			radButtonElement135.Text = "修改";
			radButtonElement135.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement135.ToolTipText = "修改";
			radButtonElement135.Click += new System.EventHandler(this.radButtonElement135_Click);
			radButtonElement136.CanFocus = true;
			radButtonElement136.Class = "RibbonBarButtonElement";
			radButtonElement136.Image = global::ECellDesigner.Properties.Resources.manager_del;
			radButtonElement136.Padding = new System.Windows.Forms.Padding(0, 5, 0, 4);
			radButtonElement136.Text = "删除";
			radButtonElement136.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			radButtonElement136.ToolTipText = "删除";
			radButtonElement136.Click += new System.EventHandler(this.radButtonElement136_Click);
			//
			// designerPurviewTabItem
			//
			this.designerPurviewTabItem.CanFocus = true;
			this.designerPurviewTabItem.Class = "TabItem";
			this.designerPurviewTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			this.designerPurviewTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
			this.designerPurviewTabItem.ContentPanel.Name = "";
			this.designerPurviewTabItem.ContentPanel.TabIndex = 0;
			this.designerPurviewTabItem.Text = "设计器权限";
			this.designerPurviewTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.designerPurviewTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.designerPurviewTabItem.ToolTipText = "设计器权限";
			this.designerPurviewTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			this.radRibbonBarChunk72.Items.AddRange(new Telerik.WinControls.RadItem[] {
				this.radButtonElement138});
			this.radRibbonBarChunk72.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.radRibbonBarChunk72.Text = " ";
			this.radButtonElement138.CanFocus = true;
			this.radButtonElement138.Class = "RibbonBarButtonElement";
			this.radButtonElement138.Image = global::ECellDesigner.Properties.Resources.close;
			this.radButtonElement138.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			this.radButtonElement138.Text = "关闭";
			this.radButtonElement138.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radButtonElement138.Click += new System.EventHandler(this.dockViewCloseButton_Click);
			this.radRibbonBarChunk73.Items.AddRange(new Telerik.WinControls.RadItem[] {
				this.btnDIMgrNew,
				this.btnDIMgrModify,
				this.btnDIMgrDel});
			this.radRibbonBarChunk73.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.radRibbonBarChunk73.Text = "设置";
			this.btnDIMgrNew.CanFocus = true;
			this.btnDIMgrNew.Class = "RibbonBarButtonElement";
			this.btnDIMgrNew.Image = global::ECellDesigner.Properties.Resources.find_ds;
			this.btnDIMgrNew.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			this.btnDIMgrNew.Text = "新建";
			this.btnDIMgrNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnDIMgrNew.Click += new System.EventHandler(this.btnDIMgrNew_Click);
			this.btnDIMgrModify.CanFocus = true;
			this.btnDIMgrModify.Class = "RibbonBarButtonElement";
			this.btnDIMgrModify.Image = global::ECellDesigner.Properties.Resources.modify_ds;
			this.btnDIMgrModify.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			this.btnDIMgrModify.Text = "修改";
			this.btnDIMgrModify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnDIMgrModify.Click += new System.EventHandler(this.btnDIMgrModify_Click);
			this.btnDIMgrDel.CanFocus = true;
			this.btnDIMgrDel.Class = "RibbonBarButtonElement";
			this.btnDIMgrDel.Image = global::ECellDesigner.Properties.Resources.del_ds;
			this.btnDIMgrDel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			this.btnDIMgrDel.Text = "删除";
			this.btnDIMgrDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnDIMgrDel.Click += new System.EventHandler(this.btnDIMgrDel_Click);
			//
			// tabDIMgr
			//
			this.tabDIMgr.CanFocus = true;
			this.tabDIMgr.Class = "TabItem";
			this.tabDIMgr.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			this.tabDIMgr.ContentPanel.Location = new System.Drawing.Point(0, 0);
			this.tabDIMgr.ContentPanel.Name = "";
			this.tabDIMgr.ContentPanel.TabIndex = 0;
			this.tabDIMgr.Text = "数据接口管理";
			this.tabDIMgr.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.tabDIMgr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.tabDIMgr.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			this.radRibbonBarChunk75.Items.AddRange(new Telerik.WinControls.RadItem[] {
				this.radImageButtonElement4});
			this.radRibbonBarChunk75.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.radRibbonBarChunk75.Text = " ";
			this.radImageButtonElement4.CanFocus = true;
			this.radImageButtonElement4.Class = "RibbonBarButtonElement";
			this.radImageButtonElement4.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radImageButtonElement4.Image = global::ECellDesigner.Properties.Resources.close;
			this.radImageButtonElement4.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radImageButtonElement4.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			this.radImageButtonElement4.Text = "关闭";
			this.radImageButtonElement4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radImageButtonElement4.Click += new System.EventHandler(this.radImageButtonElement4_Click);
			this.radRibbonBarChunk74.Items.AddRange(new Telerik.WinControls.RadItem[] {
				this.radImageButtonElement1,
				this.radImageButtonElement2,
				this.radImageButtonElement3});
			this.radRibbonBarChunk74.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.radRibbonBarChunk74.Text = "设置";
			this.radImageButtonElement1.CanFocus = true;
			this.radImageButtonElement1.Class = "RibbonBarButtonElement";
			this.radImageButtonElement1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radImageButtonElement1.Enabled = false;
			this.radImageButtonElement1.Image = global::ECellDesigner.Properties.Resources.use;
			this.radImageButtonElement1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radImageButtonElement1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			this.radImageButtonElement1.Text = "启用";
			this.radImageButtonElement1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radImageButtonElement1.Click += new System.EventHandler(this.radImageButtonElement1_Click);
			this.radImageButtonElement2.CanFocus = true;
			this.radImageButtonElement2.Class = "RibbonBarButtonElement";
			this.radImageButtonElement2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radImageButtonElement2.Enabled = false;
			this.radImageButtonElement2.Image = global::ECellDesigner.Properties.Resources.unuse;
			this.radImageButtonElement2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radImageButtonElement2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			this.radImageButtonElement2.Text = "停用";
			this.radImageButtonElement2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radImageButtonElement2.Click += new System.EventHandler(this.radImageButtonElement2_Click);
			this.radImageButtonElement3.CanFocus = true;
			this.radImageButtonElement3.Class = "RibbonBarButtonElement";
			this.radImageButtonElement3.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radImageButtonElement3.Image = global::ECellDesigner.Properties.Resources.refresh;
			this.radImageButtonElement3.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radImageButtonElement3.Padding = new System.Windows.Forms.Padding(0, 4, 0, 5);
			this.radImageButtonElement3.Text = "刷新";
			this.radImageButtonElement3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radImageButtonElement3.Click += new System.EventHandler(this.radImageButtonElement3_Click);
			//
			// tabItemDataTables
			//
			this.tabItemDataTables.CanFocus = true;
			this.tabItemDataTables.Class = "TabItem";
			this.tabItemDataTables.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			this.tabItemDataTables.ContentPanel.Location = new System.Drawing.Point(0, 0);
			this.tabItemDataTables.ContentPanel.Name = "";
			this.tabItemDataTables.ContentPanel.TabIndex = 0;
			this.tabItemDataTables.IsSelected = true;
			this.tabItemDataTables.Text = "数据表";
			this.tabItemDataTables.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.tabItemDataTables.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.tabItemDataTables.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			this.radButtonElement1.CanFocus = true;
			this.radButtonElement1.Class = "ButtonElement";
			this.radButtonElement1.DefaultSize = new System.Drawing.Size(0, 0);
			this.radButtonElement1.ShowBorder = false;
			this.radButtonElement1.Text = "radButtonElement1";
			//
			// fontColorDropDownMenu
			//
			this.fontColorDropDownMenu.AnimationEnabled = false;
			this.fontColorDropDownMenu.AnimationFrames = 4;
			this.fontColorDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
			this.fontColorDropDownMenu.Location = new System.Drawing.Point(-228, -2066);
			this.fontColorDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
			this.fontColorDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
			this.fontColorDropDownMenu.Name = "fontColorDropDownMenu";
			this.fontColorDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.fontColorDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			this.fontColorDropDownMenu.Size = new System.Drawing.Size(2, 2);
			this.fontColorDropDownMenu.TabIndex = 0;
			this.fontColorDropDownMenu.Text = "radDropDownMenu1";
			this.fontColorDropDownMenu.Visible = false;
			//
			// bkColorDropDownMenu
			//
			this.bkColorDropDownMenu.AnimationEnabled = false;
			this.bkColorDropDownMenu.AnimationFrames = 4;
			this.bkColorDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
			this.bkColorDropDownMenu.Location = new System.Drawing.Point(-231, -2093);
			this.bkColorDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
			this.bkColorDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
			this.bkColorDropDownMenu.Name = "bkColorDropDownMenu";
			this.bkColorDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.bkColorDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			this.bkColorDropDownMenu.Size = new System.Drawing.Size(2, 2);
			this.bkColorDropDownMenu.TabIndex = 0;
			this.bkColorDropDownMenu.Text = "radDropDownMenu1";
			this.bkColorDropDownMenu.Visible = false;
			//
			// gridDropDownMenu
			//
			this.gridDropDownMenu.AnimationEnabled = false;
			this.gridDropDownMenu.AnimationFrames = 4;
			this.gridDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
			this.gridDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem137,
            this.radMenuItem5,
            this.radMenuItem8,
            this.radMenuItem9,
            this.radMenuItem10,
            this.radMenuSeparatorItem2,
            this.radMenuItem12,
            this.radMenuItem13,
            this.radMenuItem15,
            this.radMenuItem19,
            this.radMenuSeparatorItem3,
            this.radMenuItem14,
            this.radMenuItem16,
            this.radMenuItem17,
            this.radMenuItem18,
            this.radMenuSeparatorItem1,
            this.radMenuItem3,
            this.radMenuItem143,
            this.radMenuItem1,
            this.radMenuItem2});
			this.gridDropDownMenu.Location = new System.Drawing.Point(-201, -1823);
			this.gridDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
			this.gridDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
			this.gridDropDownMenu.Name = "gridDropDownMenu";
			this.gridDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.gridDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
			this.gridDropDownMenu.Size = new System.Drawing.Size(2, 2);
			this.gridDropDownMenu.TabIndex = 0;
			this.gridDropDownMenu.Text = "radDropDownMenu2";
			this.gridDropDownMenu.Visible = false;
			//
			// radMenuItem137
			//
			this.radMenuItem137.Class = "RadMenuItem";
			this.radMenuItem137.DescriptionText = "";
			this.radMenuItem137.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.radMenuItem137.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.radMenuItem137.HasTwoColumnDropDown = false;
			this.radMenuItem137.IsMainMenuItem = false;
			this.radMenuItem137.Text = "边框";
			this.radMenuItem137.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem137.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			//
			// radMenuItem5
			//
			this.radMenuItem5.Class = "RadMenuItem";
			this.radMenuItem5.DescriptionText = "";
			this.radMenuItem5.HasTwoColumnDropDown = false;
			this.radMenuItem5.Image = global::ECellDesigner.Properties.Resources.grido;
			this.radMenuItem5.IsMainMenuItem = false;
			this.radMenuItem5.Tag = "grido";
			this.radMenuItem5.Text = "下框线(&O)";
			this.radMenuItem5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem5.Click += new System.EventHandler(this.gridMunuItem_Click);
			//
			// radMenuItem8
			//
			this.radMenuItem8.Class = "RadMenuItem";
			this.radMenuItem8.DescriptionText = "";
			this.radMenuItem8.HasTwoColumnDropDown = false;
			this.radMenuItem8.Image = global::ECellDesigner.Properties.Resources.gridp;
			this.radMenuItem8.IsMainMenuItem = false;
			this.radMenuItem8.Tag = "gridp";
			this.radMenuItem8.Text = "上框线(&P)";
			this.radMenuItem8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem8.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem8.Click += new System.EventHandler(this.gridMunuItem_Click);
			//
			// radMenuItem9
			//
			this.radMenuItem9.Class = "RadMenuItem";
			this.radMenuItem9.DescriptionText = "";
			this.radMenuItem9.HasTwoColumnDropDown = false;
			this.radMenuItem9.Image = global::ECellDesigner.Properties.Resources.gridl;
			this.radMenuItem9.IsMainMenuItem = false;
			this.radMenuItem9.Tag = "gridl";
			this.radMenuItem9.Text = "左框线(&L)";
			this.radMenuItem9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem9.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem9.Click += new System.EventHandler(this.gridMunuItem_Click);
			//
			// radMenuItem10
			//
			this.radMenuItem10.Class = "RadMenuItem";
			this.radMenuItem10.DescriptionText = "";
			this.radMenuItem10.HasTwoColumnDropDown = false;
			this.radMenuItem10.Image = global::ECellDesigner.Properties.Resources.gridr;
			this.radMenuItem10.IsMainMenuItem = false;
			this.radMenuItem10.Tag = "gridr";
			this.radMenuItem10.Text = "右框线(&R)";
			this.radMenuItem10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem10.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem10.Click += new System.EventHandler(this.gridMunuItem_Click);
			//
			// radMenuSeparatorItem2
			//
			this.radMenuSeparatorItem2.AutoSize = false;
			this.radMenuSeparatorItem2.Bounds = new System.Drawing.Rectangle(0, 142, 136, 1);
			this.radMenuSeparatorItem2.Class = "RadMenuItem";
			this.radMenuSeparatorItem2.HasTwoColumnDropDown = false;
			this.radMenuSeparatorItem2.IsMainMenuItem = false;
			this.radMenuSeparatorItem2.PositionOffset = new System.Drawing.SizeF(29F, 0F);
			this.radMenuSeparatorItem2.Text = "radMenuSeparatorItem2";
			//
			// radMenuItem12
			//
			this.radMenuItem12.Class = "RadMenuItem";
			this.radMenuItem12.DescriptionText = "";
			this.radMenuItem12.HasTwoColumnDropDown = false;
			this.radMenuItem12.Image = global::ECellDesigner.Properties.Resources.grida;
			this.radMenuItem12.IsMainMenuItem = false;
			this.radMenuItem12.Tag = "grida";
			this.radMenuItem12.Text = "所有框线(&A)";
			this.radMenuItem12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem12.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem12.Click += new System.EventHandler(this.gridMunuItem_Click);
			//
			// radMenuItem13
			//
			this.radMenuItem13.Class = "RadMenuItem";
			this.radMenuItem13.DescriptionText = "";
			this.radMenuItem13.HasTwoColumnDropDown = false;
			this.radMenuItem13.Image = global::ECellDesigner.Properties.Resources.grids;
			this.radMenuItem13.IsMainMenuItem = false;
			this.radMenuItem13.Tag = "grids";
			this.radMenuItem13.Text = "外侧框线(&S)";
			this.radMenuItem13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem13.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem13.Click += new System.EventHandler(this.gridMunuItem_Click);
			//
			// radMenuItem15
			//
			this.radMenuItem15.Class = "RadMenuItem";
			this.radMenuItem15.DescriptionText = "";
			this.radMenuItem15.HasTwoColumnDropDown = false;
			this.radMenuItem15.Image = global::ECellDesigner.Properties.Resources.gridb;
			this.radMenuItem15.IsMainMenuItem = false;
			this.radMenuItem15.Tag = "gridb";
			this.radMenuItem15.Text = "正斜线(&B)";
			this.radMenuItem15.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem15.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem15.Click += new System.EventHandler(this.gridMunuItem_Click);
			//
			// radMenuItem19
			//
			this.radMenuItem19.Class = "RadMenuItem";
			this.radMenuItem19.DescriptionText = "";
			this.radMenuItem19.HasTwoColumnDropDown = false;
			this.radMenuItem19.Image = global::ECellDesigner.Properties.Resources.gridu;
			this.radMenuItem19.IsMainMenuItem = false;
			this.radMenuItem19.Tag = "gridu";
			this.radMenuItem19.Text = "反斜线(&U)";
			this.radMenuItem19.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem19.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem19.Click += new System.EventHandler(this.gridMunuItem_Click);
			//
			// radMenuSeparatorItem3
			//
			this.radMenuSeparatorItem3.AutoSize = false;
			this.radMenuSeparatorItem3.Bounds = new System.Drawing.Rectangle(0, 263, 136, 1);
			this.radMenuSeparatorItem3.Class = "RadMenuItem";
			this.radMenuSeparatorItem3.HasTwoColumnDropDown = false;
			this.radMenuSeparatorItem3.IsMainMenuItem = false;
			this.radMenuSeparatorItem3.PositionOffset = new System.Drawing.SizeF(29F, 0F);
			this.radMenuSeparatorItem3.Text = "radMenuSeparatorItem3";
			//
			// radMenuItem14
			//
			this.radMenuItem14.Class = "RadMenuItem";
			this.radMenuItem14.DescriptionText = "";
			this.radMenuItem14.HasTwoColumnDropDown = false;
			this.radMenuItem14.Image = global::ECellDesigner.Properties.Resources.gridt;
			this.radMenuItem14.IsMainMenuItem = false;
			this.radMenuItem14.Tag = "gridt";
			this.radMenuItem14.Text = "粗匣框线(&T)";
			this.radMenuItem14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem14.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem14.Click += new System.EventHandler(this.gridMunuItem_Click);
			//
			// radMenuItem16
			//
			this.radMenuItem16.Class = "RadMenuItem";
			this.radMenuItem16.DescriptionText = "";
			this.radMenuItem16.HasTwoColumnDropDown = false;
			this.radMenuItem16.Image = global::ECellDesigner.Properties.Resources.gridh;
			this.radMenuItem16.IsMainMenuItem = false;
			this.radMenuItem16.Tag = "gridh";
			this.radMenuItem16.Text = "粗底框线(&H)";
			this.radMenuItem16.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem16.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem16.Click += new System.EventHandler(this.gridMunuItem_Click);
			//
			// radMenuItem17
			//
			this.radMenuItem17.Class = "RadMenuItem";
			this.radMenuItem17.DescriptionText = "";
			this.radMenuItem17.HasTwoColumnDropDown = false;
			this.radMenuItem17.Image = global::ECellDesigner.Properties.Resources.gridd;
			this.radMenuItem17.IsMainMenuItem = false;
			this.radMenuItem17.Tag = "gridd";
			this.radMenuItem17.Text = "上下框线(&D)";
			this.radMenuItem17.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem17.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem17.Click += new System.EventHandler(this.gridMunuItem_Click);
			//
			// radMenuItem18
			//
			this.radMenuItem18.Class = "RadMenuItem";
			this.radMenuItem18.DescriptionText = "";
			this.radMenuItem18.HasTwoColumnDropDown = false;
			this.radMenuItem18.Image = global::ECellDesigner.Properties.Resources.gridc;
			this.radMenuItem18.IsMainMenuItem = false;
			this.radMenuItem18.Tag = "gridc";
			this.radMenuItem18.Text = "上框线和粗下框线(&C)";
			this.radMenuItem18.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem18.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem18.Click += new System.EventHandler(this.gridMunuItem_Click);
			//
			// radMenuSeparatorItem1
			//
			this.radMenuSeparatorItem1.AutoSize = false;
			this.radMenuSeparatorItem1.Bounds = new System.Drawing.Rectangle(0, 384, 136, 1);
			this.radMenuSeparatorItem1.Class = "RadMenuItem";
			this.radMenuSeparatorItem1.HasTwoColumnDropDown = false;
			this.radMenuSeparatorItem1.IsMainMenuItem = false;
			this.radMenuSeparatorItem1.PositionOffset = new System.Drawing.SizeF(29F, 0F);
			this.radMenuSeparatorItem1.Text = "radMenuSeparatorItem1";
			//
			// radMenuItem3
			//
			this.radMenuItem3.Class = "RadMenuItem";
			this.radMenuItem3.DescriptionText = "";
			this.radMenuItem3.HasTwoColumnDropDown = false;
			this.radMenuItem3.Image = global::ECellDesigner.Properties.Resources.gride;
			this.radMenuItem3.IsMainMenuItem = false;
			this.radMenuItem3.Tag = "gride";
			this.radMenuItem3.Text = "擦除边框(&E)";
			this.radMenuItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem3.Click += new System.EventHandler(this.gridMunuItem_Click);
			//
			// radMenuItem143
			//
			this.radMenuItem143.Class = "RadMenuItem";
			this.radMenuItem143.DescriptionText = "";
			this.radMenuItem143.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.radMenuItem143.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.radMenuItem143.HasTwoColumnDropDown = false;
			this.radMenuItem143.IsMainMenuItem = false;
			this.radMenuItem143.Text = "边框设置";
			this.radMenuItem143.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem143.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			//
			// radMenuItem1
			//
			this.radMenuItem1.Class = "RadMenuItem";
			this.radMenuItem1.DescriptionText = "";
			this.radMenuItem1.HasTwoColumnDropDown = false;
			this.radMenuItem1.Image = global::ECellDesigner.Properties.Resources.gridi;
			this.radMenuItem1.IsMainMenuItem = false;
			this.radMenuItem1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem70});
			this.radMenuItem1.ShowArrow = false;
			this.radMenuItem1.Text = "线条颜色(&I)";
			this.radMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			//
			// radMenuItem70
			//
			this.radMenuItem70.Class = "RadMenuItem";
			this.radMenuItem70.DescriptionText = "";
			this.radMenuItem70.HasTwoColumnDropDown = false;
			this.radMenuItem70.IsMainMenuItem = false;
			this.radMenuItem70.Text = "radMenuItem70";
			this.radMenuItem70.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem70.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			//
			// radMenuItem2
			//
			this.radMenuItem2.Class = "RadMenuItem";
			this.radMenuItem2.ClickMode = Telerik.WinControls.ClickMode.Press;
			this.radMenuItem2.DescriptionText = "";
			this.radMenuItem2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radMenuItem2.HasTwoColumnDropDown = false;
			this.radMenuItem2.IsMainMenuItem = false;
			this.radMenuItem2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem4,
            this.radMenuItem6,
            this.radMenuItem7,
            this.radMenuItem11,
            this.radMenuItem20,
            this.radMenuItem21,
            this.radMenuItem22,
            this.radMenuItem23,
            this.radMenuItem24,
            this.radMenuItem25,
            this.radMenuItem26});
			this.radMenuItem2.Text = "线型(&Y)";
			this.radMenuItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			//
			// radMenuItem4
			//
			this.radMenuItem4.Class = "RadMenuItem";
			this.radMenuItem4.DescriptionText = "";
			this.radMenuItem4.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.radMenuItem4.HasTwoColumnDropDown = false;
			this.radMenuItem4.Image = global::ECellDesigner.Properties.Resources.gridlinetype2;
			this.radMenuItem4.IsMainMenuItem = false;
			this.radMenuItem4.Tag = "2";
			this.radMenuItem4.Text = "radMenuItem4";
			this.radMenuItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem4.Click += new System.EventHandler(this.GridLineType_Click);
			//
			// radMenuItem6
			//
			this.radMenuItem6.Class = "RadMenuItem";
			this.radMenuItem6.DescriptionText = "";
			this.radMenuItem6.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.radMenuItem6.HasTwoColumnDropDown = false;
			this.radMenuItem6.Image = global::ECellDesigner.Properties.Resources.gridlinetype3;
			this.radMenuItem6.IsMainMenuItem = false;
			this.radMenuItem6.Tag = "3";
			this.radMenuItem6.Text = "radMenuItem6";
			this.radMenuItem6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem6.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem6.Click += new System.EventHandler(this.GridLineType_Click);
			//
			// radMenuItem7
			//
			this.radMenuItem7.Class = "RadMenuItem";
			this.radMenuItem7.DescriptionText = "";
			this.radMenuItem7.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.radMenuItem7.HasTwoColumnDropDown = false;
			this.radMenuItem7.Image = global::ECellDesigner.Properties.Resources.gridlinetype4;
			this.radMenuItem7.IsMainMenuItem = false;
			this.radMenuItem7.Tag = "4";
			this.radMenuItem7.Text = "radMenuItem7";
			this.radMenuItem7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.radMenuItem7.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			this.radMenuItem7.Click += new System.EventHandler(this.GridLineType_Click);
			//
			// radMenuItem11
			//
			this.radMenuItem11.Class = "RadMenuItem";
			this.radMenuItem11.DescriptionText = "";
			this.radMenuItem11.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.radMenuItem11.HasTwoColumnDropDown = false;
			this.radMenuItem11.Image = global::ECellDesigner.Properties.Resources.gridlinetype5;
		}
		#endregion
	}
}
