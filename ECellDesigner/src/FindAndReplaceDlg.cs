/*
 * Finds and replaces text in the cells of one sheet of a Cell control. Options come from a shared
 * FindUIParam. The constructor copies its texts and flags into the controls and registers the
 * dialog as ActiveDlg, and the FormClosed handler writes the edited options back and clears
 * ActiveDlg. Matching tests each cell's string against an escaped pattern, so the search text is
 * always literal.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;

namespace ECellDesigner
{
    /// <summary>
    /// 在一个Cell中查找、替换文字；选项在FindConfigControl中，关闭时存回FindUIParam
    /// </summary>
    public class FindAndReplaceDlg : Form
    {
        private FindUIParam _param;
        private AxCell _cell;
        private TextBox _find = new TextBox();
        private TextBox _replace = new TextBox();
        private Label _replaceLabel = new Label();
        private Button _findNext = new Button();
        private Button _replaceOne = new Button();
        private Button _replaceAll = new Button();
        private FindConfigControl _config = new FindConfigControl();

        public FindAndReplaceDlg(FindUIParam param, AxCell cell)
        {
            _param = param;
            _cell = cell;
            this.Text = "查找和替换";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            Label findLabel = new Label();
            findLabel.Text = "查找内容：";
            findLabel.SetBounds(8, 12, 72, 18);
            _replaceLabel.Text = "替换为：";
            _replaceLabel.SetBounds(8, 40, 72, 18);
            _find.SetBounds(84, 8, 200, 21);
            _replace.SetBounds(84, 36, 200, 21);
            _find.Text = param.FindText;
            _replace.Text = param.ReplaceText;
            _config.Location = new Point(8, 64);
            _config.LoadCfg(param);
            _findNext.Text = "查找下一个";
            _replaceOne.Text = "替换";
            _replaceAll.Text = "全部替换";
            _findNext.SetBounds(292, 8, 88, 23);
            _replaceOne.SetBounds(292, 36, 88, 23);
            _replaceAll.SetBounds(292, 64, 88, 23);
            _findNext.Click += delegate { findNext(); };
            // Replace first checks that the current cell matches. A press on a non-matching cell
            // therefore only moves on to the next match.
            _replaceOne.Click += delegate { if (isMatch(_cell.GetCurrentCol(), _cell.GetCurrentRow())) replaceAt(_cell.GetCurrentCol(), _cell.GetCurrentRow()); findNext(); };
            _replaceAll.Click += delegate { replaceAll(); };
            this.Controls.AddRange(new Control[] { findLabel, _replaceLabel, _find, _replace, _config, _findNext, _replaceOne, _replaceAll });
            // The height follows the option panel's bottom edge but is never less than 100.
            this.ClientSize = new Size(388, Math.Max(100, _config.Bottom + 8));
            _param.ActiveDlg = this;
            this.FormClosed += delegate
            {
                _config.SaveCfg(_param);
                _param.FindText = _find.Text;
                _param.ReplaceText = _replace.Text;
                _param.ActiveDlg = null;
            };
        }

        /// <summary>
        /// true：只查找；false：查找和替换
        /// </summary>
        public void IsFind(bool bFind)
        {
            // Find-only mode hides the replace row and buttons. The option state is unchanged.
            _replace.Visible = _replaceLabel.Visible = _replaceOne.Visible = _replaceAll.Visible = !bFind;
            this.Text = bFind ? "查找" : "查找和替换";
        }

        private Regex pattern()
        {
            // Escaping makes characters such as . or * match themselves. With whole-word on, ^ and
            // $ anchor the text to the entire cell string, so searching for ab matches a cell
            // holding ab but not abc.
            string p = Regex.Escape(_find.Text);
            if (_config.IsMatchWholeWord)
                p = "^" + p + "$";
            return new Regex(p, _config.IsMatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
        }

        private bool isMatch(int col, int row)
        {
            // An empty search text never matches. This keeps an empty pattern from matching every
            // cell.
            return _find.Text.Length > 0 && pattern().IsMatch(_cell.GetCellString(col, row, 0));
        }

        private void replaceAt(int col, int row)
        {
            // Each $ in the replacement is doubled so Regex.Replace inserts it literally instead
            // of reading it as a group reference. Every match within the cell is replaced.
            _cell.SetCellString(col, row, 0, pattern().Replace(_cell.GetCellString(col, row, 0), _replace.Text.Replace("$", "$$")));
        }

        /// <summary>
        /// 从当前单元格的下一个（或上一个）开始，按行或按列找第一个匹配的单元格并选中它
        /// </summary>
        private void findNext()
        {
            int cols = _cell.GetCols(0), rows = _cell.GetRows(0);
            // Column 0 and row 0 are never searched. A sheet with no cells beyond them returns
            // without a message.
            if (cols <= 1 || rows <= 1) return;
            bool byRow = _config.IsSearchByRow;
            int n = (cols - 1) * (rows - 1);
            // Cells are numbered 0 to n-1 in search order. Searching by row with 5 columns and 4
            // rows gives n = 4 × 3 = 12, and the cell at column 2, row 3 is (3 - 1) × 4 + 2 - 1 =
            // 9.
            int cur = byRow ? (_cell.GetCurrentRow() - 1) * (cols - 1) + _cell.GetCurrentCol() - 1 : (_cell.GetCurrentCol() - 1) * (rows - 1) + _cell.GetCurrentRow() - 1;
            int step = _config.IsUp ? -1 : 1;
            for (int i = 1; i <= n; i++)
            {
                // Adding n before the second modulo keeps k non-negative when searching upward.
                // Searching downward from 9, i = 3 gives k = 0, which is column 1, row 1, so the
                // search wraps to the start. The last step, i = n, reaches the current cell
                // itself.
                int k = ((cur + step * i) % n + n) % n;
                int col = byRow ? k % (cols - 1) + 1 : k / (rows - 1) + 1;
                int row = byRow ? k / (cols - 1) + 1 : k % (rows - 1) + 1;
                if (isMatch(col, row))
                {
                    _cell.MoveToCell(col, row);
                    return;
                }
            }
            RadUIUtility.S_ShowMessageBox(this, "找不到“" + _find.Text + "”。");
        }

        private void replaceAll()
        {
            int count = 0;
            // Makes one row-major pass over every cell except row 0 and column 0, ignoring the
            // direction and order options.
            for (int row = 1; row < _cell.GetRows(0); row++)
                for (int col = 1; col < _cell.GetCols(0); col++)
                    if (isMatch(col, row)) { replaceAt(col, row); count++; }
            RadUIUtility.S_ShowMessageBox(this, string.Format("共替换了{0}处。", count));
        }
    }
}
