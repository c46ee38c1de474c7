/*
 * A reused dialog for a base-data file's settings. S_Singleton builds a new instance only after
 * disposal, and it always reinitialises the dialog from the given view, working on _rtRight, a
 * clone of the view's RTRight. The user either picks one organisation type for all functions or
 * opens the advanced editor, whose result replaces RightSet; updateMode then switches the controls
 * between the two modes. After OK the caller reads BillName and RTRight.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 基础档案设置：名称，以及权限（全部功能按一种组织方式设置，或按对象的高级设置）。
    /// 编辑的是权限的副本，确定后由BillName、RTRight取回。
    /// </summary>
    public class BaseDataSettingDlg : OcxForm
    {
        /// <summary>
        /// This instance is shared across calls, and init overwrites whatever state a previous use
        /// left behind.
        /// </summary>
        private static BaseDataSettingDlg s_instance;
        private BaseDataView _view;
        private BaseDataRTRight _rtRight;
        private BillRoutineInfoControl _info = new BillRoutineInfoControl();
        private ComboBox _orgType = new ComboBox();
        private OrgRightControl _orgRight = new OrgRightControl();

        /// <summary>
        /// view为null时设置新的基础档案
        /// </summary>
        public static BaseDataSettingDlg S_Singleton(BaseDataView view)
        {
            if (s_instance == null || s_instance.IsDisposed)
                s_instance = new BaseDataSettingDlg();
            s_instance.init(view);
            return s_instance;
        }

        private BaseDataSettingDlg()
        {
            this.Text = "基础档案设置";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 470);
            _info.SetBounds(8, 8, 404, 100);
            _info.LabelText = "档案名称：";
            _orgType.SetBounds(8, 116, 200, 21);
            _orgType.DropDownStyle = ComboBoxStyle.DropDownList;
            // Every OrgType except 与查看权限相同 is offered, and selecting one pushes it straight into
            // _orgRight.
            foreach (OrgType t in Enum.GetValues(typeof(OrgType)))
                if (t != OrgType.与查看权限相同)
                    _orgType.Items.Add(t);
            _orgType.SelectedIndexChanged += delegate { _orgRight.SetOrgType((OrgType)_orgType.SelectedItem); };
            Button pro = new Button(); pro.Text = "高级权限..."; pro.SetBounds(216, 115, 96, 23); pro.Click += new EventHandler(pro_Click);
            _orgRight.SetBounds(8, 144, 404, 286);
            Button ok = new Button(); ok.Text = "确定"; ok.SetBounds(256, 438, 75, 23); ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button(); cancel.Text = "取消"; cancel.SetBounds(337, 438, 75, 23); cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { _info, _orgType, pro, _orgRight, ok, cancel });
            this.CancelButton = cancel;
        }

        private void init(BaseDataView view)
        {
            _view = view;
            _rtRight = view == null || view.RTRight == null ? new BaseDataRTRight() : view.RTRight.Clone();
            _info.SetBillInfo(view == null ? null : view.BillCell.Detail);
            if (view == null)
            {
                _info.BillName = "新建基础档案1";
                _info.CreateTime = ServerHelper.Instance.BillServer.GetAplicationDateTime();
            }
            // OrgSet is assigned before SelectedItem, so the type change raised by setting
            // SelectedItem is applied to this right's set. A stored 与查看权限相同, which is not in the
            // list, is shown as 不限制.
            _orgRight.OrgSet = _rtRight.Right;
            _orgType.SelectedItem = _rtRight.Right.Type == OrgType.与查看权限相同 ? OrgType.不限制 : _rtRight.Right.Type;
            updateMode();
        }

        /// <summary>
        /// 有高级设置时，全部功能的设置不可用
        /// </summary>
        private void updateMode()
        {
            _orgType.Enabled = _rtRight.IsBaseRightSetting;
            _orgRight.EasyMode = _rtRight.IsBaseRightSetting;
        }

        public string BillName
        {
            get { return _info.BillName; }
        }

        public BaseDataRTRight RTRight
        {
            get { return _rtRight; }
        }

        private void pro_Click(object sender, EventArgs e)
        {
            ProfessionalBaseDataRightControl control = new ProfessionalBaseDataRightControl();
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // The serialize/deserialize round trip gives the advanced editor a deep copy, so its
            // edits reach _rtRight only on OK. The copy must deserialize as a List<OrgSet>.
            formatter.Serialize(ms, _rtRight.RightSet);
            ms.Position = 0;
            control.RightList = (System.Collections.Generic.List<OrgSet>)formatter.Deserialize(ms);
            Form dlg = new Form();
            dlg.Text = "高级权限";
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ClientSize = new Size(480, 340);
            control.SetBounds(8, 8, 464, 292);
            Button add = new Button(); add.Text = "增加"; add.SetBounds(8, 308, 75, 23); add.Click += delegate { control.AddRow(null); };
            Button del = new Button(); del.Text = "删除"; del.SetBounds(89, 308, 75, 23); del.Click += delegate { control.DelRow(); };
            Button ok = new Button(); ok.Text = "确定"; ok.SetBounds(397, 308, 75, 23);
            ok.Click += delegate
            {
                // OK closes the dialog only when IsValided passes; otherwise a prompt is shown and
                // editing continues.
                if (control.IsValided()) dlg.DialogResult = DialogResult.OK;
                else RadUIUtility.S_ShowMessageBox(dlg, "高级权限设置信息不完整！", "提示");
            };
            dlg.Controls.AddRange(new Control[] { control, add, del, ok });
            // Rows are added from an array copy, so the loop is unaffected if AddRow changes
            // RightList.
            dlg.Load += delegate { foreach (OrgSet org in control.RightList.ToArray()) control.AddRow(org); };
            if (dlg.ShowDialog(this) == DialogResult.OK)
                _rtRight.RightSet = control.RightList;
            // This runs after either result, so the controls always follow IsBaseRightSetting as
            // it now stands.
            updateMode();
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // A new file is checked against Guid.Empty and an existing one against its FormID; a
            // failed check keeps the dialog open.
            if (!_info.CheckBillName(_view == null ? Guid.Empty : _view.FormID))
                return;
            // The OrgSet from _orgRight is copied back only in the all-functions mode; in advanced
            // mode, the RightSet from the advanced editor is kept.
            if (_rtRight.IsBaseRightSetting)
                _rtRight.Right = _orgRight.OrgSet;
            this.DialogResult = DialogResult.OK;
        }
    }
}
