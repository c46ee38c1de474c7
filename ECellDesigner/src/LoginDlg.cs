/*
 * Logs the designer in. The OK handler requires a user name, stores the id and the value
 * SecurityUtil.MD5Encrypt returns for the trimmed password on ServerHelper.Instance, and calls the
 * system service. On success it records the activation state, refreshes the current user id and
 * closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELRILOR.Common;
using PELRILOR.SysManager;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    /// <summary>
    /// 登录对话框：用户名和密码经系统平台服务登录（服务端校验密码和授权），成功后关闭并返回OK
    /// </summary>
    public class LoginDlg : OcxForm
    {
        private static log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(LoginDlg));
        /// <summary>
        /// Supplied by the caller; progress is reported on it before and after the login call.
        /// </summary>
        private ProgressHelper _ph;
        private RadLabel userLabel = new RadLabel();
        private RadLabel passwordLabel = new RadLabel();
        private RadTextBox userTextBox = new RadTextBox();
        private RadTextBox passwordTextBox = new RadTextBox();
        private RadButton okButton = new RadButton();
        private RadButton cancelButton = new RadButton();

        public LoginDlg(ProgressHelper ph)
        {
            _ph = ph;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.userLabel.Text = "用户名：";
            this.userLabel.Location = new Point(30, 30);
            this.userLabel.Size = new Size(70, 20);
            this.userTextBox.Location = new Point(100, 28);
            this.userTextBox.Size = new Size(180, 20);
            this.userTextBox.TabIndex = 0;
            this.passwordLabel.Text = "密  码：";
            this.passwordLabel.Location = new Point(30, 65);
            this.passwordLabel.Size = new Size(70, 20);
            this.passwordTextBox.Location = new Point(100, 63);
            this.passwordTextBox.Size = new Size(180, 20);
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.TabIndex = 1;
            this.okButton.Text = "登录";
            this.okButton.Location = new Point(110, 105);
            this.okButton.Size = new Size(75, 24);
            this.okButton.TabIndex = 2;
            this.okButton.Click += new EventHandler(okButton_Click);
            this.cancelButton.Text = "取消";
            this.cancelButton.Location = new Point(205, 105);
            this.cancelButton.Size = new Size(75, 24);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(320, 150);
            this.Controls.AddRange(new Control[] { userLabel, userTextBox, passwordLabel, passwordTextBox, okButton, cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录E-Cell设计器";
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string loginId = userTextBox.Text.Trim();
            // An empty name is rejected before any service call.
            if (loginId.Length == 0)
            {
                RadUIUtility.S_ShowMessageBox(this, "请输入用户名。");
                userTextBox.Focus();
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                _ph.Progress("登录", 0);
                // 密码同运行端一样以MD5摘要传给服务端
                ServerHelper.Instance.LoginId = loginId;
                ServerHelper.Instance.PassWord = SecurityUtil.MD5Encrypt(passwordTextBox.Text.Trim());
                LoginState state = ServerHelper.Instance.ECellSystem.Loginning(ServerHelper.Instance.LoginId, ServerHelper.Instance.PassWord);
                // The returned state is tested as a boolean. On failure its Message is logged and
                // shown, LoginId is reset to null, and the dialog stays open.
                if (!state)
                {
                    s_log.InfoFormat("登录失败：{0}", state.Message);
                    ServerHelper.Instance.LoginId = null;
                    RadUIUtility.S_ErrorMessageBox(this, "登录失败！" + state.Message);
                    return;
                }
                ServerHelper.Instance.IsActivation = state.IsActived;
                ServerHelper.Instance.UpdataCurrentUserId();
                _ph.Progress("登录", 100);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ee)
            {
                // Any exception from the service resets LoginId the same way and keeps the dialog
                // open.
                s_log.Error("登录", ee);
                ServerHelper.Instance.LoginId = null;
                RadUIUtility.S_ErrorMessageBox(this, ee.Message, "远程连接错误");
            }
            finally
            {
                // Runs on every path, including the early return after a failed login.
                Cursor = Cursors.Default;
            }
        }
    }
}
