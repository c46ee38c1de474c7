using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELRILOR.Model;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    /// <summary>
    /// 定义取数函数：从一个数据表（视图）取一个字段，条件为某字段等于一个单元格的值。
    /// 函数加到页面（IUserFun）上；有绑定的编辑框时，把函数调用写入其中。
    /// </summary>
    public class SetAutoNumberDlg : Form
    {
        private IUserFun _iuf;
        private RadTextBoxItem _binding;
        private TextBox _name = new TextBox();
        private ResourceComboBox _source = new ResourceComboBox();
        private ComboBox _return = new ComboBox();
        private ComboBox _condField = new ComboBox();
        private TextBox _condCell = new TextBox();
        private UserFunctionsInfo _funInfo;
        private int _condCol, _condRow;

        public SetAutoNumberDlg(IUserFun iuf) : this(iuf, null)
        {
        }

        public SetAutoNumberDlg(IUserFun iuf, RadTextBoxItem binding)
        {
            _iuf = iuf;
            _binding = binding;
            this.Text = "取数函数";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 200);
            string[] labels = { "函数名称：", "数据来源：", "取数字段：", "条件字段：", "条件单元格：" };
            Control[] inputs = { _name, _source, _return, _condField, _condCell };
            for (int i = 0; i < labels.Length; i++)
            {
                Label l = new Label();
                l.Text = labels[i];
                l.SetBounds(8, 12 + i * 30, 84, 18);
                inputs[i].SetBounds(96, 8 + i * 30, 252, 24);
                this.Controls.Add(l);
                this.Controls.Add(inputs[i]);
            }
            _return.DropDownStyle = _condField.DropDownStyle = ComboBoxStyle.DropDownList;
            _condCell.ReadOnly = true;
            _source.RefUIBuilder = SetAutoNumberRefUIBuilder.S_Instance;
            _source.AfterDropDown += delegate { fillFields(); };
            Button ok = new Button();
            ok.Text = "确定";
            ok.SetBounds(192, 168, 75, 23);
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.SetBounds(273, 168, 75, 23);
            cancel.Click += delegate { this.DialogResult = DialogResult.Cancel; this.Close(); };
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            _name.Text = "取数" + DateTime.Now.ToString("HHmmss");
        }

        /// <summary>
        /// 用于报表时，函数是报表条件函数
        /// </summary>
        public bool IsUsedForReport { get; set; }

        /// <summary>
        /// 确定后新建的函数
        /// </summary>
        public UserFunctionsInfo FunInfo
        {
            get { return _funInfo; }
        }

        class Field
        {
            public FieldMapInfo Info;
            public override string ToString() { return Info.Name; }
        }

        private void fillFields()
        {
            _return.Items.Clear();
            _condField.Items.Clear();
            _condField.Items.Add(string.Empty);
            foreach (FieldMapInfo f in ServerHelper.Instance.BillServer.GetListWithCalculate((Guid)_source.SelectValue))
            {
                _return.Items.Add(new Field { Info = f });
                _condField.Items.Add(new Field { Info = f });
            }
        }

        /// <summary>
        /// 在页面上点选条件单元格
        /// </summary>
        public void cellPickerEvent(object obj, CellPickerEventArgs e)
        {
            _condCol = e.BeginCol;
            _condRow = e.BeginRow;
            _condCell.Text = PickerHelp.S_Instance.ColRowToRefStr(_condCol, _condRow, false, false);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            string name = _name.Text.Trim();
            if (name.Length == 0 || DBRestrictInput.Singleton.Illegal(name) || _iuf.IsExistInSameForm(name, Guid.Empty))
            {
                RadUIUtility.S_WarningMessageBox(this, "函数名称为空、不合法或已经存在。");
                return;
            }
            Field ret = _return.SelectedItem as Field;
            if (ret == null)
            {
                RadUIUtility.S_WarningMessageBox(this, "请选择数据来源和取数字段。");
                return;
            }
            UserFunInfo info = new UserFunInfo();
            _funInfo = ServerHelper.Instance.BillServer.InitUserFun(Guid.NewGuid());
            _funInfo.Name = name;
            _funInfo.Source = 0;
            _funInfo.SourceId = (Guid)_source.SelectValue;
            _funInfo.IsQuery = (short)(IsUsedForReport ? FilterConditionEnumInfo.Report : 0);
            _funInfo.FillType = 0;
            info.UserFunList.Add(_funInfo);
            info.FunParamList.Add(new FunParameterInfo { Id = Guid.NewGuid(), FunId = _funInfo.Id, IsReturn = 1, Name = "fanhui", ParamType = 1, ParamValue = ret.Info.Id.ToString() });
            string call = name + "(";
            Field cond = _condField.SelectedItem as Field;
            CellBasePage page = MainForm.Instance.ActivePage() as CellBasePage;
            if (cond != null && _condCell.Text.Length > 0 && page != null)
            {
                string var = page.BillCell.FindVar("Fun_", _condCol, _condRow);
                if (string.IsNullOrEmpty(var))
                {
                    var = UserDefineFun2.ParamCellVar();
                    page.BillCell.CellControl.DefineCellVar(var, _condCol, _condRow, 0);
                }
                FunParameterInfo p = new FunParameterInfo { Id = Guid.NewGuid(), FunId = _funInfo.Id, IsReturn = 0, Name = var, ParamType = 0, OrderNo = 0 };
                info.FunParamList.Add(p);
                info.FunFilterList.Add(new FunFilterInfo { Id = Guid.NewGuid(), FunId = _funInfo.Id, Fieldid = cond.Info.Id, Operate = 0, ParamId = p.Id });
                call += _condCell.Text;
            }
            call += ")";
            UserFunInfo all = _iuf.UserFunInfo;
            all.UserFunList.AddRange(info.UserFunList);
            all.FunParamList.AddRange(info.FunParamList);
            all.FunFilterList.AddRange(info.FunFilterList);
            if (page != null)
                page.BillCell.CellControl.DefineFunctions("'取数函数' any " + name + "(" + (call.EndsWith("()") ? "" : "cell") + ")");
            if (_binding != null)
                _binding.Text = "=" + call;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
