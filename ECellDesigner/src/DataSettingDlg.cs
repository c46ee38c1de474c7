/*
 * Edits a report field's alias and, for statistic fields, its aggregate format string. The combo's
 * index matches the row in s_totals, and Total converts between the index and the format string.
 * In non-statistic mode the combo is disabled, and Total returns whatever was assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ECellDesigner
{
    /// <summary>
    /// 报表字段的设置：别名（空时用源字段名），统计字段还可选统计方式（Total为格式串，如“SUM({0})”）
    /// </summary>
    public class DataSettingDlg : Form
    {
        /// <summary>
        /// Each row is a display text and a format string whose {0} takes the field. Index 0 means
        /// no aggregation.
        /// </summary>
        private static readonly string[][] s_totals =
        {
            new[] { "不统计", "{0}" }, new[] { "求和", "SUM({0})" }, new[] { "计数", "COUNT({0})" },
            new[] { "平均值", "AVG({0})" }, new[] { "最大值", "MAX({0})" }, new[] { "最小值", "MIN({0})" }
        };
        private Label _src = new Label();
        private TextBox _alias = new TextBox();
        private ComboBox _total = new ComboBox();
        private bool _statistic;
        private string _totalValue;

        public DataSettingDlg() : this(false)
        {
        }

        /// <summary>
        /// statistic为true时是统计字段，可以选统计方式
        /// </summary>
        public DataSettingDlg(bool statistic)
        {
            _statistic = statistic;
            this.Text = "字段设置";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 128);
            Label l1 = new Label(); l1.Text = "源字段："; l1.SetBounds(8, 12, 64, 18);
            Label l2 = new Label(); l2.Text = "别名："; l2.SetBounds(8, 40, 64, 18);
            Label l3 = new Label(); l3.Text = "统计方式："; l3.SetBounds(8, 68, 64, 18);
            _src.SetBounds(76, 12, 216, 18);
            _alias.SetBounds(76, 36, 216, 21);
            _total.SetBounds(76, 64, 216, 21);
            _total.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (string[] t in s_totals)
                _total.Items.Add(t[0]);
            _total.SelectedIndex = 0;
            // Non-statistic fields cannot change the aggregate.
            _total.Enabled = statistic;
            // OK only sets DialogResult; no input is checked.
            Button ok = new Button(); ok.Text = "确定"; ok.SetBounds(136, 96, 75, 23); ok.DialogResult = DialogResult.OK;
            Button cancel = new Button(); cancel.Text = "取消"; cancel.SetBounds(217, 96, 75, 23); cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { l1, l2, l3, _src, _alias, _total, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        /// <summary>
        /// 简单设置：只有别名和统计方式
        /// </summary>
        public bool Simple { get; set; }
        public Guid TableMapID { get; set; }

        public string SrcName
        {
            get { return _src.Text; }
            set { _src.Text = value; }
        }

        public string Alias
        {
            // The alias is trimmed, so an alias of only spaces reads as empty.
            get { return _alias.Text.Trim(); }
            set { _alias.Text = value; }
        }

        public string Total
        {
            // Example: in statistic mode, selecting "求和" returns "SUM({0})"; in non-statistic mode
            // the assigned value comes back unchanged.
            get { return _statistic ? s_totals[_total.SelectedIndex][1] : _totalValue; }
            set
            {
                _totalValue = value;
                // An unknown or null format selects index 0, so in statistic mode reading Total
                // then gives "{0}".
                int i = Array.FindIndex(s_totals, t => t[1] == value);
                _total.SelectedIndex = i < 0 ? 0 : i;
            }
        }
    }
}
