/*
 * Holds one kind of search's options and texts between openings of the dialog. Each static
 * instance is shared by every FindAndReplaceDlg made for it; the dialog copies these fields in
 * when created and back when closed.
 */
using System;

namespace ECellDesigner
{
    /// <summary>
    /// 一类查找（如函数管理器里的查找）的选项和它当前打开的查找对话框
    /// </summary>
    public class FindUIParam
    {
        /// <summary>
        /// 函数管理器的查找
        /// </summary>
        public static readonly FindUIParam S_FunManagerFinder = new FindUIParam();
        /// <summary>
        /// 表单、报表页的查找
        /// </summary>
        public static readonly FindUIParam S_PageFinder = new FindUIParam();

        public bool IsUp;
        public bool IsSearchByRow = true;
        public bool IsMatchCase;
        public bool IsMatchWholeWord;
        public string FindText = string.Empty;
        public string ReplaceText = string.Empty;

        /// <summary>
        /// 打开中的查找对话框，关闭后为null
        /// </summary>
        public FindAndReplaceDlg ActiveDlg;
    }
}
