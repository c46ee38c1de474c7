/*
 * Opens a page from the help folder beside the application when a dialog's help button is pressed.
 * Cancelable event args are cancelled first, and a missing file gives a warning naming its full
 * path instead of opening help.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ECellDesigner
{
    /// <summary>
    /// 对话框标题栏“?”按钮：打开程序目录下help中的帮助页
    /// </summary>
    public static class ECellHelper
    {
        public static void SetHelp(IntPtr handle, string page, EventArgs e)
        {
            CancelEventArgs ce = e as CancelEventArgs;
            if (ce != null)
                ce.Cancel = true;
            string file = Path.Combine(Path.Combine(ServerHelper.S_AppPath, "help"), page);
            if (!File.Exists(file))
            {
                RadUIUtility.S_WarningMessageBox(Control.FromHandle(handle), "找不到帮助文件：" + file);
                return;
            }
            Help.ShowHelp(Control.FromHandle(handle), file);
        }
    }
}
