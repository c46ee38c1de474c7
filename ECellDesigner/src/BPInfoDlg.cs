/*
 * Edits a business package's name and remark, and its arguments in a grid. Nothing is written back
 * until OK passes validation. The package object and the caller's list instance are then changed
 * in place, so the caller reads the results from the objects it passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 业务包的名称、说明和业务参数；确定时直接修改传入的业务包和参数列表
    /// </summary>
    public class BPInfoDlg : Form
    {
        private BusinessPackageInfo _bpi;
        private List<BusinessArgInfo> _args;
        private TextBox _name = new TextBox();
        private TextBox _remark = new TextBox();
        private DataGridView _grid = new DataGridView();

        public BPInfoDlg(BusinessPackageInfo bpi, List<BusinessArgInfo> args)
        {
            _bpi = bpi;
            _args = args;
            this.Text = "业务包";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 300);
            Label l1 = new Label(); l1.Text = "名称："; l1.SetBounds(8, 12, 60, 18);
            Label l2 = new Label(); l2.Text = "说明："; l2.SetBounds(8, 40, 60, 18);
            Label l3 = new Label(); l3.Text = "业务参数："; l3.SetBounds(8, 68, 80, 18);
            _name.SetBounds(72, 8, 340, 21);
            _remark.SetBounds(72, 36, 340, 21);
            _grid.SetBounds(8, 88, 404, 172);
            _grid.Columns.Add("name", "参数名");
            _grid.Columns.Add("value", "值");
            _grid.Columns.Add("remark", "说明");
            _name.Text = bpi.BusinessName;
            _remark.Text = bpi.Remark;
            foreach (BusinessArgInfo a in args)
                _grid.Rows.Add(a.Id.ArgName, a.ArgValue, a.Remark);
            Button ok = new Button(); ok.Text = "确定"; ok.SetBounds(256, 268, 75, 23); ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button(); cancel.Text = "取消"; cancel.SetBounds(337, 268, 75, 23); cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { l1, l2, l3, _name, _remark, _grid, ok, cancel });
            this.CancelButton = cancel;
        }

        /// <summary>
        /// 名称不能为空、不能有非法字符；参数名不能重复
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            string name = _name.Text.Trim();
            if (name.Length == 0 || DBRestrictInput.Singleton.Illegal(name))
            {
                RadUIUtility.S_WarningMessageBox(this, "业务包名称不能为空。" + DBRestrictInput.Singleton.InfoMessage);
                return;
            }
            // Commits the cell still being edited, so that its text is included in the rows read
            // below.
            _grid.EndEdit();
            List<BusinessArgInfo> args = new List<BusinessArgInfo>();
            foreach (DataGridViewRow row in _grid.Rows)
            {
                // Convert.ToString turns an empty cell's null into an empty string, so Trim cannot
                // fail. The new-row placeholder and rows with a blank name are skipped.
                string argName = Convert.ToString(row.Cells[0].Value).Trim();
                if (row.IsNewRow || argName.Length == 0)
                    continue;
                // Names are compared after trimming, with case-sensitive equality: "a" and " a "
                // clash, but "a" and "A" do not. Returning here leaves the package and the list
                // unchanged.
                if (args.Exists(a => a.Id.ArgName == argName))
                {
                    RadUIUtility.S_WarningMessageBox(this, "参数名“" + argName + "”重复。");
                    return;
                }
                // Every argument is rebuilt with the package's Id, together with the trimmed name.
                args.Add(new BusinessArgInfo(new IdBusinessArg(_bpi.Id, argName), Convert.ToString(row.Cells[1].Value), Convert.ToString(row.Cells[2].Value)));
            }
            _bpi.BusinessName = name;
            _bpi.Remark = _remark.Text;
            // Clear followed by AddRange keeps the same list object that the caller passed in.
            _args.Clear();
            _args.AddRange(args);
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }
    }
}
