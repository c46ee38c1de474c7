namespace ECellDesigner
{
    public partial class MainForm
    {
        private void InitializeComponentPart4()
        {
            // 
            // radRibbonBarButtonGroup18
            // 
            this.radRibbonBarButtonGroup18.ShowBackColor = true;
            this.radRibbonBarButtonGroup18.ShowBorder = true;
            this.radRibbonBarButtonGroup18.Text = "radRibbonBarButtonGroup18";

            // 
            // currencyRadButtonElement
            // 
            this.currencyRadButtonElement.CanFocus = true;
            this.currencyRadButtonElement.Class = "ButtonElement";
            this.currencyRadButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.currencyRadButtonElement.Image = ECellDesigner.Properties.Resources.numCurrency;
            this.currencyRadButtonElement.ShowBorder = false;
            this.currencyRadButtonElement.Text = "radButtonElement14";
            this.currencyRadButtonElement.ToolTipText = "货币符号";
            this.currencyRadButtonElement.Click += new System.EventHandler(this.currencyRadButtonElement_Click);
            // 
            // currencyRadButtonElement2
            // 
            this.currencyRadButtonElement2.CanFocus = true;
            this.currencyRadButtonElement2.Class = "ButtonElement";
            this.currencyRadButtonElement2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.currencyRadButtonElement2.Image = ECellDesigner.Properties.Resources.dropdown12_22;
            this.currencyRadButtonElement2.ShowBorder = false;
            this.currencyRadButtonElement2.Text = "radButtonElement16";
            this.currencyRadButtonElement2.ToolTipText = "货币符号下拉";
            this.currencyRadButtonElement2.Click += new System.EventHandler(this.currencyRadButtonElement2_Click);
            // 
            // percentRadButtonElement
            // 
            this.percentRadButtonElement.CanFocus = true;
            this.percentRadButtonElement.Class = "ButtonElement";
            this.percentRadButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.percentRadButtonElement.Image = ECellDesigner.Properties.Resources.numPercent;
            this.percentRadButtonElement.ShowBorder = false;
            this.percentRadButtonElement.Text = "radButtonElement17";
            this.percentRadButtonElement.ToolTipText = "百分比";
            this.percentRadButtonElement.Click += new System.EventHandler(this.percentRadButtonElement_Click);
            // 
            // commaRadButtonElement
            // 
            this.commaRadButtonElement.CanFocus = true;
            this.commaRadButtonElement.Class = "ButtonElement";
            this.commaRadButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.commaRadButtonElement.Image = ECellDesigner.Properties.Resources.comma;
            this.commaRadButtonElement.IsChecked = false;
            this.commaRadButtonElement.ShowBorder = false;
            this.commaRadButtonElement.Text = "，";
            this.commaRadButtonElement.ToolTipText = "千分符";
            this.commaRadButtonElement.Click += new System.EventHandler(this.commaRadButtonElement_Click);
            // 
            // radRibbonBarButtonGroup17
            // 
            this.radRibbonBarButtonGroup17.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.subsidiaryFormatComboBoxElement,
            this.radRibbonBarButtonGroup19});
            this.radRibbonBarButtonGroup17.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup17.Padding = new System.Windows.Forms.Padding(0, 6, 1, 6);
            this.radRibbonBarButtonGroup17.ShowBackColor = false;
            this.radRibbonBarButtonGroup17.ShowBorder = false;
            this.radRibbonBarButtonGroup17.Text = "radRibbonBarButtonGroup17";
            // 
            // subsidiaryFormatComboBoxElement
            // 
            this.subsidiaryFormatComboBoxElement.ArrowButtonMinWidth = 16;
            this.subsidiaryFormatComboBoxElement.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.subsidiaryFormatComboBoxElement.AutoSize = false;
            this.subsidiaryFormatComboBoxElement.Bounds = new System.Drawing.Rectangle(0, 0, 80, 20);
            this.subsidiaryFormatComboBoxElement.DropDownHeight = 225;
            this.subsidiaryFormatComboBoxElement.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.subsidiaryFormatComboBoxElement.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.subsidiaryFormatComboBoxElement.DropDownWidth = 150;
            this.subsidiaryFormatComboBoxElement.Enabled = false;
            this.subsidiaryFormatComboBoxElement.Margin = new System.Windows.Forms.Padding(0, 3, 2, 2);
            this.subsidiaryFormatComboBoxElement.MaxLength = 32767;
            this.subsidiaryFormatComboBoxElement.MaxSize = new System.Drawing.Size(140, 0);
            this.subsidiaryFormatComboBoxElement.MinSize = new System.Drawing.Size(140, 0);
            this.subsidiaryFormatComboBoxElement.ToolTipText = "副格式";
            this.subsidiaryFormatComboBoxElement.SelectedIndexChanged += new System.EventHandler(this.subsidiaryFormatComboBoxElement_SelectedIndexChanged);
            // 
            // radRibbonBarButtonGroup19
            // 
            this.radRibbonBarButtonGroup19.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.negativeRadButtonElement,
            this.negativeRadButtonElement2,
            this.increaseDecimaRadButtonElement,
            this.decreaseDecimaRadButtonElement});
            this.radRibbonBarButtonGroup19.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup19.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.radRibbonBarButtonGroup19.ShowBackColor = true;
            this.radRibbonBarButtonGroup19.ShowBorder = true;
            this.radRibbonBarButtonGroup19.Text = "radRibbonBarButtonGroup19";
            // 
            // negativeRadButtonElement
            // 
            this.negativeRadButtonElement.CanFocus = true;
            this.negativeRadButtonElement.Class = "ButtonElement";
            this.negativeRadButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.negativeRadButtonElement.Image = ECellDesigner.Properties.Resources.negative;
            this.negativeRadButtonElement.ShowBorder = false;
            this.negativeRadButtonElement.Text = "负";
            this.negativeRadButtonElement.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.negativeRadButtonElement.ToolTipText = "负数显示方式";
            this.negativeRadButtonElement.Click += new System.EventHandler(this.negativeRadButtonElement_Click);
            // 
            // negativeRadButtonElement2
            // 
            this.negativeRadButtonElement2.CanFocus = true;
            this.negativeRadButtonElement2.Class = "ButtonElement";
            this.negativeRadButtonElement2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.negativeRadButtonElement2.Image = ECellDesigner.Properties.Resources.dropdown12_22;
            this.negativeRadButtonElement2.ShowBorder = false;
            this.negativeRadButtonElement2.Text = "radButtonElement20";
            this.negativeRadButtonElement2.ToolTipText = "负数显示方式下拉";
            this.negativeRadButtonElement2.Click += new System.EventHandler(this.negativeRadButtonElement2_Click);
            // 
            // increaseDecimaRadButtonElement
            // 
            this.increaseDecimaRadButtonElement.CanFocus = true;
            this.increaseDecimaRadButtonElement.Class = "ButtonElement";
            this.increaseDecimaRadButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.increaseDecimaRadButtonElement.Image = ECellDesigner.Properties.Resources.numIncreaseDecimal;
            this.increaseDecimaRadButtonElement.ShowBorder = false;
            this.increaseDecimaRadButtonElement.Text = "radButtonElement21";
            this.increaseDecimaRadButtonElement.ToolTipText = "小数点左移";
            this.increaseDecimaRadButtonElement.Click += new System.EventHandler(this.increaseDecimaRadButtonElement_Click);
            // 
            // decreaseDecimaRadButtonElement
            // 
            this.decreaseDecimaRadButtonElement.CanFocus = true;
            this.decreaseDecimaRadButtonElement.Class = "ButtonElement";
            this.decreaseDecimaRadButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.decreaseDecimaRadButtonElement.Image = ECellDesigner.Properties.Resources.numDecreaseDecimal;
            this.decreaseDecimaRadButtonElement.ShowBorder = false;
            this.decreaseDecimaRadButtonElement.Text = "radButtonElement22";
            this.decreaseDecimaRadButtonElement.ToolTipText = "小数点右移";
            this.decreaseDecimaRadButtonElement.Click += new System.EventHandler(this.decreaseDecimaRadButtonElement_Click);
            // 
            // radRibbonBarButtonGroup109
            // 
            this.radRibbonBarButtonGroup109.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup109.ShowBackColor = false;
            this.radRibbonBarButtonGroup109.ShowBorder = false;
            this.radRibbonBarButtonGroup109.Text = "radRibbonBarButtonGroup109";
            // 
            // radRibbonBarChunk5
            // 
            this.radRibbonBarChunk5.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup20});
            this.radRibbonBarChunk5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk5.Text = "样式";
            this.radRibbonBarChunk5.ToolTipText = "样式";
            // 
            // radRibbonBarButtonGroup20
            // 
            this.radRibbonBarButtonGroup20.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement14,
            this.radButtonElement16,
            this.radButtonElement19});
            this.radRibbonBarButtonGroup20.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup20.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup20.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroup20.ShowBackColor = false;
            this.radRibbonBarButtonGroup20.ShowBorder = false;
            this.radRibbonBarButtonGroup20.Text = "radRibbonBarButtonGroup20";
            // 
            // radButtonElement14
            // 
            this.radButtonElement14.CanFocus = true;
            this.radButtonElement14.Class = "RibbonBarButtonElement";
            this.radButtonElement14.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement14.Image = ECellDesigner.Properties.Resources.condition_format;
            this.radButtonElement14.Text = "radButtonElement14";
            this.radButtonElement14.ToolTipText = "条件格式";
            this.radButtonElement14.Click += new System.EventHandler(this.radButtonElement14_Click);
            // 
            // radButtonElement16
            // 
            this.radButtonElement16.CanFocus = true;
            this.radButtonElement16.Class = "RibbonBarButtonElement";
            this.radButtonElement16.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement16.Image = ECellDesigner.Properties.Resources.use_format;
            this.radButtonElement16.Text = "radButtonElement16";
            this.radButtonElement16.ToolTipText = "套用表格格式";
            this.radButtonElement16.Click += new System.EventHandler(this.radButtonElement16_Click);
            // 
            // radButtonElement19
            // 
            this.radButtonElement19.CanFocus = true;
            this.radButtonElement19.Class = "RibbonBarButtonElement";
            this.radButtonElement19.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement19.Image = ECellDesigner.Properties.Resources.cell_style;
            this.radButtonElement19.Text = "radButtonElement19";
            this.radButtonElement19.ToolTipText = "单元格样式";
            this.radButtonElement19.Click += new System.EventHandler(this.radButtonElement19_Click);
            // 
            // radRibbonBarChunk6
            // 
            this.radRibbonBarChunk6.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup21});
            this.radRibbonBarChunk6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk6.Text = "单元格";
            this.radRibbonBarChunk6.ToolTipText = "单元格";
            // 
            // radRibbonBarButtonGroup21
            // 
            this.radRibbonBarButtonGroup21.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup22,
            this.radButtonElement20,
            this.radRibbonBarButtonGroup26});
            this.radRibbonBarButtonGroup21.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup21.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup21.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.radRibbonBarButtonGroup21.ShowBackColor = false;
            this.radRibbonBarButtonGroup21.ShowBorder = false;
            this.radRibbonBarButtonGroup21.Text = "radRibbonBarButtonGroup21";
            // 
            // radRibbonBarButtonGroup22
            // 
            this.radRibbonBarButtonGroup22.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup23,
            this.radRibbonBarButtonGroup24,
            this.radRibbonBarButtonGroup25});
            this.radRibbonBarButtonGroup22.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup22.ShowBackColor = false;
            this.radRibbonBarButtonGroup22.ShowBorder = false;
            this.radRibbonBarButtonGroup22.Text = "radRibbonBarButtonGroup22";
            // 
            // radRibbonBarButtonGroup23
            // 
            this.radRibbonBarButtonGroup23.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.cellInsertRadButtonElement,
            this.cellInsertRadButtonElement2});
            this.radRibbonBarButtonGroup23.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup23.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroup23.ShowBackColor = true;
            this.radRibbonBarButtonGroup23.ShowBorder = false;
            this.radRibbonBarButtonGroup23.Text = "radRibbonBarButtonGroup23";
            // 
            // cellInsertRadButtonElement
            // 
            this.cellInsertRadButtonElement.CanFocus = true;
            this.cellInsertRadButtonElement.Class = "RibbonBarButtonElement";
            this.cellInsertRadButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.cellInsertRadButtonElement.Image = ECellDesigner.Properties.Resources.cell_insert;
            this.cellInsertRadButtonElement.Text = "插入";
            this.cellInsertRadButtonElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cellInsertRadButtonElement.ToolTipText = "插入";
            this.cellInsertRadButtonElement.Click += new System.EventHandler(this.cellInsertRadButtonElement_Click);
            // 
            // cellInsertRadButtonElement2
            // 
            this.cellInsertRadButtonElement2.CanFocus = true;
            this.cellInsertRadButtonElement2.Class = "RibbonBarButtonElement";
            this.cellInsertRadButtonElement2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.cellInsertRadButtonElement2.Image = ECellDesigner.Properties.Resources.dropdown12_22;
            this.cellInsertRadButtonElement2.Text = "radButtonElement23";
            this.cellInsertRadButtonElement2.ToolTipText = "插入下拉";
            this.cellInsertRadButtonElement2.Click += new System.EventHandler(this.cellInsertRadButtonElement2_Click);
            // 
            // radRibbonBarButtonGroup24
            // 
            this.radRibbonBarButtonGroup24.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.cellDeleteRadButtonElement,
            this.cellDeleteRadButtonElement2});
            this.radRibbonBarButtonGroup24.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup24.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroup24.ShowBackColor = true;
            this.radRibbonBarButtonGroup24.ShowBorder = false;
            this.radRibbonBarButtonGroup24.Text = "radRibbonBarButtonGroup24";
            // 
            // cellDeleteRadButtonElement
            // 
            this.cellDeleteRadButtonElement.CanFocus = true;
            this.cellDeleteRadButtonElement.Class = "RibbonBarButtonElement";
            this.cellDeleteRadButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.cellDeleteRadButtonElement.Image = ECellDesigner.Properties.Resources.cell_delete;
            this.cellDeleteRadButtonElement.Text = "删除";
            this.cellDeleteRadButtonElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cellDeleteRadButtonElement.ToolTipText = "删除";
            this.cellDeleteRadButtonElement.Click += new System.EventHandler(this.cellDeleteRadButtonElement_Click);
            // 
            // cellDeleteRadButtonElement2
            // 
            this.cellDeleteRadButtonElement2.CanFocus = true;
            this.cellDeleteRadButtonElement2.Class = "RibbonBarButtonElement";
            this.cellDeleteRadButtonElement2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.cellDeleteRadButtonElement2.Image = ECellDesigner.Properties.Resources.dropdown12_22;
            this.cellDeleteRadButtonElement2.Text = "radButtonElement25";
            this.cellDeleteRadButtonElement2.ToolTipText = "删除下拉";
            this.cellDeleteRadButtonElement2.Click += new System.EventHandler(this.cellDeleteRadButtonElement2_Click);
            // 
            // radRibbonBarButtonGroup25
            // 
            this.radRibbonBarButtonGroup25.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.cellFormatRadButtonElement,
            this.cellFormatRadButtonElement2});
            this.radRibbonBarButtonGroup25.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup25.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroup25.ShowBackColor = true;
            this.radRibbonBarButtonGroup25.ShowBorder = false;
            this.radRibbonBarButtonGroup25.Text = "radRibbonBarButtonGroup25";
            // 
            // cellFormatRadButtonElement
            // 
            this.cellFormatRadButtonElement.CanFocus = true;
            this.cellFormatRadButtonElement.Class = "RibbonBarButtonElement";
            this.cellFormatRadButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.cellFormatRadButtonElement.Image = ECellDesigner.Properties.Resources.cell_format;
            this.cellFormatRadButtonElement.Text = "格式";
            this.cellFormatRadButtonElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cellFormatRadButtonElement.ToolTipText = "格式";
            this.cellFormatRadButtonElement.Click += new System.EventHandler(this.cellFormatRadButtonElement2_Click);
            // 
            // cellFormatRadButtonElement2
            // 
            this.cellFormatRadButtonElement2.CanFocus = true;
            this.cellFormatRadButtonElement2.Class = "RibbonBarButtonElement";
            this.cellFormatRadButtonElement2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.cellFormatRadButtonElement2.Image = ECellDesigner.Properties.Resources.dropdown12_22;
            this.cellFormatRadButtonElement2.Text = "radButtonElement27";
            this.cellFormatRadButtonElement2.ToolTipText = "格式下拉";
            this.cellFormatRadButtonElement2.Click += new System.EventHandler(this.cellFormatRadButtonElement2_Click);
            // 
            // radButtonElement20
            // 
            this.radButtonElement20.CanFocus = true;
            this.radButtonElement20.Class = "RibbonBarButtonElement";
            this.radButtonElement20.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement20.Image = ECellDesigner.Properties.Resources.insert_bottom;
            this.radButtonElement20.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.radButtonElement20.Text = "在下方插入";
            this.radButtonElement20.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement20.ToolTipText = "在下方插入";
            this.radButtonElement20.Click += new System.EventHandler(this.radButtonElement20_Click);
            // 
            // radRibbonBarButtonGroup26
            // 
            this.radRibbonBarButtonGroup26.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement23,
            this.radButtonElement24,
            this.radButtonElement25});
            this.radRibbonBarButtonGroup26.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup26.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroup26.ShowBackColor = false;
            this.radRibbonBarButtonGroup26.ShowBorder = false;
            this.radRibbonBarButtonGroup26.Text = "radRibbonBarButtonGroup26";
            // 
            // radButtonElement23
            // 
            this.radButtonElement23.CanFocus = true;
            this.radButtonElement23.Class = "RibbonBarButtonElement";
            this.radButtonElement23.Image = ECellDesigner.Properties.Resources.insert_top;
            this.radButtonElement23.Text = "在上方插入";
            this.radButtonElement23.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement23.ToolTipText = "在上方插入";
            this.radButtonElement23.Click += new System.EventHandler(this.radButtonElement23_Click);
            // 
            // radButtonElement24
            // 
            this.radButtonElement24.CanFocus = true;
            this.radButtonElement24.Class = "RibbonBarButtonElement";
            this.radButtonElement24.Image = ECellDesigner.Properties.Resources.insert_left;
            this.radButtonElement24.Text = "在左侧插入";
            this.radButtonElement24.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement24.ToolTipText = "在左侧插入";
            this.radButtonElement24.Click += new System.EventHandler(this.radButtonElement24_Click);
            // 
            // radButtonElement25
            // 
            this.radButtonElement25.CanFocus = true;
            this.radButtonElement25.Class = "RibbonBarButtonElement";
            this.radButtonElement25.Image = ECellDesigner.Properties.Resources.insert_right;
            this.radButtonElement25.Text = "在右侧插入";
            this.radButtonElement25.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement25.ToolTipText = "在右侧插入";
            this.radButtonElement25.Click += new System.EventHandler(this.radButtonElement25_Click);
            // 
            // radRibbonBarChunk7
            // 
            this.radRibbonBarChunk7.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup27});
            this.radRibbonBarChunk7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk7.Text = "编辑";
            // 
            // radRibbonBarButtonGroup27
            // 
            this.radRibbonBarButtonGroup27.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup28,
            this.radRibbonBarButtonGroup32});
            this.radRibbonBarButtonGroup27.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.radRibbonBarButtonGroup27.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroup27.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup27.ShowBackColor = false;
            this.radRibbonBarButtonGroup27.ShowBorder = false;
            this.radRibbonBarButtonGroup27.Text = "radRibbonBarButtonGroup27";
            // 
            // radRibbonBarButtonGroup28
            // 
            this.radRibbonBarButtonGroup28.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup29,
            this.radRibbonBarButtonGroup30,
            this.radRibbonBarButtonGroup31});
            this.radRibbonBarButtonGroup28.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup28.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroup28.ShowBackColor = false;
            this.radRibbonBarButtonGroup28.ShowBorder = false;
            this.radRibbonBarButtonGroup28.Text = "radRibbonBarButtonGroup28";
            // 
            // radRibbonBarButtonGroup29
            // 
            this.radRibbonBarButtonGroup29.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.funRadButtonElement,
            this.funRadButtonElement2});
            this.radRibbonBarButtonGroup29.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup29.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroup29.ShowBackColor = true;
            this.radRibbonBarButtonGroup29.ShowBorder = false;
            this.radRibbonBarButtonGroup29.Text = "radRibbonBarButtonGroup29";
            // 
            // funRadButtonElement
            // 
            this.funRadButtonElement.CanFocus = true;
            this.funRadButtonElement.Class = "RibbonBarButtonElement";
            this.funRadButtonElement.Image = ECellDesigner.Properties.Resources.fun;
            this.funRadButtonElement.Text = "合计";
            this.funRadButtonElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.funRadButtonElement.ToolTipText = "合计";
            this.funRadButtonElement.Click += new System.EventHandler(this.funRadButtonElement_Click);
            // 
            // funRadButtonElement2
            // 
            this.funRadButtonElement2.CanFocus = true;
            this.funRadButtonElement2.Class = "RibbonBarButtonElement";
            this.funRadButtonElement2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.funRadButtonElement2.Image = ECellDesigner.Properties.Resources.dropdown12_22;
            this.funRadButtonElement2.Text = "radButtonElement27";
            this.funRadButtonElement2.ToolTipText = "合计下拉";
            this.funRadButtonElement2.Click += new System.EventHandler(this.funRadButtonElement2_Click);
            // 
            // radRibbonBarButtonGroup30
            // 
            this.radRibbonBarButtonGroup30.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.fillRadButtonElement,
            this.fillRadButtonElement2});
            this.radRibbonBarButtonGroup30.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup30.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroup30.ShowBackColor = true;
            this.radRibbonBarButtonGroup30.ShowBorder = false;
            this.radRibbonBarButtonGroup30.Text = "radRibbonBarButtonGroup30";
            // 
            // fillRadButtonElement
            // 
            this.fillRadButtonElement.CanFocus = true;
            this.fillRadButtonElement.Class = "RibbonBarButtonElement";
            this.fillRadButtonElement.Image = ECellDesigner.Properties.Resources.fill;
            this.fillRadButtonElement.Text = "填充";
            this.fillRadButtonElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fillRadButtonElement.ToolTipText = "填充";
            this.fillRadButtonElement.Click += new System.EventHandler(this.fillRadButtonElement2_Click);
            // 
            // fillRadButtonElement2
            // 
            this.fillRadButtonElement2.CanFocus = true;
            this.fillRadButtonElement2.Class = "RibbonBarButtonElement";
            this.fillRadButtonElement2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.fillRadButtonElement2.Image = ECellDesigner.Properties.Resources.dropdown12_22;
            this.fillRadButtonElement2.Text = "radButtonElement29";
            this.fillRadButtonElement2.ToolTipText = "填充下拉";
            this.fillRadButtonElement2.Click += new System.EventHandler(this.fillRadButtonElement2_Click);
            // 
            // radRibbonBarButtonGroup31
            // 
            this.radRibbonBarButtonGroup31.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.clearRadButtonElement,
            this.clearRadButtonElement2});
            this.radRibbonBarButtonGroup31.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup31.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroup31.ShowBackColor = true;
            this.radRibbonBarButtonGroup31.ShowBorder = false;
            this.radRibbonBarButtonGroup31.Text = "radRibbonBarButtonGroup31";
            // 
            // clearRadButtonElement
            // 
            this.clearRadButtonElement.CanFocus = true;
            this.clearRadButtonElement.Class = "RibbonBarButtonElement";
            this.clearRadButtonElement.Image = ECellDesigner.Properties.Resources.gride;
            this.clearRadButtonElement.Text = "清除";
            this.clearRadButtonElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.clearRadButtonElement.ToolTipText = "清除";
            this.clearRadButtonElement.Click += new System.EventHandler(this.clearRadButtonElement2_Click);
            // 
            // clearRadButtonElement2
            // 
            this.clearRadButtonElement2.CanFocus = true;
            this.clearRadButtonElement2.Class = "RibbonBarButtonElement";
            this.clearRadButtonElement2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.clearRadButtonElement2.Image = ECellDesigner.Properties.Resources.dropdown12_22;
            this.clearRadButtonElement2.Text = "radButtonElement31";
            this.clearRadButtonElement2.ToolTipText = "清除下拉";
            this.clearRadButtonElement2.Click += new System.EventHandler(this.clearRadButtonElement2_Click);
            // 
            // radRibbonBarButtonGroup32
            // 
            this.radRibbonBarButtonGroup32.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup33,
            this.findButton});
            this.radRibbonBarButtonGroup32.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup32.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroup32.ShowBackColor = false;
            this.radRibbonBarButtonGroup32.ShowBorder = false;
            this.radRibbonBarButtonGroup32.Text = "radRibbonBarButtonGroup32";
            // 
            // radRibbonBarButtonGroup33
            // 
            this.radRibbonBarButtonGroup33.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.sortRadButtonElement,
            this.sortRadButtonElement2});
            this.radRibbonBarButtonGroup33.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup33.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroup33.ShowBackColor = true;
            this.radRibbonBarButtonGroup33.ShowBorder = false;
            this.radRibbonBarButtonGroup33.Text = "radRibbonBarButtonGroup33";
            // 
            // sortRadButtonElement
            // 
            this.sortRadButtonElement.CanFocus = true;
            this.sortRadButtonElement.Class = "RibbonBarButtonElement";
            this.sortRadButtonElement.Image = ECellDesigner.Properties.Resources.sort;
            this.sortRadButtonElement.Text = "排序";
            this.sortRadButtonElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.sortRadButtonElement.ToolTipText = "排序";
            this.sortRadButtonElement.Click += new System.EventHandler(this.sortRadButtonElement2_Click);
            // 
            // sortRadButtonElement2
            // 
            this.sortRadButtonElement2.CanFocus = true;
            this.sortRadButtonElement2.Class = "RibbonBarButtonElement";
            this.sortRadButtonElement2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.sortRadButtonElement2.Image = ECellDesigner.Properties.Resources.dropdown12_22;
            this.sortRadButtonElement2.Text = "radButtonElement33";
            this.sortRadButtonElement2.ToolTipText = "排序下拉";
            this.sortRadButtonElement2.Click += new System.EventHandler(this.sortRadButtonElement2_Click);
            // 
            // findButton
            // 
            this.findButton.CanFocus = true;
            this.findButton.Class = "RibbonBarButtonElement";
            this.findButton.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.findButton.Image = ECellDesigner.Properties.Resources.find;
            this.findButton.Text = "radButtonElement34";
            this.findButton.ToolTipText = "查找";
            this.findButton.Click += new System.EventHandler(this.findButton_Click);
            // 
            // excelTabItem
            // 
            this.excelTabItem.CanFocus = true;
            this.excelTabItem.Class = "TabItem";
            this.excelTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.excelTabItem.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.excelTabItem.ContentPanel.Name = "";
            this.excelTabItem.ContentPanel.TabIndex = 0;
            this.excelTabItem.Text = "编辑";
            this.excelTabItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.excelTabItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.excelTabItem.ToolTipText = "编辑";
            this.excelTabItem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radRibbonBarChunk32
            // 
            this.radRibbonBarChunk32.DefaultSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarChunk32.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement3,
            this.radRibbonBarButtonGroup61,
            this.radRibbonBarButtonGroup62,
            this.radRibbonBarButtonGroup66,
            this.radRibbonBarButtonGroup69});
            this.radRibbonBarChunk32.Margin = new System.Windows.Forms.Padding(0);
            this.radRibbonBarChunk32.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarChunk32.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarChunk32.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk32.Text = "函数库";
            // 
            // radButtonElement3
            // 
            this.radButtonElement3.CanFocus = true;
            this.radButtonElement3.Class = "RibbonBarButtonElement";
            this.radButtonElement3.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement3.Image = ECellDesigner.Properties.Resources.insert_function;
            this.radButtonElement3.Text = "插入函数";
            this.radButtonElement3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // radRibbonBarButtonGroup61
            // 
            this.radRibbonBarButtonGroup61.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup67,
            this.radButtonElement5,
            this.radButtonElement12});
            this.radRibbonBarButtonGroup61.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup61.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.radRibbonBarButtonGroup61.ShowBackColor = false;
            this.radRibbonBarButtonGroup61.ShowBorder = false;
            this.radRibbonBarButtonGroup61.Text = "radRibbonBarButtonGroup61";
            // 
            // radRibbonBarButtonGroup67
            // 
            this.radRibbonBarButtonGroup67.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement11,
            this.radButtonElement9});
            this.radRibbonBarButtonGroup67.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarButtonGroup67.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroup67.ShowBackColor = false;
            this.radRibbonBarButtonGroup67.ShowBorder = false;
            this.radRibbonBarButtonGroup67.Text = "radRibbonBarButtonGroup67";
            // 
            // radButtonElement11
            // 
            this.radButtonElement11.CanFocus = true;
            this.radButtonElement11.Class = "RibbonBarButtonElement";
            this.radButtonElement11.Image = ECellDesigner.Properties.Resources.fun_sum;
            this.radButtonElement11.Tag = "";
            this.radButtonElement11.Text = "自动求和";
            this.radButtonElement11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement11.ToolTipText = "自动求和";
            // 
            // radButtonElement9
            // 
            this.radButtonElement9.CanFocus = true;
            this.radButtonElement9.Class = "RibbonBarButtonElement";
            this.radButtonElement9.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement9.Image = ECellDesigner.Properties.Resources.dropdown12_22;
            this.radButtonElement9.Text = "自动求和";
            this.radButtonElement9.ToolTipText = "自动求和下拉";
            // 
            // radButtonElement5
            // 
            this.radButtonElement5.CanFocus = true;
            this.radButtonElement5.Class = "RibbonBarButtonElement";
            this.radButtonElement5.Image = ECellDesigner.Properties.Resources.fun_finance;
            this.radButtonElement5.Tag = "";
            this.radButtonElement5.Text = "财务";
            this.radButtonElement5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement5.ToolTipText = "财务";
            // 
            // radButtonElement12
            // 
            this.radButtonElement12.CanFocus = true;
            this.radButtonElement12.Class = "RibbonBarButtonElement";
            this.radButtonElement12.Image = ECellDesigner.Properties.Resources.fun_logical;
            this.radButtonElement12.Tag = "";
            this.radButtonElement12.Text = "逻辑";
            this.radButtonElement12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement12.ToolTipText = "逻辑";
            // 
            // radRibbonBarButtonGroup62
            // 
            this.radRibbonBarButtonGroup62.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement15,
            this.radButtonElement17,
            this.radButtonElement18});
            this.radRibbonBarButtonGroup62.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup62.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.radRibbonBarButtonGroup62.ShowBackColor = false;
            this.radRibbonBarButtonGroup62.ShowBorder = false;
            this.radRibbonBarButtonGroup62.Text = "radRibbonBarButtonGroup62";
            // 
            // radButtonElement15
            // 
            this.radButtonElement15.CanFocus = true;
            this.radButtonElement15.Class = "RibbonBarButtonElement";
            this.radButtonElement15.Image = ECellDesigner.Properties.Resources.fun_text;
            this.radButtonElement15.Tag = "";
            this.radButtonElement15.Text = "文本";
            this.radButtonElement15.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement15.ToolTipText = "文本";
            // 
            // radButtonElement17
            // 
            this.radButtonElement17.CanFocus = true;
            this.radButtonElement17.Class = "RibbonBarButtonElement";
            this.radButtonElement17.Image = ECellDesigner.Properties.Resources.fun_datetime;
            this.radButtonElement17.Tag = "";
            this.radButtonElement17.Text = "日期和时间";
            this.radButtonElement17.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement17.ToolTipText = "日期和时间";
            // 
            // radButtonElement18
            // 
            this.radButtonElement18.CanFocus = true;
            this.radButtonElement18.Class = "RibbonBarButtonElement";
            this.radButtonElement18.Image = ECellDesigner.Properties.Resources.fun_find;
            this.radButtonElement18.Tag = "";
            this.radButtonElement18.Text = "查找与引用";
            this.radButtonElement18.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement18.ToolTipText = "查找与引用";
            // 
            // radRibbonBarButtonGroup66
            // 
            this.radRibbonBarButtonGroup66.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement21,
            this.radButtonElement4,
            this.radButtonElement22});
            this.radRibbonBarButtonGroup66.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup66.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.radRibbonBarButtonGroup66.ShowBackColor = false;
            this.radRibbonBarButtonGroup66.ShowBorder = false;
            this.radRibbonBarButtonGroup66.Text = "radRibbonBarButtonGroup66";
            // 
            // radButtonElement21
            // 
            this.radButtonElement21.CanFocus = true;
            this.radButtonElement21.Class = "RibbonBarButtonElement";
            this.radButtonElement21.Image = ECellDesigner.Properties.Resources.fun_math;
            this.radButtonElement21.Tag = "";
            this.radButtonElement21.Text = "数学和三角函数";
            this.radButtonElement21.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement21.ToolTipText = "数学和三角函数";
            // 
            // radButtonElement4
            // 
            this.radButtonElement4.CanFocus = true;
            this.radButtonElement4.Class = "RibbonBarButtonElement";
            this.radButtonElement4.Image = ECellDesigner.Properties.Resources.fun_others;
            this.radButtonElement4.Tag = "";
            this.radButtonElement4.Text = "其它";
            this.radButtonElement4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement4.ToolTipText = "其它";
            // 
            // radButtonElement22
            // 
            this.radButtonElement22.CanFocus = true;
            this.radButtonElement22.Class = "RibbonBarButtonElement";
            this.radButtonElement22.Image = ECellDesigner.Properties.Resources.fun_system;
            this.radButtonElement22.Text = "环境函数";
            this.radButtonElement22.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement22.ToolTipText = "环境函数";
            // 
            // radRibbonBarButtonGroup69
            // 
            this.radRibbonBarButtonGroup69.DefaultSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarButtonGroup69.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement28,
            this.radButtonElement29});
            this.radRibbonBarButtonGroup69.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup69.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroup69.ShowBackColor = false;
            this.radRibbonBarButtonGroup69.ShowBorder = false;
            this.radRibbonBarButtonGroup69.Text = "radRibbonBarButtonGroup69";
            // 
            // radButtonElement28
            // 
            this.radButtonElement28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))),((int)(((byte)(206)))),((int)(((byte)(221)))),((int)(((byte)(238)))));
            this.radButtonElement28.CanFocus = true;
            this.radButtonElement28.Class = "RibbonBarButtonElement";
            this.radButtonElement28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))),((int)(((byte)(66)))),((int)(((byte)(139)))));
            this.radButtonElement28.Image = ECellDesigner.Properties.Resources.fun_data;
            this.radButtonElement28.Text = "取数函数";
            this.radButtonElement28.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement28.ToolTipText = "取数函数";
            // 
            // radButtonElement29
            // 
            this.radButtonElement29.CanFocus = true;
            this.radButtonElement29.Class = "RibbonBarButtonElement";
            this.radButtonElement29.Image = ECellDesigner.Properties.Resources.fun_save;
            this.radButtonElement29.IsChecked = false;
            this.radButtonElement29.ShowBorder = false;
            this.radButtonElement29.Text = "写数函数";
            this.radButtonElement29.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement29.ToolTipText = "写数函数";
            this.radButtonElement29.Click += new System.EventHandler(this.radButtonElement29_Click);
            // 
            // radRibbonBarChunk33
            // 
            this.radRibbonBarChunk33.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.newPostilButton,
            this.radRibbonBarButtonGroup68});
            this.radRibbonBarChunk33.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk33.Text = "批注";
            this.radRibbonBarChunk33.ToolTipText = "批注";
            // 
            // newPostilButton
            // 
            this.newPostilButton.CanFocus = true;
            this.newPostilButton.Class = "RibbonBarButtonElement";
            this.newPostilButton.Image = ECellDesigner.Properties.Resources.postil_new;
            this.newPostilButton.Padding = new System.Windows.Forms.Padding(0, 5, 0, 4);
            this.newPostilButton.Text = "新建批注";
            this.newPostilButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.newPostilButton.ToolTipText = "新建批注";
            this.newPostilButton.Click += new System.EventHandler(this.newPostilButton_Click);
            // 
            // radRibbonBarButtonGroup68
            // 
            this.radRibbonBarButtonGroup68.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.delPostilButton});
            this.radRibbonBarButtonGroup68.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroup68.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.radRibbonBarButtonGroup68.ShowBackColor = false;
            this.radRibbonBarButtonGroup68.ShowBorder = false;
            this.radRibbonBarButtonGroup68.Text = "radRibbonBarButtonGroup68";
            // 
            // delPostilButton
            // 
            this.delPostilButton.CanFocus = true;
            this.delPostilButton.Class = "RibbonBarButtonElement";
            this.delPostilButton.Image = ECellDesigner.Properties.Resources.postil_del;
            this.delPostilButton.Padding = new System.Windows.Forms.Padding(0, 5, 0, 4);
            this.delPostilButton.Text = "删除";
            this.delPostilButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.delPostilButton.ToolTipText = "删除";
            this.delPostilButton.Click += new System.EventHandler(this.delPostilButton_Click);
            // 
            // radRibbonBarChunk35
            // 
            this.radRibbonBarChunk35.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.wfDesignButton,
            this.wfClearButton});
            this.radRibbonBarChunk35.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radRibbonBarChunk35.Text = "工作流程";
            this.radRibbonBarChunk35.ToolTipText = "工作流程";
            // 
            // wfDesignButton
            // 
            this.wfDesignButton.CanFocus = true;
            this.wfDesignButton.Class = "RibbonBarButtonElement";
            this.wfDesignButton.Image = ECellDesigner.Properties.Resources.wf;
        }
    }
}
