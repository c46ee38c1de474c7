/*
 * A dialog that loads an existing code rule from BillServer by ID, or builds a default rule when
 * ID is empty or no rule is found. It copies the rule into clamped input controls, and on OK it
 * validates the name, writes the controls back and saves the rule through SaveCodeRule. It then
 * mirrors the rule into a row of Cell. ID and BpId must be set before the form loads, because the
 * Load handler reads them; Cell may be left null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 新建或修改一条自动编号（编码）规则；保存后更新编码规则视图中的行（第1列批注为规则Id）
    /// </summary>
    public class AutoSNRuleSettingDlg : Form
    {
        private TextBox _name = new TextBox();
        private TextBox _pre = new TextBox();
        private ComboBox _ymd = new ComboBox();
        private NumericUpDown _orderNo = new NumericUpDown();
        private NumericUpDown _initNum = new NumericUpDown();
        private NumericUpDown _step = new NumericUpDown();
        private CheckBox _reuse = new CheckBox();
        private TextBox _remark = new TextBox();
        private CodeRuleInfo _rule;

        public AutoSNRuleSettingDlg()
        {
            this.Text = "编码规则";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 276);
            // labels and inputs are paired by index, so both arrays must keep the same length. The
            // empty label leaves the reuse checkbox, which carries its own text, without a
            // caption; each pair sits 28 pixels below the one before it.
            string[] labels = { "规则名称：", "前缀：", "日期格式：", "流水号位数：", "初始编号：", "步长：", "", "描述：" };
            Control[] inputs = { _name, _pre, _ymd, _orderNo, _initNum, _step, _reuse, _remark };
            for (int i = 0; i < labels.Length; i++)
            {
                Label l = new Label();
                l.Text = labels[i];
                l.SetBounds(8, 12 + i * 28, 84, 18);
                inputs[i].SetBounds(96, 8 + i * 28, 216, 21);
                this.Controls.Add(l);
                this.Controls.Add(inputs[i]);
            }
            _ymd.DropDownStyle = ComboBoxStyle.DropDownList;
            _ymd.Items.AddRange(new object[] { "无", "年", "年月", "年月日" });
            // NumericUpDown rejects values outside Minimum..Maximum, so the Load handler clamps
            // stored OrderNo and StepLength to these same ranges and keeps InitNum at 0 or above
            // before assigning them.
            _orderNo.Minimum = 1; _orderNo.Maximum = 20;
            _initNum.Maximum = short.MaxValue;
            _step.Minimum = 1; _step.Maximum = 1000;
            _reuse.Text = "重用作废的编号";
            Button ok = new Button(); ok.Text = "确定"; ok.SetBounds(156, 244, 75, 23); ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button(); cancel.Text = "取消"; cancel.SetBounds(237, 244, 75, 23); cancel.Click += delegate { this.Close(); };
            this.Controls.AddRange(new Control[] { ok, cancel });
            this.Load += new EventHandler(AutoSNRuleSettingDlg_Load);
        }

        /// <summary>
        /// 要修改的规则，新建时为Guid.Empty
        /// </summary>
        public Guid ID { get; set; }
        public Guid BpId { get; set; }
        /// <summary>
        /// 编码规则视图的表格
        /// </summary>
        public AxCell Cell { get; set; }

        private void AutoSNRuleSettingDlg_Load(object sender, EventArgs e)
        {
            // A rule that GetCodeRule does not return is handled like a new one, so the dialog
            // then saves it under a fresh Guid.
            _rule = ID == Guid.Empty ? null : ServerHelper.Instance.BillServer.GetCodeRule(ID);
            if (_rule == null)
            {
                _rule = new CodeRuleInfo { Id = Guid.NewGuid(), Bpid = BpId, OrderNo = 4, InitNum = 1, StepLength = 1 };
                _rule.RuleName = "新建规则";
            }
            _name.Text = _rule.RuleName;
            _pre.Text = _rule.Pre;
            // The stored style indexes the table after being clamped to 0..6. For example, 4 picks
            // item 3 (年月日) and 6 picks item 1 (年); any negative value shows 无.
            _ymd.SelectedIndex = new[] { 0, 2, 2, 3, 3, 1, 1 }[Math.Max(0, Math.Min(6, (int)_rule.YmdStyle))];   // CodeRulesEnum.YearMonthDay：1 yyMM、2 yyyyMM、3 yyMMdd、4 yyyyMMdd、5 yy、6 yyyy
            _orderNo.Value = Math.Max(1, Math.Min(20, (int)_rule.OrderNo));
            _initNum.Value = Math.Max(0, (int)_rule.InitNum);
            _step.Value = Math.Max(1, Math.Min(1000, (int)_rule.StepLength));
            _reuse.Checked = _rule.ReuseStyle != 0;
            _remark.Text = _rule.Remark;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            string name = _name.Text.Trim();
            // The rule's own Id is passed with the trimmed name to the server check, and _rule is
            // not touched until both checks pass.
            if (name.Length == 0 || ServerHelper.Instance.BillServer.ExistRuleName(name, _rule.Id))
            {
                RadUIUtility.S_WarningMessageBox(this, "规则名称为空或已经存在。");
                return;
            }
            _rule.RuleName = name;
            _rule.Pre = _pre.Text;
            // The dropdown is a DropDownList that Load always gives a selection, so the index is
            // 0..3; for example, index 2 (年月) stores 1.
            _rule.YmdStyle = new short[] { 0, 5, 1, 3 }[_ymd.SelectedIndex];   // 无、年 yy、年月 yyMM、年月日 yyMMdd
            _rule.OrderNo = (short)_orderNo.Value;
            _rule.InitNum = (short)_initNum.Value;
            _rule.StepLength = (short)_step.Value;
            _rule.ReuseStyle = (short)(_reuse.Checked ? 1 : 0);
            _rule.Remark = _remark.Text;
            // If saving throws, the message is shown and the dialog stays open, with the grid row
            // left unchanged.
            try
            {
                ServerHelper.Instance.BillServer.SaveCodeRule(_rule);
            }
            catch (Exception ex)
            {
                RadUIUtility.S_ErrorMessageBox(this, ex.Message);
                return;
            }
            if (Cell != null)
                updateRow();
            // DialogResult is set before Close so that a modal caller sees OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 找到规则所在的行（按第1列批注），没有时加一行
        /// </summary>
        private void updateRow()
        {
            // The scan starts at row 1, compares each row's column-1 note with the rule Id, and
            // stops at the first match or at the row count.
            int row = 1;
            while (row < Cell.GetRows(0) && Cell.GetCellNote(1, row, 0) != _rule.Id.ToString())
                row++;
            // Suppose the sheet has 3 rows and rows 1 and 2 don't match: row ends at 3, the sheet
            // grows to 4 rows, and the new last row gets the Id note.
            if (row == Cell.GetRows(0))
            {
                Cell.SetRows(row + 1, 0);
                Cell.SetCellNote(1, row, 0, _rule.Id.ToString());
                for (int c = 1; c <= 5; c++)
                    Cell.SetCellInput(c, row, 0, 5);
            }
            Cell.SetCellString(1, row, 0, _rule.RuleName);
            Cell.SetCellString(2, row, 0, _rule.Remark ?? string.Empty);
            Cell.SetCellString(3, row, 0, _rule.InitNum.ToString());
            Cell.SetCellString(4, row, 0, _rule.State == 0 ? "未使用" : "已使用");
            Cell.SelectRange(1, row, 3, row);
        }
    }
}
