/*
 * Starts the application. If a process id is passed as the first argument, that process is killed
 * first. Without arguments, a second running instance is refused. The code writes a sample image
 * next to the application if it is missing, then shows the login dialog and runs MainForm only
 * after a successful login. One ProgressHelper is shared across both stages, set to the 0-20 range
 * during login and 20-100 for the main form.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using PELRILOR.Server;

namespace ECellDesigner
{
    static class Program
    {

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="message">日志内容</param>
        public static void S_Log2Text(string message)
        {
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                int pid = 0;
                // A non-numeric argument, or an id with no running process, throws here, and the
                // empty catch lets startup continue.
                try
                {
                    pid = Int32.Parse(args[0]);
                    Process proc = Process.GetProcessById(pid);
                    proc.Kill();
                }
                catch
                {
                }
            }

            // When an argument is given the check is skipped, so a relaunch that passes the old
            // process id is not blocked by that process.
            if (s_CheckInstance() && args.Length == 0)
            {
                RadUIUtility.S_ShowMessageBox("该系统已经在运行中。", "提示");
                return;
            }

            string sImage = ServerHelper.S_AppPath + "image_sample.jpg";
            if (!System.IO.File.Exists(sImage))
            {
                ECellDesigner.Properties.Resources.image_sample.Save(sImage);
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ProgressHelper ph = new ProgressHelper();
            ph.SetBound(0, 20);

            if (!s_Login(ph))
            {
                return;
            }

            ph.SetBound(20, 100);

            Application.Run(new MainForm(ph));
        }

        /// <summary>
        /// 打开登录页面
        /// </summary>
        /// <returns></returns>
        private static bool s_Login(ProgressHelper ph)
        {
            LoginDlg dlg = new LoginDlg(ph);
            dlg.ShowInTaskbar = true;
            // Any result other than OK, including closing the dialog, makes Main return without
            // starting the main form.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查应用程序是否已经被运行
        /// </summary>
        /// <returns>true－运行；false－未运行</returns>
        private static bool s_CheckInstance()
        {
            string strProcessName = Process.GetCurrentProcess().ProcessName;
            Process[] processes = Process.GetProcessesByName(strProcessName);
            // The returned array includes the current process, so an upper bound above 0 means at
            // least two processes share this name; for example, two matches give bound 1 and true.
            return processes.GetUpperBound(0) > 0;
        }

        private static void s_RegisterListenChannel()
        {
        }
    }
}
