namespace EcellDataBack
{
    partial class EcellControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EcellControl));
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.radTxtDataSouse = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.radTxtServerPort = new Telerik.WinControls.UI.RadTextBox();
            this.radtxtUserPWD = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radtxtUserName = new Telerik.WinControls.UI.RadTextBox();
            this.radlblServerPWD = new Telerik.WinControls.UI.RadLabel();
            this.radlblServerName = new Telerik.WinControls.UI.RadLabel();
            this.radRBtnSQLValidate = new Telerik.WinControls.UI.RadRadioButton();
            this.radRBtnWinValidate = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radTxtDBName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.tabItem2 = new Telerik.WinControls.UI.TabItem();
            this.radbtnSelectBackFile = new Telerik.WinControls.UI.RadButton();
            this.radtxtBackName = new Telerik.WinControls.UI.RadTextBox();
            this.radlblBackOK = new Telerik.WinControls.UI.RadLabel();
            this.radlblBeginBack = new Telerik.WinControls.UI.RadLabel();
            this.radlblSelectBackFile = new Telerik.WinControls.UI.RadLabel();
            this.radbtnDbBackUp = new Telerik.WinControls.UI.RadButton();
            this.tabItem3 = new Telerik.WinControls.UI.TabItem();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.radTxtDBRestoreFile = new Telerik.WinControls.UI.RadTextBox();
            this.radlblRestoreOK = new Telerik.WinControls.UI.RadLabel();
            this.radlblBeginRestore = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radbtnBeginRestore = new Telerik.WinControls.UI.RadButton();
            this.tabItem9 = new Telerik.WinControls.UI.TabItem();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.radLblDBVersion = new Telerik.WinControls.UI.RadLabel();
            this.radLblVerServer = new Telerik.WinControls.UI.RadLabel();
            this.radButton9 = new Telerik.WinControls.UI.RadButton();
            this.tabItem4 = new Telerik.WinControls.UI.TabItem();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radlblEncyptState = new Telerik.WinControls.UI.RadLabel();
            this.tabItem5 = new Telerik.WinControls.UI.TabItem();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radButton5 = new Telerik.WinControls.UI.RadButton();
            this.tabItem7 = new Telerik.WinControls.UI.TabItem();
            this.radButton7 = new Telerik.WinControls.UI.RadButton();
            this.radButton6 = new Telerik.WinControls.UI.RadButton();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.tabItem8 = new Telerik.WinControls.UI.TabItem();
            this.radButton8 = new Telerik.WinControls.UI.RadButton();
            this.radTxtCheckPWD = new Telerik.WinControls.UI.RadTextBox();
            this.radTxtNewPWD = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.tabItem6 = new Telerik.WinControls.UI.TabItem();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.saveDBack = new System.Windows.Forms.SaveFileDialog();
            this.openFDlgRestalDB = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).BeginInit();
            this.radTabStrip1.SuspendLayout();
            this.tabItem1.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtDataSouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtServerPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtUserPWD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblServerPWD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblServerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRBtnSQLValidate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRBtnWinValidate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtDBName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.tabItem2.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnSelectBackFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtBackName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblBackOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblBeginBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblSelectBackFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnDbBackUp)).BeginInit();
            this.tabItem3.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtDBRestoreFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblRestoreOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblBeginRestore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnBeginRestore)).BeginInit();
            this.tabItem9.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLblDBVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLblVerServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton9)).BeginInit();
            this.tabItem4.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblEncyptState)).BeginInit();
            this.tabItem5.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).BeginInit();
            this.tabItem7.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            this.tabItem8.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtCheckPWD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtNewPWD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            this.tabItem6.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(254)))));
            this.radTabStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip1.ItemsOffset = 10;
            this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem1,
            this.tabItem2,
            this.tabItem3,
            this.tabItem9,
            this.tabItem4,
            this.tabItem5,
            this.tabItem7,
            this.tabItem8,
            this.tabItem6});
            this.radTabStrip1.Location = new System.Drawing.Point(0, 0);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.ScrollOffsetStep = 5;
            this.radTabStrip1.Size = new System.Drawing.Size(834, 414);
            this.radTabStrip1.TabIndex = 0;
            this.radTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.RightBottom;
            this.radTabStrip1.Text = "radTabStrip1";
            this.radTabStrip1.TabSelected += new Telerik.WinControls.UI.TabEventHandler(this.radTabStrip1_TabSelected);
            // 
            // tabItem1
            // 
            this.tabItem1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem1.CanFocus = true;
            this.tabItem1.Class = "TabItem";
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem1.ContentPanel.Controls.Add(this.radTxtDataSouse);
            this.tabItem1.ContentPanel.Controls.Add(this.radLabel14);
            this.tabItem1.ContentPanel.Controls.Add(this.btnCancel);
            this.tabItem1.ContentPanel.Controls.Add(this.btnOK);
            this.tabItem1.ContentPanel.Controls.Add(this.radTxtServerPort);
            this.tabItem1.ContentPanel.Controls.Add(this.radtxtUserPWD);
            this.tabItem1.ContentPanel.Controls.Add(this.radLabel5);
            this.tabItem1.ContentPanel.Controls.Add(this.radtxtUserName);
            this.tabItem1.ContentPanel.Controls.Add(this.radlblServerPWD);
            this.tabItem1.ContentPanel.Controls.Add(this.radlblServerName);
            this.tabItem1.ContentPanel.Controls.Add(this.radRBtnSQLValidate);
            this.tabItem1.ContentPanel.Controls.Add(this.radRBtnWinValidate);
            this.tabItem1.ContentPanel.Controls.Add(this.radLabel2);
            this.tabItem1.ContentPanel.Controls.Add(this.radTxtDBName);
            this.tabItem1.ContentPanel.Controls.Add(this.radLabel1);
            this.tabItem1.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem1.ContentPanel.Name = "ContentPanel";
            this.tabItem1.ContentPanel.Size = new System.Drawing.Size(832, 391);
            this.tabItem1.ContentPanel.TabIndex = 0;
            this.tabItem1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem1.StretchHorizontally = false;
            this.tabItem1.Text = "参数设置(&S)";
            this.tabItem1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radTxtDataSouse
            // 
            this.radTxtDataSouse.AcceptsReturn = false;
            this.radTxtDataSouse.AcceptsTab = false;
            this.radTxtDataSouse.CausesValidation = true;
            this.radTxtDataSouse.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radTxtDataSouse.HideSelection = true;
            this.radTxtDataSouse.ImeMode = System.Windows.Forms.ImeMode.On;
            this.radTxtDataSouse.Location = new System.Drawing.Point(363, 55);
            this.radTxtDataSouse.MaxLength = 32767;
            this.radTxtDataSouse.Modified = false;
            this.radTxtDataSouse.Multiline = false;
            this.radTxtDataSouse.Name = "radTxtDataSouse";
            this.radTxtDataSouse.NullText = "";
            this.radTxtDataSouse.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radTxtDataSouse.PasswordChar = '\0';
            this.radTxtDataSouse.ReadOnly = false;
            this.radTxtDataSouse.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radTxtDataSouse.SelectedText = "";
            this.radTxtDataSouse.SelectionLength = 0;
            this.radTxtDataSouse.SelectionStart = 0;
            this.radTxtDataSouse.ShortcutsEnabled = true;
            this.radTxtDataSouse.Size = new System.Drawing.Size(186, 21);
            this.radTxtDataSouse.TabIndex = 3;
            this.radTxtDataSouse.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTxtDataSouse.WordWrap = true;
            // 
            // radLabel14
            // 
            this.radLabel14.Location = new System.Drawing.Point(254, 60);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(81, 18);
            this.radLabel14.TabIndex = 2;
            this.radLabel14.Text = "数据源实例：";
            this.radLabel14.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.btnCancel.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(430, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.btnOK.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(297, 312);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "保存";
            this.btnOK.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // radTxtServerPort
            // 
            this.radTxtServerPort.AcceptsReturn = false;
            this.radTxtServerPort.AcceptsTab = false;
            this.radTxtServerPort.CausesValidation = true;
            this.radTxtServerPort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radTxtServerPort.HideSelection = true;
            this.radTxtServerPort.ImeMode = System.Windows.Forms.ImeMode.On;
            this.radTxtServerPort.Location = new System.Drawing.Point(363, 122);
            this.radTxtServerPort.MaxLength = 32767;
            this.radTxtServerPort.Modified = false;
            this.radTxtServerPort.Multiline = false;
            this.radTxtServerPort.Name = "radTxtServerPort";
            this.radTxtServerPort.NullText = "";
            this.radTxtServerPort.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radTxtServerPort.PasswordChar = '\0';
            this.radTxtServerPort.ReadOnly = false;
            this.radTxtServerPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radTxtServerPort.SelectedText = "";
            this.radTxtServerPort.SelectionLength = 0;
            this.radTxtServerPort.SelectionStart = 0;
            this.radTxtServerPort.ShortcutsEnabled = true;
            this.radTxtServerPort.Size = new System.Drawing.Size(186, 21);
            this.radTxtServerPort.TabIndex = 3;
            this.radTxtServerPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTxtServerPort.WordWrap = true;
            // 
            // radtxtUserPWD
            // 
            this.radtxtUserPWD.AcceptsReturn = false;
            this.radtxtUserPWD.AcceptsTab = false;
            this.radtxtUserPWD.CausesValidation = true;
            this.radtxtUserPWD.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radtxtUserPWD.HideSelection = true;
            this.radtxtUserPWD.ImeMode = System.Windows.Forms.ImeMode.On;
            this.radtxtUserPWD.Location = new System.Drawing.Point(363, 244);
            this.radtxtUserPWD.MaxLength = 32767;
            this.radtxtUserPWD.Modified = false;
            this.radtxtUserPWD.Multiline = false;
            this.radtxtUserPWD.Name = "radtxtUserPWD";
            this.radtxtUserPWD.NullText = "";
            this.radtxtUserPWD.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radtxtUserPWD.PasswordChar = '*';
            this.radtxtUserPWD.ReadOnly = false;
            this.radtxtUserPWD.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radtxtUserPWD.SelectedText = "";
            this.radtxtUserPWD.SelectionLength = 0;
            this.radtxtUserPWD.SelectionStart = 0;
            this.radtxtUserPWD.ShortcutsEnabled = true;
            this.radtxtUserPWD.Size = new System.Drawing.Size(186, 21);
            this.radtxtUserPWD.TabIndex = 2;
            this.radtxtUserPWD.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radtxtUserPWD.WordWrap = true;
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(254, 125);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(93, 18);
            this.radLabel5.TabIndex = 2;
            this.radLabel5.Text = "数据库端口号：";
            this.radLabel5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radtxtUserName
            // 
            this.radtxtUserName.AcceptsReturn = false;
            this.radtxtUserName.AcceptsTab = false;
            this.radtxtUserName.CausesValidation = true;
            this.radtxtUserName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radtxtUserName.HideSelection = true;
            this.radtxtUserName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.radtxtUserName.Location = new System.Drawing.Point(363, 210);
            this.radtxtUserName.MaxLength = 32767;
            this.radtxtUserName.Modified = false;
            this.radtxtUserName.Multiline = false;
            this.radtxtUserName.Name = "radtxtUserName";
            this.radtxtUserName.NullText = "";
            this.radtxtUserName.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radtxtUserName.PasswordChar = '\0';
            this.radtxtUserName.ReadOnly = false;
            this.radtxtUserName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radtxtUserName.SelectedText = "";
            this.radtxtUserName.SelectionLength = 0;
            this.radtxtUserName.SelectionStart = 0;
            this.radtxtUserName.ShortcutsEnabled = true;
            this.radtxtUserName.Size = new System.Drawing.Size(186, 21);
            this.radtxtUserName.TabIndex = 2;
            this.radtxtUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radtxtUserName.WordWrap = true;
            // 
            // radlblServerPWD
            // 
            this.radlblServerPWD.Location = new System.Drawing.Point(254, 248);
            this.radlblServerPWD.Name = "radlblServerPWD";
            this.radlblServerPWD.Size = new System.Drawing.Size(44, 18);
            this.radlblServerPWD.TabIndex = 2;
            this.radlblServerPWD.Text = "密码：";
            this.radlblServerPWD.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radlblServerName
            // 
            this.radlblServerName.Location = new System.Drawing.Point(254, 214);
            this.radlblServerName.Name = "radlblServerName";
            this.radlblServerName.Size = new System.Drawing.Size(56, 18);
            this.radlblServerName.TabIndex = 2;
            this.radlblServerName.Text = "用户名：";
            this.radlblServerName.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radRBtnSQLValidate
            // 
            this.radRBtnSQLValidate.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radRBtnSQLValidate.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRBtnSQLValidate.IsChecked = true;
            this.radRBtnSQLValidate.Location = new System.Drawing.Point(369, 180);
            this.radRBtnSQLValidate.Name = "radRBtnSQLValidate";
            this.radRBtnSQLValidate.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRBtnSQLValidate.Size = new System.Drawing.Size(131, 18);
            this.radRBtnSQLValidate.TabIndex = 3;
            this.radRBtnSQLValidate.Text = "SQL Server身份验证";
            this.radRBtnSQLValidate.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radRBtnSQLValidate.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radRBtnSQLValidate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.radRBtnSQLValidate.Click += new System.EventHandler(this.radRBtnWinValidate_Click);
            // 
            // radRBtnWinValidate
            // 
            this.radRBtnWinValidate.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radRBtnWinValidate.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRBtnWinValidate.IsChecked = false;
            this.radRBtnWinValidate.Location = new System.Drawing.Point(369, 158);
            this.radRBtnWinValidate.Name = "radRBtnWinValidate";
            this.radRBtnWinValidate.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radRBtnWinValidate.Size = new System.Drawing.Size(112, 18);
            this.radRBtnWinValidate.TabIndex = 2;
            this.radRBtnWinValidate.Text = "Windows身份验证";
            this.radRBtnWinValidate.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radRBtnWinValidate.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radRBtnWinValidate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radRBtnWinValidate.Click += new System.EventHandler(this.radRBtnWinValidate_Click);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(254, 160);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(68, 18);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "身份验证：";
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radTxtDBName
            // 
            this.radTxtDBName.AcceptsReturn = false;
            this.radTxtDBName.AcceptsTab = false;
            this.radTxtDBName.CausesValidation = true;
            this.radTxtDBName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radTxtDBName.HideSelection = true;
            this.radTxtDBName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.radTxtDBName.Location = new System.Drawing.Point(363, 88);
            this.radTxtDBName.MaxLength = 32767;
            this.radTxtDBName.Modified = false;
            this.radTxtDBName.Multiline = false;
            this.radTxtDBName.Name = "radTxtDBName";
            this.radTxtDBName.NullText = "";
            this.radTxtDBName.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radTxtDBName.PasswordChar = '\0';
            this.radTxtDBName.ReadOnly = false;
            this.radTxtDBName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radTxtDBName.SelectedText = "";
            this.radTxtDBName.SelectionLength = 0;
            this.radTxtDBName.SelectionStart = 0;
            this.radTxtDBName.ShortcutsEnabled = true;
            this.radTxtDBName.Size = new System.Drawing.Size(186, 21);
            this.radTxtDBName.TabIndex = 1;
            this.radTxtDBName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTxtDBName.WordWrap = true;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(254, 92);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(81, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "数据库名称：";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabItem2
            // 
            this.tabItem2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem2.CanFocus = true;
            this.tabItem2.Class = "TabItem";
            this.tabItem2.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem2.ContentPanel.Controls.Add(this.radbtnSelectBackFile);
            this.tabItem2.ContentPanel.Controls.Add(this.radtxtBackName);
            this.tabItem2.ContentPanel.Controls.Add(this.radlblBackOK);
            this.tabItem2.ContentPanel.Controls.Add(this.radlblBeginBack);
            this.tabItem2.ContentPanel.Controls.Add(this.radlblSelectBackFile);
            this.tabItem2.ContentPanel.Controls.Add(this.radbtnDbBackUp);
            this.tabItem2.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem2.ContentPanel.Name = "ContentPanel";
            this.tabItem2.ContentPanel.Size = new System.Drawing.Size(832, 391);
            this.tabItem2.ContentPanel.TabIndex = 1;
            this.tabItem2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem2.StretchHorizontally = false;
            this.tabItem2.Text = "数据备份(&B)";
            this.tabItem2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radbtnSelectBackFile
            // 
            this.radbtnSelectBackFile.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radbtnSelectBackFile.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radbtnSelectBackFile.Location = new System.Drawing.Point(254, 96);
            this.radbtnSelectBackFile.Name = "radbtnSelectBackFile";
            this.radbtnSelectBackFile.Size = new System.Drawing.Size(75, 23);
            this.radbtnSelectBackFile.TabIndex = 5;
            this.radbtnSelectBackFile.Text = "浏览";
            this.radbtnSelectBackFile.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radbtnSelectBackFile.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radbtnSelectBackFile.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // radtxtBackName
            // 
            this.radtxtBackName.AcceptsReturn = false;
            this.radtxtBackName.AcceptsTab = false;
            this.radtxtBackName.CausesValidation = true;
            this.radtxtBackName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radtxtBackName.HideSelection = true;
            this.radtxtBackName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.radtxtBackName.Location = new System.Drawing.Point(332, 96);
            this.radtxtBackName.MaxLength = 32767;
            this.radtxtBackName.Modified = false;
            this.radtxtBackName.Multiline = false;
            this.radtxtBackName.Name = "radtxtBackName";
            this.radtxtBackName.NullText = "";
            this.radtxtBackName.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radtxtBackName.PasswordChar = '\0';
            this.radtxtBackName.ReadOnly = false;
            this.radtxtBackName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radtxtBackName.SelectedText = "";
            this.radtxtBackName.SelectionLength = 0;
            this.radtxtBackName.SelectionStart = 0;
            this.radtxtBackName.ShortcutsEnabled = true;
            this.radtxtBackName.Size = new System.Drawing.Size(301, 21);
            this.radtxtBackName.TabIndex = 4;
            this.radtxtBackName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radtxtBackName.WordWrap = true;
            // 
            // radlblBackOK
            // 
            this.radlblBackOK.Enabled = false;
            this.radlblBackOK.Location = new System.Drawing.Point(200, 210);
            this.radlblBackOK.Name = "radlblBackOK";
            this.radlblBackOK.Size = new System.Drawing.Size(155, 18);
            this.radlblBackOK.TabIndex = 3;
            this.radlblBackOK.Text = "第三步：数据库备份成功！";
            this.radlblBackOK.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radlblBeginBack
            // 
            this.radlblBeginBack.Enabled = false;
            this.radlblBeginBack.Location = new System.Drawing.Point(200, 137);
            this.radlblBeginBack.Name = "radlblBeginBack";
            this.radlblBeginBack.Size = new System.Drawing.Size(142, 18);
            this.radlblBeginBack.TabIndex = 2;
            this.radlblBeginBack.Text = "第二步：开始备份数据：";
            this.radlblBeginBack.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radlblSelectBackFile
            // 
            this.radlblSelectBackFile.Location = new System.Drawing.Point(200, 72);
            this.radlblSelectBackFile.Name = "radlblSelectBackFile";
            this.radlblSelectBackFile.Size = new System.Drawing.Size(297, 18);
            this.radlblSelectBackFile.TabIndex = 1;
            this.radlblSelectBackFile.Text = "第一步：请选择要备份到的数据库备份文件(*.bak)：";
            this.radlblSelectBackFile.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radbtnDbBackUp
            // 
            this.radbtnDbBackUp.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radbtnDbBackUp.Enabled = false;
            this.radbtnDbBackUp.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radbtnDbBackUp.Location = new System.Drawing.Point(254, 170);
            this.radbtnDbBackUp.Name = "radbtnDbBackUp";
            this.radbtnDbBackUp.Size = new System.Drawing.Size(75, 23);
            this.radbtnDbBackUp.TabIndex = 0;
            this.radbtnDbBackUp.Text = "数据库备份";
            this.radbtnDbBackUp.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radbtnDbBackUp.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radbtnDbBackUp.Click += new System.EventHandler(this.radbtnDbBackUp_Click);
            // 
            // tabItem3
            // 
            this.tabItem3.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem3.CanFocus = true;
            this.tabItem3.Class = "TabItem";
            this.tabItem3.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem3.ContentPanel.Controls.Add(this.radButton3);
            this.tabItem3.ContentPanel.Controls.Add(this.radTxtDBRestoreFile);
            this.tabItem3.ContentPanel.Controls.Add(this.radlblRestoreOK);
            this.tabItem3.ContentPanel.Controls.Add(this.radlblBeginRestore);
            this.tabItem3.ContentPanel.Controls.Add(this.radLabel9);
            this.tabItem3.ContentPanel.Controls.Add(this.radbtnBeginRestore);
            this.tabItem3.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem3.ContentPanel.Name = "ContentPanel";
            this.tabItem3.ContentPanel.Size = new System.Drawing.Size(832, 391);
            this.tabItem3.ContentPanel.TabIndex = 2;
            this.tabItem3.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem3.StretchHorizontally = false;
            this.tabItem3.Text = "数据恢复(&R)";
            this.tabItem3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radButton3
            // 
            this.radButton3.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton3.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton3.Location = new System.Drawing.Point(254, 99);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(75, 23);
            this.radButton3.TabIndex = 11;
            this.radButton3.Text = "浏览";
            this.radButton3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // radTxtDBRestoreFile
            // 
            this.radTxtDBRestoreFile.AcceptsReturn = false;
            this.radTxtDBRestoreFile.AcceptsTab = false;
            this.radTxtDBRestoreFile.CausesValidation = true;
            this.radTxtDBRestoreFile.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radTxtDBRestoreFile.HideSelection = true;
            this.radTxtDBRestoreFile.ImeMode = System.Windows.Forms.ImeMode.On;
            this.radTxtDBRestoreFile.Location = new System.Drawing.Point(332, 99);
            this.radTxtDBRestoreFile.MaxLength = 32767;
            this.radTxtDBRestoreFile.Modified = false;
            this.radTxtDBRestoreFile.Multiline = false;
            this.radTxtDBRestoreFile.Name = "radTxtDBRestoreFile";
            this.radTxtDBRestoreFile.NullText = "";
            this.radTxtDBRestoreFile.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radTxtDBRestoreFile.PasswordChar = '\0';
            this.radTxtDBRestoreFile.ReadOnly = false;
            this.radTxtDBRestoreFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radTxtDBRestoreFile.SelectedText = "";
            this.radTxtDBRestoreFile.SelectionLength = 0;
            this.radTxtDBRestoreFile.SelectionStart = 0;
            this.radTxtDBRestoreFile.ShortcutsEnabled = true;
            this.radTxtDBRestoreFile.Size = new System.Drawing.Size(301, 21);
            this.radTxtDBRestoreFile.TabIndex = 10;
            this.radTxtDBRestoreFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTxtDBRestoreFile.WordWrap = true;
            // 
            // radlblRestoreOK
            // 
            this.radlblRestoreOK.Enabled = false;
            this.radlblRestoreOK.Location = new System.Drawing.Point(200, 206);
            this.radlblRestoreOK.Name = "radlblRestoreOK";
            this.radlblRestoreOK.Size = new System.Drawing.Size(155, 18);
            this.radlblRestoreOK.TabIndex = 9;
            this.radlblRestoreOK.Text = "第三步：数据库恢复成功！";
            this.radlblRestoreOK.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radlblBeginRestore
            // 
            this.radlblBeginRestore.Enabled = false;
            this.radlblBeginRestore.Location = new System.Drawing.Point(200, 138);
            this.radlblBeginRestore.Name = "radlblBeginRestore";
            this.radlblBeginRestore.Size = new System.Drawing.Size(155, 18);
            this.radlblBeginRestore.TabIndex = 8;
            this.radlblBeginRestore.Text = "第二步：开始恢复数据库：";
            this.radlblBeginRestore.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(200, 73);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(235, 18);
            this.radLabel9.TabIndex = 7;
            this.radLabel9.Text = "第一步：请选择数据库备份文件(*.bak)：";
            this.radLabel9.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radbtnBeginRestore
            // 
            this.radbtnBeginRestore.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radbtnBeginRestore.Enabled = false;
            this.radbtnBeginRestore.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radbtnBeginRestore.Location = new System.Drawing.Point(254, 169);
            this.radbtnBeginRestore.Name = "radbtnBeginRestore";
            this.radbtnBeginRestore.Size = new System.Drawing.Size(75, 23);
            this.radbtnBeginRestore.TabIndex = 6;
            this.radbtnBeginRestore.Text = "数据库恢复";
            this.radbtnBeginRestore.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radbtnBeginRestore.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radbtnBeginRestore.Click += new System.EventHandler(this.radbtnBeginRestore_Click);
            // 
            // tabItem9
            // 
            this.tabItem9.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem9.CanFocus = true;
            this.tabItem9.Class = "TabItem";
            this.tabItem9.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem9.ContentPanel.Controls.Add(this.radLabel17);
            this.tabItem9.ContentPanel.Controls.Add(this.radLblDBVersion);
            this.tabItem9.ContentPanel.Controls.Add(this.radLblVerServer);
            this.tabItem9.ContentPanel.Controls.Add(this.radButton9);
            this.tabItem9.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem9.ContentPanel.Name = "ContentPanel";
            this.tabItem9.ContentPanel.Size = new System.Drawing.Size(832, 391);
            this.tabItem9.ContentPanel.TabIndex = 8;
            this.tabItem9.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem9.StretchHorizontally = false;
            this.tabItem9.Text = "数据库升级(&D)";
            this.tabItem9.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radLabel17
            // 
            this.radLabel17.Location = new System.Drawing.Point(265, 327);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(340, 18);
            this.radLabel17.TabIndex = 3;
            this.radLabel17.Text = "注： 数据库版本号和服务器版本号前三部分相同则不用升级.\r\n";
            this.radLabel17.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLblDBVersion
            // 
            this.radLblDBVersion.Location = new System.Drawing.Point(333, 172);
            this.radLblDBVersion.Name = "radLblDBVersion";
            this.radLblDBVersion.Size = new System.Drawing.Size(81, 18);
            this.radLblDBVersion.TabIndex = 2;
            this.radLblDBVersion.Text = "数据库版本：";
            this.radLblDBVersion.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLblVerServer
            // 
            this.radLblVerServer.Location = new System.Drawing.Point(333, 132);
            this.radLblVerServer.Name = "radLblVerServer";
            this.radLblVerServer.Size = new System.Drawing.Size(81, 18);
            this.radLblVerServer.TabIndex = 1;
            this.radLblVerServer.Text = "服务器版本：";
            this.radLblVerServer.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radButton9
            // 
            this.radButton9.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton9.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton9.Location = new System.Drawing.Point(379, 250);
            this.radButton9.Name = "radButton9";
            this.radButton9.Size = new System.Drawing.Size(75, 23);
            this.radButton9.TabIndex = 0;
            this.radButton9.Text = "数据库升级";
            this.radButton9.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton9.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton9.Click += new System.EventHandler(this.radButton9_Click);
            // 
            // tabItem4
            // 
            this.tabItem4.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem4.CanFocus = true;
            this.tabItem4.Class = "TabItem";
            this.tabItem4.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem4.ContentPanel.Controls.Add(this.radButton4);
            this.tabItem4.ContentPanel.Controls.Add(this.radButton1);
            this.tabItem4.ContentPanel.Controls.Add(this.radlblEncyptState);
            this.tabItem4.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem4.ContentPanel.Name = "ContentPanel";
            this.tabItem4.ContentPanel.Size = new System.Drawing.Size(832, 391);
            this.tabItem4.ContentPanel.TabIndex = 3;
            this.tabItem4.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem4.StretchHorizontally = false;
            this.tabItem4.Text = "加密锁状态(&E)";
            this.tabItem4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radButton4
            // 
            this.radButton4.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton4.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton4.Location = new System.Drawing.Point(428, 321);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(75, 23);
            this.radButton4.TabIndex = 3;
            this.radButton4.Text = "导出";
            this.radButton4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.Location = new System.Drawing.Point(329, 321);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(75, 23);
            this.radButton1.TabIndex = 2;
            this.radButton1.Text = "刷新";
            this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radlblEncyptState
            // 
            this.radlblEncyptState.Location = new System.Drawing.Point(259, 58);
            this.radlblEncyptState.Name = "radlblEncyptState";
            this.radlblEncyptState.Size = new System.Drawing.Size(315, 18);
            this.radlblEncyptState.TabIndex = 1;
            this.radlblEncyptState.Text = "在计算机上插入加密狗后，点击“刷新”读取加密信息！";
            this.radlblEncyptState.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabItem5
            // 
            this.tabItem5.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem5.CanFocus = true;
            this.tabItem5.Class = "TabItem";
            this.tabItem5.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem5.ContentPanel.Controls.Add(this.radLabel7);
            this.tabItem5.ContentPanel.Controls.Add(this.radLabel6);
            this.tabItem5.ContentPanel.Controls.Add(this.radLabel4);
            this.tabItem5.ContentPanel.Controls.Add(this.radLabel3);
            this.tabItem5.ContentPanel.Controls.Add(this.radButton2);
            this.tabItem5.ContentPanel.Controls.Add(this.radButton5);
            this.tabItem5.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem5.ContentPanel.Name = "ContentPanel";
            this.tabItem5.ContentPanel.Size = new System.Drawing.Size(832, 391);
            this.tabItem5.ContentPanel.TabIndex = 4;
            this.tabItem5.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem5.StretchHorizontally = false;
            this.tabItem5.Text = "加密锁升级(&U)";
            this.tabItem5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(200, 244);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(186, 18);
            this.radLabel7.TabIndex = 8;
            this.radLabel7.Text = "第四步：ECell加密锁升级成功！\r\n";
            this.radLabel7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(200, 174);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(198, 18);
            this.radLabel6.TabIndex = 7;
            this.radLabel6.Text = "第三步：导入ECell加密锁升级包：";
            this.radLabel6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(200, 138);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(476, 18);
            this.radLabel4.TabIndex = 6;
            this.radLabel4.Text = "第二步：将生成的加密锁升级请求文件提供给服务人员，并接收返回的加密锁升级包。";
            this.radLabel4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(200, 76);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(204, 18);
            this.radLabel3.TabIndex = 5;
            this.radLabel3.Text = "第一步：生成加密锁升级请求文件：";
            this.radLabel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radButton2
            // 
            this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2.Location = new System.Drawing.Point(251, 203);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(120, 23);
            this.radButton2.TabIndex = 4;
            this.radButton2.Text = "导入升级包";
            this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click_1);
            // 
            // radButton5
            // 
            this.radButton5.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton5.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton5.Location = new System.Drawing.Point(251, 100);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new System.Drawing.Size(120, 23);
            this.radButton5.TabIndex = 0;
            this.radButton5.Text = "生成升级请求文件";
            this.radButton5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton5.Click += new System.EventHandler(this.radButton5_Click);
            // 
            // tabItem7
            // 
            this.tabItem7.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem7.CanFocus = true;
            this.tabItem7.Class = "TabItem";
            this.tabItem7.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem7.ContentPanel.Controls.Add(this.radButton7);
            this.tabItem7.ContentPanel.Controls.Add(this.radButton6);
            this.tabItem7.ContentPanel.Controls.Add(this.radLabel8);
            this.tabItem7.ContentPanel.Controls.Add(this.radLabel10);
            this.tabItem7.ContentPanel.Controls.Add(this.radLabel11);
            this.tabItem7.ContentPanel.Controls.Add(this.radLabel12);
            this.tabItem7.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem7.ContentPanel.Name = "ContentPanel";
            this.tabItem7.ContentPanel.Size = new System.Drawing.Size(832, 391);
            this.tabItem7.ContentPanel.TabIndex = 6;
            this.tabItem7.IsSelected = true;
            this.tabItem7.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem7.StretchHorizontally = false;
            this.tabItem7.Text = "试用延长(&T)";
            this.tabItem7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radButton7
            // 
            this.radButton7.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton7.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton7.Location = new System.Drawing.Point(259, 207);
            this.radButton7.Name = "radButton7";
            this.radButton7.Size = new System.Drawing.Size(83, 23);
            this.radButton7.TabIndex = 14;
            this.radButton7.Text = "导入升级包";
            this.radButton7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton7.Click += new System.EventHandler(this.radButton7_Click);
            // 
            // radButton6
            // 
            this.radButton6.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton6.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton6.Location = new System.Drawing.Point(259, 100);
            this.radButton6.Name = "radButton6";
            this.radButton6.Size = new System.Drawing.Size(83, 23);
            this.radButton6.TabIndex = 13;
            this.radButton6.Text = "生成请求文件";
            this.radButton6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton6.Click += new System.EventHandler(this.radButton6_Click);
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(209, 243);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(186, 18);
            this.radLabel8.TabIndex = 12;
            this.radLabel8.Text = "第四步：ECell试用次数已增加！\r\n";
            this.radLabel8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(209, 173);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(210, 18);
            this.radLabel10.TabIndex = 11;
            this.radLabel10.Text = "第三步：导入ECell试用延长升级包：";
            this.radLabel10.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel11
            // 
            this.radLabel11.Location = new System.Drawing.Point(209, 137);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(414, 18);
            this.radLabel11.TabIndex = 10;
            this.radLabel11.Text = "第二步：将生成的升级请求文件提供给服务人员，并接收返回的升级文件。";
            this.radLabel11.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel12
            // 
            this.radLabel12.Location = new System.Drawing.Point(209, 75);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(192, 18);
            this.radLabel12.TabIndex = 9;
            this.radLabel12.Text = "第一步：生成试用延长请求文件：";
            this.radLabel12.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabItem8
            // 
            this.tabItem8.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem8.CanFocus = true;
            this.tabItem8.Class = "TabItem";
            this.tabItem8.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem8.ContentPanel.Controls.Add(this.radButton8);
            this.tabItem8.ContentPanel.Controls.Add(this.radTxtCheckPWD);
            this.tabItem8.ContentPanel.Controls.Add(this.radTxtNewPWD);
            this.tabItem8.ContentPanel.Controls.Add(this.radLabel16);
            this.tabItem8.ContentPanel.Controls.Add(this.radLabel15);
            this.tabItem8.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem8.ContentPanel.Name = "ContentPanel";
            this.tabItem8.ContentPanel.Size = new System.Drawing.Size(832, 391);
            this.tabItem8.ContentPanel.TabIndex = 7;
            this.tabItem8.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem8.StretchHorizontally = false;
            this.tabItem8.Text = "管理员设置(&M)";
            this.tabItem8.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radButton8
            // 
            this.radButton8.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton8.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton8.Location = new System.Drawing.Point(396, 219);
            this.radButton8.Name = "radButton8";
            this.radButton8.Size = new System.Drawing.Size(75, 23);
            this.radButton8.TabIndex = 4;
            this.radButton8.Text = "确定";
            this.radButton8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton8.Click += new System.EventHandler(this.radButton8_Click);
            // 
            // radTxtCheckPWD
            // 
            this.radTxtCheckPWD.AcceptsReturn = false;
            this.radTxtCheckPWD.AcceptsTab = false;
            this.radTxtCheckPWD.CausesValidation = true;
            this.radTxtCheckPWD.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radTxtCheckPWD.HideSelection = true;
            this.radTxtCheckPWD.ImeMode = System.Windows.Forms.ImeMode.On;
            this.radTxtCheckPWD.Location = new System.Drawing.Point(373, 172);
            this.radTxtCheckPWD.MaxLength = 32767;
            this.radTxtCheckPWD.Modified = false;
            this.radTxtCheckPWD.Multiline = false;
            this.radTxtCheckPWD.Name = "radTxtCheckPWD";
            this.radTxtCheckPWD.NullText = "";
            this.radTxtCheckPWD.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radTxtCheckPWD.PasswordChar = '*';
            this.radTxtCheckPWD.ReadOnly = false;
            this.radTxtCheckPWD.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radTxtCheckPWD.SelectedText = "";
            this.radTxtCheckPWD.SelectionLength = 0;
            this.radTxtCheckPWD.SelectionStart = 0;
            this.radTxtCheckPWD.ShortcutsEnabled = true;
            this.radTxtCheckPWD.Size = new System.Drawing.Size(161, 21);
            this.radTxtCheckPWD.TabIndex = 3;
            this.radTxtCheckPWD.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTxtCheckPWD.WordWrap = true;
            // 
            // radTxtNewPWD
            // 
            this.radTxtNewPWD.AcceptsReturn = false;
            this.radTxtNewPWD.AcceptsTab = false;
            this.radTxtNewPWD.CausesValidation = true;
            this.radTxtNewPWD.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radTxtNewPWD.HideSelection = true;
            this.radTxtNewPWD.ImeMode = System.Windows.Forms.ImeMode.On;
            this.radTxtNewPWD.Location = new System.Drawing.Point(373, 137);
            this.radTxtNewPWD.MaxLength = 32767;
            this.radTxtNewPWD.Modified = false;
            this.radTxtNewPWD.Multiline = false;
            this.radTxtNewPWD.Name = "radTxtNewPWD";
            this.radTxtNewPWD.NullText = "";
            this.radTxtNewPWD.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radTxtNewPWD.PasswordChar = '*';
            this.radTxtNewPWD.ReadOnly = false;
            this.radTxtNewPWD.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radTxtNewPWD.SelectedText = "";
            this.radTxtNewPWD.SelectionLength = 0;
            this.radTxtNewPWD.SelectionStart = 0;
            this.radTxtNewPWD.ShortcutsEnabled = true;
            this.radTxtNewPWD.Size = new System.Drawing.Size(161, 21);
            this.radTxtNewPWD.TabIndex = 3;
            this.radTxtNewPWD.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTxtNewPWD.WordWrap = true;
            // 
            // radLabel16
            // 
            this.radLabel16.Location = new System.Drawing.Point(298, 177);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(68, 18);
            this.radLabel16.TabIndex = 1;
            this.radLabel16.Text = "密码确认：";
            this.radLabel16.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel15
            // 
            this.radLabel15.Location = new System.Drawing.Point(298, 141);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(56, 18);
            this.radLabel15.TabIndex = 0;
            this.radLabel15.Text = "新密码：";
            this.radLabel15.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabItem6
            // 
            this.tabItem6.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem6.CanFocus = true;
            this.tabItem6.Class = "TabItem";
            this.tabItem6.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem6.ContentPanel.Controls.Add(this.radLabel13);
            this.tabItem6.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem6.ContentPanel.Name = "ContentPanel";
            this.tabItem6.ContentPanel.Size = new System.Drawing.Size(832, 391);
            this.tabItem6.ContentPanel.TabIndex = 5;
            this.tabItem6.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem6.StretchHorizontally = false;
            this.tabItem6.Text = "关于(&A)";
            this.tabItem6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radLabel13
            // 
            this.radLabel13.Location = new System.Drawing.Point(314, 159);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(204, 18);
            this.radLabel13.TabIndex = 0;
            this.radLabel13.Text = "E-Cell 系统工具版本：    1.1.0.0";
            this.radLabel13.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // EcellControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 414);
            this.Controls.Add(this.radTabStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "EcellControl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "E-Cell 系统工具";
            this.Load += new System.EventHandler(this.EcellControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).EndInit();
            this.radTabStrip1.ResumeLayout(false);
            this.tabItem1.ContentPanel.ResumeLayout(false);
            this.tabItem1.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtDataSouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtServerPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtUserPWD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblServerPWD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblServerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRBtnSQLValidate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRBtnWinValidate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtDBName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.tabItem2.ContentPanel.ResumeLayout(false);
            this.tabItem2.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnSelectBackFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtBackName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblBackOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblBeginBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblSelectBackFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnDbBackUp)).EndInit();
            this.tabItem3.ContentPanel.ResumeLayout(false);
            this.tabItem3.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtDBRestoreFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblRestoreOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblBeginRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnBeginRestore)).EndInit();
            this.tabItem9.ContentPanel.ResumeLayout(false);
            this.tabItem9.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLblDBVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLblVerServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton9)).EndInit();
            this.tabItem4.ContentPanel.ResumeLayout(false);
            this.tabItem4.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblEncyptState)).EndInit();
            this.tabItem5.ContentPanel.ResumeLayout(false);
            this.tabItem5.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).EndInit();
            this.tabItem7.ContentPanel.ResumeLayout(false);
            this.tabItem7.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            this.tabItem8.ContentPanel.ResumeLayout(false);
            this.tabItem8.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtCheckPWD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtNewPWD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            this.tabItem6.ContentPanel.ResumeLayout(false);
            this.tabItem6.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadTabStrip radTabStrip1;
        private Telerik.WinControls.UI.TabItem tabItem1;
        private Telerik.WinControls.UI.TabItem tabItem2;
        private Telerik.WinControls.UI.TabItem tabItem3;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.TabItem tabItem4;
        private Telerik.WinControls.UI.TabItem tabItem5;
        private Telerik.WinControls.UI.RadTextBox radTxtDBName;
        private Telerik.WinControls.UI.RadRadioButton radRBtnSQLValidate;
        private Telerik.WinControls.UI.RadRadioButton radRBtnWinValidate;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTextBox radTxtServerPort;
        private Telerik.WinControls.UI.RadTextBox radtxtUserPWD;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadTextBox radtxtUserName;
        private Telerik.WinControls.UI.RadLabel radlblServerPWD;
        private Telerik.WinControls.UI.RadLabel radlblServerName;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnOK;
        private Telerik.WinControls.UI.RadButton radbtnDbBackUp;
        private Telerik.WinControls.UI.RadButton radbtnSelectBackFile;
        private Telerik.WinControls.UI.RadTextBox radtxtBackName;
        private Telerik.WinControls.UI.RadLabel radlblBackOK;
        private Telerik.WinControls.UI.RadLabel radlblBeginBack;
        private Telerik.WinControls.UI.RadLabel radlblSelectBackFile;
        private Telerik.WinControls.UI.RadTextBox radTxtDBRestoreFile;
        private Telerik.WinControls.UI.RadButton radButton3;
        private Telerik.WinControls.UI.RadLabel radlblRestoreOK;
        private Telerik.WinControls.UI.RadLabel radlblBeginRestore;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadButton radbtnBeginRestore;
        private Telerik.WinControls.UI.RadButton radButton5;
        private System.Windows.Forms.SaveFileDialog saveDBack;
        private System.Windows.Forms.OpenFileDialog openFDlgRestalDB;
        private Telerik.WinControls.UI.RadLabel radlblEncyptState;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.RadButton radButton4;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.TabItem tabItem6;
        private Telerik.WinControls.UI.TabItem tabItem7;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private Telerik.WinControls.UI.RadButton radButton7;
        private Telerik.WinControls.UI.RadButton radButton6;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadTextBox radTxtDataSouse;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.TabItem tabItem8;
        private Telerik.WinControls.UI.RadTextBox radTxtCheckPWD;
        private Telerik.WinControls.UI.RadTextBox radTxtNewPWD;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadButton radButton8;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Telerik.WinControls.UI.TabItem tabItem9;
        private Telerik.WinControls.UI.RadButton radButton9;
        private Telerik.WinControls.UI.RadLabel radLblDBVersion;
        private Telerik.WinControls.UI.RadLabel radLblVerServer;
        private Telerik.WinControls.UI.RadLabel radLabel17;
    }
}
