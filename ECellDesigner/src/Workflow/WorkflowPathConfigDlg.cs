using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELRILOR.ExpressionValidate;
using PELRILOR.Workflows;

namespace ECellDesigner
{
    /// <summary>
    /// 工作流连线的流转条件：若干“单元格 运算符 值”，全部成立时流向CommandName。
    /// 单元格在表单页上点选，以单元格变量为键；确定后条件存入节点配置的ConditionPath。
    /// </summary>
    public class WorkflowPathConfigDlg : Form
    {
        private DataGridView _grid = new DataGridView();
        private DataGridViewComboBoxColumn _opColumn = new DataGridViewComboBoxColumn();
        private Guid _conditionID;

        public WorkflowPathConfigDlg()
        {
            this.Text = "流转条件";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 240);
            _grid.Columns.Add("cell", "单元格");
            _grid.Columns[0].ReadOnly = true;
            _opColumn.HeaderText = "运算符";
            _opColumn.Items.AddRange("=", ">", ">=", "<", "<=", "!=", "包含", "不包含", "为空", "不为空");
            _grid.Columns.Add(_opColumn);
            _grid.Columns.Add("value", "值");
            _grid.SetBounds(8, 8, 404, 192);
            Button ok = new Button();
            ok.Text = "确定";
            ok.SetBounds(256, 208, 75, 23);
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.SetBounds(337, 208, 75, 23);
            cancel.Click += delegate { this.DialogResult = DialogResult.Cancel; this.Close(); };
            this.Controls.AddRange(new Control[] { _grid, ok, cancel });
            this.Load += new EventHandler(WorkflowPathConfigDlg_Load);
        }

        public BillOfDocumentView Billofdocumnetview { get; set; }
        /// <summary>
        /// 连线起点的节点名
        /// </summary>
        public string TailName { get; set; }
        public Configure Config { get; set; }
        public int LineExID { get; set; }
        /// <summary>
        /// 条件成立时转到的状态
        /// </summary>
        public string CommandName { get; set; }

        /// <summary>
        /// 确定后条件的Id
        /// </summary>
        public Guid ConditionID
        {
            get { return _conditionID; }
        }

        /// <summary>
        /// Name中是已有条件的Id（新连线为空）：显示它的各项
        /// </summary>
        private void WorkflowPathConfigDlg_Load(object sender, EventArgs e)
        {
            Conditions old = existing();
            if (old == null)
                return;
            foreach (KeyValuePair<string, Condition<string>> kv in old.Condition)
            {
                int col = 0, row = 0, sheet = 0;
                string cell = Billofdocumnetview.BillCell.CellControl.GetCellVar(kv.Key, ref col, ref row, ref sheet) ? PickerHelp.S_Instance.ColRowToRefStr(col, row, false, false) : kv.Key;
                _grid.Rows.Add(cell, kv.Value.Express, kv.Value.Validator);
            }
        }

        private Conditions existing()
        {
            Guid id;
            Conditions c = null;
            if (Config.ConditionPath != null && Guid.TryParse(this.Name, out id))
                Config.ConditionPath.TryGetValue(id, out c);
            return c;
        }

        public void cellPickerEvent(object obj, CellPickerEventArgs e)
        {
            DataGridViewRow row = _grid.CurrentRow == null || _grid.CurrentRow.IsNewRow ? _grid.Rows[_grid.Rows.Add()] : _grid.CurrentRow;
            row.Cells[0].Value = PickerHelp.S_Instance.ColRowToRefStr(e.BeginCol, e.BeginRow, false, false);
            if (row.Cells[1].Value == null)
                row.Cells[1].Value = "=";
        }

        private void ok_Click(object sender, EventArgs e)
        {
            _grid.EndEdit();
            Conditions c = new Conditions(TailName, CommandName);
            foreach (DataGridViewRow row in _grid.Rows)
            {
                int col, r;
                bool a, b;
                if (row.IsNewRow || !PickerHelp.S_Instance.RefStrToColRow(Convert.ToString(row.Cells[0].Value), out col, out r, out a, out b))
                    continue;
                string var = Billofdocumnetview.BillCell.FindVar("Wf_", col, r);
                if (string.IsNullOrEmpty(var))
                {
                    var = "Wf_" + Guid.NewGuid().ToString("N");
                    Billofdocumnetview.BillCell.CellControl.DefineCellVar(var, col, r, 0);
                }
                if (c.Condition.ContainsKey(var))
                {
                    RadUIUtility.S_WarningMessageBox(this, "同一单元格只能有一个条件。");
                    return;
                }
                c.AddCondition(var, new Condition<string>(Convert.ToString(row.Cells[1].Value ?? "="), Convert.ToString(row.Cells[2].Value), null));
            }
            if (Config.ConditionPath == null)
                Config.ConditionPath = new Dictionary<Guid, Conditions>();
            Conditions old = existing();
            if (old != null)
                Config.ConditionPath.Remove(old.ConditionID);
            Config.ConditionPath[c.ConditionID] = c;
            _conditionID = c.ConditionID;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
