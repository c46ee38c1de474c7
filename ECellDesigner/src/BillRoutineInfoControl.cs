/*
 * The "常规" page shared by form and report settings. It shows an editable name with its label, the
 * creation and modification times, and a description. SetBillInfo fills the page from a
 * FormListInfo. CheckBillName validates the typed name against the server before the caller
 * accepts it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 表单、报表设置的“常规”页：名称（可改）、创建和修改时间、说明
    /// </summary>
    public class BillRoutineInfoControl : UserControl
    {
        private Label _nameLabel = new Label();
        private TextBox _name = new TextBox();
        private Label _createTime = new Label();
        private Label _updTime = new Label();
        private Label _desc = new Label();
        private ErrorProvider _error = new ErrorProvider();

        public BillRoutineInfoControl()
        {
            _nameLabel.Text = "表单名称：";
            _nameLabel.SetBounds(8, 12, 80, 18);
            _name.SetBounds(92, 8, 260, 21);
            _createTime.SetBounds(8, 44, 344, 18);
            _updTime.SetBounds(8, 70, 344, 18);
            _desc.SetBounds(8, 96, 344, 60);
            this.Controls.AddRange(new Control[] { _nameLabel, _name, _createTime, _updTime, _desc });
        }

        public string LabelText
        {
            get { return _nameLabel.Text; }
            set { _nameLabel.Text = value; }
        }

        public string BillName
        {
            // The name is returned trimmed, so a name made only of spaces counts as empty.
            get { return _name.Text.Trim(); }
            set { _name.Text = value; }
        }

        public DateTime CreateTime
        {
            // This property is write-only and uses a fixed 24-hour pattern, for example
            // "创建时间：2000-01-31 14:05:09".
            set { _createTime.Text = "创建时间：" + value.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        /// <summary>
        /// 显示已有表单的信息；null时（新建）只清空修改时间和说明
        /// </summary>
        public void SetBillInfo(FormListInfo info)
        {
            // With null, the name and creation time keep whatever was shown before.
            if (info == null)
            {
                _updTime.Text = string.Empty;
                _desc.Text = string.Empty;
                return;
            }
            BillName = info.FormName;
            CreateTime = info.CreateTime;
            // An empty UpdUserid means the form has never been saved, so 尚未保存 is shown instead of
            // a time.
            _updTime.Text = info.UpdUserid == Guid.Empty ? "尚未保存" : "修改时间：" + info.UpdTime.ToString("yyyy-MM-dd HH:mm:ss");
            _desc.Text = info.FormDesc;
        }

        /// <summary>
        /// 名称不能为空，不能与其他表单（id以外）重名
        /// </summary>
        public bool CheckBillName(Guid id)
        {
            // An empty name is reported without asking the server. Only a non-empty name is
            // checked for duplicates, and this form's own id is left out of that check.
            string msg = string.Empty;
            if (BillName.Length == 0)
                msg = "名称不能为空。";
            else if (ServerHelper.Instance.BillServer.ExistFormName(BillName, id))
                msg = "名称已经被使用，请重新输入。";
            // Setting an empty message clears any error icon left by an earlier check.
            _error.SetError(_name, msg);
            if (msg.Length > 0)
                RadUIUtility.S_WarningMessageBox(this, msg);
            return msg.Length == 0;
        }
    }
}
