/*
 * Runs an EcellControl as the main form; the process exits when it closes.
 */
using System;
using System.Windows.Forms;

namespace EcellDataBack
{
    static class Program
    {
        /// <summary>
        /// 系统工具入口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new EcellControl());
        }
    }
}
