namespace ECellDesigner
{
    partial class UserDefineRefDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblRefType = new Telerik.WinControls.UI.RadLabel();
            this.cmbRefType = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxItem1 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem2 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem3 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.lblRefName = new Telerik.WinControls.UI.RadLabel();
            this.txtRefName = new Telerik.WinControls.UI.RadTextBox();
            this.groupBoxDataItems1 = new System.Windows.Forms.GroupBox();
            this.drglDataItems1 = new DragListBox();
            this.btnAddView = new Telerik.WinControls.UI.RadButton();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.resourceCmbList = new ResourceComboBox();
            this.groupBoxDataItems2 = new System.Windows.Forms.GroupBox();
            this.drglDataItems2 = new DragListBox();
            this.btnAddView2 = new Telerik.WinControls.UI.RadButton();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.resourceCmbTree = new ResourceComboBox();
            this.groupBoxAccordingRule = new System.Windows.Forms.GroupBox();
            this.cmbRule4 = new Telerik.WinControls.UI.RadComboBox();
            this.cmbRule3 = new Telerik.WinControls.UI.RadComboBox();
            this.cmbRule2 = new Telerik.WinControls.UI.RadComboBox();
            this.cmbRule1 = new Telerik.WinControls.UI.RadComboBox();
            this.lblRule4 = new Telerik.WinControls.UI.RadLabel();
            this.lblRule3 = new Telerik.WinControls.UI.RadLabel();
            this.lblRule2 = new Telerik.WinControls.UI.RadLabel();
            this.lblRule1 = new Telerik.WinControls.UI.RadLabel();
            this.cmbAccordingType = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxItem4 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem5 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem6 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem7 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem8 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.groupBoxOrder = new System.Windows.Forms.GroupBox();
            this.drglOrder = new DragListBox();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lblRefType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRefType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRefName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefName)).BeginInit();
            this.groupBoxDataItems1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drglDataItems1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            this.groupBoxDataItems2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drglDataItems2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).BeginInit();
            this.groupBoxAccordingRule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRule4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRule3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRule2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRule1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRule4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRule3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRule2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRule1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccordingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.groupBoxOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drglOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRefType
            // 
            this.lblRefType.Location = new System.Drawing.Point(12, 12);
            this.lblRefType.Name = "lblRefType";
            this.lblRefType.Size = new System.Drawing.Size(93, 18);
            this.lblRefType.TabIndex = 0;
            this.lblRefType.Text = "参照数据类型：";
            this.lblRefType.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbRefType
            // 
            this.cmbRefType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cmbRefType.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.cmbRefType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbRefType.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem1,
            this.radComboBoxItem2,
            this.radComboBoxItem3});
            this.cmbRefType.Location = new System.Drawing.Point(130, 10);
            this.cmbRefType.MaxLength = 32767;
            this.cmbRefType.Name = "cmbRefType";
            this.cmbRefType.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.cmbRefType.Size = new System.Drawing.Size(129, 20);
            this.cmbRefType.TabIndex = 1;
            this.cmbRefType.SelectedIndexChanged += new System.EventHandler(this.cmbRefType_SelectedIndexChanged);
            // 
            // radComboBoxItem1
            // 
            this.radComboBoxItem1.CanFocus = false;
            this.radComboBoxItem1.Text = "列表型";
            // 
            // radComboBoxItem2
            // 
            this.radComboBoxItem2.CanFocus = false;
            this.radComboBoxItem2.Text = "层次型";
            // 
            // radComboBoxItem3
            // 
            this.radComboBoxItem3.CanFocus = false;
            this.radComboBoxItem3.Text = "组合型";
            // 
            // lblRefName
            // 
            this.lblRefName.Location = new System.Drawing.Point(361, 12);
            this.lblRefName.Name = "lblRefName";
            this.lblRefName.Size = new System.Drawing.Size(93, 18);
            this.lblRefName.TabIndex = 1;
            this.lblRefName.Text = "数据规范名称：";
            this.lblRefName.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRefName
            // 
            this.txtRefName.AcceptsReturn = false;
            this.txtRefName.AcceptsTab = false;
            this.txtRefName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRefName.HideSelection = true;
            this.txtRefName.Location = new System.Drawing.Point(478, 8);
            this.txtRefName.MaxLength = 32767;
            this.txtRefName.Modified = false;
            this.txtRefName.Multiline = false;
            this.txtRefName.Name = "txtRefName";
            this.txtRefName.NullText = "";
            this.txtRefName.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.txtRefName.PasswordChar = '\0';
            this.txtRefName.ReadOnly = false;
            this.txtRefName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRefName.SelectedText = "";
            this.txtRefName.SelectionLength = 0;
            this.txtRefName.SelectionStart = 0;
            this.txtRefName.ShortcutsEnabled = true;
            this.txtRefName.Size = new System.Drawing.Size(180, 21);
            this.txtRefName.TabIndex = 2;
            this.txtRefName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRefName.WordWrap = true;
            // 
            // groupBoxDataItems1
            // 
            this.groupBoxDataItems1.Controls.Add(this.drglDataItems1);
            this.groupBoxDataItems1.Controls.Add(this.btnAddView);
            this.groupBoxDataItems1.Controls.Add(this.radButton3);
            this.groupBoxDataItems1.Controls.Add(this.resourceCmbList);
            this.groupBoxDataItems1.Location = new System.Drawing.Point(12, 39);
            this.groupBoxDataItems1.Name = "groupBoxDataItems1";
            this.groupBoxDataItems1.Size = new System.Drawing.Size(327, 184);
            this.groupBoxDataItems1.TabIndex = 3;
            this.groupBoxDataItems1.TabStop = false;
            this.groupBoxDataItems1.Text = "数据项";
            // 
            // drglDataItems1
            // 
            this.drglDataItems1.AllowDragDropBetweenDragListBoxs = true;
            this.drglDataItems1.AllowDragInSelf = true;
            this.drglDataItems1.AllowDrop = true;
            this.drglDataItems1.Location = new System.Drawing.Point(7, 47);
            this.drglDataItems1.Name = "drglDataItems1";
            this.drglDataItems1.Size = new System.Drawing.Size(309, 131);
            this.drglDataItems1.TabIndex = 3;
            // 
            // btnAddView
            // 
            this.btnAddView.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.btnAddView.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddView.Location = new System.Drawing.Point(241, 15);
            this.btnAddView.Name = "btnAddView";
            this.btnAddView.Size = new System.Drawing.Size(75, 23);
            this.btnAddView.TabIndex = 2;
            this.btnAddView.Text = "建立视图";
            this.btnAddView.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddView.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnAddView.Click += new System.EventHandler(this.btnAddView_Click);
            // 
            // radButton3
            // 
            this.radButton3.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton3.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton3.Location = new System.Drawing.Point(160, 15);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(75, 23);
            this.radButton3.TabIndex = 1;
            this.radButton3.Text = "添加计算项";
            this.radButton3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // resourceCmbList
            // 
            this.resourceCmbList.Location = new System.Drawing.Point(6, 12);
            this.resourceCmbList.Name = "resourceCmbList";
            this.resourceCmbList.SelectText = "";
            this.resourceCmbList.SelectValue = null;
            this.resourceCmbList.Size = new System.Drawing.Size(147, 28);
            this.resourceCmbList.TabIndex = 0;
            // 
            // groupBoxDataItems2
            // 
            this.groupBoxDataItems2.Controls.Add(this.drglDataItems2);
            this.groupBoxDataItems2.Controls.Add(this.btnAddView2);
            this.groupBoxDataItems2.Controls.Add(this.radButton4);
            this.groupBoxDataItems2.Controls.Add(this.resourceCmbTree);
            this.groupBoxDataItems2.Location = new System.Drawing.Point(12, 237);
            this.groupBoxDataItems2.Name = "groupBoxDataItems2";
            this.groupBoxDataItems2.Size = new System.Drawing.Size(327, 184);
            this.groupBoxDataItems2.TabIndex = 4;
            this.groupBoxDataItems2.TabStop = false;
            this.groupBoxDataItems2.Text = "数据项";
            this.groupBoxDataItems2.VisibleChanged += new System.EventHandler(this.groupBoxDataItems2_VisibleChanged);
            // 
            // drglDataItems2
            // 
            this.drglDataItems2.AllowDragDropBetweenDragListBoxs = true;
            this.drglDataItems2.AllowDragInSelf = true;
            this.drglDataItems2.AllowDrop = true;
            this.drglDataItems2.Location = new System.Drawing.Point(7, 45);
            this.drglDataItems2.Name = "drglDataItems2";
            this.drglDataItems2.Size = new System.Drawing.Size(309, 131);
            this.drglDataItems2.TabIndex = 4;
            // 
            // btnAddView2
            // 
            this.btnAddView2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.btnAddView2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddView2.Location = new System.Drawing.Point(240, 16);
            this.btnAddView2.Name = "btnAddView2";
            this.btnAddView2.Size = new System.Drawing.Size(75, 23);
            this.btnAddView2.TabIndex = 3;
            this.btnAddView2.Text = "建立视图";
            this.btnAddView2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddView2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnAddView2.Click += new System.EventHandler(this.btnAddView2_Click);
            // 
            // radButton4
            // 
            this.radButton4.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton4.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton4.Location = new System.Drawing.Point(159, 16);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(75, 23);
            this.radButton4.TabIndex = 2;
            this.radButton4.Text = "添加计算项";
            this.radButton4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // resourceCmbTree
            // 
            this.resourceCmbTree.Location = new System.Drawing.Point(6, 13);
            this.resourceCmbTree.Name = "resourceCmbTree";
            this.resourceCmbTree.SelectText = "";
            this.resourceCmbTree.SelectValue = null;
            this.resourceCmbTree.Size = new System.Drawing.Size(147, 28);
            this.resourceCmbTree.TabIndex = 1;
            // 
            // groupBoxAccordingRule
            // 
            this.groupBoxAccordingRule.Controls.Add(this.cmbRule4);
            this.groupBoxAccordingRule.Controls.Add(this.cmbRule3);
            this.groupBoxAccordingRule.Controls.Add(this.cmbRule2);
            this.groupBoxAccordingRule.Controls.Add(this.cmbRule1);
            this.groupBoxAccordingRule.Controls.Add(this.lblRule4);
            this.groupBoxAccordingRule.Controls.Add(this.lblRule3);
            this.groupBoxAccordingRule.Controls.Add(this.lblRule2);
            this.groupBoxAccordingRule.Controls.Add(this.lblRule1);
            this.groupBoxAccordingRule.Controls.Add(this.cmbAccordingType);
            this.groupBoxAccordingRule.Controls.Add(this.radLabel1);
            this.groupBoxAccordingRule.Location = new System.Drawing.Point(358, 39);
            this.groupBoxAccordingRule.Name = "groupBoxAccordingRule";
            this.groupBoxAccordingRule.Size = new System.Drawing.Size(327, 184);
            this.groupBoxAccordingRule.TabIndex = 4;
            this.groupBoxAccordingRule.TabStop = false;
            this.groupBoxAccordingRule.Text = "参照规则";
            // 
            // cmbRule4
            // 
            this.cmbRule4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cmbRule4.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.cmbRule4.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbRule4.Location = new System.Drawing.Point(121, 146);
            this.cmbRule4.MaxLength = 32767;
            this.cmbRule4.Name = "cmbRule4";
            this.cmbRule4.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.cmbRule4.Size = new System.Drawing.Size(200, 20);
            this.cmbRule4.TabIndex = 4;
            // 
            // cmbRule3
            // 
            this.cmbRule3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cmbRule3.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.cmbRule3.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbRule3.Location = new System.Drawing.Point(121, 112);
            this.cmbRule3.MaxLength = 32767;
            this.cmbRule3.Name = "cmbRule3";
            this.cmbRule3.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.cmbRule3.Size = new System.Drawing.Size(200, 20);
            this.cmbRule3.TabIndex = 4;
            // 
            // cmbRule2
            // 
            this.cmbRule2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cmbRule2.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.cmbRule2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbRule2.Location = new System.Drawing.Point(121, 78);
            this.cmbRule2.MaxLength = 32767;
            this.cmbRule2.Name = "cmbRule2";
            this.cmbRule2.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.cmbRule2.Size = new System.Drawing.Size(200, 20);
            this.cmbRule2.TabIndex = 4;
            // 
            // cmbRule1
            // 
            this.cmbRule1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cmbRule1.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.cmbRule1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbRule1.Location = new System.Drawing.Point(121, 44);
            this.cmbRule1.MaxLength = 32767;
            this.cmbRule1.Name = "cmbRule1";
            this.cmbRule1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.cmbRule1.Size = new System.Drawing.Size(200, 20);
            this.cmbRule1.TabIndex = 8;
            // 
            // lblRule4
            // 
            this.lblRule4.Location = new System.Drawing.Point(10, 149);
            this.lblRule4.Name = "lblRule4";
            this.lblRule4.Size = new System.Drawing.Size(93, 18);
            this.lblRule4.TabIndex = 7;
            this.lblRule4.Text = "列表层次编号：";
            this.lblRule4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRule3
            // 
            this.lblRule3.Location = new System.Drawing.Point(10, 115);
            this.lblRule3.Name = "lblRule3";
            this.lblRule3.Size = new System.Drawing.Size(68, 18);
            this.lblRule3.TabIndex = 6;
            this.lblRule3.Text = "层次名称：";
            this.lblRule3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRule2
            // 
            this.lblRule2.Location = new System.Drawing.Point(10, 81);
            this.lblRule2.Name = "lblRule2";
            this.lblRule2.Size = new System.Drawing.Size(68, 18);
            this.lblRule2.TabIndex = 5;
            this.lblRule2.Text = "上级编号：";
            this.lblRule2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRule1
            // 
            this.lblRule1.Location = new System.Drawing.Point(10, 47);
            this.lblRule1.Name = "lblRule1";
            this.lblRule1.Size = new System.Drawing.Size(44, 18);
            this.lblRule1.TabIndex = 4;
            this.lblRule1.Text = "编号：";
            this.lblRule1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbAccordingType
            // 
            this.cmbAccordingType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cmbAccordingType.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.cmbAccordingType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbAccordingType.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem4,
            this.radComboBoxItem5,
            this.radComboBoxItem6,
            this.radComboBoxItem7,
            this.radComboBoxItem8});
            this.cmbAccordingType.Location = new System.Drawing.Point(221, 18);
            this.cmbAccordingType.MaxLength = 32767;
            this.cmbAccordingType.Name = "cmbAccordingType";
            this.cmbAccordingType.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.cmbAccordingType.Size = new System.Drawing.Size(100, 20);
            this.cmbAccordingType.TabIndex = 3;
            this.cmbAccordingType.SelectedIndexChanged += new System.EventHandler(this.cmbAccordingType_SelectedIndexChanged);
            // 
            // radComboBoxItem4
            // 
            this.radComboBoxItem4.CanFocus = false;
            this.radComboBoxItem4.Text = "列表型";
            // 
            // radComboBoxItem5
            // 
            this.radComboBoxItem5.CanFocus = false;
            this.radComboBoxItem5.Text = "层次1型";
            // 
            // radComboBoxItem6
            // 
            this.radComboBoxItem6.CanFocus = false;
            this.radComboBoxItem6.Text = "层次2型";
            // 
            // radComboBoxItem7
            // 
            this.radComboBoxItem7.CanFocus = false;
            this.radComboBoxItem7.Text = "组合1型";
            // 
            // radComboBoxItem8
            // 
            this.radComboBoxItem8.CanFocus = false;
            this.radComboBoxItem8.Text = "组合2型";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(121, 20);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(93, 18);
            this.radLabel1.TabIndex = 2;
            this.radLabel1.Text = "参照数据类型：";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxOrder
            // 
            this.groupBoxOrder.Controls.Add(this.drglOrder);
            this.groupBoxOrder.Location = new System.Drawing.Point(358, 237);
            this.groupBoxOrder.Name = "groupBoxOrder";
            this.groupBoxOrder.Size = new System.Drawing.Size(327, 184);
            this.groupBoxOrder.TabIndex = 5;
            this.groupBoxOrder.TabStop = false;
            this.groupBoxOrder.Text = "排序";
            // 
            // drglOrder
            // 
            this.drglOrder.AllowDragDropBetweenDragListBoxs = true;
            this.drglOrder.AllowDragInSelf = true;
            this.drglOrder.AllowDrop = true;
            this.drglOrder.Location = new System.Drawing.Point(9, 20);
            this.drglOrder.Name = "drglOrder";
            this.drglOrder.Size = new System.Drawing.Size(309, 156);
            this.drglOrder.TabIndex = 5;
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.Location = new System.Drawing.Point(416, 438);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(75, 23);
            this.radButton1.TabIndex = 6;
            this.radButton1.Text = "确定";
            this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radButton2
            // 
            this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2.Location = new System.Drawing.Point(544, 438);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(75, 23);
            this.radButton2.TabIndex = 7;
            this.radButton2.Text = "取消";
            this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // UserDefineRefDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 476);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.groupBoxOrder);
            this.Controls.Add(this.groupBoxAccordingRule);
            this.Controls.Add(this.groupBoxDataItems2);
            this.Controls.Add(this.groupBoxDataItems1);
            this.Controls.Add(this.txtRefName);
            this.Controls.Add(this.lblRefName);
            this.Controls.Add(this.cmbRefType);
            this.Controls.Add(this.lblRefType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserDefineRefDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自定义数据规范";
            this.Load += new System.EventHandler(this.UserDefineRefDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblRefType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRefType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRefName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefName)).EndInit();
            this.groupBoxDataItems1.ResumeLayout(false);
            this.groupBoxDataItems1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drglDataItems1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            this.groupBoxDataItems2.ResumeLayout(false);
            this.groupBoxDataItems2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drglDataItems2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).EndInit();
            this.groupBoxAccordingRule.ResumeLayout(false);
            this.groupBoxAccordingRule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRule4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRule3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRule2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRule1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRule4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRule3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRule2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRule1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccordingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.groupBoxOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drglOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadLabel lblRefType;
        private Telerik.WinControls.UI.RadComboBox cmbRefType;
        private Telerik.WinControls.UI.RadLabel lblRefName;
        private Telerik.WinControls.UI.RadTextBox txtRefName;
        private System.Windows.Forms.GroupBox groupBoxDataItems1;
        private System.Windows.Forms.GroupBox groupBoxDataItems2;
        private System.Windows.Forms.GroupBox groupBoxAccordingRule;
        private System.Windows.Forms.GroupBox groupBoxOrder;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadComboBox cmbAccordingType;
        private Telerik.WinControls.UI.RadButton btnAddView;
        private Telerik.WinControls.UI.RadButton radButton3;
        private ResourceComboBox resourceCmbList;
        private Telerik.WinControls.UI.RadButton btnAddView2;
        private Telerik.WinControls.UI.RadButton radButton4;
        private ResourceComboBox resourceCmbTree;
        private DragListBox drglDataItems1;
        private DragListBox drglDataItems2;
        private DragListBox drglOrder;
        private Telerik.WinControls.UI.RadLabel lblRule1;
        private Telerik.WinControls.UI.RadLabel lblRule4;
        private Telerik.WinControls.UI.RadLabel lblRule3;
        private Telerik.WinControls.UI.RadLabel lblRule2;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem1;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem2;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem3;
        private Telerik.WinControls.UI.RadComboBox cmbRule4;
        private Telerik.WinControls.UI.RadComboBox cmbRule3;
        private Telerik.WinControls.UI.RadComboBox cmbRule2;
        private Telerik.WinControls.UI.RadComboBox cmbRule1;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem4;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem5;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem6;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem7;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem8;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
