/*
 * Message-box and combo-box helpers for the designer's forms. Each message overload fills in what
 * the caller leaves out, using MainForm.Instance as owner and "E-Cell设计器" as title, and ends in a
 * single MessageBox.Show call. The plain, error and warning variants differ only in buttons and
 * icon. The lookup helpers scan a Telerik combo box's Items in order and return the zero-based
 * position of the first match, or -1.
 */
using Telerik.WinControls.UI;
using System.Windows.Forms;
using Telerik.WinControls;
namespace ECellDesigner
{
    class RadUIUtility
    {
        #region "消息函数"

        /// <summary>
        /// 弹出消息框
        /// </summary>
        /// <param name="str">显示内容</param>
        /// <returns></returns>
        public static DialogResult S_ShowMessageBox(string str)
        {
            return S_ShowMessageBox(MainForm.Instance, str);
        }

        /// <summary>
        /// 弹出消息框
        /// </summary>
        /// <param name="owner">父窗口</param>
        /// <param name="str">显示内容</param>
        /// <returns></returns>
        public static DialogResult S_ShowMessageBox(System.Windows.Forms.IWin32Window owner, string str)
        {
            return S_ShowMessageBox(owner, str, "E-Cell设计器");
        }

        /// <summary>
        /// 弹出消息框
        /// </summary>
        /// <param name="str">显示内容</param>
        /// <param name="title">标题</param>
        /// <returns></returns>
        public static DialogResult S_ShowMessageBox(string str, string title)
        {
            return S_ShowMessageBox(MainForm.Instance, str, title);
        }

        /// <summary>
        /// 弹出消息框
        /// </summary>
        /// <param name="owner">父窗口</param>
        /// <param name="str">显示内容</param>
        /// <param name="title">标题</param>
        /// <returns></returns>
        public static DialogResult S_ShowMessageBox(System.Windows.Forms.IWin32Window owner, string str, string title)
        {
            // No buttons or icon are passed, so the box shows a single OK button and the result is
            // normally DialogResult.OK.
            return System.Windows.Forms.MessageBox.Show(owner, str, title);
        }


        #region "Error"

        /// <summary>
        /// 弹出错误消息
        /// </summary>
        /// <param name="str">显示内容</param>
        /// <returns></returns>
        public static DialogResult S_ErrorMessageBox(string str)
        {
            return S_ErrorMessageBox(MainForm.Instance, str, "E-Cell设计器");
        }

        /// <summary>
        /// 弹出错误消息
        /// </summary>
        /// <param name="title">标题栏</param>
        /// <param name="str">显示内容</param>
        /// <returns></returns>
        public static DialogResult S_ErrorMessageBox(string str, string title)
        {
            return S_ErrorMessageBox(MainForm.Instance, str, title);
        }

        /// <summary>
        /// 弹出错误消息
        /// </summary>
        /// <param name="owner">父窗口</param>
        /// <param name="str">显示内容</param>
        /// <returns></returns>
        public static DialogResult S_ErrorMessageBox(System.Windows.Forms.IWin32Window owner, string str)
        {
            return S_ErrorMessageBox(owner, str, "E-Cell设计器");
        }

        /// <summary>
        /// 弹出错误消息
        /// </summary>
        /// <param name="title">标题栏</param>
        /// <param name="owner">父窗口</param>
        /// <param name="str">显示内容</param>
        /// <returns></returns>
        public static DialogResult S_ErrorMessageBox(System.Windows.Forms.IWin32Window owner, string str, string title)
        {
            // Error boxes add an explicit OK button and the error icon; the title still comes from
            // the caller or the default.
            return System.Windows.Forms.MessageBox.Show(owner, str, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        #endregion

        #region "warning"

        public static DialogResult S_WarningMessageBox(string str)
        {
            return S_WarningMessageBox(MainForm.Instance, str, "E-Cell设计器");
        }
        public static DialogResult S_WarningMessageBox(string str, string title)
        {
            return S_WarningMessageBox(MainForm.Instance, str, title);
        }
        public static DialogResult S_WarningMessageBox(System.Windows.Forms.IWin32Window owner, string str)
        {
            // This two-argument form calls MessageBox directly with the default title instead of
            // chaining to the four-argument overload, so any change to warning styling has to be
            // made in both places.
            return System.Windows.Forms.MessageBox.Show(owner, str, "E-Cell设计器", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        public static DialogResult S_WarningMessageBox(System.Windows.Forms.IWin32Window owner, string str, string title)
        {
            return System.Windows.Forms.MessageBox.Show(owner, str, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion

        #endregion

        #region "辅助函数"

        /// <summary>
        /// 取得下拉列表控件中指定内容项的索引
        /// </summary>
        /// <param name="comboBox">下拉列表控件</param>
        /// <param name="str">内容显示文本</param>
        /// <returns>索引</returns>
        public static int S_FindComboBoxItem(RadComboBox comboBox, string str)
        {

            // The counter follows each item's position as the loop goes; for items "A", "B", "C"
            // and str "B", the second pass returns 1. Comparison uses string ==, so it is ordinal
            // and case-sensitive, and duplicate texts resolve to the first one. An empty Items
            // collection returns -1.
            int nFindIndex = 0;
            foreach (Telerik.WinControls.RadItem item in comboBox.Items)
            {
                if (item.Text == str)
                {
                    return nFindIndex;
                }
                else
                {
                    nFindIndex++;
                }
            }
            return -1;
        }

        public static int S_FindComboBoxItem(RadComboBoxElement comboBox, string str)
        {

            // Same scan as the RadComboBox overload, for callers that hold the element rather than
            // the control.
            int nFindIndex = 0;
            foreach (Telerik.WinControls.RadItem item in comboBox.Items)
            {
                if (item.Text == str)
                {
                    return nFindIndex;
                }
                else
                {
                    nFindIndex++;
                }
            }
            return -1;
        }
        public static int S_FindComboBoxItemByTagString(RadComboBoxElement comboBox, string str)
        {
            int nFindIndex = 0;
            foreach (Telerik.WinControls.RadItem item in comboBox.Items)
            {
                // The as cast turns a non-string Tag into null, so passing null for str matches
                // the first item whose Tag is null or is not a string.
                string temp = item.Tag as string;
                if (temp == str)
                {
                    return nFindIndex;
                }
                else
                {
                    nFindIndex++;
                }
            }
            return -1;
        }
        public static int S_FindComboBoxItemByTagInteger(RadComboBoxElement comboBox, int nValue)
        {
            int nFindIndex = 0;
            foreach (Telerik.WinControls.RadItem item in comboBox.Items)
            {
                
                // The unboxing cast throws NullReferenceException when a Tag is null and
                // InvalidCastException when it is not a boxed int, so every item scanned before
                // the match must carry an int Tag.
                int temp = (int)item.Tag;
                if (temp == nValue)
                {
                    return nFindIndex;
                }
                else
                {
                    nFindIndex++;
                }
            }
            return -1;
        }
        #endregion
    }
}
