/*
 * Runs a single shared dialog that edits a bill's general information and three permission sets
 * (write, look-over and modify) held in a BillRTRight. Callers get the instance through one of the
 * S_Singleton overloads, which reset it either for a new bill (no view) or for an existing
 * BillOfDocumentView. The Load handler then picks each combo entry whose Tag matches the numeric
 * type of the matching right. Combo changes push that type into the paired OrgRightControl, and
 * switching tabs or pressing OK copies the three controls' OrgSets back through save. The
 * "advanced" buttons open separate rights dialogs, and a timer keeps OK disabled while any set is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using DrameTix;
using Telerik.WinControls;
using Telerik.WinControls.UI;
namespace ECellDesigner
{
    /// <summary>
    /// 表单属性设置对话框类
    /// </summary>
    public partial class BillSettingDlg : OcxForm
    {
        #region 字段
        /// <summary>
        /// Working permission object, replaced on every initialization; callers read it through
        /// RTRight after the dialog returns OK.
        /// </summary>
        private BillRTRight _billRTRight;//表单的权限信息
        /// <summary>
        /// Null means the dialog is in new-bill mode; OK, Load and the advanced dialogs all branch
        /// on or pass this value.
        /// </summary>
        private BillOfDocumentView _bodv;//要设置属性的表单视图
        /// <summary>
        /// Created once and then reused, so every S_Singleton call must reinitialize it to
        /// overwrite state left from the previous use.
        /// </summary>
        private static BillSettingDlg s_BSDlg;//单例
        /// <summary>
        /// Assigned only by IniNewBillProperty; modify mode does not touch it, so CreateTime keeps
        /// the last value set.
        /// </summary>
        private DateTime _createTime;//新建表单时保存创建时间，确保创建时间不变
        #endregion
        #region 属性
        /// <summary>
        /// 设置表单对象的权限
        /// </summary>
        public BillRTRight RTRight
        {
            // Returns the field itself, so changes made later by save are visible through this
            // reference.
            get { return _billRTRight; }
        }
        #endregion

        /// <summary>
        /// 避免通过New创建此类，统一通过单例访问
        /// </summary>
        private BillSettingDlg()
        {
            // The constructor runs only once for the singleton, so the combos below get their five
            // items once and never duplicates; radComboBox3 gets its items from the designer
            // instead.
            InitializeComponent();
            initComboBox(radComboBox1);
            initComboBox(radComboBox2);
        }
        /// <summary>
        /// 单例
        /// </summary>
        /// <returns></returns>
        public static BillSettingDlg S_Singleton()
        {
            // The instance is created only on the first call; later calls reuse it.
            if (s_BSDlg == null)
            {
                s_BSDlg = new BillSettingDlg();
            }
            // Reinitializes on every call, so each caller starts from the new-bill state.
            s_BSDlg.IniNewBillProperty();
            return s_BSDlg;
        }
        /// <summary>
        /// 单例,传入被修改的表单对象
        /// </summary>
        /// <param name="bodv"></param>
        /// <returns></returns>
        public static BillSettingDlg S_Singleton(BillOfDocumentView bodv)
        {
            if (s_BSDlg == null)
            {
                s_BSDlg = new BillSettingDlg();
            }
            s_BSDlg.IniModifyBillProperty(bodv);
            return s_BSDlg;
        }
        /// <summary>
        /// 设置为新建表单的属性对话框
        /// </summary>
        public void IniNewBillProperty()
        {
            _bodv = null;
            billRoutineInfoControl1.LabelText = "表单名称：";
            billRoutineInfoControl1.BillName = "新建表单1";
            billRoutineInfoControl1.SetBillInfo(null);
            // Server time is stored here and shown in the info control, so CreateTime returns the
            // same value the user saw.
            _createTime = ServerHelper.Instance.BillServer.GetAplicationDateTime();
            billRoutineInfoControl1.CreateTime = _createTime;
            // A fresh right object; bindData then hands its three sets to the permission controls.
            _billRTRight = new BillRTRight();
            bindData();
            // In new-bill mode the advanced buttons stay disabled and all three controls use easy
            // mode.
            radButton3.Enabled = false;
            radButton4.Enabled = false;
            radButton5.Enabled = false;
            radComboBox1.Enabled = true;
            radComboBox2.Enabled = true;
            radComboBox3.Enabled = true;
            orgRightControl3.EasyMode = true;
            orgRightControl2.EasyMode = true;
            orgRightControl1.EasyMode = true;
        }
        /// <summary>
        /// 设置为修改已有表单对象的属性的属性设置对话框
        /// </summary>
        /// <param name="bodv"></param>
        public void IniModifyBillProperty(BillOfDocumentView bodv)
        {
            radButton3.Enabled = true;
            radButton4.Enabled = true;
            radButton5.Enabled = true;
            radComboBox1.Enabled = true;
            radComboBox2.Enabled = true;
            radComboBox3.Enabled = true;
            _bodv = bodv;
            // Requires a non-null view; its BillCell.Detail supplies the info shown on the general
            // tab.
            FormListInfo flInfo = _bodv.BillCell.Detail;
            _billRTRight = _bodv.RTRight.Clone();
            billRoutineInfoControl1.LabelText = "表单名称：";
            billRoutineInfoControl1.SetBillInfo(flInfo);
            bindData();
            // Each combo, and its control's easy mode, is enabled only while the matching
            // IsBase…Setting flag of the right is true.
            radComboBox1.Enabled = _billRTRight.IsBaseWriteSetting;
            radComboBox2.Enabled = _billRTRight.IsBaseLookOverSetting;
            radComboBox3.Enabled = _billRTRight.IsBaseModifySetting;
            orgRightControl3.EasyMode = _billRTRight.IsBaseModifySetting;
            orgRightControl2.EasyMode = _billRTRight.IsBaseLookOverSetting;
            orgRightControl1.EasyMode = _billRTRight.IsBaseWriteSetting;
            radButton3.Enabled = true;
            radButton4.Enabled = true;
            radButton5.Enabled = true;
        }
        /// <summary>
        /// 把表单的权限信息绑定到权限控件
        /// </summary>
        private void bindData()
        {
            // Binds each control to its set; save reads OrgSet back from the same three controls
            // in the same pairing.
            orgRightControl1.OrgSet = _billRTRight.WriteRight;
            orgRightControl2.OrgSet = _billRTRight.LookOverRight;
            orgRightControl3.OrgSet = _billRTRight.ModifyRight;
        }
        #region 与表单属性相关的公共属性和方法
        /// <summary>
        /// 表单的创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get
            {
                return _createTime;
            }
        }
        /// <summary>
        /// 表单名，表单名
        /// </summary>
        public string BillName
        {
            get
            {
                return billRoutineInfoControl1.BillName;
            }
            set
            {
                billRoutineInfoControl1.BillName = value;
            }
        }
        #endregion
        #region 按钮事件
        /// <summary>
        /// 用户确认属性修改的过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radButton1_Click(object sender, EventArgs e)
        {
            // CheckBillName receives Guid.Empty for a new bill, otherwise the existing bill's Id.
            Guid id = Guid.Empty;
            if (_bodv != null)
            {
                id = _bodv.BillCell.Detail.Id;
            }
            if (!billRoutineInfoControl1.CheckBillName(id))
            {
                // On a failed name check the dialog stays open and switches to the tab that holds
                // the name.
                radTabStrip1.SelectedTab = tabItem1;
                return;
            }
            // Runs save before setting DialogResult, so a caller reading RTRight after OK sees the
            // controls' values.
            save();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void save()
        {
            _billRTRight.WriteRight = orgRightControl1.OrgSet;
            _billRTRight.LookOverRight = orgRightControl2.OrgSet;
            _billRTRight.ModifyRight = orgRightControl3.OrgSet;
        }

        /// <summary>
        /// 窗体加载时设置下拉框中的内容，特别是权限下拉框中要根据表单对象是新创建还是修改已有对象来确定下拉框中共有几项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BillSettingDlg_Load(object sender, EventArgs e)
        {
            // Drops the item tagged "5", so radComboBox3 offers the same tags 0 to 4 as the other
            // two combos.
            radComboBox3.Items.Remove(radComboBoxItem6);
            if (_bodv != null)
            {
                BillName = _bodv.BillCell.Detail.FormName;
            }
            // Example: a WriteRight type of 2 becomes "2", and S_FindByTag returns index 2. If no
            // tag matches, the index is -1 and the change handlers return early.
            int rightType = (int)_billRTRight.WriteRight.Type;
            radComboBox1.SelectedIndex = S_FindByTag(radComboBox1.Items, rightType.ToString());
            rightType = (int)_billRTRight.LookOverRight.Type;
            radComboBox2.SelectedIndex = S_FindByTag(radComboBox2.Items, rightType.ToString());
            rightType = (int)_billRTRight.ModifyRight.Type;
            radComboBox3.SelectedIndex = S_FindByTag(radComboBox3.Items, rightType.ToString());
            radTabStrip1.SelectedTab = tabItem1;
            // Starts polling for the OK button state; FormClosed stops it, and the next Load
            // starts it again.
            timer1.Start();

        }
        /// <summary>
        /// 根据Tag字符串确定该项在下拉框中的位置
        /// </summary>
        /// <param name="radItemCollection"></param>
        /// <param name="ss"></param>
        /// <returns></returns>
        public static int S_FindByTag(RadItemCollection radItemCollection, string ss)
        {
            // Linear scan that returns the index of the first item whose string Tag equals ss.
            // Items whose Tag is not a string never match, and -1 means no match.
            int i = 0;
            foreach (RadItem item in radItemCollection)
            {
                string t = item.Tag as string;
                if (t == ss)
                {
                    return i;
                }
                i++;
            }
            return -1;
        }
        private void initComboBox(RadComboBox comboBox)
        {
            // Each item's Tag is its position ("0" to "4"). The handlers cast that number to
            // OrgType, so the order of this list decides which type each entry means.
            string[] comItems = new string[] { "不限制", "按照部门或岗位职务", "仅按照岗位级别", "按照部门或岗位级别", "按照组－职务" };
            int i = 0;
            foreach (string str in comItems)
            {
                RadComboBoxItem item = new RadComboBoxItem(str);
                item.Tag = (i++).ToString();
                comboBox.Items.Add(item);
            }
        }
        /// <summary>
        /// 根据填报权限下拉框的内容更新填报权限控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 means no item is selected; indexing Items with it would throw.
            if (radComboBox1.SelectedIndex == -1)
            {
                return;
            }
            string str = radComboBox1.Items[radComboBox1.SelectedIndex].Tag as string;
            int ot = int.Parse(str);
            orgRightControl1.SetOrgType((OrgType)ot);
        }
        /// <summary>
        /// 对填报权限的可视化设置，利用填报权限对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radButton3_Click(object sender, EventArgs e)
        {
            // Example: with easy mode on and index 3 selected, the user is asked first, and
            // answering No leaves everything unchanged. Index 0 skips the question.
            if (orgRightControl1.IsEasyMode && radComboBox1.SelectedIndex != 0)
            {
                if (!ask())
                {
                    return;
                }
            }
            // Resetting to index 0 raises SelectedIndexChanged, which sets the control to type 0
            // before the dialog opens.
            radComboBox1.SelectedIndex = 0;
            ProfessionalWriteRightDlg dlg = new ProfessionalWriteRightDlg(_bodv);
            dlg.WirteList = _billRTRight.WirteSet;
            // WirteSet is replaced only on OK, but the combo and easy mode are recomputed from
            // IsBaseWriteSetting either way.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _billRTRight.WirteSet = dlg.WirteList;
            }
            radComboBox1.Enabled = _billRTRight.IsBaseWriteSetting;
            orgRightControl1.EasyMode = _billRTRight.IsBaseWriteSetting;
        }
        /// <summary>
        /// 对查看权限的可视化设置，利用查看权限对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radButton4_Click(object sender, EventArgs e)
        {
            if (orgRightControl2.IsEasyMode && radComboBox2.SelectedIndex != 0)
            {
                if (!ask())
                {
                    return;
                }
            }
            radComboBox2.SelectedIndex = 0;
            ProfessionalLookOverRightDlg dlg = new ProfessionalLookOverRightDlg(_bodv);
            dlg.LookOverList = _billRTRight.LookOverSet;
            // LookOverSet is replaced only on OK; the combo state is then recomputed from the
            // right's flag.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _billRTRight.LookOverSet = dlg.LookOverList;
            }
            radComboBox2.Enabled = _billRTRight.IsBaseLookOverSetting;
            orgRightControl2.EasyMode = _billRTRight.IsBaseLookOverSetting;
        }
        /// <summary>
        /// 根据查看权限下拉框的内容更新查看权限控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radComboBox2.SelectedIndex == -1)
            {
                return;
            }
            string str = radComboBox2.Items[radComboBox2.SelectedIndex].Tag as string;
            int ot = int.Parse(str);
            orgRightControl2.SetOrgType((OrgType)ot);
        }
        /// <summary>
        /// 对修改权限的可视化设置，利用查看权限对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radButton5_Click(object sender, EventArgs e)
        {
            if (orgRightControl3.IsEasyMode && radComboBox3.SelectedIndex != 0)
            {
                if (!ask())
                {
                    return;
                }
            }
            radComboBox3.SelectedIndex = 0;
            // Modify rights reuse the look-over dialog. ModifyMode receives the whole right object
            // before the list is assigned.
            ProfessionalLookOverRightDlg dlg = new ProfessionalLookOverRightDlg(_bodv);
            dlg.ModifyMode(_billRTRight);
            dlg.LookOverList = _billRTRight.ModifySet;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _billRTRight.ModifySet = dlg.LookOverList;
            }
            radComboBox3.Enabled = _billRTRight.IsBaseModifySetting;
            orgRightControl3.EasyMode = _billRTRight.IsBaseModifySetting;
        }

        /// <summary>
        /// 根据修改权限下拉框的内容更新修改权限控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radComboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radComboBox3.SelectedIndex == -1)
            {
                return;
            }
            string str = radComboBox3.Items[radComboBox3.SelectedIndex].Tag as string;
            int ot = int.Parse(str);
            // The control gets the whole right object before its type changes, so SetOrgType can
            // use it.
            orgRightControl3.ReadonlyRT = _billRTRight;
            orgRightControl3.SetOrgType((OrgType)ot);
        }
        /// <summary>
        /// 询问用户是否确认改变参数设置
        /// </summary>
        /// <returns></returns>
        private bool ask()
        {
            string mes = "使用高级权限，现有的设置将被清空，是否继续？";
            string cap = "ECell设计器";
            MessageBoxButtons btn = MessageBoxButtons.YesNo;
            DialogResult dr = MessageBox.Show(this, mes, cap, btn, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            // Only Yes returns true; No leaves the existing settings untouched.
            if (dr == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }
        #endregion

        private void radTabStrip1_TabSelected(object sender, TabEventArgs args)
        {
            // Skips the copy while no initialization has yet created the right object.
            if (_billRTRight != null)
            {
                save();
            }
        }

        private void BillSettingDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens the dialog's help page; the cancel arguments are passed on to the helper.
            ECellHelper.SetHelp(this.Handle, "开始--表单属性.html", e);
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // OK is disabled when any one of the three sets is empty, despite the variable's name.
            // The timer has no interval set, so it ticks at the WinForms default of 100 ms.
            bool isAllSetEmpty = orgRightControl1.IsOrgSetEmpty() || orgRightControl2.IsOrgSetEmpty() || orgRightControl3.IsOrgSetEmpty();
            radButton1.Enabled = !isAllSetEmpty;
        }

        private void BillSettingDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops polling after the dialog closes; the singleton keeps the timer for the next
            // showing.
            timer1.Stop();
        }
    }
}
