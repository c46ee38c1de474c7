/*
 * Builds the organisation chooser in code and reuses a single instance. S_Singleton recreates it
 * only after disposal and reloads it with init on every call. init hands the control an
 * independent copy, the type combo switches the control between its two modes, and OK closes the
 * dialog only when something is chosen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace ECellDesigner
{
    /// <summary>
    /// 选择自定义组的组织：按部门或岗位职务，或仅按岗位级别。编辑的是传入组织的副本，确定后由OrgSet取回。
    /// </summary>
    public class OrgChooseDlg : Form
    {
        private static OrgChooseDlg s_instance;
        private ComboBox _type = new ComboBox();
        private OrgRightControl _orgRightControl = new OrgRightControl();

        public static OrgChooseDlg S_Singleton(OrgSet orgset)
        {
            // A disposed dialog is replaced; otherwise the same window and its controls are
            // reused.
            if (s_instance == null || s_instance.IsDisposed)
                s_instance = new OrgChooseDlg();
            s_instance.init(orgset);
            return s_instance;
        }

        private OrgChooseDlg()
        {
            this.Text = "选择组织";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(560, 420);
            _type.DropDownStyle = ComboBoxStyle.DropDownList;
            _type.Items.AddRange(new object[] { OrgType.按照部门或岗位职务, OrgType.仅按照岗位级别 });
            _type.SetBounds(8, 8, 200, 21);
            _type.SelectedIndexChanged += delegate { _orgRightControl.SetOrgType((OrgType)_type.SelectedItem); };
            _orgRightControl.SetBounds(8, 36, 544, 340);
            _orgRightControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Button ok = new Button();
            ok.Text = "确定";
            ok.SetBounds(396, 388, 75, 23);
            ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.SetBounds(477, 388, 75, 23);
            cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { _type, _orgRightControl, ok, cancel });
            this.CancelButton = cancel;
        }

        private void init(OrgSet orgset)
        {
            // Null input starts from an empty DeptAndStationSet. Otherwise a BinaryFormatter round
            // trip makes a deep copy, so cancelling leaves the caller's object unchanged; the
            // whole object graph must be serializable or Serialize throws.
            OrgSet copy = new DeptAndStationSet();
            if (orgset != null)
            {
                MemoryStream ms = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, orgset);
                ms.Position = 0;
                copy = (OrgSet)formatter.Deserialize(ms);
            }
            _orgRightControl.OrgSet = copy;
            // Every type other than 仅按照岗位级别 maps to the department or post mode. SetOrgType is
            // also called directly, because assigning the item that is already selected raises no
            // SelectedIndexChanged.
            _type.SelectedItem = copy.Type == OrgType.仅按照岗位级别 ? OrgType.仅按照岗位级别 : OrgType.按照部门或岗位职务;
            _orgRightControl.SetOrgType((OrgType)_type.SelectedItem);
        }

        /// <summary>
        /// 选定的组织
        /// </summary>
        public OrgSet OrgSet
        {
            get { return _orgRightControl.OrgSet; }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // An empty choice keeps the dialog open. Cancel closes it through its DialogResult and
            // skips this check.
            if (_orgRightControl.IsOrgSetEmpty())
            {
                RadUIUtility.S_WarningMessageBox(this, "请选择组织。");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
