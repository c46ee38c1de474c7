/*
 * Collects the arguments for one function and writes the resulting formula. The grid has one row
 * per entry of the function's Params, in the same order, so row i always belongs to parameter i,
 * and only the value column is editable. CellPickerEvent fills the current row from a cell pick.
 * The OK handler checks required values, builds Name(a,b,...) and writes it to the active cell
 * page and to the bound text box.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    /// <summary>
    /// 指定函数的参数（可在页面上点选单元格），确定后把函数公式写入当前单元格和绑定的编辑框
    /// </summary>
    public class FunctionParameterDlg : Form
    {
        private FunctionDetail _fd;
        private RadTextBoxItem _binding;
        private DataGridView _grid = new DataGridView();

        public FunctionParameterDlg(FunctionDetail fd, RadTextBoxItem binding)
        {
            _fd = fd;
            _binding = binding;
            this.Text = "函数参数：" + fd.FunctionName;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 220);
            _grid.SetBounds(8, 8, 404, 168);
            _grid.AllowUserToAddRows = _grid.AllowUserToDeleteRows = false;
            _grid.Columns.Add("name", "参数");
            _grid.Columns.Add("value", "值");
            _grid.Columns.Add("remark", "说明");
            _grid.Columns[0].ReadOnly = _grid.Columns[2].ReadOnly = true;
            // A trailing * marks a parameter that must be filled. The check in ok_Click reads
            // Must, not this text.
            foreach (ParamDetail p in fd.Params)
                _grid.Rows.Add(p.Must ? p.Name + "*" : p.Name, string.Empty, p.Remark);
            Button ok = new Button();
            ok.Text = "确定";
            ok.SetBounds(256, 188, 75, 23);
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.SetBounds(337, 188, 75, 23);
            cancel.Click += delegate { this.Close(); };
            this.Controls.AddRange(new Control[] { _grid, ok, cancel });
        }

        /// <summary>
        /// 点选的单元格（或区域）填入当前参数
        /// </summary>
        public void CellPickerEvent(object obj, CellPickerEventArgs e)
        {
            if (_grid.CurrentRow == null)
                return;
            // A single cell gives a cell reference; a larger selection gives an area reference.
            string s = e.BeginCol == e.EndCol && e.BeginRow == e.EndRow
                ? PickerHelp.S_Instance.ColRowToRefStr(e.BeginCol, e.BeginRow, false, false)
                : PickerHelp.S_Instance.AreaToRefStr(e.BeginCol, e.BeginRow, e.EndCol, e.EndRow, false, false, false, false);
            _grid.CurrentRow.Cells[1].Value = s;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // Commits a value that is still being typed, so the checks below see it.
            _grid.EndEdit();
            for (int i = 0; i < _fd.Params.Count; i++)
            {
                if (_fd.Params[i].Must && string.IsNullOrEmpty(Convert.ToString(_grid.Rows[i].Cells[1].Value)))
                {
                    RadUIUtility.S_WarningMessageBox(this, "请指定参数“" + _fd.Params[i].Name + "”。");
                    return;
                }
            }
            // Values are joined with commas and trailing commas are trimmed, so empty optional
            // values at the end drop out. A1, empty, empty gives F(A1), while A1, empty, B2 keeps
            // F(A1,,B2).
            string formula = _fd.FunctionName + "(" + string.Join(",", _grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).ToArray()).TrimEnd(',') + ")";
            CellBasePage page = MainForm.Instance.ActivePage() as CellBasePage;
            if (page != null)
                page.BillCell.SetFormula(formula);
            // The bound box gets the formula with a leading =, while the cell gets it without one.
            if (_binding != null)
                _binding.Text = "=" + formula;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
