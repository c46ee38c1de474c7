/*
 * Lays out a seven-tab wizard dialog (one tab hidden) with Previous, Next, Finish and Cancel
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace ECellDesigner.Workflow
{
    public partial class ConfigureDlg : OcxForm
    {
        /// <summary>
        /// Opens on the second tab, with the Finish and Previous buttons disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureDlg));
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.rtxtRemarks = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.rtxtName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.tabItem2 = new Telerik.WinControls.UI.TabItem();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxAtTermRemindRTDesignate = new Telerik.WinControls.UI.RadCheckBox();
            this.rcmbAlternateUnit = new Telerik.WinControls.UI.RadComboBox();
            this.rspAlternateLength = new Telerik.WinControls.UI.RadSpinEditor();
            this.rbtAlternate = new Telerik.WinControls.UI.RadRadioButton();
            this.rbtOneTime = new Telerik.WinControls.UI.RadRadioButton();
            this.rcmbForwardUnit = new Telerik.WinControls.UI.RadComboBox();
            this.rspForward = new Telerik.WinControls.UI.RadSpinEditor();
            this.rchbxRemind = new Telerik.WinControls.UI.RadCheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxAtTermTimeLimitRTDesignate = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.rdpkZoneTime = new System.Windows.Forms.DateTimePicker();
            this.rcmbZoneIndex = new Telerik.WinControls.UI.RadComboBox();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.rcmbZoneUnit = new Telerik.WinControls.UI.RadComboBox();
            this.rspZone = new Telerik.WinControls.UI.RadSpinEditor();
            this.rbtZonePoint = new Telerik.WinControls.UI.RadRadioButton();
            this.rcmbLengthUnit = new Telerik.WinControls.UI.RadComboBox();
            this.rspLength = new Telerik.WinControls.UI.RadSpinEditor();
            this.rdpkAtTime = new System.Windows.Forms.DateTimePicker();
            this.rdpkAtDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.rbtAtdate = new Telerik.WinControls.UI.RadRadioButton();
            this.rbtLength = new Telerik.WinControls.UI.RadRadioButton();
            this.rbtNone = new Telerik.WinControls.UI.RadRadioButton();
            this.tabItem3 = new Telerik.WinControls.UI.TabItem();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbtDoRuntim = new Telerik.WinControls.UI.RadRadioButton();
            this.rbtDoConference = new Telerik.WinControls.UI.RadRadioButton();
            this.rbtDoSubsequent = new Telerik.WinControls.UI.RadRadioButton();
            this.rbtDoLeadUp = new Telerik.WinControls.UI.RadRadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbProj2 = new Telerik.WinControls.UI.RadComboBox();
            this.cmbProj1 = new Telerik.WinControls.UI.RadComboBox();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel19 = new Telerik.WinControls.UI.RadLabel();
            this.cmbBindTo = new Telerik.WinControls.UI.RadComboBox();
            this.rbtBindTo = new Telerik.WinControls.UI.RadRadioButton();
            this.rbtnDelOPL = new Telerik.WinControls.UI.RadButton();
            this.rbtnDelGP = new Telerik.WinControls.UI.RadButton();
            this.rlstGP = new Telerik.WinControls.UI.RadListBox();
            this.rbtnAddGP = new Telerik.WinControls.UI.RadButton();
            this.rbtnAddOPL = new Telerik.WinControls.UI.RadButton();
            this.rlstOPL = new Telerik.WinControls.UI.RadListBox();
            this.rcmbxRef = new Telerik.WinControls.UI.RadComboBox();
            this.rcbxSelf = new Telerik.WinControls.UI.RadCheckBox();
            this.rbtRuntime = new Telerik.WinControls.UI.RadRadioButton();
            this.rbtApplyer = new Telerik.WinControls.UI.RadRadioButton();
            this.rbtPrev = new Telerik.WinControls.UI.RadRadioButton();
            this.rbtPrevRef = new Telerik.WinControls.UI.RadRadioButton();
            this.rbtOrgPostLevel = new Telerik.WinControls.UI.RadRadioButton();
            this.rbtGroupPost = new Telerik.WinControls.UI.RadRadioButton();
            this.tabItem4 = new Telerik.WinControls.UI.TabItem();
            this.rtxtforRights = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbtnDelHide = new Telerik.WinControls.UI.RadButton();
            this.rbtnAddHide = new Telerik.WinControls.UI.RadButton();
            this.rbtnDelEdit = new Telerik.WinControls.UI.RadButton();
            this.rbtnAddEdit = new Telerik.WinControls.UI.RadButton();
            this.rbtnDelVisb = new Telerik.WinControls.UI.RadButton();
            this.rbtnAddVisb = new Telerik.WinControls.UI.RadButton();
            this.rbtnDelRdonely = new Telerik.WinControls.UI.RadButton();
            this.rbtnAddRdonely = new Telerik.WinControls.UI.RadButton();
            this.rlstbxUnVisable = new Telerik.WinControls.UI.RadListBox();
            this.rlstbxVisable = new Telerik.WinControls.UI.RadListBox();
            this.rlstbxEdit = new Telerik.WinControls.UI.RadListBox();
            this.rlstbxReadonely = new Telerik.WinControls.UI.RadListBox();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.tabItem6 = new Telerik.WinControls.UI.TabItem();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnRemoveAllFun = new System.Windows.Forms.Button();
            this.btnRemoveFun = new System.Windows.Forms.Button();
            this.btnAddAllFun = new System.Windows.Forms.Button();
            this.btnAddFun = new System.Windows.Forms.Button();
            this.lstbxSelectWrite = new System.Windows.Forms.ListBox();
            this.lbxWritting = new System.Windows.Forms.ListBox();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.tabItem7 = new Telerik.WinControls.UI.TabItem();
            this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.resCbxBill = new ResourceComboBox();
            this.axCell1 = new AxCELL50Lib_ECELL.AxCell();
            this.tabItem8 = new Telerik.WinControls.UI.TabItem();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rchbEmail = new Telerik.WinControls.UI.RadCheckBox();
            this.rchbSMS = new Telerik.WinControls.UI.RadCheckBox();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.rbtnOk = new Telerik.WinControls.UI.RadButton();
            this.rbtnCancel = new Telerik.WinControls.UI.RadButton();
            this.rbtnNext = new Telerik.WinControls.UI.RadButton();
            this.rbtnPrev = new Telerik.WinControls.UI.RadButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).BeginInit();
            this.radTabStrip1.SuspendLayout();
            this.tabItem1.ContentPanel.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtRemarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.tabItem2.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAtTermRemindRTDesignate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbAlternateUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspAlternateLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtAlternate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtOneTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbForwardUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspForward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbxRemind)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAtTermTimeLimitRTDesignate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbZoneIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbZoneUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtZonePoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbLengthUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdpkAtDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtAtdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtNone)).BeginInit();
            this.tabItem3.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbtDoRuntim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtDoConference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtDoSubsequent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtDoLeadUp)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProj2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProj1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBindTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtBindTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDelOPL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDelGP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlstGP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddGP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddOPL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlstOPL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbxRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbxSelf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtRuntime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtApplyer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtPrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtPrevRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtOrgPostLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtGroupPost)).BeginInit();
            this.tabItem4.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtforRights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDelHide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddHide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDelEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDelVisb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddVisb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDelRdonely)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddRdonely)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlstbxUnVisable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlstbxVisable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlstbxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlstbxReadonely)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            this.tabItem6.ContentPanel.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            this.tabItem7.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCell1)).BeginInit();
            this.tabItem8.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rchbEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbSMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnPrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(254)))));
            this.radTabStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radTabStrip1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem1,
            this.tabItem2,
            this.tabItem3,
            this.tabItem4,
            this.tabItem6,
            this.tabItem7,
            this.tabItem8});
            this.radTabStrip1.Location = new System.Drawing.Point(0, 0);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.ScrollOffsetStep = 5;
            this.radTabStrip1.Size = new System.Drawing.Size(595, 381);
            this.radTabStrip1.TabIndex = 0;
            this.radTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.LeftAndRight;
            this.radTabStrip1.TabsPosition = Telerik.WinControls.UI.TabPositions.Left;
            this.radTabStrip1.Text = "工作流向导";
            this.radTabStrip1.TextOrientation = System.Windows.Forms.Orientation.Vertical;
            this.radTabStrip1.TabSelecting += new Telerik.WinControls.UI.TabCancelEventHandler(this.radTabStrip1_TabSelecting);
            // 
            // tabItem1
            // 
            this.tabItem1.Alignment = System.Drawing.ContentAlignment.TopRight;
            this.tabItem1.AngleTransform = 270F;
            this.tabItem1.CanFocus = true;
            this.tabItem1.Class = "TabItem";
            // 
            // tabItem1.ContentPanel
            // 
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem1.ContentPanel.CausesValidation = true;
            this.tabItem1.ContentPanel.Controls.Add(this.groupBox6);
            this.tabItem1.ContentPanel.Controls.Add(this.radLabel1);
            this.tabItem1.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tabItem1.ContentPanel.Location = new System.Drawing.Point(118, 1);
            this.tabItem1.ContentPanel.Name = "ContentPanel";
            this.tabItem1.ContentPanel.Size = new System.Drawing.Size(476, 379);
            this.tabItem1.ContentPanel.TabIndex = 0;
            this.tabItem1.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tabItem1.StretchVertically = false;
            this.tabItem1.Text = "  任务基本信息设置";
            this.tabItem1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tabItem1.TextOrientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radLabel2);
            this.groupBox6.Controls.Add(this.rtxtRemarks);
            this.groupBox6.Controls.Add(this.radLabel3);
            this.groupBox6.Controls.Add(this.rtxtName);
            this.groupBox6.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.groupBox6.Location = new System.Drawing.Point(13, 32);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(452, 282);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            // 
            // radLabel2
            // 
            this.radLabel2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel2.Location = new System.Drawing.Point(35, 39);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(44, 18);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "名 称:";
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rtxtRemarks
            // 
            this.rtxtRemarks.AcceptsReturn = true;
            this.rtxtRemarks.AcceptsTab = false;
            this.rtxtRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.rtxtRemarks.HideSelection = true;
            this.rtxtRemarks.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rtxtRemarks.Location = new System.Drawing.Point(85, 85);
            this.rtxtRemarks.MaxLength = 32767;
            this.rtxtRemarks.Modified = false;
            this.rtxtRemarks.Multiline = true;
            this.rtxtRemarks.Name = "rtxtRemarks";
            this.rtxtRemarks.NullText = "";
            this.rtxtRemarks.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.rtxtRemarks.PasswordChar = '\0';
            this.rtxtRemarks.ReadOnly = false;
            this.rtxtRemarks.RootElement.StretchVertically = true;
            this.rtxtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.rtxtRemarks.SelectedText = "";
            this.rtxtRemarks.SelectionLength = 0;
            this.rtxtRemarks.SelectionStart = 0;
            this.rtxtRemarks.ShortcutsEnabled = true;
            this.rtxtRemarks.Size = new System.Drawing.Size(309, 137);
            this.rtxtRemarks.TabIndex = 4;
            this.rtxtRemarks.Text = "任务描述";
            this.rtxtRemarks.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.rtxtRemarks.WordWrap = true;
            // 
            // radLabel3
            // 
            this.radLabel3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel3.Location = new System.Drawing.Point(35, 83);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(44, 18);
            this.radLabel3.TabIndex = 2;
            this.radLabel3.Text = "描 述:";
            this.radLabel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rtxtName
            // 
            this.rtxtName.AcceptsReturn = false;
            this.rtxtName.AcceptsTab = false;
            this.rtxtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.rtxtName.HideSelection = true;
            this.rtxtName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rtxtName.Location = new System.Drawing.Point(86, 36);
            this.rtxtName.MaxLength = 32767;
            this.rtxtName.Modified = false;
            this.rtxtName.Multiline = false;
            this.rtxtName.Name = "rtxtName";
            this.rtxtName.NullText = "";
            this.rtxtName.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.rtxtName.PasswordChar = '\0';
            this.rtxtName.ReadOnly = false;
            this.rtxtName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.rtxtName.SelectedText = "";
            this.rtxtName.SelectionLength = 0;
            this.rtxtName.SelectionStart = 0;
            this.rtxtName.ShortcutsEnabled = true;
            this.rtxtName.Size = new System.Drawing.Size(234, 21);
            this.rtxtName.TabIndex = 3;
            this.rtxtName.Text = "任务名称";
            this.rtxtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.rtxtName.WordWrap = true;
            this.rtxtName.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.rtxtName_TextChanging);
            // 
            // radLabel1
            // 
            this.radLabel1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel1.Location = new System.Drawing.Point(12, 11);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(56, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "流程说明";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabItem2
            // 
            this.tabItem2.Alignment = System.Drawing.ContentAlignment.TopRight;
            this.tabItem2.AngleTransform = 270F;
            this.tabItem2.CanFocus = true;
            this.tabItem2.Class = "TabItem";
            // 
            // tabItem2.ContentPanel
            // 
            this.tabItem2.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem2.ContentPanel.CausesValidation = true;
            this.tabItem2.ContentPanel.Controls.Add(this.radLabel5);
            this.tabItem2.ContentPanel.Controls.Add(this.groupBox2);
            this.tabItem2.ContentPanel.Controls.Add(this.groupBox1);
            this.tabItem2.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tabItem2.ContentPanel.Location = new System.Drawing.Point(118, 1);
            this.tabItem2.ContentPanel.Name = "ContentPanel";
            this.tabItem2.ContentPanel.Size = new System.Drawing.Size(476, 379);
            this.tabItem2.ContentPanel.TabIndex = 1;
            this.tabItem2.IsSelected = true;
            this.tabItem2.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tabItem2.StretchVertically = false;
            this.tabItem2.Text = "  完成期限设置";
            this.tabItem2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tabItem2.TextOrientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // radLabel5
            // 
            this.radLabel5.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel5.Location = new System.Drawing.Point(15, 11);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(31, 18);
            this.radLabel5.TabIndex = 2;
            this.radLabel5.Text = "说明";
            this.radLabel5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxAtTermRemindRTDesignate);
            this.groupBox2.Controls.Add(this.rcmbAlternateUnit);
            this.groupBox2.Controls.Add(this.rspAlternateLength);
            this.groupBox2.Controls.Add(this.rbtAlternate);
            this.groupBox2.Controls.Add(this.rbtOneTime);
            this.groupBox2.Controls.Add(this.rcmbForwardUnit);
            this.groupBox2.Controls.Add(this.rspForward);
            this.groupBox2.Controls.Add(this.rchbxRemind);
            this.groupBox2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.groupBox2.Location = new System.Drawing.Point(279, 40);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(186, 271);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "到期前提醒";
            // 
            // cbxAtTermRemindRTDesignate
            // 
            this.cbxAtTermRemindRTDesignate.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.cbxAtTermRemindRTDesignate.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbxAtTermRemindRTDesignate.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.cbxAtTermRemindRTDesignate.IsChecked = false;
            this.cbxAtTermRemindRTDesignate.Location = new System.Drawing.Point(17, 197);
            this.cbxAtTermRemindRTDesignate.Name = "cbxAtTermRemindRTDesignate";
            this.cbxAtTermRemindRTDesignate.Size = new System.Drawing.Size(83, 18);
            this.cbxAtTermRemindRTDesignate.TabIndex = 13;
            this.cbxAtTermRemindRTDesignate.Text = "运行时指定";
            this.cbxAtTermRemindRTDesignate.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbxAtTermRemindRTDesignate.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.cbxAtTermRemindRTDesignate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // rcmbAlternateUnit
            // 
            this.rcmbAlternateUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.rcmbAlternateUnit.DisplayMember = "Key";
            this.rcmbAlternateUnit.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.rcmbAlternateUnit.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rcmbAlternateUnit.Location = new System.Drawing.Point(93, 150);
            this.rcmbAlternateUnit.MaxLength = 32767;
            this.rcmbAlternateUnit.Name = "rcmbAlternateUnit";
            // 
            // 
            // 
            this.rcmbAlternateUnit.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.rcmbAlternateUnit.Size = new System.Drawing.Size(72, 20);
            this.rcmbAlternateUnit.TabIndex = 12;
            this.rcmbAlternateUnit.Text = "radComboBox3";
            this.rcmbAlternateUnit.ValueMember = "Value";
            // 
            // rspAlternateLength
            // 
            this.rspAlternateLength.BackColor = System.Drawing.Color.White;
            this.rspAlternateLength.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rspAlternateLength.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rspAlternateLength.Location = new System.Drawing.Point(17, 150);
            this.rspAlternateLength.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.rspAlternateLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rspAlternateLength.Name = "rspAlternateLength";
            // 
            // 
            // 
            this.rspAlternateLength.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.rspAlternateLength.ShowBorder = true;
            this.rspAlternateLength.Size = new System.Drawing.Size(70, 23);
            this.rspAlternateLength.TabIndex = 11;
            this.rspAlternateLength.Text = "radSpinEditor3";
            this.rspAlternateLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rbtAlternate
            // 
            this.rbtAlternate.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtAlternate.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtAlternate.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtAlternate.IsChecked = false;
            this.rbtAlternate.Location = new System.Drawing.Point(17, 124);
            this.rbtAlternate.Name = "rbtAlternate";
            this.rbtAlternate.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtAlternate.Size = new System.Drawing.Size(100, 18);
            this.rbtAlternate.TabIndex = 10;
            this.rbtAlternate.Text = "反复提醒,间隔";
            this.rbtAlternate.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtAlternate.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtAlternate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.rbtAlternate.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbtAlternate_ToggleStateChanged);
            // 
            // rbtOneTime
            // 
            this.rbtOneTime.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtOneTime.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtOneTime.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtOneTime.IsChecked = false;
            this.rbtOneTime.Location = new System.Drawing.Point(17, 98);
            this.rbtOneTime.Name = "rbtOneTime";
            this.rbtOneTime.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtOneTime.Size = new System.Drawing.Size(69, 18);
            this.rbtOneTime.TabIndex = 9;
            this.rbtOneTime.Text = "提醒一次";
            this.rbtOneTime.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtOneTime.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtOneTime.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // rcmbForwardUnit
            // 
            this.rcmbForwardUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.rcmbForwardUnit.DisplayMember = "Key";
            this.rcmbForwardUnit.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.rcmbForwardUnit.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rcmbForwardUnit.Location = new System.Drawing.Point(93, 67);
            this.rcmbForwardUnit.MaxLength = 32767;
            this.rcmbForwardUnit.Name = "rcmbForwardUnit";
            // 
            // 
            // 
            this.rcmbForwardUnit.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.rcmbForwardUnit.Size = new System.Drawing.Size(72, 20);
            this.rcmbForwardUnit.TabIndex = 8;
            this.rcmbForwardUnit.Text = "radComboBox2";
            this.rcmbForwardUnit.ValueMember = "Value";
            // 
            // rspForward
            // 
            this.rspForward.BackColor = System.Drawing.Color.White;
            this.rspForward.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rspForward.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rspForward.Location = new System.Drawing.Point(17, 67);
            this.rspForward.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.rspForward.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rspForward.Name = "rspForward";
            // 
            // 
            // 
            this.rspForward.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.rspForward.ShowBorder = true;
            this.rspForward.Size = new System.Drawing.Size(70, 23);
            this.rspForward.TabIndex = 7;
            this.rspForward.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rchbxRemind
            // 
            this.rchbxRemind.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rchbxRemind.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rchbxRemind.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rchbxRemind.IsChecked = false;
            this.rchbxRemind.Location = new System.Drawing.Point(17, 43);
            this.rchbxRemind.Name = "rchbxRemind";
            this.rchbxRemind.Size = new System.Drawing.Size(77, 18);
            this.rchbxRemind.TabIndex = 0;
            this.rchbxRemind.Text = "提醒,提前";
            this.rchbxRemind.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rchbxRemind.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rchbxRemind.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.rchbxRemind.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rchbxRemind_ToggleStateChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxAtTermTimeLimitRTDesignate);
            this.groupBox1.Controls.Add(this.radLabel16);
            this.groupBox1.Controls.Add(this.rdpkZoneTime);
            this.groupBox1.Controls.Add(this.rcmbZoneIndex);
            this.groupBox1.Controls.Add(this.radLabel15);
            this.groupBox1.Controls.Add(this.radLabel14);
            this.groupBox1.Controls.Add(this.radLabel13);
            this.groupBox1.Controls.Add(this.rcmbZoneUnit);
            this.groupBox1.Controls.Add(this.rspZone);
            this.groupBox1.Controls.Add(this.rbtZonePoint);
            this.groupBox1.Controls.Add(this.rcmbLengthUnit);
            this.groupBox1.Controls.Add(this.rspLength);
            this.groupBox1.Controls.Add(this.rdpkAtTime);
            this.groupBox1.Controls.Add(this.rdpkAtDate);
            this.groupBox1.Controls.Add(this.rbtAtdate);
            this.groupBox1.Controls.Add(this.rbtLength);
            this.groupBox1.Controls.Add(this.rbtNone);
            this.groupBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.groupBox1.Location = new System.Drawing.Point(8, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(265, 271);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "到期时限";
            // 
            // cbxAtTermTimeLimitRTDesignate
            // 
            this.cbxAtTermTimeLimitRTDesignate.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.cbxAtTermTimeLimitRTDesignate.Enabled = false;
            this.cbxAtTermTimeLimitRTDesignate.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbxAtTermTimeLimitRTDesignate.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.cbxAtTermTimeLimitRTDesignate.IsChecked = false;
            this.cbxAtTermTimeLimitRTDesignate.Location = new System.Drawing.Point(164, 20);
            this.cbxAtTermTimeLimitRTDesignate.Name = "cbxAtTermTimeLimitRTDesignate";
            this.cbxAtTermTimeLimitRTDesignate.Size = new System.Drawing.Size(83, 18);
            this.cbxAtTermTimeLimitRTDesignate.TabIndex = 16;
            this.cbxAtTermTimeLimitRTDesignate.Text = "运行时指定";
            this.cbxAtTermTimeLimitRTDesignate.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbxAtTermTimeLimitRTDesignate.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.cbxAtTermTimeLimitRTDesignate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.cbxAtTermTimeLimitRTDesignate.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.cbxAtTermTimeLimitRTDesignate_ToggleStateChanged);
            // 
            // radLabel16
            // 
            this.radLabel16.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel16.Location = new System.Drawing.Point(36, 219);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(68, 18);
            this.radLabel16.TabIndex = 15;
            this.radLabel16.Text = "时间后过期";
            this.radLabel16.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdpkZoneTime
            // 
            this.rdpkZoneTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.rdpkZoneTime.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rdpkZoneTime.Location = new System.Drawing.Point(173, 196);
            this.rdpkZoneTime.Name = "rdpkZoneTime";
            this.rdpkZoneTime.ShowUpDown = true;
            this.rdpkZoneTime.Size = new System.Drawing.Size(74, 21);
            this.rdpkZoneTime.TabIndex = 14;
            // 
            // rcmbZoneIndex
            // 
            this.rcmbZoneIndex.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.rcmbZoneIndex.DisplayMember = "Key";
            this.rcmbZoneIndex.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.rcmbZoneIndex.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rcmbZoneIndex.Location = new System.Drawing.Point(88, 194);
            this.rcmbZoneIndex.MaxLength = 32767;
            this.rcmbZoneIndex.Name = "rcmbZoneIndex";
            // 
            // 
            // 
            this.rcmbZoneIndex.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.rcmbZoneIndex.Size = new System.Drawing.Size(81, 20);
            this.rcmbZoneIndex.TabIndex = 13;
            this.rcmbZoneIndex.Text = "radComboBox2";
            this.rcmbZoneIndex.ValueMember = "Value";
            // 
            // radLabel15
            // 
            this.radLabel15.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel15.Location = new System.Drawing.Point(36, 195);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(19, 18);
            this.radLabel15.TabIndex = 12;
            this.radLabel15.Text = "在";
            this.radLabel15.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel14
            // 
            this.radLabel14.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel14.Location = new System.Drawing.Point(145, 134);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(56, 18);
            this.radLabel14.TabIndex = 11;
            this.radLabel14.Text = "时间过期";
            this.radLabel14.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel13
            // 
            this.radLabel13.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel13.Location = new System.Drawing.Point(36, 82);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(68, 18);
            this.radLabel13.TabIndex = 10;
            this.radLabel13.Text = "时间后过期";
            this.radLabel13.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rcmbZoneUnit
            // 
            this.rcmbZoneUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.rcmbZoneUnit.DisplayMember = "Key";
            this.rcmbZoneUnit.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.rcmbZoneUnit.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rcmbZoneUnit.Location = new System.Drawing.Point(175, 168);
            this.rcmbZoneUnit.MaxLength = 32767;
            this.rcmbZoneUnit.Name = "rcmbZoneUnit";
            // 
            // 
            // 
            this.rcmbZoneUnit.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.rcmbZoneUnit.Size = new System.Drawing.Size(72, 20);
            this.rcmbZoneUnit.TabIndex = 9;
            this.rcmbZoneUnit.Text = "radComboBox1";
            this.rcmbZoneUnit.ValueMember = "Value";
            this.rcmbZoneUnit.SelectedValueChanged += new System.EventHandler(this.rcmbZoneUnit_SelectedValueChanged);
            // 
            // rspZone
            // 
            this.rspZone.BackColor = System.Drawing.Color.White;
            this.rspZone.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rspZone.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rspZone.Location = new System.Drawing.Point(88, 168);
            this.rspZone.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.rspZone.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rspZone.Name = "rspZone";
            // 
            // 
            // 
            this.rspZone.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.rspZone.ShowBorder = true;
            this.rspZone.Size = new System.Drawing.Size(81, 23);
            this.rspZone.TabIndex = 8;
            this.rspZone.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rbtZonePoint
            // 
            this.rbtZonePoint.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtZonePoint.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtZonePoint.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtZonePoint.IsChecked = false;
            this.rbtZonePoint.Location = new System.Drawing.Point(22, 170);
            this.rbtZonePoint.Name = "rbtZonePoint";
            this.rbtZonePoint.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtZonePoint.Size = new System.Drawing.Size(44, 18);
            this.rbtZonePoint.TabIndex = 7;
            this.rbtZonePoint.Text = "间隔";
            this.rbtZonePoint.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtZonePoint.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtZonePoint.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.rbtZonePoint.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbtZonePoint_ToggleStateChanged);
            // 
            // rcmbLengthUnit
            // 
            this.rcmbLengthUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.rcmbLengthUnit.DisplayMember = "Key";
            this.rcmbLengthUnit.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.rcmbLengthUnit.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rcmbLengthUnit.Location = new System.Drawing.Point(175, 56);
            this.rcmbLengthUnit.MaxLength = 32767;
            this.rcmbLengthUnit.Name = "rcmbLengthUnit";
            // 
            // 
            // 
            this.rcmbLengthUnit.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.rcmbLengthUnit.Size = new System.Drawing.Size(72, 20);
            this.rcmbLengthUnit.TabIndex = 6;
            this.rcmbLengthUnit.Text = "radComboBox1";
            this.rcmbLengthUnit.ValueMember = "Value";
            // 
            // rspLength
            // 
            this.rspLength.BackColor = System.Drawing.Color.White;
            this.rspLength.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rspLength.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rspLength.Location = new System.Drawing.Point(88, 54);
            this.rspLength.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.rspLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rspLength.Name = "rspLength";
            // 
            // 
            // 
            this.rspLength.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.rspLength.ShowBorder = true;
            this.rspLength.Size = new System.Drawing.Size(81, 23);
            this.rspLength.TabIndex = 5;
            this.rspLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rdpkAtTime
            // 
            this.rdpkAtTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.rdpkAtTime.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rdpkAtTime.Location = new System.Drawing.Point(60, 134);
            this.rdpkAtTime.Name = "rdpkAtTime";
            this.rdpkAtTime.ShowUpDown = true;
            this.rdpkAtTime.Size = new System.Drawing.Size(74, 21);
            this.rdpkAtTime.TabIndex = 4;
            // 
            // rdpkAtDate
            // 
            this.rdpkAtDate.AutoSize = true;
            this.rdpkAtDate.Checked = true;
            this.rdpkAtDate.Culture = new System.Globalization.CultureInfo("zh-CN");
            this.rdpkAtDate.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            this.rdpkAtDate.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rdpkAtDate.Location = new System.Drawing.Point(60, 110);
            this.rdpkAtDate.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.rdpkAtDate.MinDate = new System.DateTime(2008, 9, 1, 0, 0, 0, 0);
            this.rdpkAtDate.Name = "rdpkAtDate";
            this.rdpkAtDate.Size = new System.Drawing.Size(187, 18);
            this.rdpkAtDate.TabIndex = 3;
            this.rdpkAtDate.Text = "radDateTimePicker1";
            this.rdpkAtDate.Value = new System.DateTime(2008, 9, 1, 0, 0, 0, 0);
            // 
            // rbtAtdate
            // 
            this.rbtAtdate.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtAtdate.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtAtdate.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtAtdate.IsChecked = false;
            this.rbtAtdate.Location = new System.Drawing.Point(22, 110);
            this.rbtAtdate.Name = "rbtAtdate";
            this.rbtAtdate.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtAtdate.Size = new System.Drawing.Size(32, 18);
            this.rbtAtdate.TabIndex = 2;
            this.rbtAtdate.Text = "在";
            this.rbtAtdate.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtAtdate.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtAtdate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.rbtAtdate.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbtAtdate_ToggleStateChanged);
            // 
            // rbtLength
            // 
            this.rbtLength.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtLength.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtLength.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtLength.IsChecked = false;
            this.rbtLength.Location = new System.Drawing.Point(22, 56);
            this.rbtLength.Name = "rbtLength";
            this.rbtLength.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtLength.Size = new System.Drawing.Size(44, 18);
            this.rbtLength.TabIndex = 1;
            this.rbtLength.Text = "间隔";
            this.rbtLength.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtLength.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtLength.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.rbtLength.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbtLength_ToggleStateChanged);
            // 
            // rbtNone
            // 
            this.rbtNone.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtNone.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtNone.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtNone.IsChecked = true;
            this.rbtNone.Location = new System.Drawing.Point(22, 20);
            this.rbtNone.Name = "rbtNone";
            this.rbtNone.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtNone.Size = new System.Drawing.Size(57, 18);
            this.rbtNone.TabIndex = 0;
            this.rbtNone.Text = "无期限";
            this.rbtNone.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtNone.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtNone.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbtNone.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbtNone_ToggleStateChanged);
            // 
            // tabItem3
            // 
            this.tabItem3.Alignment = System.Drawing.ContentAlignment.TopRight;
            this.tabItem3.AngleTransform = 270F;
            this.tabItem3.CanFocus = true;
            this.tabItem3.Class = "TabItem";
            // 
            // tabItem3.ContentPanel
            // 
            this.tabItem3.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem3.ContentPanel.CausesValidation = true;
            this.tabItem3.ContentPanel.Controls.Add(this.radLabel4);
            this.tabItem3.ContentPanel.Controls.Add(this.groupBox4);
            this.tabItem3.ContentPanel.Controls.Add(this.groupBox3);
            this.tabItem3.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tabItem3.ContentPanel.Location = new System.Drawing.Point(118, 1);
            this.tabItem3.ContentPanel.Name = "ContentPanel";
            this.tabItem3.ContentPanel.Size = new System.Drawing.Size(476, 379);
            this.tabItem3.ContentPanel.TabIndex = 2;
            this.tabItem3.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tabItem3.StretchVertically = false;
            this.tabItem3.Text = "  执行权限设置";
            this.tabItem3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tabItem3.TextOrientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // radLabel4
            // 
            this.radLabel4.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel4.Location = new System.Drawing.Point(16, 11);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(31, 18);
            this.radLabel4.TabIndex = 12;
            this.radLabel4.Text = "说明";
            this.radLabel4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbtDoRuntim);
            this.groupBox4.Controls.Add(this.rbtDoConference);
            this.groupBox4.Controls.Add(this.rbtDoSubsequent);
            this.groupBox4.Controls.Add(this.rbtDoLeadUp);
            this.groupBox4.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.groupBox4.Location = new System.Drawing.Point(345, 31);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(120, 343);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "处理方式";
            // 
            // rbtDoRuntim
            // 
            this.rbtDoRuntim.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtDoRuntim.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtDoRuntim.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtDoRuntim.IsChecked = false;
            this.rbtDoRuntim.Location = new System.Drawing.Point(8, 99);
            this.rbtDoRuntim.Name = "rbtDoRuntim";
            this.rbtDoRuntim.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtDoRuntim.Size = new System.Drawing.Size(81, 18);
            this.rbtDoRuntim.TabIndex = 6;
            this.rbtDoRuntim.Text = "运行时指定";
            this.rbtDoRuntim.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtDoRuntim.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtDoRuntim.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // rbtDoConference
            // 
            this.rbtDoConference.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtDoConference.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtDoConference.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtDoConference.IsChecked = false;
            this.rbtDoConference.Location = new System.Drawing.Point(8, 167);
            this.rbtDoConference.Name = "rbtDoConference";
            this.rbtDoConference.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtDoConference.Size = new System.Drawing.Size(44, 18);
            this.rbtDoConference.TabIndex = 1;
            this.rbtDoConference.Text = "会签";
            this.rbtDoConference.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtDoConference.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtDoConference.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // rbtDoSubsequent
            // 
            this.rbtDoSubsequent.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtDoSubsequent.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtDoSubsequent.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtDoSubsequent.IsChecked = false;
            this.rbtDoSubsequent.Location = new System.Drawing.Point(8, 201);
            this.rbtDoSubsequent.Name = "rbtDoSubsequent";
            this.rbtDoSubsequent.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtDoSubsequent.Size = new System.Drawing.Size(44, 18);
            this.rbtDoSubsequent.TabIndex = 7;
            this.rbtDoSubsequent.Text = "并发";
            this.rbtDoSubsequent.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtDoSubsequent.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtDoSubsequent.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // rbtDoLeadUp
            // 
            this.rbtDoLeadUp.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtDoLeadUp.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtDoLeadUp.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtDoLeadUp.IsChecked = false;
            this.rbtDoLeadUp.Location = new System.Drawing.Point(8, 133);
            this.rbtDoLeadUp.Name = "rbtDoLeadUp";
            this.rbtDoLeadUp.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtDoLeadUp.Size = new System.Drawing.Size(44, 18);
            this.rbtDoLeadUp.TabIndex = 1;
            this.rbtDoLeadUp.Text = "抢先";
            this.rbtDoLeadUp.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtDoLeadUp.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtDoLeadUp.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbProj2);
            this.groupBox3.Controls.Add(this.cmbProj1);
            this.groupBox3.Controls.Add(this.radLabel20);
            this.groupBox3.Controls.Add(this.radLabel19);
            this.groupBox3.Controls.Add(this.cmbBindTo);
            this.groupBox3.Controls.Add(this.rbtBindTo);
            this.groupBox3.Controls.Add(this.rbtnDelOPL);
            this.groupBox3.Controls.Add(this.rbtnDelGP);
            this.groupBox3.Controls.Add(this.rlstGP);
            this.groupBox3.Controls.Add(this.rbtnAddGP);
            this.groupBox3.Controls.Add(this.rbtnAddOPL);
            this.groupBox3.Controls.Add(this.rlstOPL);
            this.groupBox3.Controls.Add(this.rcmbxRef);
            this.groupBox3.Controls.Add(this.rcbxSelf);
            this.groupBox3.Controls.Add(this.rbtRuntime);
            this.groupBox3.Controls.Add(this.rbtApplyer);
            this.groupBox3.Controls.Add(this.rbtPrev);
            this.groupBox3.Controls.Add(this.rbtPrevRef);
            this.groupBox3.Controls.Add(this.rbtOrgPostLevel);
            this.groupBox3.Controls.Add(this.rbtGroupPost);
            this.groupBox3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.groupBox3.Location = new System.Drawing.Point(5, 31);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(324, 343);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "处理人员设置";
            // 
            // cmbProj2
            // 
            this.cmbProj2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cmbProj2.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.cmbProj2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.cmbProj2.Location = new System.Drawing.Point(93, 315);
            this.cmbProj2.MaxLength = 32767;
            this.cmbProj2.Name = "cmbProj2";
            // 
            // 
            // 
            this.cmbProj2.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.cmbProj2.Size = new System.Drawing.Size(219, 20);
            this.cmbProj2.TabIndex = 16;
            // 
            // cmbProj1
            // 
            this.cmbProj1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cmbProj1.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.cmbProj1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.cmbProj1.Location = new System.Drawing.Point(93, 289);
            this.cmbProj1.MaxLength = 32767;
            this.cmbProj1.Name = "cmbProj1";
            // 
            // 
            // 
            this.cmbProj1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.cmbProj1.Size = new System.Drawing.Size(219, 20);
            this.cmbProj1.TabIndex = 18;
            // 
            // radLabel20
            // 
            this.radLabel20.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel20.Location = new System.Drawing.Point(38, 318);
            this.radLabel20.Name = "radLabel20";
            this.radLabel20.Size = new System.Drawing.Size(44, 18);
            this.radLabel20.TabIndex = 17;
            this.radLabel20.Text = "项目二";
            this.radLabel20.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel19
            // 
            this.radLabel19.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel19.Location = new System.Drawing.Point(38, 293);
            this.radLabel19.Name = "radLabel19";
            this.radLabel19.Size = new System.Drawing.Size(44, 18);
            this.radLabel19.TabIndex = 16;
            this.radLabel19.Text = "项目一";
            this.radLabel19.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbBindTo
            // 
            this.cmbBindTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cmbBindTo.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.cmbBindTo.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.cmbBindTo.Location = new System.Drawing.Point(93, 264);
            this.cmbBindTo.MaxLength = 32767;
            this.cmbBindTo.Name = "cmbBindTo";
            // 
            // 
            // 
            this.cmbBindTo.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.cmbBindTo.Size = new System.Drawing.Size(219, 20);
            this.cmbBindTo.TabIndex = 15;
            // 
            // rbtBindTo
            // 
            this.rbtBindTo.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtBindTo.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtBindTo.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtBindTo.IsChecked = false;
            this.rbtBindTo.Location = new System.Drawing.Point(21, 266);
            this.rbtBindTo.Name = "rbtBindTo";
            this.rbtBindTo.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtBindTo.Size = new System.Drawing.Size(57, 18);
            this.rbtBindTo.TabIndex = 14;
            this.rbtBindTo.Text = "绑定到";
            this.rbtBindTo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtBindTo.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtBindTo.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // rbtnDelOPL
            // 
            this.rbtnDelOPL.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnDelOPL.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnDelOPL.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnDelOPL.Location = new System.Drawing.Point(259, 116);
            this.rbtnDelOPL.Name = "rbtnDelOPL";
            this.rbtnDelOPL.Size = new System.Drawing.Size(53, 18);
            this.rbtnDelOPL.TabIndex = 13;
            this.rbtnDelOPL.Text = "删 除";
            this.rbtnDelOPL.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnDelOPL.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnDelOPL.Click += new System.EventHandler(this.rbtnDelOPL_Click);
            // 
            // rbtnDelGP
            // 
            this.rbtnDelGP.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnDelGP.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnDelGP.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnDelGP.Location = new System.Drawing.Point(259, 190);
            this.rbtnDelGP.Name = "rbtnDelGP";
            this.rbtnDelGP.Size = new System.Drawing.Size(53, 19);
            this.rbtnDelGP.TabIndex = 12;
            this.rbtnDelGP.Text = "删 除";
            this.rbtnDelGP.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnDelGP.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnDelGP.Click += new System.EventHandler(this.rbtnDelGP_Click);
            // 
            // rlstGP
            // 
            this.rlstGP.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rlstGP.Location = new System.Drawing.Point(24, 212);
            this.rlstGP.Name = "rlstGP";
            this.rlstGP.Size = new System.Drawing.Size(287, 48);
            this.rlstGP.TabIndex = 11;
            this.rlstGP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rlstGP_KeyDown);
            // 
            // rbtnAddGP
            // 
            this.rbtnAddGP.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnAddGP.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnAddGP.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnAddGP.Location = new System.Drawing.Point(200, 190);
            this.rbtnAddGP.Name = "rbtnAddGP";
            this.rbtnAddGP.Size = new System.Drawing.Size(53, 19);
            this.rbtnAddGP.TabIndex = 10;
            this.rbtnAddGP.Text = "添 加";
            this.rbtnAddGP.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnAddGP.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnAddGP.Click += new System.EventHandler(this.rbtnSelectGP_Click);
            // 
            // rbtnAddOPL
            // 
            this.rbtnAddOPL.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnAddOPL.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnAddOPL.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnAddOPL.Location = new System.Drawing.Point(200, 116);
            this.rbtnAddOPL.Name = "rbtnAddOPL";
            this.rbtnAddOPL.Size = new System.Drawing.Size(53, 18);
            this.rbtnAddOPL.TabIndex = 9;
            this.rbtnAddOPL.Text = "添 加";
            this.rbtnAddOPL.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnAddOPL.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnAddOPL.Click += new System.EventHandler(this.rbtnSelectOPL_Click);
            // 
            // rlstOPL
            // 
            this.rlstOPL.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rlstOPL.Location = new System.Drawing.Point(24, 141);
            this.rlstOPL.Name = "rlstOPL";
            this.rlstOPL.Size = new System.Drawing.Size(289, 44);
            this.rlstOPL.TabIndex = 8;
            this.rlstOPL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rlstOPL_KeyDown);
            // 
            // rcmbxRef
            // 
            this.rcmbxRef.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.rcmbxRef.DisplayMember = "Key";
            this.rcmbxRef.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.rcmbxRef.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rcmbxRef.Location = new System.Drawing.Point(149, 90);
            this.rcmbxRef.MaxLength = 32767;
            this.rcmbxRef.Name = "rcmbxRef";
            // 
            // 
            // 
            this.rcmbxRef.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.rcmbxRef.Size = new System.Drawing.Size(163, 20);
            this.rcmbxRef.TabIndex = 7;
            this.rcmbxRef.ValueMember = "Value";
            // 
            // rcbxSelf
            // 
            this.rcbxSelf.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rcbxSelf.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rcbxSelf.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rcbxSelf.IsChecked = false;
            this.rcbxSelf.Location = new System.Drawing.Point(149, 20);
            this.rcbxSelf.Name = "rcbxSelf";
            this.rcbxSelf.Size = new System.Drawing.Size(83, 18);
            this.rcbxSelf.TabIndex = 6;
            this.rcbxSelf.Text = "可指定本人";
            this.rcbxSelf.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rcbxSelf.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rcbxSelf.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // rbtRuntime
            // 
            this.rbtRuntime.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtRuntime.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtRuntime.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtRuntime.IsChecked = false;
            this.rbtRuntime.Location = new System.Drawing.Point(23, 20);
            this.rbtRuntime.Name = "rbtRuntime";
            this.rbtRuntime.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtRuntime.Size = new System.Drawing.Size(81, 18);
            this.rbtRuntime.TabIndex = 0;
            this.rbtRuntime.Text = "运行时指定";
            this.rbtRuntime.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtRuntime.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtRuntime.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.rbtRuntime.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbtRuntime_ToggleStateChanged);
            // 
            // rbtApplyer
            // 
            this.rbtApplyer.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtApplyer.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtApplyer.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtApplyer.IsChecked = false;
            this.rbtApplyer.Location = new System.Drawing.Point(23, 44);
            this.rbtApplyer.Name = "rbtApplyer";
            this.rbtApplyer.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtApplyer.Size = new System.Drawing.Size(57, 18);
            this.rbtApplyer.TabIndex = 2;
            this.rbtApplyer.Text = "发起人";
            this.rbtApplyer.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtApplyer.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtApplyer.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // rbtPrev
            // 
            this.rbtPrev.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtPrev.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtPrev.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtPrev.IsChecked = false;
            this.rbtPrev.Location = new System.Drawing.Point(23, 68);
            this.rbtPrev.Name = "rbtPrev";
            this.rbtPrev.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtPrev.Size = new System.Drawing.Size(94, 18);
            this.rbtPrev.TabIndex = 3;
            this.rbtPrev.Text = "上一步执行人";
            this.rbtPrev.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtPrev.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // rbtPrevRef
            // 
            this.rbtPrevRef.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtPrevRef.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtPrevRef.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtPrevRef.IsChecked = false;
            this.rbtPrevRef.Location = new System.Drawing.Point(23, 92);
            this.rbtPrevRef.Name = "rbtPrevRef";
            this.rbtPrevRef.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtPrevRef.Size = new System.Drawing.Size(106, 18);
            this.rbtPrevRef.TabIndex = 1;
            this.rbtPrevRef.Text = "上一步执行人的";
            this.rbtPrevRef.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtPrevRef.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtPrevRef.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.rbtPrevRef.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbtPrevRef_ToggleStateChanged);
            // 
            // rbtOrgPostLevel
            // 
            this.rbtOrgPostLevel.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtOrgPostLevel.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtOrgPostLevel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtOrgPostLevel.IsChecked = false;
            this.rbtOrgPostLevel.Location = new System.Drawing.Point(23, 116);
            this.rbtOrgPostLevel.Name = "rbtOrgPostLevel";
            this.rbtOrgPostLevel.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtOrgPostLevel.Size = new System.Drawing.Size(180, 18);
            this.rbtOrgPostLevel.TabIndex = 4;
            this.rbtOrgPostLevel.Text = "指定部门/岗位职务/岗位级别";
            this.rbtOrgPostLevel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtOrgPostLevel.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtOrgPostLevel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.rbtOrgPostLevel.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbtOrgPostLevel_ToggleStateChanged);
            // 
            // rbtGroupPost
            // 
            this.rbtGroupPost.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtGroupPost.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtGroupPost.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtGroupPost.IsChecked = false;
            this.rbtGroupPost.Location = new System.Drawing.Point(22, 191);
            this.rbtGroupPost.Name = "rbtGroupPost";
            this.rbtGroupPost.RadioCheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtGroupPost.Size = new System.Drawing.Size(100, 18);
            this.rbtGroupPost.TabIndex = 5;
            this.rbtGroupPost.Text = "指定组/组职务";
            this.rbtGroupPost.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtGroupPost.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtGroupPost.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.rbtGroupPost.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbtGroupPost_ToggleStateChanged);
            // 
            // tabItem4
            // 
            this.tabItem4.Alignment = System.Drawing.ContentAlignment.TopRight;
            this.tabItem4.AngleTransform = 270F;
            this.tabItem4.CanFocus = true;
            this.tabItem4.Class = "TabItem";
            // 
            // tabItem4.ContentPanel
            // 
            this.tabItem4.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem4.ContentPanel.CausesValidation = true;
            this.tabItem4.ContentPanel.Controls.Add(this.rtxtforRights);
            this.tabItem4.ContentPanel.Controls.Add(this.radLabel10);
            this.tabItem4.ContentPanel.Controls.Add(this.groupBox5);
            this.tabItem4.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tabItem4.ContentPanel.Location = new System.Drawing.Point(118, 1);
            this.tabItem4.ContentPanel.Name = "ContentPanel";
            this.tabItem4.ContentPanel.Size = new System.Drawing.Size(476, 379);
            this.tabItem4.ContentPanel.TabIndex = 3;
            this.tabItem4.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tabItem4.StretchVertically = false;
            this.tabItem4.Text = "  表单权限设置";
            this.tabItem4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tabItem4.TextOrientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // rtxtforRights
            // 
            this.rtxtforRights.AcceptsReturn = false;
            this.rtxtforRights.AcceptsTab = false;
            this.rtxtforRights.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.rtxtforRights.HideSelection = true;
            this.rtxtforRights.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rtxtforRights.Location = new System.Drawing.Point(412, 11);
            this.rtxtforRights.MaxLength = 32767;
            this.rtxtforRights.Modified = false;
            this.rtxtforRights.Multiline = false;
            this.rtxtforRights.Name = "rtxtforRights";
            this.rtxtforRights.NullText = "";
            this.rtxtforRights.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.rtxtforRights.PasswordChar = '\0';
            this.rtxtforRights.ReadOnly = false;
            this.rtxtforRights.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.rtxtforRights.SelectedText = "";
            this.rtxtforRights.SelectionLength = 0;
            this.rtxtforRights.SelectionStart = 0;
            this.rtxtforRights.ShortcutsEnabled = true;
            this.rtxtforRights.Size = new System.Drawing.Size(39, 21);
            this.rtxtforRights.TabIndex = 4;
            this.rtxtforRights.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.rtxtforRights.Visible = false;
            this.rtxtforRights.WordWrap = true;
            this.rtxtforRights.TextChanged += new System.EventHandler(this.rtxtforRights_TextChanged);
            // 
            // radLabel10
            // 
            this.radLabel10.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel10.Location = new System.Drawing.Point(13, 12);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(31, 18);
            this.radLabel10.TabIndex = 1;
            this.radLabel10.Text = "说明";
            this.radLabel10.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbtnDelHide);
            this.groupBox5.Controls.Add(this.rbtnAddHide);
            this.groupBox5.Controls.Add(this.rbtnDelEdit);
            this.groupBox5.Controls.Add(this.rbtnAddEdit);
            this.groupBox5.Controls.Add(this.rbtnDelVisb);
            this.groupBox5.Controls.Add(this.rbtnAddVisb);
            this.groupBox5.Controls.Add(this.rbtnDelRdonely);
            this.groupBox5.Controls.Add(this.rbtnAddRdonely);
            this.groupBox5.Controls.Add(this.rlstbxUnVisable);
            this.groupBox5.Controls.Add(this.rlstbxVisable);
            this.groupBox5.Controls.Add(this.rlstbxEdit);
            this.groupBox5.Controls.Add(this.rlstbxReadonely);
            this.groupBox5.Controls.Add(this.radLabel9);
            this.groupBox5.Controls.Add(this.radLabel8);
            this.groupBox5.Controls.Add(this.radLabel7);
            this.groupBox5.Controls.Add(this.radLabel6);
            this.groupBox5.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.groupBox5.Location = new System.Drawing.Point(11, 38);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(453, 302);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            // 
            // rbtnDelHide
            // 
            this.rbtnDelHide.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnDelHide.Enabled = false;
            this.rbtnDelHide.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnDelHide.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnDelHide.Location = new System.Drawing.Point(398, 157);
            this.rbtnDelHide.Name = "rbtnDelHide";
            this.rbtnDelHide.Size = new System.Drawing.Size(41, 19);
            this.rbtnDelHide.TabIndex = 13;
            this.rbtnDelHide.Text = "删除";
            this.rbtnDelHide.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnDelHide.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnDelHide.Click += new System.EventHandler(this.rbtnDelHide_Click);
            // 
            // rbtnAddHide
            // 
            this.rbtnAddHide.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnAddHide.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnAddHide.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnAddHide.Location = new System.Drawing.Point(351, 157);
            this.rbtnAddHide.Name = "rbtnAddHide";
            this.rbtnAddHide.Size = new System.Drawing.Size(41, 19);
            this.rbtnAddHide.TabIndex = 12;
            this.rbtnAddHide.Text = "添加";
            this.rbtnAddHide.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnAddHide.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnAddHide.Click += new System.EventHandler(this.rbtnAddHide_Click);
            // 
            // rbtnDelEdit
            // 
            this.rbtnDelEdit.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnDelEdit.Enabled = false;
            this.rbtnDelEdit.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnDelEdit.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnDelEdit.Location = new System.Drawing.Point(398, 16);
            this.rbtnDelEdit.Name = "rbtnDelEdit";
            this.rbtnDelEdit.Size = new System.Drawing.Size(41, 19);
            this.rbtnDelEdit.TabIndex = 11;
            this.rbtnDelEdit.Text = "删除";
            this.rbtnDelEdit.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnDelEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnDelEdit.Click += new System.EventHandler(this.rbtnDelEdit_Click);
            // 
            // rbtnAddEdit
            // 
            this.rbtnAddEdit.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnAddEdit.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnAddEdit.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnAddEdit.Location = new System.Drawing.Point(351, 16);
            this.rbtnAddEdit.Name = "rbtnAddEdit";
            this.rbtnAddEdit.Size = new System.Drawing.Size(41, 19);
            this.rbtnAddEdit.TabIndex = 10;
            this.rbtnAddEdit.Text = "添加";
            this.rbtnAddEdit.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnAddEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnAddEdit.Click += new System.EventHandler(this.rbtnAddEdit_Click);
            // 
            // rbtnDelVisb
            // 
            this.rbtnDelVisb.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnDelVisb.Enabled = false;
            this.rbtnDelVisb.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnDelVisb.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnDelVisb.Location = new System.Drawing.Point(169, 157);
            this.rbtnDelVisb.Name = "rbtnDelVisb";
            this.rbtnDelVisb.Size = new System.Drawing.Size(41, 19);
            this.rbtnDelVisb.TabIndex = 9;
            this.rbtnDelVisb.Text = "删除";
            this.rbtnDelVisb.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnDelVisb.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnDelVisb.Click += new System.EventHandler(this.rbtnDelVisb_Click);
            // 
            // rbtnAddVisb
            // 
            this.rbtnAddVisb.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnAddVisb.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnAddVisb.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnAddVisb.Location = new System.Drawing.Point(122, 157);
            this.rbtnAddVisb.Name = "rbtnAddVisb";
            this.rbtnAddVisb.Size = new System.Drawing.Size(41, 19);
            this.rbtnAddVisb.TabIndex = 8;
            this.rbtnAddVisb.Text = "添加";
            this.rbtnAddVisb.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnAddVisb.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnAddVisb.Click += new System.EventHandler(this.rbtnAddVisb_Click);
            // 
            // rbtnDelRdonely
            // 
            this.rbtnDelRdonely.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnDelRdonely.Enabled = false;
            this.rbtnDelRdonely.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnDelRdonely.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnDelRdonely.Location = new System.Drawing.Point(169, 18);
            this.rbtnDelRdonely.Name = "rbtnDelRdonely";
            this.rbtnDelRdonely.Size = new System.Drawing.Size(41, 19);
            this.rbtnDelRdonely.TabIndex = 7;
            this.rbtnDelRdonely.Text = "删除";
            this.rbtnDelRdonely.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnDelRdonely.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnDelRdonely.Click += new System.EventHandler(this.rbtnDelRdonely_Click);
            // 
            // rbtnAddRdonely
            // 
            this.rbtnAddRdonely.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnAddRdonely.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnAddRdonely.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnAddRdonely.Location = new System.Drawing.Point(122, 18);
            this.rbtnAddRdonely.Name = "rbtnAddRdonely";
            this.rbtnAddRdonely.Size = new System.Drawing.Size(41, 19);
            this.rbtnAddRdonely.TabIndex = 6;
            this.rbtnAddRdonely.Text = "添加";
            this.rbtnAddRdonely.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnAddRdonely.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnAddRdonely.Click += new System.EventHandler(this.rbtnAddRdonely_Click);
            // 
            // rlstbxUnVisable
            // 
            this.rlstbxUnVisable.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rlstbxUnVisable.Location = new System.Drawing.Point(252, 182);
            this.rlstbxUnVisable.Name = "rlstbxUnVisable";
            this.rlstbxUnVisable.Size = new System.Drawing.Size(187, 110);
            this.rlstbxUnVisable.TabIndex = 5;
            this.rlstbxUnVisable.SelectedIndexChanged += new System.EventHandler(this.rlstbxUnVisable_SelectedIndexChanged);
            // 
            // rlstbxVisable
            // 
            this.rlstbxVisable.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rlstbxVisable.Location = new System.Drawing.Point(23, 182);
            this.rlstbxVisable.Name = "rlstbxVisable";
            this.rlstbxVisable.Size = new System.Drawing.Size(187, 110);
            this.rlstbxVisable.TabIndex = 4;
            this.rlstbxVisable.SelectedIndexChanged += new System.EventHandler(this.rlstbxVisable_SelectedIndexChanged);
            // 
            // rlstbxEdit
            // 
            this.rlstbxEdit.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rlstbxEdit.Location = new System.Drawing.Point(252, 41);
            this.rlstbxEdit.Name = "rlstbxEdit";
            this.rlstbxEdit.Size = new System.Drawing.Size(187, 110);
            this.rlstbxEdit.TabIndex = 3;
            this.rlstbxEdit.SelectedIndexChanged += new System.EventHandler(this.rlstbxEdit_SelectedIndexChanged);
            // 
            // rlstbxReadonely
            // 
            this.rlstbxReadonely.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rlstbxReadonely.Location = new System.Drawing.Point(23, 44);
            this.rlstbxReadonely.Name = "rlstbxReadonely";
            this.rlstbxReadonely.Size = new System.Drawing.Size(187, 110);
            this.rlstbxReadonely.TabIndex = 2;
            this.rlstbxReadonely.SelectedIndexChanged += new System.EventHandler(this.rlstbxReadonely_SelectedIndexChanged);
            // 
            // radLabel9
            // 
            this.radLabel9.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel9.Location = new System.Drawing.Point(252, 158);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(68, 18);
            this.radLabel9.TabIndex = 1;
            this.radLabel9.Text = "隐藏数据项";
            this.radLabel9.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel8
            // 
            this.radLabel8.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel8.Location = new System.Drawing.Point(23, 158);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(68, 18);
            this.radLabel8.TabIndex = 1;
            this.radLabel8.Text = "可见数据项";
            this.radLabel8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel7
            // 
            this.radLabel7.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel7.Location = new System.Drawing.Point(252, 19);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(81, 18);
            this.radLabel7.TabIndex = 1;
            this.radLabel7.Text = "可编辑数据项";
            this.radLabel7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel6
            // 
            this.radLabel6.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel6.Location = new System.Drawing.Point(23, 20);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(68, 18);
            this.radLabel6.TabIndex = 0;
            this.radLabel6.Text = "只读数据项";
            this.radLabel6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabItem6
            // 
            this.tabItem6.Alignment = System.Drawing.ContentAlignment.TopRight;
            this.tabItem6.AngleTransform = 270F;
            this.tabItem6.CanFocus = true;
            this.tabItem6.Class = "TabItem";
            // 
            // tabItem6.ContentPanel
            // 
            this.tabItem6.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem6.ContentPanel.CausesValidation = true;
            this.tabItem6.ContentPanel.Controls.Add(this.groupBox9);
            this.tabItem6.ContentPanel.Controls.Add(this.radLabel11);
            this.tabItem6.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tabItem6.ContentPanel.Location = new System.Drawing.Point(118, 1);
            this.tabItem6.ContentPanel.Name = "ContentPanel";
            this.tabItem6.ContentPanel.Size = new System.Drawing.Size(476, 379);
            this.tabItem6.ContentPanel.TabIndex = 5;
            this.tabItem6.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tabItem6.StretchVertically = false;
            this.tabItem6.Text = "  触发写数函数";
            this.tabItem6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tabItem6.TextOrientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btnRemoveAllFun);
            this.groupBox9.Controls.Add(this.btnRemoveFun);
            this.groupBox9.Controls.Add(this.btnAddAllFun);
            this.groupBox9.Controls.Add(this.btnAddFun);
            this.groupBox9.Controls.Add(this.lstbxSelectWrite);
            this.groupBox9.Controls.Add(this.lbxWritting);
            this.groupBox9.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.groupBox9.Location = new System.Drawing.Point(12, 49);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(453, 287);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "单据写数函数";
            // 
            // btnRemoveAllFun
            // 
            this.btnRemoveAllFun.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.btnRemoveAllFun.Location = new System.Drawing.Point(174, 165);
            this.btnRemoveAllFun.Name = "btnRemoveAllFun";
            this.btnRemoveAllFun.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveAllFun.TabIndex = 6;
            this.btnRemoveAllFun.Text = " << ";
            this.btnRemoveAllFun.UseVisualStyleBackColor = true;
            this.btnRemoveAllFun.Click += new System.EventHandler(this.btnRemoveAllFun_Click);
            // 
            // btnRemoveFun
            // 
            this.btnRemoveFun.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.btnRemoveFun.Location = new System.Drawing.Point(174, 136);
            this.btnRemoveFun.Name = "btnRemoveFun";
            this.btnRemoveFun.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveFun.TabIndex = 5;
            this.btnRemoveFun.Text = " < ";
            this.btnRemoveFun.UseVisualStyleBackColor = true;
            this.btnRemoveFun.Click += new System.EventHandler(this.btnRemoveFun_Click);
            // 
            // btnAddAllFun
            // 
            this.btnAddAllFun.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.btnAddAllFun.Location = new System.Drawing.Point(174, 85);
            this.btnAddAllFun.Name = "btnAddAllFun";
            this.btnAddAllFun.Size = new System.Drawing.Size(75, 23);
            this.btnAddAllFun.TabIndex = 4;
            this.btnAddAllFun.Text = " >> ";
            this.btnAddAllFun.UseVisualStyleBackColor = true;
            this.btnAddAllFun.Click += new System.EventHandler(this.btnAddAllFun_Click);
            // 
            // btnAddFun
            // 
            this.btnAddFun.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.btnAddFun.Location = new System.Drawing.Point(174, 56);
            this.btnAddFun.Name = "btnAddFun";
            this.btnAddFun.Size = new System.Drawing.Size(75, 23);
            this.btnAddFun.TabIndex = 3;
            this.btnAddFun.Text = " > ";
            this.btnAddFun.UseVisualStyleBackColor = true;
            this.btnAddFun.Click += new System.EventHandler(this.btnAddFun_Click);
            // 
            // lstbxSelectWrite
            // 
            this.lstbxSelectWrite.DisplayMember = "Key";
            this.lstbxSelectWrite.FormattingEnabled = true;
            this.lstbxSelectWrite.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.lstbxSelectWrite.ItemHeight = 12;
            this.lstbxSelectWrite.Location = new System.Drawing.Point(255, 20);
            this.lstbxSelectWrite.Name = "lstbxSelectWrite";
            this.lstbxSelectWrite.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstbxSelectWrite.Size = new System.Drawing.Size(161, 244);
            this.lstbxSelectWrite.TabIndex = 2;
            this.lstbxSelectWrite.ValueMember = "Value";
            this.lstbxSelectWrite.DoubleClick += new System.EventHandler(this.lstbxSelectWrite_DoubleClick);
            // 
            // lbxWritting
            // 
            this.lbxWritting.DisplayMember = "Key";
            this.lbxWritting.FormattingEnabled = true;
            this.lbxWritting.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.lbxWritting.ItemHeight = 12;
            this.lbxWritting.Location = new System.Drawing.Point(26, 20);
            this.lbxWritting.Name = "lbxWritting";
            this.lbxWritting.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxWritting.Size = new System.Drawing.Size(142, 244);
            this.lbxWritting.TabIndex = 1;
            this.lbxWritting.ValueMember = "Value";
            this.lbxWritting.DoubleClick += new System.EventHandler(this.lbxWritting_DoubleClick);
            // 
            // radLabel11
            // 
            this.radLabel11.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel11.Location = new System.Drawing.Point(17, 15);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(31, 18);
            this.radLabel11.TabIndex = 1;
            this.radLabel11.Text = "说明";
            this.radLabel11.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabItem7
            // 
            this.tabItem7.Alignment = System.Drawing.ContentAlignment.TopRight;
            this.tabItem7.AngleTransform = 270F;
            this.tabItem7.CanFocus = true;
            this.tabItem7.Class = "TabItem";
            // 
            // tabItem7.ContentPanel
            // 
            this.tabItem7.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem7.ContentPanel.CausesValidation = true;
            this.tabItem7.ContentPanel.Controls.Add(this.radLabel18);
            this.tabItem7.ContentPanel.Controls.Add(this.groupBox8);
            this.tabItem7.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tabItem7.ContentPanel.Location = new System.Drawing.Point(118, 1);
            this.tabItem7.ContentPanel.Name = "ContentPanel";
            this.tabItem7.ContentPanel.Size = new System.Drawing.Size(476, 379);
            this.tabItem7.ContentPanel.TabIndex = 4;
            this.tabItem7.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tabItem7.StretchVertically = false;
            this.tabItem7.Text = "  转填规则设置";
            this.tabItem7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tabItem7.TextOrientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // radLabel18
            // 
            this.radLabel18.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel18.Location = new System.Drawing.Point(18, 15);
            this.radLabel18.Name = "radLabel18";
            this.radLabel18.Size = new System.Drawing.Size(31, 18);
            this.radLabel18.TabIndex = 2;
            this.radLabel18.Text = "说明";
            this.radLabel18.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radLabel12);
            this.groupBox8.Controls.Add(this.resCbxBill);
            this.groupBox8.Controls.Add(this.axCell1);
            this.groupBox8.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.groupBox8.Location = new System.Drawing.Point(12, 39);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(453, 335);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "转填";
            // 
            // radLabel12
            // 
            this.radLabel12.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel12.Location = new System.Drawing.Point(9, 23);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(93, 18);
            this.radLabel12.TabIndex = 2;
            this.radLabel12.Text = "目的表单资源：";
            this.radLabel12.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // resCbxBill
            // 
            this.resCbxBill.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.resCbxBill.Location = new System.Drawing.Point(107, 14);
            this.resCbxBill.Name = "resCbxBill";
            this.resCbxBill.SelectText = "";
            this.resCbxBill.SelectValue = null;
            this.resCbxBill.Size = new System.Drawing.Size(147, 28);
            this.resCbxBill.TabIndex = 1;
            this.resCbxBill.BeforeDropDown += new ResourceComboBoxEventHandle(this.resCbxBill_BeforeDropDown);
            this.resCbxBill.AfterDropDown += new ResourceComboBoxEventHandle(this.resCbxBill_AfterDropDown);
            // 
            // axCell1
            // 
            this.axCell1.Enabled = true;
            this.axCell1.Location = new System.Drawing.Point(9, 54);
            this.axCell1.Name = "axCell1";
            this.axCell1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCell1.OcxState")));
            this.axCell1.Size = new System.Drawing.Size(434, 263);
            this.axCell1.TabIndex = 0;
            // 
            // tabItem8
            // 
            this.tabItem8.Alignment = System.Drawing.ContentAlignment.TopRight;
            this.tabItem8.AngleTransform = 270F;
            this.tabItem8.CanFocus = true;
            this.tabItem8.Class = "TabItem";
            // 
            // tabItem8.ContentPanel
            // 
            this.tabItem8.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem8.ContentPanel.Controls.Add(this.radLabel17);
            this.tabItem8.ContentPanel.Controls.Add(this.groupBox7);
            this.tabItem8.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tabItem8.ContentPanel.Location = new System.Drawing.Point(118, 1);
            this.tabItem8.ContentPanel.Name = "ContentPanel";
            this.tabItem8.ContentPanel.Size = new System.Drawing.Size(476, 379);
            this.tabItem8.ContentPanel.TabIndex = 6;
            this.tabItem8.DefaultSize = new System.Drawing.Size(0, 0);
            this.tabItem8.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tabItem8.StretchVertically = false;
            this.tabItem8.Text = "  通知设置";
            this.tabItem8.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tabItem8.TextOrientation = System.Windows.Forms.Orientation.Vertical;
            this.tabItem8.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // radLabel17
            // 
            this.radLabel17.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radLabel17.Location = new System.Drawing.Point(20, 20);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(31, 18);
            this.radLabel17.TabIndex = 4;
            this.radLabel17.Text = "说明";
            this.radLabel17.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.rchbEmail);
            this.groupBox7.Controls.Add(this.rchbSMS);
            this.groupBox7.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.groupBox7.Location = new System.Drawing.Point(20, 65);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(453, 240);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "通知";
            // 
            // rchbEmail
            // 
            this.rchbEmail.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rchbEmail.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rchbEmail.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rchbEmail.IsChecked = false;
            this.rchbEmail.Location = new System.Drawing.Point(50, 88);
            this.rchbEmail.Name = "rchbEmail";
            this.rchbEmail.Size = new System.Drawing.Size(96, 18);
            this.rchbEmail.TabIndex = 1;
            this.rchbEmail.Text = "发送邮件通知";
            this.rchbEmail.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rchbEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rchbEmail.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // rchbSMS
            // 
            this.rchbSMS.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rchbSMS.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rchbSMS.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rchbSMS.IsChecked = false;
            this.rchbSMS.Location = new System.Drawing.Point(50, 50);
            this.rchbSMS.Name = "rchbSMS";
            this.rchbSMS.Size = new System.Drawing.Size(96, 18);
            this.rchbSMS.TabIndex = 0;
            this.rchbSMS.Text = "发送短信通知";
            this.rchbSMS.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rchbSMS.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rchbSMS.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.rbtnOk);
            this.radPanel1.Controls.Add(this.rbtnCancel);
            this.radPanel1.Controls.Add(this.rbtnNext);
            this.radPanel1.Controls.Add(this.rbtnPrev);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radPanel1.Location = new System.Drawing.Point(0, 381);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(595, 38);
            this.radPanel1.TabIndex = 1;
            // 
            // rbtnOk
            // 
            this.rbtnOk.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnOk.Enabled = false;
            this.rbtnOk.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnOk.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnOk.Location = new System.Drawing.Point(414, 7);
            this.rbtnOk.Name = "rbtnOk";
            this.rbtnOk.Size = new System.Drawing.Size(75, 23);
            this.rbtnOk.TabIndex = 3;
            this.rbtnOk.Text = "完  成";
            this.rbtnOk.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnOk.Click += new System.EventHandler(this.rbtnOk_Click);
            // 
            // rbtnCancel
            // 
            this.rbtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.rbtnCancel.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnCancel.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnCancel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnCancel.Location = new System.Drawing.Point(495, 7);
            this.rbtnCancel.Name = "rbtnCancel";
            this.rbtnCancel.Size = new System.Drawing.Size(75, 23);
            this.rbtnCancel.TabIndex = 2;
            this.rbtnCancel.Text = "取  消";
            this.rbtnCancel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnCancel.Click += new System.EventHandler(this.rbtnCancel_Click);
            // 
            // rbtnNext
            // 
            this.rbtnNext.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnNext.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnNext.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnNext.Location = new System.Drawing.Point(333, 7);
            this.rbtnNext.Name = "rbtnNext";
            this.rbtnNext.Size = new System.Drawing.Size(75, 23);
            this.rbtnNext.TabIndex = 1;
            this.rbtnNext.Text = "下一步";
            this.rbtnNext.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnNext.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnNext.Click += new System.EventHandler(this.rbtnNext_Click);
            // 
            // rbtnPrev
            // 
            this.rbtnPrev.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnPrev.Enabled = false;
            this.rbtnPrev.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnPrev.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rbtnPrev.Location = new System.Drawing.Point(252, 7);
            this.rbtnPrev.Name = "rbtnPrev";
            this.rbtnPrev.Size = new System.Drawing.Size(75, 23);
            this.rbtnPrev.TabIndex = 0;
            this.rbtnPrev.Text = "上一步";
            this.rbtnPrev.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnPrev.Click += new System.EventHandler(this.rbtnPrev_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // ConfigureDlg
            // 
            this.AcceptButton = this.rbtnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 419);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radTabStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "工作流向导";
            this.Load += new System.EventHandler(this.ConfigureDlg_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ConfigureDlg_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigureDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).EndInit();
            this.radTabStrip1.ResumeLayout(false);
            this.tabItem1.ContentPanel.ResumeLayout(false);
            this.tabItem1.ContentPanel.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtRemarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.tabItem2.ContentPanel.ResumeLayout(false);
            this.tabItem2.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAtTermRemindRTDesignate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbAlternateUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspAlternateLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtAlternate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtOneTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbForwardUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspForward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbxRemind)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAtTermTimeLimitRTDesignate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbZoneIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbZoneUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtZonePoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbLengthUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdpkAtDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtAtdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtNone)).EndInit();
            this.tabItem3.ContentPanel.ResumeLayout(false);
            this.tabItem3.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbtDoRuntim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtDoConference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtDoSubsequent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtDoLeadUp)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProj2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProj1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBindTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtBindTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDelOPL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDelGP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlstGP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddGP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddOPL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlstOPL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbxRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbxSelf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtRuntime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtApplyer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtPrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtPrevRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtOrgPostLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtGroupPost)).EndInit();
            this.tabItem4.ContentPanel.ResumeLayout(false);
            this.tabItem4.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtforRights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDelHide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddHide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDelEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDelVisb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddVisb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDelRdonely)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddRdonely)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlstbxUnVisable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlstbxVisable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlstbxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlstbxReadonely)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            this.tabItem6.ContentPanel.ResumeLayout(false);
            this.tabItem6.ContentPanel.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            this.tabItem7.ContentPanel.ResumeLayout(false);
            this.tabItem7.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCell1)).EndInit();
            this.tabItem8.ContentPanel.ResumeLayout(false);
            this.tabItem8.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rchbEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbSMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnPrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
