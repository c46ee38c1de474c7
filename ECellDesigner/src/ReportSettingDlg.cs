/*
 * Lets the user name a report and set which organisations may use it, in one dialog object that is
 * reused for every open. Each Singleton overload resets that object for a new report or for an
 * existing one before handing it out. The working rights object is bound into the organisation
 * control, and the combo box and the advanced-rights button switch between basic organisation-type
 * rights and a professional rights list. On OK the name is checked and the control's organisation
 * set is copied into the rights, which RTRight then exposes. While the dialog is open, a timer
 * enables OK only when an organisation is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
namespace ECellDesigner
{
	public class ReportSettingDlg : ECellDesigner.OcxForm
	{
		/// <summary>
		/// Null while a new report is being set up; when it is set, OK takes the id from it and
		/// Load takes the name from it.
		/// </summary>
		private ECellDesigner.ReportView _rv;
		/// <summary>
		/// Created by whichever Singleton overload runs first and reused by every later call.
		/// </summary>
		private static ECellDesigner.ReportSettingDlg _RSDlg;
		/// <summary>
		/// A new object for a new report, or a clone of the report's rights when editing; it is
		/// bound to orgRightControl1 and returned by RTRight.
		/// </summary>
		private ECellDesigner.ReportRTRight _reportingRTRight;
		/// <summary>
		/// Only IniNewReport assigns this; IniModifyReport leaves it as it was.
		/// </summary>
		private DateTime _createTime;
		private System.ComponentModel.IContainer components;
		private Telerik.WinControls.UI.RadTabStrip radTabStrip1;
		private Telerik.WinControls.UI.RadButton radButton1;
		private Telerik.WinControls.UI.RadButton radButton2;
		private Telerik.WinControls.UI.TabItem tabItem1;
		private Telerik.WinControls.UI.TabItem tabItem2;
		private ECellDesigner.BillRoutineInfoControl billRoutineInfoControl1;
		private Telerik.WinControls.UI.RadButton radButton3;
		private Telerik.WinControls.UI.RadComboBox radComboBox1;
		private ECellDesigner.OrgRightControl orgRightControl1;
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// The constructor is private, so instances come only from Singleton, and the combo items
		/// are added once here because the dialog is reused.
		/// </summary>
		private ReportSettingDlg()
		{
			this.InitializeComponent();
			this.initComboBox(this.radComboBox1);
		}

		/// <summary>
		/// Returns the one shared dialog, reset for a new report on every call, so state from an
		/// earlier use never carries over.
		/// </summary>
		public static ECellDesigner.ReportSettingDlg Singleton()
		{
			if (ECellDesigner.ReportSettingDlg._RSDlg == null)
			{
				ECellDesigner.ReportSettingDlg._RSDlg = new ECellDesigner.ReportSettingDlg();
			}
			ECellDesigner.ReportSettingDlg._RSDlg.IniNewReport();
			return ECellDesigner.ReportSettingDlg._RSDlg;
		}

		/// <summary>
		/// Same shared instance, reset to edit the given report.
		/// </summary>
		public static ECellDesigner.ReportSettingDlg Singleton(ECellDesigner.ReportView rv)
		{
			if (ECellDesigner.ReportSettingDlg._RSDlg == null)
			{
				ECellDesigner.ReportSettingDlg._RSDlg = new ECellDesigner.ReportSettingDlg();
			}
			ECellDesigner.ReportSettingDlg._RSDlg.IniModifyReport(rv);
			return ECellDesigner.ReportSettingDlg._RSDlg;
		}

		public void IniNewReport()
		{
			this._rv = null;
			this.billRoutineInfoControl1.LabelText = "报表名称：";
			this.billRoutineInfoControl1.BillName = "新建报表1";
			this.billRoutineInfoControl1.SetBillInfo(null);
			// The creation time comes from the server, not the local clock.
			this._createTime = ServerHelper.Instance.BillServer.GetAplicationDateTime();
			this.billRoutineInfoControl1.CreateTime = this._createTime;
			// A new report starts with fresh rights, and the advanced-rights button stays
			// disabled.
			this._reportingRTRight = new ECellDesigner.ReportRTRight();
			this.radButton3.Enabled = false;
			this.radComboBox1.Enabled = true;
			// Binding after the new rights object exists makes the control show its Right, not the
			// Right of the report opened last.
			this.bindData();
			this.orgRightControl1.EasyMode = true;
		}

		public void IniModifyReport(ECellDesigner.ReportView rv)
		{
			this.radButton3.Enabled = true;
			this.radComboBox1.Enabled = true;
			this._rv = rv;
			PELRILOR.Model.FormListInfo detail = this._rv.BillCell.Detail;
			// Edits go to the value from Clone, not to rv.RTRight itself, so Cancel leaves the
			// report's rights as they were.
			this._reportingRTRight = this._rv.RTRight.Clone();
			this.billRoutineInfoControl1.LabelText = "报表名称：";
			this.billRoutineInfoControl1.SetBillInfo(detail);
			this.bindData();
			// Runs after bindData; the basic combo and easy mode are live only while the rights
			// are basic settings.
			this.radComboBox1.Enabled = this._reportingRTRight.IsBaseRightSetting;
			this.orgRightControl1.EasyMode = this._reportingRTRight.IsBaseRightSetting;
		}

		/// <summary>
		/// The control receives the working Right here, and save reads the control's OrgSet back
		/// into it.
		/// </summary>
		private void bindData()
		{
			this.orgRightControl1.OrgSet = this._reportingRTRight.Right;
		}

		/// <summary>
		/// The Right part changes only through save on OK, but the advanced dialog writes RightSet
		/// into this object as soon as that dialog returns OK.
		/// </summary>
		public ECellDesigner.ReportRTRight RTRight
		{
			get
			{
				return this._reportingRTRight;
			}
		}

		public DateTime CreateTime
		{
			get
			{
				return this._createTime;
			}
		}

		public string BillName
		{
			get
			{
				return this.billRoutineInfoControl1.BillName;
			}
			set
			{
				this.billRoutineInfoControl1.BillName = value;
			}
		}

		private void radButton1_Click(object sender, EventArgs e)
		{
			// Guid.Empty stands for a report that has no id yet.
			Guid id = Guid.Empty;
			if (this._rv != null)
			{
				id = this._rv.BillCell.Detail.Id;
			}
			// CheckBillName gets the edited report's id or Guid.Empty; if it fails, the dialog
			// stays open and nothing is saved.
			if (!this.billRoutineInfoControl1.CheckBillName(id))
			{
				// The name check failed, so show the tab that holds the name.
				this.radTabStrip1.SelectedTab = this.tabItem1;
				return;
			}
			// Saving before DialogResult is set means the rights are already updated when
			// ShowDialog returns OK to the caller.
			this.save();
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
			base.Close();
		}

		private void save()
		{
			// Rights are copied back only on OK, just before the dialog closes.
			this._reportingRTRight.Right = this.orgRightControl1.OrgSet;
		}

		private void ReportSettingDlg_Load(object sender, EventArgs e)
		{
			if (this._rv != null)
			{
				this.BillName = this._rv.BillCell.Detail.FormName;
			}
			// Items are found by tag, and each tag is the item's position, so this relies on
			// OrgType values matching the list order.
			int tag = (int)this._reportingRTRight.Right.Type;
			this.radComboBox1.SelectedIndex = BillSettingDlg.S_FindByTag(this.radComboBox1.Items, tag.ToString());
			this.radTabStrip1.SelectedTab = this.tabItem1;
			// Stopped in FormClosed and started again here each time the reused dialog loads.
			this.timer1.Start();
		}

		private void initComboBox(Telerik.WinControls.UI.RadComboBox comboBox)
		{
			string[] array = new string[]
			{
				"不限制",
				"按照部门或岗位职务",
				"仅按照岗位级别",
				"按照部门或岗位级别",
				"按照组－职务"
			};
			int num = 0;
			string[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				string value = array2[i];
				Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem = new Telerik.WinControls.UI.RadComboBoxItem(value);
				// Tags "0" to "4" are parsed and cast to OrgType, so the order of the array must
				// follow that enum.
				radComboBoxItem.Tag = (num++).ToString();
				comboBox.Items.Add(radComboBoxItem);
			}
		}

		private void radButton3_Click(object sender, EventArgs e)
		{
			// Asks only when easy mode has a restriction chosen; a "No" leaves everything as it
			// was.
			if (this.orgRightControl1.IsEasyMode && this.radComboBox1.SelectedIndex != 0 && !this.ask())
			{
				return;
			}
			// Index 0 has tag "0", so the basic rights go back to OrgType 0 before the
			// professional rights are edited.
			this.radComboBox1.SelectedIndex = 0;
			ECellDesigner.ProfessionalReportRightDlg professionalReportRightDlg = new ECellDesigner.ProfessionalReportRightDlg(this._rv);
			// The advanced dialog starts from the current RightSet, and its list is copied back
			// only when it returns OK.
			professionalReportRightDlg.RightList = this._reportingRTRight.RightSet;
			if (professionalReportRightDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				this._reportingRTRight.RightSet = professionalReportRightDlg.RightList;
			}
			// This runs whether the advanced dialog returned OK or not, so the combo and easy mode
			// always match the rights held now.
			this.radComboBox1.Enabled = this._reportingRTRight.IsBaseRightSetting;
			this.orgRightControl1.EasyMode = this._reportingRTRight.IsBaseRightSetting;
		}

		private void radComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// -1 means nothing is selected.
			if (this.radComboBox1.SelectedIndex == -1)
			{
				return;
			}
			// For example, index 3 gives tag "3", which becomes (OrgType)3; int.Parse relies on
			// the numeric tags set in initComboBox.
			string tagValue = this.radComboBox1.Items[this.radComboBox1.SelectedIndex].Tag as string;
			int num = int.Parse(tagValue);
			ECellDesigner.OrgType orgType = (ECellDesigner.OrgType)num;
			this.orgRightControl1.SetOrgType(orgType);
		}

		private bool ask()
		{
			string text = "使用高级权限，现有的设置将被清空，是否继续？";
			string caption = "ECell设计器";
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;
			// Returns true only when the user clicks Yes, which is also the default button.
			DialogResult dialogResult = MessageBox.Show(this, text, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			return dialogResult == System.Windows.Forms.DialogResult.Yes;
		}

		private void ReportSettingDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ECellDesigner.ECellHelper.SetHelp(this.Handle, "开始--报表属性2-1.html", e);
		}

		private void ReportSettingDlg_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.timer1.Stop();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Polled, so OK stays disabled while no organisation is chosen.
			this.radButton1.Enabled = !this.orgRightControl1.IsOrgSetEmpty();
		}

		/// <summary>
		/// timer1 was created with components, so disposing components also disposes the timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// radButton2 carries DialogResult.Cancel and is the CancelButton, so Cancel closes without
		/// save; radButton1 is the AcceptButton, so Enter also goes through the name check.
		/// tabItem2 is marked selected here, but Load switches to tabItem1.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
			this.tabItem1 = new Telerik.WinControls.UI.TabItem();
			this.billRoutineInfoControl1 = new ECellDesigner.BillRoutineInfoControl();
			this.tabItem2 = new Telerik.WinControls.UI.TabItem();
			this.orgRightControl1 = new ECellDesigner.OrgRightControl();
			this.radButton3 = new Telerik.WinControls.UI.RadButton();
			this.radComboBox1 = new Telerik.WinControls.UI.RadComboBox();
			this.radButton1 = new Telerik.WinControls.UI.RadButton();
			this.radButton2 = new Telerik.WinControls.UI.RadButton();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			 ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).BeginInit();
			this.radTabStrip1.SuspendLayout();
			this.tabItem1.ContentPanel.SuspendLayout();
			this.tabItem2.ContentPanel.SuspendLayout();
			 ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.radComboBox1)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
			base.SuspendLayout();
			this.radTabStrip1.BackColor = System.Drawing.Color.FromArgb(191, 219, 254);
			this.radTabStrip1.Dock = System.Windows.Forms.DockStyle.Top;
			this.radTabStrip1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[]
			{
				this.tabItem1,
				this.tabItem2
			});
			this.radTabStrip1.Location = new System.Drawing.Point(0, 0);
			this.radTabStrip1.Name = "radTabStrip1";
			this.radTabStrip1.ScrollOffsetStep = 5;
			this.radTabStrip1.Size = new System.Drawing.Size(432, 349);
			this.radTabStrip1.TabIndex = 0;
			this.radTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.RightBottom;
			this.radTabStrip1.Text = "radTabStrip1";
			this.tabItem1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			this.tabItem1.CanFocus = true;
			this.tabItem1.Class = "TabItem";
			this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			this.tabItem1.ContentPanel.Controls.Add(this.billRoutineInfoControl1);
			this.tabItem1.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.tabItem1.ContentPanel.Location = new System.Drawing.Point(1, 22);
			this.tabItem1.ContentPanel.Name = "ContentPanel";
			this.tabItem1.ContentPanel.Size = new System.Drawing.Size(430, 326);
			this.tabItem1.ContentPanel.TabIndex = 0;
			this.tabItem1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.tabItem1.StretchHorizontally = false;
			this.tabItem1.Text = "常规";
			this.tabItem1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.tabItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.billRoutineInfoControl1.BackColor = System.Drawing.Color.Transparent;
			this.billRoutineInfoControl1.BillName = "radTextBox1";
			this.billRoutineInfoControl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.billRoutineInfoControl1.Location = new System.Drawing.Point(21, 17);
			this.billRoutineInfoControl1.Name = "billRoutineInfoControl1";
			this.billRoutineInfoControl1.Size = new System.Drawing.Size(388, 295);
			this.billRoutineInfoControl1.TabIndex = 0;
			this.tabItem2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
			this.tabItem2.CanFocus = true;
			this.tabItem2.Class = "TabItem";
			this.tabItem2.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			this.tabItem2.ContentPanel.Controls.Add(this.orgRightControl1);
			this.tabItem2.ContentPanel.Controls.Add(this.radButton3);
			this.tabItem2.ContentPanel.Controls.Add(this.radComboBox1);
			this.tabItem2.ContentPanel.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.tabItem2.ContentPanel.Location = new System.Drawing.Point(1, 22);
			this.tabItem2.ContentPanel.Name = "ContentPanel";
			this.tabItem2.ContentPanel.Size = new System.Drawing.Size(430, 326);
			this.tabItem2.ContentPanel.TabIndex = 1;
			this.tabItem2.IsSelected = true;
			this.tabItem2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.tabItem2.StretchHorizontally = false;
			this.tabItem2.Text = "权限";
			this.tabItem2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.tabItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.orgRightControl1.BackColor = System.Drawing.Color.Transparent;
			this.orgRightControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.orgRightControl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.orgRightControl1.Location = new System.Drawing.Point(0, 39);
			this.orgRightControl1.Name = "orgRightControl1";
			this.orgRightControl1.OrgSet = null;
			this.orgRightControl1.Size = new System.Drawing.Size(430, 287);
			this.orgRightControl1.TabIndex = 2;
			this.radButton3.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radButton3.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radButton3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.radButton3.Location = new System.Drawing.Point(329, 13);
			this.radButton3.Name = "radButton3";
			this.radButton3.Size = new System.Drawing.Size(75, 23);
			this.radButton3.TabIndex = 1;
			this.radButton3.Text = "高级权限";
			this.radButton3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
			this.radComboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.radComboBox1.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
			this.radComboBox1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.radComboBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.radComboBox1.Location = new System.Drawing.Point(32, 13);
			this.radComboBox1.MaxLength = 32767;
			this.radComboBox1.Name = "radComboBox1";
			this.radComboBox1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.radComboBox1.Size = new System.Drawing.Size(154, 20);
			this.radComboBox1.TabIndex = 0;
			this.radComboBox1.SelectedIndexChanged += new System.EventHandler(this.radComboBox1_SelectedIndexChanged);
			this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radButton1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.radButton1.Location = new System.Drawing.Point(242, 365);
			this.radButton1.Name = "radButton1";
			this.radButton1.Size = new System.Drawing.Size(75, 23);
			this.radButton1.TabIndex = 1;
			this.radButton1.Text = "确定";
			this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
			this.radButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radButton2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.radButton2.Location = new System.Drawing.Point(342, 365);
			this.radButton2.Name = "radButton2";
			this.radButton2.Size = new System.Drawing.Size(75, 23);
			this.radButton2.TabIndex = 2;
			this.radButton2.Text = "取消";
			this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			base.AcceptButton = this.radButton1;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = this.radButton2;
			base.ClientSize = new System.Drawing.Size(432, 398);
			base.Controls.Add(this.radButton2);
			base.Controls.Add(this.radButton1);
			base.Controls.Add(this.radTabStrip1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.HelpButton = true;
			base.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ReportSettingDlg";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "报表设置";
			base.Load += new System.EventHandler(this.ReportSettingDlg_Load);
			base.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ReportSettingDlg_HelpButtonClicked);
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportSettingDlg_FormClosed);
			 ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).EndInit();
			this.radTabStrip1.ResumeLayout(false);
			this.tabItem1.ContentPanel.ResumeLayout(false);
			this.tabItem2.ContentPanel.ResumeLayout(false);
			this.tabItem2.ContentPanel.PerformLayout();
			 ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.radComboBox1)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
