/*
 * A modal dialog that lets the user pick organization rights for a workflow step and turns the
 * pick into a dictionary of Assembled entries keyed by readable names. Callers get the one shared
 * form through Singleton, which clears the selection and sets the kind before the form is shown.
 * On Load, initial fills the combo box for that kind and selects the first option, and the change
 * handler passes the option's OrgType to the embedded control. A timer enables OK only while
 * something is picked. OK converts the control's OrgSet with S_Org2String into the dictionary that
 * callers read through Assemble.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using PELRILOR.Workflows;
namespace ECellDesigner.Workflow
{
    /// <summary>
    /// Only the private constructor creates an instance, so one form object and its fields are
    /// reused by every caller.
    /// </summary>
    public class SelectAssimbeDlg : Form
    {
        private System.ComponentModel.IContainer components = null;
        private RadButton rbtnOk;
        private RadButton rbtnCancel;
        private RadLabel radLabel1;
        private OrgRightControl orgRightControl1;
        private RadComboBox cbxOrgKind;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Created on the first Singleton call and then reused.
        /// </summary>
        private static SelectAssimbeDlg s_instance = null;
        /// <summary>
        /// Read by initial to choose the option list, so it must be set before the form loads.
        /// </summary>
        private SelectType _assembletype = SelectType.DepartPostLevel;
        /// <summary>
        /// Stays null until OK is clicked or a caller sets Assemble.
        /// </summary>
        private Dictionary<string, Assembled> _aslist;
        /// <summary>
        /// Picks which option list initial() offers.
        /// </summary>
        public enum SelectType
        {
            DepartPostLevel, //部门－岗位职务－岗位级别
            GroupPost//组－组职务
        }

        /// <summary>
        /// timer1 was created with components as its container, so disposing components also
        /// disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Besides the layout, it wires the button clicks, the combo change, the
        /// timer tick, Load and FormClosed. It also makes rbtnOk the AcceptButton, so Enter acts as
        /// OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rbtnOk = new Telerik.WinControls.UI.RadButton();
            this.rbtnCancel = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.cbxOrgKind = new Telerik.WinControls.UI.RadComboBox();
            this.orgRightControl1 = new OrgRightControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.rbtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxOrgKind)).BeginInit();
            this.SuspendLayout();
            // 
            // rbtnOk
            // 
            this.rbtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.rbtnOk.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnOk.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnOk.Location = new System.Drawing.Point(354, 371);
            this.rbtnOk.Name = "rbtnOk";
            this.rbtnOk.Size = new System.Drawing.Size(75, 23);
            this.rbtnOk.TabIndex = 10;
            this.rbtnOk.Text = "确  定";
            this.rbtnOk.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnOk.Click += new System.EventHandler(this.rbtnOk_Click);
            // 
            // rbtnCancel
            // 
            this.rbtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.rbtnCancel.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.rbtnCancel.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtnCancel.Location = new System.Drawing.Point(435, 371);
            this.rbtnCancel.Name = "rbtnCancel";
            this.rbtnCancel.Size = new System.Drawing.Size(75, 23);
            this.rbtnCancel.TabIndex = 11;
            this.rbtnCancel.Text = "取  消";
            this.rbtnCancel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.rbtnCancel.Click += new System.EventHandler(this.rbtnCancel_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(12, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(192, 18);
            this.radLabel1.TabIndex = 12;
            this.radLabel1.Text = "选择当前步骤流程处理权限的配置";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbxOrgKind
            // 
            this.cbxOrgKind.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cbxOrgKind.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.cbxOrgKind.Location = new System.Drawing.Point(212, 10);
            this.cbxOrgKind.MaxLength = 32767;
            this.cbxOrgKind.Name = "cbxOrgKind";
            this.cbxOrgKind.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.cbxOrgKind.Size = new System.Drawing.Size(145, 20);
            this.cbxOrgKind.TabIndex = 14;
            this.cbxOrgKind.SelectedIndexChanged += new System.EventHandler(this.cbxOrgKind_SelectedIndexChanged);
            // 
            // orgRightControl1
            // 
            this.orgRightControl1.BackColor = System.Drawing.Color.Transparent;
            this.orgRightControl1.Location = new System.Drawing.Point(12, 36);
            this.orgRightControl1.Name = "orgRightControl1";
            this.orgRightControl1.OrgSet = null;
            this.orgRightControl1.Size = new System.Drawing.Size(499, 329);
            this.orgRightControl1.TabIndex = 13;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SelectAssimbeDlg
            // 
            this.AcceptButton = this.rbtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 406);
            this.Controls.Add(this.cbxOrgKind);
            this.Controls.Add(this.orgRightControl1);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.rbtnCancel);
            this.Controls.Add(this.rbtnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectAssimbeDlg";
            this.Text = "SelectAssimbe";
            this.Load += new System.EventHandler(this.SelectAssimbe_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SelectAssimbeDlg_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.rbtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxOrgKind)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One form is shared by all callers. Each call gives the control a fresh empty OrgSet and
        /// sets the kind, so the selection shown always starts empty.
        /// </summary>
        public static SelectAssimbeDlg Singleton(SelectType st)
        {
            if (s_instance == null)
            {
                s_instance = new SelectAssimbeDlg();
            }
            // The fresh OrgSet drops whatever was picked on the form's last use.
            s_instance.orgRightControl1.OrgSet = new OrgSet();
            // The kind is set after the OrgSet but before the caller shows the form, because
            // initial reads it from Load.
            s_instance._assembletype = st;
            return s_instance;
        }
        private SelectAssimbeDlg()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the control must already exist.
            orgRightControl1.EnableLeftSingleSelectMode();
        }
        /// <summary>
        /// Read-only to callers. Only Singleton changes it.
        /// </summary>
        public SelectType AssembleType { get { return _assembletype; } }
        /// <summary>
        /// Callers can also set this. A value set here stays until OK overwrites it.
        /// </summary>
        public Dictionary<string, Assembled> Assemble { get { return _aslist; } set { _aslist = value; } }
        private void initial()
        {
            // Clearing the selection first keeps the change handler quiet while the items are
            // rebuilt. That handler ignores index -1.
            cbxOrgKind.SelectedIndex = -1;
            // DepartPostLevel offers three options with Tags 1 to 3. GroupPost offers one option
            // with Tag 4.
            if (AssembleType == SelectType.DepartPostLevel)
            {
                Text = "指定部门/岗位职务/岗位级别";
                cbxOrgKind.Items.Clear();
                cbxOrgKind.Items.Add(new RadComboBoxItem() { Text = "按照部门或岗位职务", Tag = "1" });
                cbxOrgKind.Items.Add(new RadComboBoxItem() { Text = "仅按照岗位级别", Tag = "2" });
                cbxOrgKind.Items.Add(new RadComboBoxItem() { Text = "按照部门或岗位级别", Tag = "3" });
            }
            else
            {
                Text = "指定组/组职务";
                cbxOrgKind.Items.Clear();
                cbxOrgKind.Items.Add(new RadComboBoxItem() { Text = "按照组－职务", Tag = "4" });
            }
            // Choosing index 0 raises SelectedIndexChanged, which passes the first option's kind
            // to the control.
            cbxOrgKind.SelectedIndex = 0;
            // No Interval is set, so the WinForms default of 100 ms applies and OK is re-evaluated
            // about ten times a second.
            timer1.Start();
        }

        private void rbtnOk_Click(object sender, EventArgs e)
        {
            // OK carries DialogResult.OK, so the result is stored before the modal dialog closes.
            // Callers read it back through Assemble.
            _aslist = S_Org2String(orgRightControl1.OrgSet);
        }
        //解析assemble。
        public static Dictionary<string, Assembled> S_Org2String(OrgSet orgset)
        {
            // Stays empty when the type matches no branch or when every list is empty.
            Dictionary<string, Assembled> dic = new Dictionary<string, Assembled>();
            // The branch is chosen by orgset.Type. A null orgset throws here, before any branch
            // runs.
            if (orgset.Type == OrgType.按照部门或岗位级别)
            {
                // The runtime class must match orgset.Type, or the "as" cast yields null and the
                // next line throws.
                DeptAndLevelSet daset = orgset as DeptAndLevelSet;
                // Both lists filled gives every department paired with every level: 2 departments
                // and 3 levels give 6 entries. Both lists empty falls to the last branch and adds
                // nothing.
                if (daset.DeptList.Count > 0 && daset.LevelList.Count > 0)//部门，岗位级别
                {
                    foreach (Guid d in daset.DeptList)
                    {
                        foreach (Guid l in daset.LevelList)
                        {
                            Assembled oas = new Assembled();
                            oas.Organization = d;
                            // Names come from the server once per pair. A department with 3 levels
                            // has its name looked up 3 times.
                            string s = ServerHelper.Instance.SystemServer.ToDeptementName(d);
                            oas.Level = l;
                            s += ("|" + ServerHelper.Instance.SystemServer.ToLevelName(l));
                            // The key is the readable "department|level" text. When two ids' names
                            // join to the same text, a number is appended so each pair keeps its
                            // own entry.
                            AddUnique(dic, s, oas);
                        }
                    }
                }
                else if (daset.DeptList.Count > 0)//部门，
                {
                    // With no levels, each department becomes one entry with only Organization set
                    // and Level left at its default.
                    foreach (Guid d in daset.DeptList)
                    {
                        Assembled oas = new Assembled();
                        oas.Organization = d;
                        string s = ServerHelper.Instance.SystemServer.ToDeptementName(d);
                        AddUnique(dic, s, oas);
                    }
                }
                else//岗位级别
                {
                    // Reached also when both lists are empty; the loop then adds nothing.
                    foreach (Guid l in daset.LevelList)
                    {
                        Assembled oas = new Assembled();
                        oas.Level = l;
                        string s = ServerHelper.Instance.SystemServer.ToLevelName(l);
                        AddUnique(dic, s, oas);
                    }
                }
            }
            else if (orgset.Type == OrgType.按照部门或岗位职务)
            {
                // Same three cases as the level branch, but StationList ids go into Post instead
                // of Level.
                DeptAndStationSet daset = orgset as DeptAndStationSet;
                if (daset.DeptList.Count > 0 && daset.StationList.Count > 0)//部门，岗位职务
                {
                    foreach (Guid d in daset.DeptList)
                    {
                        foreach (Guid l in daset.StationList)
                        {
                            Assembled oas = new Assembled();
                            oas.Organization = d;
                            string s = ServerHelper.Instance.SystemServer.ToDeptementName(d);
                            oas.Post = l;
                            s += ("|" + ServerHelper.Instance.SystemServer.ToPostName(l));
                            AddUnique(dic, s, oas);
                        }
                    }
                }
                else if (daset.DeptList.Count > 0)//部门，
                {
                    // Departments alone: each one becomes a single entry with only Organization
                    // set.
                    foreach (Guid d in daset.DeptList)
                    {
                        Assembled oas = new Assembled();
                        oas.Organization = d;
                        string s = ServerHelper.Instance.SystemServer.ToDeptementName(d);
                        AddUnique(dic, s, oas);
                    }
                }
                else//岗位职务
                {
                    // Posts alone: each station id goes into Post and is keyed by its post name.
                    foreach (Guid l in daset.StationList)
                    {
                        Assembled oas = new Assembled();
                        oas.Post = l;
                        string s = ServerHelper.Instance.SystemServer.ToPostName(l);
                        AddUnique(dic, s, oas);
                    }
                }
            }
            else if (orgset.Type == OrgType.按照组职务)
            {
                // Group ids go into Organization, the same field that department ids use.
                GroupAndPostSet gpset = orgset as GroupAndPostSet;
                // Every group is paired with every post: 2 groups and 2 posts give 4 entries, each
                // keyed "group|post".
                if (gpset.GroupList.Count > 0 && gpset.PostList.Count > 0)//组，职务
                {
                    foreach (Guid d in gpset.GroupList)
                    {
                        foreach (Guid l in gpset.PostList)
                        {
                            Assembled oas = new Assembled();
                            oas.Organization = d;
                            string s = ServerHelper.Instance.SystemServer.ToGroupName(d);
                            oas.Post = l;
                            s += ("|" + ServerHelper.Instance.SystemServer.ToPostName(l));
                            AddUnique(dic, s, oas);
                        }
                    }
                }
                else if (gpset.GroupList.Count > 0)//组，
                {
                    // Groups alone, with only Organization set.
                    foreach (Guid d in gpset.GroupList)
                    {
                        Assembled oas = new Assembled();
                        oas.Organization = d;
                        string s = ServerHelper.Instance.SystemServer.ToGroupName(d);
                        AddUnique(dic, s, oas);
                    }
                }
                else//职务
                {
                    // Posts alone, with only Post set.
                    foreach (Guid l in gpset.PostList)
                    {
                        Assembled oas = new Assembled();
                        oas.Post = l;
                        string s = ServerHelper.Instance.SystemServer.ToPostName(l);
                        AddUnique(dic, s, oas);
                    }
                }
            }
            else if (orgset.Type == OrgType.仅按照岗位级别)
            {
                // Levels alone: each level becomes one entry with only Level set.
                StationLevelSet slset = orgset as StationLevelSet;
                foreach (Guid l in slset.LevelList)
                {
                    Assembled oas = new Assembled();
                    oas.Level = l;
                    string s = ServerHelper.Instance.SystemServer.ToLevelName(l);
                    AddUnique(dic, s, oas);
                }
            }
            return dic;
        }

        /// <summary>
        /// Adds the value under key, or under the first free suffixed form. With "A" already
        /// present the value goes in as "A (2)", and with "A (2)" also present as "A (3)". Each
        /// candidate is checked, so a real name that already looks like "A (2)" is skipped as well.
        /// A null key makes Dictionary throw ArgumentNullException.
        /// </summary>
        private static void AddUnique(Dictionary<string, Assembled> dic, string key, Assembled value)
        {
            string k = key;
            // Numbering starts at 2, so the first duplicate reads as the second entry of that
            // name.
            int n = 2;
            while (dic.ContainsKey(k))
            {
                k = key + " (" + n++ + ")";
            }
            dic.Add(k, value);
        }

        /// <summary>
        /// Closing a modal dialog this way yields DialogResult.Cancel, and _aslist keeps its
        /// earlier value.
        /// </summary>
        private void rbtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cbxOrgKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 occurs while initial clears the selection before rebuilding the items.
            if (cbxOrgKind.SelectedIndex == -1)
            {
                return;
            }
            // The Tag is read as a string. A non-string Tag gives null here.
            string s = cbxOrgKind.Items[cbxOrgKind.SelectedIndex].Tag as string;
            // Each Tag is parsed and cast straight to OrgType, so a Tag must hold the numeric
            // OrgType value of the option its text names. A non-numeric Tag makes int.Parse throw.
            int i = int.Parse(s);
            // The control's mode follows the chosen option. Each new choice switches the kind of
            // set the control builds.
            orgRightControl1.SetOrgType((OrgType)i);
        }

        private void SelectAssimbe_Load(object sender, EventArgs e)
        {
            // Builds the options only after the form and its controls exist, so the handler's call
            // to the control has a target.
            initial();
        }

        private void SelectAssimbeDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is started again in initial(), so it only runs while the dialog is open.
            timer1.Stop();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer polls the selection, so OK stays disabled while nothing is chosen.
            rbtnOk.Enabled = !orgRightControl1.IsOrgSetEmpty();
        }
    }
}
