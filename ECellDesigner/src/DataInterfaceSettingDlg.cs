/*
 * Edits a DataSourceInfo in one reused dialog. Singleton rebuilds the form only when none exists
 * or the old one is disposed, then reloads every field from the given object. OK checks the
 * required fields and writes all values back into that same object, while Cancel leaves the object
 * unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 数据接口（外部数据源）的连接设置：直接修改传入的DataSourceInfo（确定时）
    /// </summary>
    public class DataInterfaceSettingDlg : Form
    {
        /// <summary>
        /// Shared by every caller, so each Singleton call replaces the object being edited.
        /// </summary>
        private static DataInterfaceSettingDlg s_instance;
        private DataSourceInfo _dsi;
        private TextBox _name = new TextBox();
        private ComboBox _dbType = new ComboBox();
        private TextBox _server = new TextBox();
        private NumericUpDown _port = new NumericUpDown();
        private TextBox _db = new TextBox();
        private CheckBox _isWin = new CheckBox();
        private TextBox _login = new TextBox();
        private TextBox _pwd = new TextBox();

        public static DataInterfaceSettingDlg Singleton(DataSourceInfo dsi)
        {
            if (s_instance == null || s_instance.IsDisposed)
                s_instance = new DataInterfaceSettingDlg();
            s_instance.init(dsi);
            return s_instance;
        }

        private DataInterfaceSettingDlg()
        {
            this.Text = "数据接口设置";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(340, 268);
            // Labels and inputs pair by index; the empty label belongs to the checkbox row.
            string[] labels = { "名称：", "数据库类型：", "服务器：", "端口：", "数据库：", "", "登录名：", "密码：" };
            Control[] inputs = { _name, _dbType, _server, _port, _db, _isWin, _login, _pwd };
            for (int i = 0; i < labels.Length; i++)
            {
                Label l = new Label();
                l.Text = labels[i];
                l.SetBounds(8, 12 + i * 28, 84, 18);
                // Rows are 28 pixels apart, so the server row (index 2) sits at y = 64, the same
                // as the pick button.
                inputs[i].SetBounds(96, 8 + i * 28, 236, 21);
                this.Controls.Add(l);
                this.Controls.Add(inputs[i]);
            }
            // The server box is narrowed so the "..." button fits beside it.
            _server.Width = 206;
            Button pick = new Button();
            pick.Text = "...";
            pick.SetBounds(306, 64, 26, 21);
            pick.Click += delegate
            {
                DBServerListDlg dlg = DBServerListDlg.Singleton;
                if (dlg.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(dlg.Sel))
                    _server.Text = dlg.Sel;
            };
            _dbType.DropDownStyle = ComboBoxStyle.DropDownList;
            // The combo lists enum names in declaration order, the same order that Enum.GetValues
            // returns.
            _dbType.Items.AddRange(Enum.GetNames(typeof(DataBaseType)));
            _port.Maximum = 65535;
            _isWin.Text = "Windows身份验证";
            // Windows authentication disables the login and password boxes; their text is still
            // saved on OK.
            _isWin.CheckedChanged += delegate { _login.Enabled = _pwd.Enabled = !_isWin.Checked; };
            _pwd.UseSystemPasswordChar = true;
            Button ok = new Button(); ok.Text = "确定"; ok.SetBounds(176, 236, 75, 23); ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button(); cancel.Text = "取消"; cancel.SetBounds(257, 236, 75, 23); cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { pick, ok, cancel });
            this.CancelButton = cancel;
        }

        private void init(DataSourceInfo dsi)
        {
            _dsi = dsi;
            _name.Text = dsi.DsName;
            // The stored number is mapped to its position among the enum values. A number that
            // matches no member gives -1, which becomes the first entry.
            _dbType.SelectedIndex = Math.Max(0, Array.IndexOf(Enum.GetValues(typeof(DataBaseType)), (DataBaseType)dsi.DbType));
            _server.Text = dsi.Server;
            // NumericUpDown throws if Value is outside its range, so the port is clamped to
            // 0..65535 first.
            _port.Value = Math.Min(65535, Math.Max(0, dsi.Port));
            _db.Text = dsi.Db;
            _isWin.Checked = dsi.IsWin == 1;
            _login.Text = dsi.Loginid;
            _pwd.Text = dsi.LoginPwd;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // Only name, server and database are required, and they are trimmed; login and
            // password may be empty.
            if (_name.Text.Trim().Length == 0 || _server.Text.Trim().Length == 0 || _db.Text.Trim().Length == 0)
            {
                RadUIUtility.S_WarningMessageBox(this, "名称、服务器和数据库不能为空。");
                return;
            }
            _dsi.DsName = _name.Text.Trim();
            // The selected name is parsed back to the enum and stored as its short value.
            _dsi.DbType = (short)(DataBaseType)Enum.Parse(typeof(DataBaseType), (string)_dbType.SelectedItem);
            _dsi.Server = _server.Text.Trim();
            _dsi.Port = (int)_port.Value;
            _dsi.Db = _db.Text.Trim();
            _dsi.IsWin = (short)(_isWin.Checked ? 1 : 0);
            // Login and password are stored untrimmed, unlike the other text fields.
            _dsi.Loginid = _login.Text;
            _dsi.LoginPwd = _pwd.Text;
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
