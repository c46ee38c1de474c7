using System;
using System.Drawing;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;

namespace ECellDesigner.函数
{
    /// <summary>
    /// 函数管理器中给当前行的函数改名：名称须合法，且不与其他行重名。
    /// 新名字写入第1列，关闭函数管理器并保存时生效。
    /// </summary>
    public class SetFunName : Form
    {
        private AxCell _cell;
        private int _row;
        private TextBox _name = new TextBox();

        public SetFunName(AxCell cell)
        {
            _cell = cell;
            _row = cell.GetCurrentRow();
            this.Text = "函数名称";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(280, 72);
            _name.SetBounds(8, 8, 264, 21);
            _name.Text = _row > 0 ? cell.GetCellString2(1, _row, 0) : string.Empty;
            Button ok = new Button(); ok.Text = "确定"; ok.SetBounds(116, 40, 75, 23); ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button(); cancel.Text = "取消"; cancel.SetBounds(197, 40, 75, 23); cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { _name, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            string name = _name.Text.Trim();
            if (_row <= 0)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            if (name.Length == 0 || DBRestrictInput.Singleton.Illegal(name))
            {
                RadUIUtility.S_WarningMessageBox(this, "函数名称不能为空。" + DBRestrictInput.Singleton.InfoMessage);
                return;
            }
            for (int i = 1; i < _cell.GetRows(0); i++)
            {
                if (i != _row && _cell.GetCellString2(1, i, 0) == name)
                {
                    RadUIUtility.S_WarningMessageBox(this, "函数名称已经存在。");
                    return;
                }
            }
            _cell.SetCellString(1, _row, 0, name);
            this.DialogResult = DialogResult.OK;
        }
    }
}
