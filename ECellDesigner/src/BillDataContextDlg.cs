/*
 * Lets the user edit a list of conditions in a grid, one row each with a data item, a comparison,
 * a value kind and a value. The caller sets BillView first, which fills the data item choices, and
 * then sets Context, which fills the rows. On OK a new DataContext is built from the rows and
 * replaces _context. On Cancel the dialog closes and _context keeps the object that was passed in.
 * The value kind is stored in ValidateType as its position in s_types, written as a string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ECellDesigner
{
    /// <summary>
    /// 编辑数据范围：每行一个条件（表单的数据项、比较、值的种类、值）。编辑的是副本，确定后由Context取回。
    /// </summary>
    public class BillDataContextDlg : Form
    {
        /// <summary>
        /// The order of this array matters, because ValidateType holds the position of an entry, so
        /// "0", "1" and "2" stand for these three entries in this order.
        /// </summary>
        private static readonly string[] s_types = { "常量", "环境函数", "用户函数" };
        private DataGridView _grid = new DataGridView();
        /// <summary>
        /// ValueMember is "Id", so a cell in this column holds the data item's Guid while its Name
        /// is shown; ok_Click casts that value straight to Guid.
        /// </summary>
        private DataGridViewComboBoxColumn _field = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn _exp = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn _type = new DataGridViewComboBoxColumn();
        private DataContext _context;

        public BillDataContextDlg()
        {
            this.Text = "数据范围";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(480, 260);
            _field.HeaderText = "数据项";
            _field.DisplayMember = "Name";
            _field.ValueMember = "Id";
            _exp.HeaderText = "比较";
            _exp.Items.AddRange("等于", "大于", "小于");
            _type.HeaderText = "值的种类";
            _type.Items.AddRange(s_types);
            _grid.Columns.AddRange(_field, _exp, _type);
            // The fourth column is a plain text column, and ok_Click reads its value with
            // Convert.ToString.
            _grid.Columns.Add("value", "值");
            _grid.SetBounds(8, 8, 464, 212);
            Button ok = new Button(); ok.Text = "确定"; ok.SetBounds(316, 228, 75, 23); ok.Click += new EventHandler(ok_Click);
            // Only DialogResult is set here, so Cancel closes the dialog without running ok_Click,
            // and _context stays unchanged.
            Button cancel = new Button(); cancel.Text = "取消"; cancel.SetBounds(397, 228, 75, 23); cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { _grid, ok, cancel });
            this.CancelButton = cancel;
        }

        /// <summary>
        /// 可选的数据项来自这个表单的各数据表
        /// </summary>
        public BillOfDocumentView BillView
        {
            set
            {
                // A new list is built, so the form's own DataItems lists are never handed to the
                // grid. The single table's items come first and then each multi table's items.
                // When there is no single table, BillDataTable.Empty adds nothing.
                System.Collections.Generic.List<DataItem> items = new System.Collections.Generic.List<DataItem>(value.SingleDataTable.DataItems);
                foreach (BillDataTable dt in value.MulitDataTable)
                    items.AddRange(dt.DataItems);
                // Set this before Context, so that the data item Guids placed in the rows have
                // matching entries in the combo's source.
                _field.DataSource = items;
            }
        }

        public DataContext Context
        {
            get { return _context; }
            set
            {
                // Context keeps the reference that is passed in and rebuilds every row from its
                // Items. For example, ValidateType "1" becomes s_types[1], which is shown as 环境函数.
                _context = value;
                _grid.Rows.Clear();
                foreach (DataContext.Item i in value.Items)
                    _grid.Rows.Add(i.FieldId, i.Expression, s_types[int.Parse(i.ValidateType)], i.ValidateContext);
            }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being edited, so its value is seen by the loop
            // below.
            _grid.EndEdit();
            DataContext context = new DataContext();
            foreach (DataGridViewRow row in _grid.Rows)
            {
                // The grid's placeholder new row and any row with no data item chosen are skipped,
                // so they never reach the result.
                if (row.IsNewRow || row.Cells[0].Value == null)
                    continue;
                DataContext.Item i = new DataContext.Item();
                i.FieldId = (Guid)row.Cells[0].Value;
                // A row with no comparison chosen is saved as 等于.
                i.Expression = Convert.ToString(row.Cells[1].Value ?? "等于");
                // The text shown is mapped back to its position in s_types. For example, 用户函数
                // gives 2 and is stored as "2". Text that is not in the array gives -1, and
                // Math.Max raises that to 0 (常量).
                i.ValidateType = Math.Max(0, Array.IndexOf(s_types, Convert.ToString(row.Cells[2].Value))).ToString();
                i.ValidateContext = Convert.ToString(row.Cells[3].Value);
                context.Items.Add(i);
            }
            // A new object replaces _context, so the DataContext passed in earlier is never
            // modified.
            _context = context;
            // Setting DialogResult on a modal form closes it, and the caller reads Context
            // afterwards.
            this.DialogResult = DialogResult.OK;
        }
    }
}
