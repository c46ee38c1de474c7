/*
 * Lets the user pick the two fields that join two tables of a view, and the join kind. SetLeft and
 * SetRight fill each side from one data source's field list and preselect a field by its Id.
 * LeftId, RightId and LinkType are read after the dialog returns OK. Each item keeps the field Id
 * as a string and shows a label formatted with the alias list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 视图中两张表的连接属性：左右两边各选一个字段，以及连接方式（箭头类型0、1、2）
    /// </summary>
    public class LinkPropertyDlg : Form
    {
        /// <summary>
        /// Field lists keyed by data source Id; fill uses them to populate either side.
        /// </summary>
        private Dictionary<string, List<FieldMapInfo>> _tables;
        private Dictionary<Guid, FieldMapInfo> _aliasList;
        private ComboBox _left = new ComboBox();
        private ComboBox _right = new ComboBox();
        private ComboBox _type = new ComboBox();

        public LinkPropertyDlg(Dictionary<string, List<FieldMapInfo>> tables, Dictionary<Guid, FieldMapInfo> aliasList)
        {
            _tables = tables;
            _aliasList = aliasList;
            this.Text = "连接属性";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 120);
            _left.DropDownStyle = _right.DropDownStyle = _type.DropDownStyle = ComboBoxStyle.DropDownList;
            _left.SetBounds(8, 8, 190, 21);
            _right.SetBounds(222, 8, 190, 21);
            _type.SetBounds(8, 44, 404, 21);
            _type.Items.AddRange(new object[] { "内连接：两边都有的记录", "左连接：包括左边的所有记录", "右连接：包括右边的所有记录" });
            _type.SelectedIndex = 0;
            Label eq = new Label();
            eq.Text = "=";
            eq.SetBounds(204, 11, 14, 18);
            Button ok = new Button();
            ok.Text = "确定";
            ok.SetBounds(256, 88, 75, 23);
            ok.Click += delegate
            {
                // OK returns a result only when both sides are chosen. LeftId and RightId rely on
                // this, since they cast the selected item without a null check.
                if (_left.SelectedItem == null || _right.SelectedItem == null)
                    RadUIUtility.S_WarningMessageBox(this, "请选择连接的两个字段。");
                else
                    this.DialogResult = DialogResult.OK;
            };
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.SetBounds(337, 88, 75, 23);
            cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { _left, eq, _right, _type, ok, cancel });
            this.CancelButton = cancel;
        }

        /// <summary>
        /// 连接线的箭头类型
        /// </summary>
        public int LinkType
        {
            // The value is the index in the join-kind list: 0 inner, 1 left, 2 right, in the order
            // the items were added.
            get { return _type.SelectedIndex; }
            // Out-of-range values fall back to 0, so 5 or -1 selects the first kind.
            set { _type.SelectedIndex = value >= 0 && value < _type.Items.Count ? value : 0; }
        }

        public void SetLeft(string dataSourceId, string fieldId)
        {
            fill(_left, dataSourceId, fieldId);
        }

        public void SetRight(string dataSourceId, string fieldId)
        {
            fill(_right, dataSourceId, fieldId);
        }

        /// <summary>
        /// 左边选中的字段Id
        /// </summary>
        public string LeftId
        {
            get { return ((Item)_left.SelectedItem).Id; }
        }

        public string RightId
        {
            get { return ((Item)_right.SelectedItem).Id; }
        }

        /// <summary>
        /// ToString supplies the combo box text, while Id is kept for the caller.
        /// </summary>
        class Item
        {
            public string Id, Text;
            public override string ToString() { return Text; }
        }

        private void fill(ComboBox cb, string dataSourceId, string fieldId)
        {
            // The list is emptied first. A null or unknown data source leaves that side empty,
            // with nothing selected.
            cb.Items.Clear();
            List<FieldMapInfo> fields;
            if (dataSourceId == null || !_tables.TryGetValue(dataSourceId, out fields))
                return;
            foreach (FieldMapInfo f in fields)
            {
                int i = cb.Items.Add(new Item { Id = f.Id.ToString(), Text = RDVView.S_FormatLabelText(f, _aliasList) });
                // Ids are compared in Guid string form. When no field matches fieldId, nothing is
                // selected.
                if (f.Id.ToString() == fieldId)
                    cb.SelectedIndex = i;
            }
        }
    }
}
