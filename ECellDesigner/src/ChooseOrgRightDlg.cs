/*
 * A dialog for choosing an organisation permission set, reused through one lazily created
 * instance. The caller assigns OrgSet, which stores a serialized copy and turns an old 不限制 set
 * into a DeptAndStationSet, and then shows the form. On Load the copy goes into the embedded
 * OrgRightControl, and the combo item whose Tag matches the set's type is selected, which switches
 * the control's type through SelectedIndexChanged. A timer keeps OK disabled while the control's
 * set is empty. OK copies the control's set back into _orgset and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using System.Runtime.Serialization.Formatters.Binary;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class ChooseOrgRightDlg : OcxForm
    {
        /// <summary>
        /// The constructor is private, so the form is reached only through Singleton and one
        /// instance is reused. _orgset therefore survives from one showing to the next.
        /// </summary>
        private ChooseOrgRightDlg()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// components owns timer1, because the timer was built with this.components, so disposing
        /// the container also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radComboBox1 = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxItem2 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem3 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem4 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem5 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.orgRightControl1 = new ECellDesigner.OrgRightControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox1)).BeginInit();
            this.SuspendLayout();
            //
            // radButton1
            //
            this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton1.Location = new System.Drawing.Point(183, 299);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(75, 23);
            this.radButton1.TabIndex = 0;
            this.radButton1.Text = "确定";
            this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            //
            // radButton2
            //
            this.radButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radButton2.Location = new System.Drawing.Point(274, 299);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(75, 23);
            this.radButton2.TabIndex = 1;
            this.radButton2.Text = "取消";
            this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            //
            // radComboBox1
            //
            this.radComboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBox1.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComboBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.radComboBox1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem2,
            this.radComboBoxItem3,
            this.radComboBoxItem4,
            this.radComboBoxItem5});
            this.radComboBox1.Location = new System.Drawing.Point(26, 12);
            this.radComboBox1.MaxLength = 32767;
            this.radComboBox1.Name = "radComboBox1";
            //
            // radComboBox1.RootElement
            //
            this.radComboBox1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBox1.Size = new System.Drawing.Size(153, 20);
            this.radComboBox1.TabIndex = 2;
            this.radComboBox1.SelectedIndexChanged += new System.EventHandler(this.radComboBox1_SelectedIndexChanged);
            //
            // radComboBoxItem2
            //
            this.radComboBoxItem2.CanFocus = false;
            this.radComboBoxItem2.Tag = "1";
            this.radComboBoxItem2.Text = "按照部门或岗位职务";
            //
            // radComboBoxItem3
            //
            this.radComboBoxItem3.CanFocus = false;
            this.radComboBoxItem3.Tag = "2";
            this.radComboBoxItem3.Text = "仅按照岗位级别";
            //
            // radComboBoxItem4
            //
            this.radComboBoxItem4.CanFocus = false;
            this.radComboBoxItem4.Tag = "3";
            this.radComboBoxItem4.Text = "按照部门或岗位级别";
            //
            // radComboBoxItem5
            //
            this.radComboBoxItem5.CanFocus = false;
            this.radComboBoxItem5.Tag = "4";
            this.radComboBoxItem5.Text = "按照组－职务";
            //
            // orgRightControl1
            //
            this.orgRightControl1.BackColor = System.Drawing.Color.Transparent;
            this.orgRightControl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.orgRightControl1.Location = new System.Drawing.Point(1, 38);
            this.orgRightControl1.Name = "orgRightControl1";
            this.orgRightControl1.OrgSet = null;
            this.orgRightControl1.Size = new System.Drawing.Size(356, 247);
            this.orgRightControl1.TabIndex = 3;
            //
            // timer1
            //
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // ChooseOrgRightDlg
            //
            this.AcceptButton = this.radButton1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.radButton2;
            this.ClientSize = new System.Drawing.Size(359, 334);
            this.Controls.Add(this.orgRightControl1);
            this.Controls.Add(this.radComboBox1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseOrgRightDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "组织选择";
            this.Load += new System.EventHandler(this.ChooseOrgRightDlg_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ChooseOrgRightDlg_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.RadComboBox radComboBox1;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem2;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem3;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem4;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem5;
        private OrgRightControl orgRightControl1;
        private System.Windows.Forms.Timer timer1;
        private IContainer components;
        /// <summary>
        /// This is null until the OrgSet setter runs. Load then shows 不限制 with no combo item
        /// selected. After OK it holds the control's edited set.
        /// </summary>
        private OrgSet _orgset;

        public OrgSet OrgSet
        {
            get
            {
                return _orgset;
            }
            set
            {
                //OrgSet中含有基类，需要使用序列化对OrgSet对象进行复制，否则在序列化判断类型是否相同时会抛出异常
                MemoryStream ms = new MemoryStream();
                // The setter always stores a copy, so edits made in the dialog never reach the
                // caller's object. The caller has to read OrgSet back after OK.
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, value);
                ms.Position = 0;
                // The copy keeps the runtime subclass of value, so the Type check below sees the
                // caller's actual set type.
                _orgset = formatter.Deserialize(ms) as OrgSet;
                //强制从老的控制类型，变更为新的控制类型
                // objType.不限制 将转化为 objType.岗位部门职务
                if (_orgset.Type == OrgType.不限制)
                {
                    // Only RightSet is carried over into the new DeptAndStationSet. Any other
                    // contents of the old set are dropped.
                    OrgSet savefromset = _orgset;
                    _orgset = new DeptAndStationSet();
                    _orgset.RightSet = savefromset.RightSet;
                }
            }
        }

        private static ChooseOrgRightDlg s_instance;
        public static ChooseOrgRightDlg Singleton
        {
            get
            {
                if (s_instance == null)
                {
                    // The instance is created on the first access and returned on every later one,
                    // so the controls and the timer are built once.
                    s_instance = new ChooseOrgRightDlg();
                }
                return s_instance;
            }
        }

        /// <summary>
        /// 只读
        /// </summary>
        public BillRTRight ReadonlyRT
        {
            // The value is written straight through to the control and no copy is kept here, so it
            // cannot be read back from the dialog.
            set { orgRightControl1.ReadonlyRT = value; }
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            // On cancel, _orgset still holds the copy made by the setter, not the control's edited
            // set.
            this._orgset = orgRightControl1.OrgSet;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void radComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Load resets the index to -1, which raises this handler, and the early return leaves
            // the control's type untouched in that case.
            if (radComboBox1.SelectedIndex == -1)
            {
                return;
            }
            // Item Tags "1" to "4" are parsed and cast to OrgType. Load maps back the other way
            // with (int)Type.ToString(), so the Tags must stay numeric and equal to the enum
            // values.
            RadComboBoxItem tagitem = radComboBox1.Items[radComboBox1.SelectedIndex] as RadComboBoxItem;
            string stag = tagitem.Tag as string;
            // This parse throws if an item's Tag is missing or not numeric.
            int tag = int.Parse(stag);
            orgRightControl1.SetOrgType((OrgType)tag);
        }

        private void ChooseOrgRightDlg_Load(object sender, EventArgs e)
        {
            // Resetting first means the assignment below raises SelectedIndexChanged even when the
            // type matches the previous showing, so SetOrgType runs every time the form loads.
            radComboBox1.SelectedIndex = -1;
            if (_orgset == null)
            {
                radComboBox1.SelectedIndex = -1;
                orgRightControl1.SetOrgType(OrgType.不限制);
            }
            else
            {
                // The set is handed to the control before the index change, because that change
                // raises SelectedIndexChanged, which calls SetOrgType.
                orgRightControl1.OrgSet = _orgset;

                int otype = (int)(_orgset.Type);
                // The enum value becomes the tag text. For example, a type of 3 gives "3", which
                // is the Tag of radComboBoxItem4, the third item.
                radComboBox1.SelectedIndex = BillSettingDlg.S_FindByTag(radComboBox1.Items, otype.ToString());
            }
            // The timer polls so that OK stays disabled while the control's set is empty. It is
            // stopped on close because the singleton form outlives each showing.
            timer1.Start();
        }

        private void ChooseOrgRightDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // No Interval is set, so the timer uses the WinForms default of 100 ms. The OK state
            // is re-checked about ten times a second while the form is open.
            radButton1.Enabled = !orgRightControl1.IsOrgSetEmpty();
        }
    }
}
