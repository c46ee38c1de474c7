/*
 * A dialog for editing advanced view (or modify) rights as a table with one row per organization.
 * The caller sets LookOverList, which is deep-copied into the grid control. On Load, each copied
 * OrgSet becomes a row whose relationship dropdown is filled from S_Relationships. The Delete
 * button follows the control's row-selection event. OK closes the dialog only after the control
 * reports the rows complete, and the caller then reads LookOverList back from the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace ECellDesigner
{
    /// <summary>
    /// 表单查看（或修改）权限的高级设置：每行一个组织、与填报人的关系、隐藏数据项、数据范围和功能。
    /// 编辑的是LookOverList的副本，确定后由LookOverList取回。
    /// </summary>
    public class ProfessionalLookOverRightDlg : Form
    {
        private ProfessionalLookOverRightControl _control = new ProfessionalLookOverRightControl();
        private Button _del = new Button();

        public ProfessionalLookOverRightDlg(BillOfDocumentView bodv)
        {
            this.Text = "高级权限";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(640, 360);
            _control.SetBounds(8, 8, 624, 312);
            _control.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _control.BillView = bodv;
            Button add = new Button();
            add.Text = "增加";
            add.SetBounds(8, 328, 75, 23);
            // Add inserts an empty row (null OrgSet) with the same relationship choices as the
            // loaded rows.
            add.Click += delegate { _control.AddRow(null, S_Relationships()); };
            _del.Text = "删除";
            _del.SetBounds(89, 328, 75, 23);
            // Delete stays disabled until the control reports a selected row; the Load handler
            // keeps it in step after that.
            _del.Enabled = false;
            _del.Click += delegate { _control.DelRow(); };
            Button ok = new Button();
            ok.Text = "确定";
            ok.SetBounds(476, 328, 75, 23);
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.SetBounds(557, 328, 75, 23);
            cancel.DialogResult = DialogResult.Cancel;
            foreach (Button b in new[] { add, _del, ok, cancel })
                b.Anchor = AnchorStyles.Bottom | (b == add || b == _del ? AnchorStyles.Left : AnchorStyles.Right);
            this.Controls.AddRange(new Control[] { _control, add, _del, ok, cancel });
            this.CancelButton = cancel;
            this.Load += delegate
            {
                _control.IsSelectRowEventHandler += delegate (bool hasRow) { _del.Enabled = hasRow; };   // AddRow 选中新行时就要用它
                // Rows come from the copy made by the LookOverList setter, so that setter must run
                // before the dialog is shown; rows are added in list order.
                foreach (OrgSet org in LookOverList)
                    _control.AddRow(org, S_Relationships());
            };
        }

        /// <summary>
        /// “与填报人关系”列的下拉项：名字和值
        /// </summary>
        public static string S_Relationships()
        {
            // Each enum member gives one line with its name and integer value separated by a tab;
            // for example, a member named X with value 2 gives "X\t2\r\n". An enum with no members
            // yields an empty string.
            string s = string.Empty;
            foreach (Relationship.RelationshipType t in Enum.GetValues(typeof(Relationship.RelationshipType)))
                s += t.ToString() + "\t" + (int)t + "\r\n";
            return s;
        }

        public void ModifyMode(BillRTRight brtr)
        {
            // Call this before showing the dialog: it switches the control to modify mode for the
            // given BillRTRight and retitles the dialog.
            _control.EnableModifyMode(brtr);
            this.Text = "高级修改权限";
        }

        public List<OrgSet> LookOverList
        {
            // Returns the control's list rather than the caller's original, so edits are seen only
            // by reading it back.
            get { return _control.LookOverList; }
            set
            {
                // 副本：取消时不改调用者的列表
                MemoryStream ms = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                // Serializing and then deserializing builds a deep copy, so every type reachable
                // from the OrgSet items must be serializable.
                formatter.Serialize(ms, value);
                ms.Position = 0;
                _control.LookOverList = (List<OrgSet>)formatter.Deserialize(ms);
            }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // Incomplete rows keep the dialog open with a notice; setting DialogResult to OK
            // closes the modal dialog.
            if (!_control.IsValided())
            {
                RadUIUtility.S_ShowMessageBox(this, "高级权限设置信息不完整！", "提示");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
