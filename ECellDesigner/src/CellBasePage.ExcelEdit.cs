/*
 * Implements IExcelEdit by working on the Cell control's selection. sel normalises the selected
 * rectangle to {minCol, minRow, maxCol, maxRow}, and most formatting setters go through each, so
 * they apply to every selected cell as one undo step. Some features keep state on the page instead
 * of in cell data: the copied cell list, the format-brush source consumed by the next selection
 * change, the unprintable cell set, and plain flags for picking, function editing,
 * auto-calculation and zero hiding. Structural edits such as merging, inserting and resizing call
 * the control directly and only set _bDirty. Rows and columns in use start at 1, and the last
 * index is one less than GetRows or GetCols.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;

namespace ECellDesigner
{
    /// <summary>
    /// 页面上的表格编辑（IExcelEdit）：剪贴、字体颜色、对齐、边框、合并、行列、查找、求和等，
    /// 都作用于Cell的选择区
    /// </summary>
    public partial class CellBasePage : IExcelEdit
    {
        /// <summary>
        /// Holds (column, row) pairs for the last cut or copy and is replaced on each one. It is
        /// filled from GetSelectCells, so it follows the actual selected cells.
        /// </summary>
        private List<KeyValuePair<int, int>> _copyRange = new List<KeyValuePair<int, int>>();
        /// <summary>
        /// Source cell of an armed format brush, or null when the brush is off. FormatBrush sets
        /// it, and brush consumes it once when cell_SelChanged calls it.
        /// </summary>
        private Point? _formatSource;
        private bool _pickingCell, _functionEditable = true, _functionAutoCalc = true, _hideZero;
        /// <summary>
        /// Cells marked not printable, keyed by (column, row); CellPrintable is its only reader and
        /// writer here.
        /// </summary>
        private HashSet<Point> _unprintable = new HashSet<Point>();

        private AxCell cell { get { return BillCell.CellControl; } }

        private int[] sel()
        {
            int c1 = 0, r1 = 0, c2 = 0, r2 = 0;
            cell.GetSelectRange(ref c1, ref r1, ref c2, ref r2);
            // Normalises the two corners so callers can loop from index 0/1 to 2/3, e.g. a drag
            // from (5,7) back to (2,3) gives {2,3,5,7}.
            return new[] { Math.Min(c1, c2), Math.Min(r1, r2), Math.Max(c1, c2), Math.Max(r1, r2) };
        }

        #region 剪贴、格式刷
        /// <summary>
        /// 最近复制或剪切的单元格（列，行）
        /// </summary>
        public List<KeyValuePair<int, int>> CopyRange { get { return _copyRange; } }

        private void keep(int[] s)
        {
            // Snapshots the selected cells before the control cuts or copies, so CopyRange still
            // lists the source cells afterwards.
            _copyRange = BillCell.GetSelectCells().Select(p => new KeyValuePair<int, int>(p.X, p.Y)).ToList();
        }

        public void Cut() { int[] s = sel(); keep(s); cell.CutRange(s[0], s[1], s[2], s[3]); }
        public void Copy() { int[] s = sel(); keep(s); cell.mfCopyRange(s[0], s[1], s[2], s[3]); }

        public void Paste(int n)
        {
            cell.BeginRecordAction();
            // Pastes at the current cell rather than at the selection's corner; the recorded
            // action makes the paste a single undo step.
            cell.Paste(cell.GetCurrentCol(), cell.GetCurrentRow(), n, 0, 0);
            cell.EndRecordAction(string.Empty);
            _bDirty = true;
        }

        /// <summary>
        /// 打开时记下当前单元格，下一次选择时把它的字体、颜色和对齐刷到新选择区上
        /// </summary>
        public bool FormatBrush
        {
            get { return _formatSource.HasValue; }
            // Turning the brush on captures the current cell, and the next SelChanged event
            // applies it. Turning it off discards the source without applying anything.
            set { _formatSource = value ? cur() : (Point?)null; }
        }

        private void brush()
        {
            Point p = _formatSource.Value;
            // Cleared before anything is applied, so one arming brushes exactly one selection.
            _formatSource = null;
            // All six attributes are read from the source before any write, so the source's own
            // formatting is used even when it lies inside the new selection.
            int font = cell.GetCellFont(p.X, p.Y, 0), size = cell.GetCellFontSize(p.X, p.Y, 0), style = cell.GetCellFontStyle(p.X, p.Y, 0);
            int fore = cell.GetCellTextColor(p.X, p.Y, 0), back = cell.GetCellBackColor(p.X, p.Y, 0), align = cell.GetCellAlign(p.X, p.Y, 0);
            each((c, r) =>
            {
                cell.SetCellFont(c, r, 0, font); cell.SetCellFontSize(c, r, 0, size); cell.SetCellFontStyle(c, r, 0, style);
                cell.SetCellTextColor(c, r, 0, fore); cell.SetCellBackColor(c, r, 0, back); cell.SetCellAlign(c, r, 0, align);
            });
        }
        #endregion

        #region 字体、颜色、对齐、边框
        public Color FontColor
        {
            // The control stores a palette index per cell. GetColor turns the index into a Win32
            // colour, which is then converted to a Color.
            get { return ColorTranslator.FromWin32(cell.GetColor(get((c, r) => cell.GetCellTextColor(c, r, 0)))); }
            // The palette index is looked up once and reused for every selected cell.
            set { int i = cell.FindColorIndex(ColorTranslator.ToWin32(value), 1); each((c, r) => cell.SetCellTextColor(c, r, 0, i)); }
        }

        public Color BkColor
        {
            get { return ColorTranslator.FromWin32(cell.GetColor(get((c, r) => cell.GetCellBackColor(c, r, 0)))); }
            set { int i = cell.FindColorIndex(ColorTranslator.ToWin32(value), 1); each((c, r) => cell.SetCellBackColor(c, r, 0, i)); }
        }

        public float FontSize
        {
            get { return get((c, r) => cell.GetCellFontSize(c, r, 0)); }
            // The cast truncates, so 10.5 is stored as 10.
            set { each((c, r) => cell.SetCellFontSize(c, r, 0, (int)value)); }
        }

        public string FontName
        {
            get { return cell.GetFontName(get((c, r) => cell.GetCellFont(c, r, 0))); }
            set { int i = cell.FindFontIndex(value, 1); each((c, r) => cell.SetCellFont(c, r, 0, i)); }
        }

        /// <summary>
        /// 字形位：2粗体、4斜体、8下划线、16删除线
        /// </summary>
        private bool style(int bit) { return (get((c, r) => cell.GetCellFontStyle(c, r, 0)) & bit) != 0; }
        /// <summary>
        /// Reads each cell's own style so the other bits survive, e.g. style 10 (bold plus
        /// underline) with underline turned off becomes 2.
        /// </summary>
        private void style(int bit, bool on) { each((c, r) => cell.SetCellFontStyle(c, r, 0, on ? cell.GetCellFontStyle(c, r, 0) | bit : cell.GetCellFontStyle(c, r, 0) & ~bit)); }
        public bool FontBold { get { return style(2); } set { style(2, value); } }
        public bool FontItalic { get { return style(4); } set { style(4, value); } }
        public bool FontUnderline { get { return style(8); } set { style(8, value); } }
        public bool FontStrikethrough { get { return style(16); } set { style(16, value); } }

        /// <summary>
        /// 水平对齐（保留垂直对齐位）
        /// </summary>
        public CellWrap.Align CellAlign
        {
            // The low three bits hold the horizontal part, masked off the current cell's
            // alignment.
            get { return (CellWrap.Align)(get((c, r) => cell.GetCellAlign(c, r, 0)) & 7); }
            // Keeps each cell's upper bits and replaces the low three, e.g. a stored 35 set to 1
            // becomes 33.
            set { each((c, r) => cell.SetCellAlign(c, r, 0, (cell.GetCellAlign(c, r, 0) & ~7) | (int)value)); }
        }

        /// <summary>
        /// 选择区的外边框（左、上、右、下）和内部线
        /// </summary>
        public void SetCellBorder(Dictionary<CellWrap.BorderParam, CellWrap.BorderLinetype> cellBorder, Color clr)
        {
            // The rectangle is captured before each runs, so the edge tests compare every cell
            // with the whole selection's bounds.
            int[] s = sel();
            each((c, r) =>
            {
                foreach (KeyValuePair<CellWrap.BorderParam, CellWrap.BorderLinetype> kv in cellBorder)
                {
                    int t = (int)kv.Value;
                    switch (kv.Key)
                    {
                        // Outer edges are drawn only on cells lying on that side of the selection;
                        // edge indexes 0 to 3 mean left, top, right and bottom, as the cases show.
                        case CellWrap.BorderParam.left: if (c == s[0]) cell.SetCellBorder(c, r, 0, 0, t); break;
                        case CellWrap.BorderParam.top: if (r == s[1]) cell.SetCellBorder(c, r, 0, 1, t); break;
                        case CellWrap.BorderParam.right: if (c == s[2]) cell.SetCellBorder(c, r, 0, 2, t); break;
                        case CellWrap.BorderParam.bottom: if (r == s[3]) cell.SetCellBorder(c, r, 0, 3, t); break;
                        // Inner lines are drawn as the right and bottom borders of every cell not
                        // in the last column or row, e.g. in columns 2..4 only columns 2 and 3 get
                        // an inner right border.
                        case CellWrap.BorderParam.inner:
                            if (c < s[2]) cell.SetCellBorder(c, r, 0, 2, t);
                            if (r < s[3]) cell.SetCellBorder(c, r, 0, 3, t);
                            break;
                    }
                }
            });
        }
        #endregion

        #region 合并
        public void MergeCellsAndAlignMiddle()
        {
            MergeCellsWithoutAlignMiddle();
            int[] s = sel();
            // Only the top-left cell, which anchors the merged area, is centred in both
            // directions, and only after the merge.
            cell.SetCellAlign(s[0], s[1], 0, (int)(AlignStyle.cellAlignCenter | AlignStyle.cellAlignVcenter));
        }

        public void MergeCellsWithoutAlignMiddle()
        {
            int[] s = sel();
            cell.MergeCells(s[0], s[1], s[2], s[3]);
            _bDirty = true;
        }

        public void MergeCellsByRow()
        {
            int[] s = sel();
            // Makes one merge per selected row, each spanning all selected columns, so nothing is
            // merged vertically.
            for (int r = s[1]; r <= s[3]; r++)
                cell.MergeCells(s[0], r, s[2], r);
            _bDirty = true;
        }

        public void UnmergeCells()
        {
            int[] s = sel();
            cell.UnmergeCells(s[0], s[1], s[2], s[3]);
            _bDirty = true;
        }

        public bool IsCellsMerged()
        {
            int c1 = 0, r1 = 0, c2 = 0, r2 = 0;
            Point p = cur();
            // The merge range outputs are ignored; only a return value of 1 counts as merged.
            return cell.GetMergeRange(p.X, p.Y, ref c1, ref r1, ref c2, ref r2) == 1;
        }

        /// <summary>
        /// 自动换行
        /// </summary>
        public bool AutoEnter
        {
            // Bit 2 of the text style is word wrap; the setter keeps every other bit of each cell.
            get { return (get((c, r) => cell.GetCellTextStyle(c, r, 0)) & 2) != 0; }
            set { each((c, r) => cell.SetCellTextStyle(c, r, 0, value ? cell.GetCellTextStyle(c, r, 0) | 2 : cell.GetCellTextStyle(c, r, 0) & ~2)); }
        }

        public bool PickingCell { get { return _pickingCell; } set { _pickingCell = value; } }
        #endregion

        #region 行列
        /// <summary>
        /// offset为0在选择区之前插入，为1在之后插入，数目与选中的行（列）数相同
        /// </summary>
        public void InsertRow(int offset) { int[] s = sel(); cell.InsertRow(offset == 0 ? s[1] : s[3] + 1, s[3] - s[1] + 1, 0); _bDirty = true; }
        /// <summary>
        /// The count equals the number of selected rows or columns. For example, with rows 3..5
        /// selected, offset 1 inserts 3 rows at row 6 and offset 0 inserts them at row 3. Any
        /// offset other than 0 inserts after the selection; columns follow the same rule.
        /// </summary>
        public void InsertCol(int offset) { int[] s = sel(); cell.InsertCol(offset == 0 ? s[0] : s[2] + 1, s[2] - s[0] + 1, 0); _bDirty = true; }
        /// <summary>
        /// Removes every selected row, starting at the first one.
        /// </summary>
        public void DeleteRow(int offset) { int[] s = sel(); cell.DeleteRow(s[1], s[3] - s[1] + 1, 0); _bDirty = true; }
        public void DeleteCol(int offset) { int[] s = sel(); cell.DeleteCol(s[0], s[2] - s[0] + 1, 0); _bDirty = true; }

        /// <summary>
        /// 整行（列）选中时删除行（列），否则清除内容
        /// </summary>
        public void Delete()
        {
            // Whole rows are tested first, then whole columns. A partial selection only has its
            // contents cleared (mode 1) and keeps its rows and columns.
            if (CellWrap.IsWholeRowSelect(cell)) DeleteRow(0);
            else if (CellWrap.IsWholeColSelect(cell)) DeleteCol(0);
            else Clear(1);
        }

        public void Insert()
        {
            // Always inserts before the selection: columns when whole columns are selected, rows
            // otherwise.
            if (CellWrap.IsWholeColSelect(cell)) InsertCol(0);
            else InsertRow(0);
        }

        public int Rows { get { return cell.GetRows(0); } set { cell.SetRows(value, 0); _bDirty = true; } }
        public int Cols { get { return cell.GetCols(0); } set { cell.SetCols(value, 0); _bDirty = true; } }
        public bool ShowGridLine { get { return BillCell.ShowGridLine; } set { BillCell.ShowGridLine = value; } }

        /// <summary>
        /// 选中各行高度不同时为-1
        /// </summary>
        public int RowHeight
        {
            // Compares every selected row with the first one; -1 tells the caller that the heights
            // differ.
            get { int[] s = sel(); int h = cell.GetRowHeight(1, s[1], 0); return Enumerable.Range(s[1], s[3] - s[1] + 1).All(r => cell.GetRowHeight(1, r, 0) == h) ? h : -1; }
            set { int[] s = sel(); for (int r = s[1]; r <= s[3]; r++) cell.SetRowHeight(1, value, r, 0); _bDirty = true; }
        }

        public int ColWidth
        {
            get { int[] s = sel(); int w = cell.GetColWidth(1, s[0], 0); return Enumerable.Range(s[0], s[2] - s[0] + 1).All(c => cell.GetColWidth(1, c, 0) == w) ? w : -1; }
            set { int[] s = sel(); for (int c = s[0]; c <= s[2]; c++) cell.SetColWidth(1, value, c, 0); _bDirty = true; }
        }

        public void RowBestHeight() { int[] s = sel(); for (int r = s[1]; r <= s[3]; r++) cell.SetRowHeight(1, cell.GetRowBestHeight(r), r, 0); _bDirty = true; }

        /// <summary>
        /// 列宽取该列最长文字的宽度
        /// </summary>
        public void ColBestWidth()
        {
            int[] s = sel();
            // Measures rows 1 to GetRows-1 with the control's font and adds 8 to the widest text,
            // e.g. GetRows 10 measures rows 1..9. Max(1, …) keeps the range non-empty, so Max
            // never runs on an empty sequence.
            for (int c = s[0]; c <= s[2]; c++)
                cell.SetColWidth(1, 8 + Enumerable.Range(1, Math.Max(1, cell.GetRows(0) - 1)).Max(r => TextRenderer.MeasureText(cell.GetCellString(c, r, 0), cell.Font).Width), c, 0);
            _bDirty = true;
        }
        #endregion

        #region 保护、打印、清除、填充、排序、查找、求和
        /// <summary>
        /// 保护的单元格只读
        /// </summary>
        public bool ProtectCell
        {
            // Only input mode 5 reads as protected; unprotecting writes mode 1, so any other prior
            // mode is lost.
            get { return get((c, r) => cell.GetCellInput(c, r, 0)) == 5; }
            set { each((c, r) => cell.SetCellInput(c, r, 0, value ? 5 : 1)); }
        }

        public bool CellPrintable
        {
            get { return !_unprintable.Contains(cur()); }
            // Adding a point that is already present, or removing one that is absent, leaves the
            // set unchanged.
            set { each((c, r) => { if (value) _unprintable.Remove(new Point(c, r)); else _unprintable.Add(new Point(c, r)); }); }
        }

        /// <summary>
        /// 1内容，2公式，32全部，1000批注
        /// </summary>
        public void Clear(int n)
        {
            cell.BeginRecordAction();
            // Clears the control's selection with mode n as one undo step.
            cell.Clear(n);
            cell.EndRecordAction(string.Empty);
            _bDirty = true;
        }

        /// <summary>
        /// 0向下、1向右、2向上、3向左：用选择区一边的单元格填满选择区
        /// </summary>
        public void Fill(int n)
        {
            int[] s = sel();
            each((c, r) =>
            {
                // Down and up take the first or last selected row in the same column; right and
                // left take the first or last selected column in the same row. For example, with
                // cols 2..4, rows 3..6 and n=0, cell (2,5) gets the text of (2,3). Any other n
                // picks the cell itself, so nothing is copied.
                int sc = n == 1 ? s[0] : n == 3 ? s[2] : c, sr = n == 0 ? s[1] : n == 2 ? s[3] : r;
                // Source cells are skipped.
                if (sc != c || sr != r)
                    cell.SetCellString(c, r, 0, cell.GetCellString2(sc, sr, 0));
            });
        }

        /// <summary>
        /// 按当前列给选中的行排序（数字按大小，其余按文字）
        /// </summary>
        public void Sort(bool ascend)
        {
            int[] s = sel();
            // The key is the current cell's column, indexed relative to the selection's first
            // column.
            int key = cur().X;
            List<string[]> rows = new List<string[]>();
            for (int r = s[1]; r <= s[3]; r++)
                rows.Add(Enumerable.Range(s[0], s[2] - s[0] + 1).Select(c => cell.GetCellString2(c, r, 0)).ToArray());
            Func<string[], string> k = row => row[key - s[0]];
            double d;
            // Numeric order is used only when every key is blank or parses as a number; blanks map
            // to double.MinValue, so they come first ascending and last descending. For example,
            // keys "10", "9" and blank sort ascending to blank, 9, 10. A single non-number key
            // switches all rows to culture text order, giving blank, 10, 9.
            IEnumerable<string[]> sorted = rows.All(row => k(row).Length == 0 || double.TryParse(k(row), out d))
                ? (ascend ? rows.OrderBy(row => k(row).Length == 0 ? double.MinValue : double.Parse(k(row))) : rows.OrderByDescending(row => k(row).Length == 0 ? double.MinValue : double.Parse(k(row))))
                : (ascend ? rows.OrderBy(k, StringComparer.CurrentCulture) : rows.OrderByDescending(k, StringComparer.CurrentCulture));
            cell.BeginRecordAction();
            int i = s[1];
            // Rows are written back as plain strings from the top of the selection, one recorded
            // undo step for the whole sort.
            foreach (string[] row in sorted.ToList())
            {
                for (int c = s[0]; c <= s[2]; c++)
                    cell.SetCellString(c, i, 0, row[c - s[0]]);
                i++;
            }
            cell.EndRecordAction(string.Empty);
            _bDirty = true;
        }

        public void Find() { showFinder(true); }
        public void Replace() { showFinder(false); }

        private void showFinder(bool bFind)
        {
            // One dialog is shared: an active one is reused and only switched between find and
            // replace mode.
            FindAndReplaceDlg dlg = FindUIParam.S_PageFinder.ActiveDlg ?? new FindAndReplaceDlg(FindUIParam.S_PageFinder, cell);
            dlg.IsFind(bFind);
            // Shown with the page's form as owner, and only when it is not already visible.
            if (!dlg.Visible)
                dlg.Show(this.FindForm());
        }

        /// <summary>
        /// 在选择区下方一行写入各列的求和公式
        /// </summary>
        public void Sum()
        {
            int[] s = sel();
            // Makes sure a row exists below the selection, e.g. with GetRows 10 and a selection
            // ending at row 9, the sheet grows to 11 rows so row 10 can hold the sums.
            if (s[3] + 1 >= cell.GetRows(0))
                cell.SetRows(s[3] + 2, 0);
            for (int c = s[0]; c <= s[2]; c++)
                cell.SetFormula(c, s[3] + 1, 0, "SUM(" + PickerHelp.S_Instance.AreaToRefStr(c, s[1], c, s[3], false, false, false, false) + ")");
            _bDirty = true;
        }

        public bool FunctionEditable { get { return _functionEditable; } set { _functionEditable = value; } }

        /// <summary>
        /// 打开时立即重算
        /// </summary>
        public bool FunctionAutoCalc
        {
            get { return _functionAutoCalc; }
            // Switching on recalculates sheet 0 at once; switching off only stores the flag.
            set { _functionAutoCalc = value; if (value) cell.CalculateSheet(0); }
        }

        public string CellNote
        {
            get { return get((c, r) => cell.GetCellNote(c, r, 0)); }
            set { each((c, r) => cell.SetCellNote(c, r, 0, value)); }
        }

        /// <summary>
        /// 移到下一个（上一个）有批注的单元格（按行）
        /// </summary>
        public void NavigateNote(bool bForward)
        {
            // Cells from row 1 and column 1 on are numbered row by row from 0 as k =
            // (row-1)*(cols-1) + (col-1), and n is their count.
            int cols = cell.GetCols(0), rows = cell.GetRows(0), n = (cols - 1) * (rows - 1);
            Point p = cur();
            int k0 = (p.Y - 1) * (cols - 1) + p.X - 1;
            for (int i = 1; i < n; i++)
            {
                // Steps i = 1..n-1 away from the current cell and wraps in both directions; adding
                // n before the second modulo keeps backward steps in range. For example, with cols
                // 4 and rows 3, n is 6, and from k0 = 0 backward, i=1 gives 5, which is column 3,
                // row 2. The current cell itself is never checked, and the selection does not move
                // when no other note exists.
                int k = ((k0 + (bForward ? i : -i)) % n + n) % n;
                if (cell.GetCellNote(k % (cols - 1) + 1, k / (cols - 1) + 1, 0) != string.Empty)
                {
                    cell.MoveToCell(k % (cols - 1) + 1, k / (cols - 1) + 1);
                    return;
                }
            }
        }

        public bool HideZero { get { return _hideZero; } set { _hideZero = value; } }

        /// <summary>
        /// 选中的单元格恢复为文本
        /// </summary>
        public void ClearECellType() { each((c, r) => BillCell.EnableText(c, r, true)); }
        #endregion
    }
}
