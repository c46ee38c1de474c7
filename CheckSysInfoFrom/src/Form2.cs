/*
 * Shows this machine's OS, .NET and IIS versions together with the chosen component and site path,
 * then lets the user pick a port for the web site. The constructor loads IISVersion into
 * GetSysInfo's shared statics before the text is built. btnOK_Click writes the accepted port,
 * CheckInfo and, on the IIS7 path, WebID back into those same statics for the caller to read once
 * the dialog returns OK. Site creation is skipped when Component is "设计器".
 */
using System;
using System.Windows.Forms;

namespace CheckSysInfoFrom
{
    /// <summary>
    /// 系统检查（IIS6/7）：显示本机信息，选择网站端口，IIS7时新建ECellWeb站点
    /// </summary>
    public class Form2 : Form
    {
        private Label lblInfo;
        private Label lblPort;
        private TextBox txtPort;
        private Button btnOK;
        private Button btnCancel;

        public Form2()
        {
            InitializeComponent();
            // GetIISVersion must run before the next line reads GetSysInfo.IISVersion.
            GetSysInfo.GetIISVersion();
            lblInfo.Text = "操作系统：" + Environment.OSVersion + "\r\n.NET版本：" + Environment.Version
                + "\r\nIIS版本：" + (GetSysInfo.IISVersion == "" ? "未安装" : GetSysInfo.IISVersion)
                + "\r\n安装组件：" + GetSysInfo.Component + "\r\n站点路径：" + GetSysInfo.Installpath;
            txtPort.Text = GetSysInfo.WebSitePort.ToString();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lblPort = new Label();
            this.txtPort = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblInfo.Location = new System.Drawing.Point(16, 12);
            this.lblInfo.Size = new System.Drawing.Size(360, 96);
            this.lblPort.Location = new System.Drawing.Point(16, 122);
            this.lblPort.Size = new System.Drawing.Size(80, 20);
            this.lblPort.Text = "网站端口：";
            this.txtPort.Name = "txtPort";
            this.txtPort.Location = new System.Drawing.Point(100, 120);
            this.txtPort.Size = new System.Drawing.Size(100, 21);
            this.btnOK.Name = "btnOK";
            this.btnOK.Location = new System.Drawing.Point(200, 160);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Location = new System.Drawing.Point(290, 160);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(390, 200);
            this.Controls.AddRange(new Control[] { lblInfo, lblPort, txtPort, btnOK, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "E-Cell系统检查";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int port;
            // Rejects text that is not an integer and any value outside 1 to 65535, so "0" or
            // "70000" both bring up the message.
            if (!int.TryParse(txtPort.Text.Trim(), out port) || port < 1 || port > 65535)
            {
                MessageBox.Show("请输入正确的端口号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // IIS5、IIS6不用Microsoft.Web.Administration，只选端口
            bool iis7 = GetSysInfo.IISVersion != "5" && GetSysInfo.IISVersion != "6";
            // 端口被其它程序或IIS的其它站点占用
            if (GetSysInfo.PortIsUsed(port) || (iis7 && !ControlIIS7.PortIsOccupy(port)))
            {
                main.S_AddLog(2, "端口" + port + "已被占用");
                MessageBox.Show("端口" + port + "已被占用，请重新输入网站端口！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            GetSysInfo.WebSitePort = port;
            GetSysInfo.CheckInfo = true;
            if (iis7 && GetSysInfo.Component != "设计器")
            {
                int id = ControlIIS7.Addwebseit("ecellweb", GetSysInfo.Installpath, port);
                GetSysInfo.WebID = id.ToString();
                // WebID is stored whatever Addwebseit returns, but only a result of -100 turns
                // CheckInfo back to false.
                GetSysInfo.CheckInfo = id != -100;
            }
            this.DialogResult = DialogResult.OK;
            // Setting DialogResult already closes a modal form; Close is needed only when the form
            // is shown modelessly.
            if (!this.Modal) this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            if (!this.Modal) this.Close();
        }
    }
}
