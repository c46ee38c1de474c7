/*
 * Modal wait dialog for importing a trial-extension package. Once the dialog is on screen, it
 * passes the file's bytes to EcellControl._register.ImportTryout together with this machine's
 * first disk ID and MAC, and stores the returned count in AddTimes. The caller reads DialogResult
 * to learn the outcome.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PELRILOR.Common;

namespace EcellDataBack
{
    /// <summary>
    /// 导入试用延长升级包时的等待窗口：显示后导入升级包，AddTimes 为增加的试用次数
    /// </summary>
    public class WaitTryOutDlg : Form
    {
        private string _fileName;

        public WaitTryOutDlg(string fileName)
        {
            _fileName = fileName;
            this.Text = "ECell试用延长";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // Without a close box, the dialog can only end by the DialogResult set in
            // WaitTryOutDlg_Shown.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new System.Drawing.Size(300, 60);
            this.Controls.Add(new Label() { Text = "正在导入试用延长升级包，请稍候……", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            this.Shown += new EventHandler(WaitTryOutDlg_Shown);
        }

        /// <summary>
        /// 增加的试用次数
        /// </summary>
        public int AddTimes { get; private set; }

        private void WaitTryOutDlg_Shown(object sender, EventArgs e)
        {
            // Lets the label paint before the import blocks the UI thread.
            Application.DoEvents();
            try
            {
                AddTimes = EcellControl._register.ImportTryout(LocalManchineUtil.getFirstDiskID(), LocalManchineUtil.GetCustomerMac(), File.ReadAllBytes(_fileName));
                // Setting DialogResult on a modal form closes it.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                // Any exception, such as an unreadable file or a rejected package, ends the dialog
                // with Abort and leaves AddTimes at 0.
                this.DialogResult = DialogResult.Abort;
            }
        }
    }
}
