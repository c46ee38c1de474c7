using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 定义（或修改）写入函数：保存表单时把若干单元格的值写入一个数据表的字段。
    /// 单元格在页面上点选；函数加到当前表单页，并刷新写入函数面板。
    /// </summary>
    public class SetSaveFunDlg : Form
    {
        private TextBox _name = new TextBox();
        private ResourceComboBox _table = new ResourceComboBox();
        private DataGridView _grid = new DataGridView();
        private DataGridViewComboBoxColumn _fieldColumn = new DataGridViewComboBoxColumn();
        private UserFunctionsInfo _funInfo;

        public SetSaveFunDlg()
        {
            this.Text = "写入函数";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 300);
            Label l1 = new Label();
            l1.Text = "函数名称：";
            l1.SetBounds(8, 12, 72, 18);
            _name.SetBounds(84, 8, 328, 21);
            Label l2 = new Label();
            l2.Text = "写入数据表：";
            l2.SetBounds(8, 42, 76, 18);
            _table.SetBounds(84, 38, 328, 24);
            _table.RefUIBuilder = SetSaveFunRefUIBuilder.S_Instance;
            _table.AfterDropDown += delegate { fillFields((Guid)_table.SelectValue); };
            _fieldColumn.HeaderText = "字段";
            _fieldColumn.DisplayMember = "Name";
            _fieldColumn.ValueMember = "Id";
            _grid.Columns.Add(_fieldColumn);
            _grid.Columns.Add("cell", "单元格");
            _grid.Columns[1].ReadOnly = true;
            _grid.SetBounds(8, 70, 404, 188);
            Button ok = new Button();
            ok.Text = "确定";
            ok.SetBounds(256, 268, 75, 23);
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.SetBounds(337, 268, 75, 23);
            cancel.Click += delegate { this.Close(); };
            this.Controls.AddRange(new Control[] { l1, _name, l2, _table, _grid, ok, cancel });
        }

        public DragListBox DragListBox { get; set; }
        public SaveFunConrolPanel SaveFunConrolPanel { get; set; }

        /// <summary>
        /// 要修改的函数；新建时为null
        /// </summary>
        public UserFunctionsInfo FunInfo
        {
            get { return _funInfo; }
            set
            {
                _funInfo = value;
                _name.Text = value.Name;
                _table.SelectValue = value.SourceId;
                fillFields(value.SourceId);
                BillOfDocumentView page = MainForm.Instance.ActivePage() as BillOfDocumentView;
                if (page == null)
                    return;
                UserFunInfo info = page.GetUserFunByFunID(value.Id);
                foreach (FunFieldInfo f in info.FunFieldList)
                {
                    FunParameterInfo p = info.FunParamList.FirstOrDefault(x => x.Id == f.ParamId);
                    int col = 0, row = 0, sheet = 0;
                    string cell = p != null && page.BillCell.CellControl.GetCellVar(p.Name, ref col, ref row, ref sheet) ? PickerHelp.S_Instance.ColRowToRefStr(col, row, false, false) : string.Empty;
                    _grid.Rows.Add(f.FieldId, cell);
                }
            }
        }

        private void fillFields(Guid tableId)
        {
            _fieldColumn.DataSource = ServerHelper.Instance.BillServer.GetListByTableId(tableId);
        }

        /// <summary>
        /// 点选的单元格填入当前行
        /// </summary>
        public void cellPickerEvent(object obj, CellPickerEventArgs e)
        {
            DataGridViewRow row = _grid.CurrentRow ?? _grid.Rows[_grid.Rows.Add()];
            if (row.IsNewRow)
                row = _grid.Rows[_grid.Rows.Add()];
            row.Cells[1].Value = PickerHelp.S_Instance.ColRowToRefStr(e.BeginCol, e.BeginRow, false, false);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            BillOfDocumentView page = MainForm.Instance.ActivePage() as BillOfDocumentView;
            string name = _name.Text.Trim();
            if (page == null || name.Length == 0 || DBRestrictInput.Singleton.Illegal(name) || page.IsExistInSameForm(name, _funInfo == null ? Guid.Empty : _funInfo.Id))
            {
                RadUIUtility.S_WarningMessageBox(this, "函数名称为空、不合法或已经存在。");
                return;
            }
            if (_table.SelectValue == null)
            {
                RadUIUtility.S_WarningMessageBox(this, "请选择写入的数据表。");
                return;
            }
            UserFunInfo info = new UserFunInfo();
            UserFunctionsInfo fun = ServerHelper.Instance.BillServer.InitUserFun(_funInfo == null ? Guid.NewGuid() : _funInfo.Id);
            fun.Name = name;
            fun.FormId = page.BillCell.FormID;
            fun.Source = 0;
            fun.SourceId = (Guid)_table.SelectValue;
            fun.IsQuery = 1;
            fun.SaveOper = 1;
            info.UserFunList.Add(fun);
            foreach (DataGridViewRow row in _grid.Rows)
            {
                int col, r;
                bool a, b;
                if (row.IsNewRow || row.Cells[0].Value == null || !PickerHelp.S_Instance.RefStrToColRow(Convert.ToString(row.Cells[1].Value), out col, out r, out a, out b))
                    continue;
                string var = page.BillCell.FindVar("Fun_", col, r);
                if (string.IsNullOrEmpty(var))
                {
                    var = UserDefineFun2.ParamCellVar();
                    page.BillCell.CellControl.DefineCellVar(var, col, r, 0);
                }
                FunParameterInfo p = new FunParameterInfo { Id = Guid.NewGuid(), FunId = fun.Id, Name = var, IsReturn = 0, ParamType = 0, OrderNo = (short)info.FunParamList.Count };
                info.FunParamList.Add(p);
                info.FunFieldList.Add(new FunFieldInfo { Id = Guid.NewGuid(), FunId = fun.Id, FieldId = (Guid)row.Cells[0].Value, SourceId = fun.SourceId, Source = 0, Operate = 0, ParamId = p.Id });
            }
            if (_funInfo != null)
                page.DelteByFunId(_funInfo.Id);
            page.AddOneFun(info);
            _funInfo = fun;
            if (SaveFunConrolPanel != null)
                SaveFunConrolPanel.BindSaveFun();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
