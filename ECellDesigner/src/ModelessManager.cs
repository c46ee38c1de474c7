/*
 * Holds one shared record of the open modeless dialog and the restriction it places on the UI.
 * SetActiveModelessDlg replaces both values, and Clear goes back to no dialog and UIForbid.没有.
 */
using System;
using System.Windows.Forms;

namespace ECellDesigner
{
    /// <summary>
    /// 同一时间只允许一个无模式对话框（函数参数、取数函数、写入函数等）；
    /// 打开期间Forbid说明哪类界面操作被禁止
    /// </summary>
    class ModelessManager
    {
        private static ModelessManager s_instance = new ModelessManager();

        public static ModelessManager S_Singleton
        {
            get { return s_instance; }
        }

        private Form _activeDlg;
        private UIForbid _forbid = UIForbid.没有;

        /// <summary>
        /// 当前的无模式对话框，没有时为null
        /// </summary>
        public Form ActiveDlgHandle
        {
            get { return _activeDlg; }
        }

        public UIForbid Forbid
        {
            get { return _forbid; }
        }

        /// <summary>
        /// Overwrites any earlier dialog without closing it.
        /// </summary>
        public void SetActiveModelessDlg(Form dlg, UIForbid forbid)
        {
            _activeDlg = dlg;
            _forbid = forbid;
        }

        public void Clear()
        {
            _activeDlg = null;
            _forbid = UIForbid.没有;
        }
    }
}
