// Stands in for the on-screen side of the Cell spreadsheet ActiveX control: draws the current sheet
// (labels, merged cells, button, check and drop-down cells, selection), takes mouse and keyboard
// input, edits cells in place and raises the control's events (AxCELL50Lib_ECELL.AxCell).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AxCELL50Lib_ECELL
{
    public partial class AxCell
    {
        const int DefaultColWidth = 72, DefaultRowHeight = 20;
        bool undo;
        List<string> images = new List<string>();
        Dictionary<string, int[]> floatIcons = new Dictionary<string, int[]>();
        Control editor;
        int edCol, edRow, sizingRow = -1;

        /// <summary>
        /// Unlike the aximp wrapper, whose constructor passes the control's class id to AxHost so
        /// that the registered ActiveX object is created and paints its own window, this stub
        /// creates no COM object; it turns on double-buffered user painting and scrolling and draws
        /// the sheet itself in OnPaint.
        /// </summary>
        public AxCell()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            AutoScroll = true;
        }

        int ColW(int c) { return c == 0 ? (Flag(curSheet, "sidelabel") != 0 ? 40 : 0) : GetColWidth(1, c, curSheet); }
        int RowH(int r) { return r == 0 ? (Flag(curSheet, "toplabel") != 0 ? DefaultRowHeight : 0) : GetRowHeight(r, curSheet); }
        int ColLeft(int col) { int x = 0; for (int c = 0; c < col; c++) x += ColW(c); return x; }
        int RowTop(int row) { int y = 0; for (int r = 0; r < row; r++) y += RowH(r); return y; }

        int[] Edges(bool rows)
        {
            int n = rows ? GetRows(curSheet) : GetCols(curSheet);
            int[] e = new int[n + 1];
            for (int i = 0; i < n; i++) e[i + 1] = e[i] + (rows ? RowH(i) : ColW(i));
            return e;
        }

        Rectangle CellRect(int col, int row, int[] xs, int[] ys)
        {
            if (col < 0 || row < 0 || col >= xs.Length - 1 || row >= ys.Length - 1) return Rectangle.Empty;   // 选区在表格之外（行列已减少）：不画
            int[] m = Sh(curSheet).MergeAt(col, row) ?? new[] { col, row, col, row };
            int c2 = Math.Min(m[2] + 1, xs.Length - 1), r2 = Math.Min(m[3] + 1, ys.Length - 1);
            return new Rectangle(xs[m[0]], ys[m[1]], xs[c2] - xs[m[0]], ys[r2] - ys[m[1]]);
        }

        bool HitTest(Point p, out int col, out int row)
        {
            p.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            int[] xs = Edges(false), ys = Edges(true);
            col = Array.FindIndex(xs, x => x > p.X) - 1;
            row = Array.FindIndex(ys, y => y > p.Y) - 1;
            if (col < 0 || row < 0) { col = row = -1; return false; }
            int[] m = Sh(curSheet).MergeAt(col, row);
            if (m != null) { col = m[0]; row = m[1]; }
            return true;
        }

        static string ColName(int c) { string s = ""; for (; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s; return s; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            CellBook.Sheet s = Sh(curSheet);
            int[] xs = Edges(false), ys = Edges(true);
            Size total = new Size(xs[xs.Length - 1], ys[ys.Length - 1]);
            if (AutoScrollMinSize != total) AutoScrollMinSize = total;
            g.Clear(ColorTranslator.FromWin32(WndBkColor));
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            int c1 = 0, r1 = 0, c2 = 0, r2 = 0;
            GetSelectRange(ref c1, ref r1, ref c2, ref r2);
            if (Flag(curSheet, "selectmode") == 2) { c1 = 1; c2 = s.Cols - 1; }
            for (int r = 0; r < s.Rows; r++)
                for (int c = 0; c < s.Cols; c++)
                {
                    int[] m = s.MergeAt(c, r);
                    if (m != null && (m[0] != c || m[1] != r)) continue;
                    Rectangle rc = CellRect(c, r, xs, ys);
                    if (rc.Width <= 0 || rc.Height <= 0) continue;
                    bool label = r == 0 || c == 0, button = A(c, r, curSheet, "button") != null;
                    string text = GetCellString(c, r, curSheet);
                    if (label && text == "" && r + c > 0) text = r == 0 ? ColName(c) : r.ToString();
                    Color back = label ? SystemColors.Control : c >= c1 && c <= c2 && r >= r1 && r <= r2 ? Color.FromArgb(220, 230, 250)
                        : GetCellInput(c, r, curSheet) == 5 ? ColorTranslator.FromWin32(RdonlyCellColor) : Color.Empty;
                    if (!back.IsEmpty) using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, rc);
                    if (button)
                    {
                        ControlPaint.DrawButton(g, Rectangle.Inflate(rc, -1, -1), ButtonState.Normal);
                        text = A(c, r, curSheet, "button");
                    }
                    else if (A(c, r, curSheet, "check") != null)
                    {
                        ControlPaint.DrawCheckBox(g, rc.X + 3, rc.Y + (rc.Height - 13) / 2, 13, 13, GetCellDouble(c, r, curSheet) != 0 ? ButtonState.Checked : ButtonState.Normal);
                        rc = new Rectangle(rc.X + 18, rc.Y, rc.Width - 18, rc.Height);
                        text = A(c, r, curSheet, "check");
                    }
                    TextRenderer.DrawText(g, text, Font, rc, ForeColor, Align(label || button ? 36 : AI(c, r, curSheet, "align")));
                    if (label || Flag(curSheet, "gridline") != 0) g.DrawRectangle(SystemPens.ControlDark, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
                    if (A(c, r, curSheet, "border") != null) g.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
                }
            Rectangle sel = Rectangle.Union(CellRect(c1, r1, xs, ys), CellRect(c2, r2, xs, ys));
            using (Pen p = new Pen(SystemColors.Highlight, 2)) g.DrawRectangle(p, sel.X + 1, sel.Y + 1, sel.Width - 2, sel.Height - 2);
        }

        static TextFormatFlags Align(int a)
        {
            TextFormatFlags f = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
            f |= (a & 2) != 0 ? TextFormatFlags.Right : (a & 4) != 0 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            f |= (a & 8) != 0 ? TextFormatFlags.Top : (a & 16) != 0 ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            return f;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int col, row;
            bool hit = HitTest(e.Location, out col, out row);
            if (e.Button == MouseButtons.Right) { if (MouseRClick != null) MouseRClick(this, new _DCell2000Events_MouseRClickEvent(col, row, 1)); return; }
            if (e.Button != MouseButtons.Left) return;
            if (hit && col == 0 && row > 0 && e.Y - AutoScrollPosition.Y >= RowTop(row) + RowH(row) - 3) { sizingRow = row; return; }
            if (hit && col > 0 && row > 0)
            {
                SaveEdit();
                if ((ModifierKeys & Keys.Shift) != 0) { selCol2 = col; selRow2 = row; Invalidate(); }
                else SelectRange(col, row, col, row);
            }
            if (MouseLClick != null) MouseLClick(this, new _DCell2000Events_MouseLClickEvent(col, row, 1));
            if (!hit || col < 1 || row < 1) return;
            if (A(col, row, curSheet, "button") != null && ButtonCellClicked != null)
                ButtonCellClicked(this, new _DCell2000Events_ButtonCellClickedEvent(col, row, curSheet));
            if (A(col, row, curSheet, "check") != null && GetCellInput(col, row, curSheet) != 5)
            {
                D(col, row, curSheet, GetCellDouble(col, row, curSheet) != 0 ? 0 : 1);
                if (CheckCellChanged != null) CheckCellChanged(this, new _DCell2000Events_CheckCellChangedEvent(col, row));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (sizingRow > 0)
            {
                // Dragging a row's lower edge in the side label resizes it, if AllowSizeRow approves.
                _DCell2000Events_AllowSizeRowEvent a = new _DCell2000Events_AllowSizeRowEvent(0, sizingRow, 1);
                if (AllowSizeRow != null) AllowSizeRow(this, a);
                if (Convert.ToInt32(a.approve) != 0) SetRowHeight(1, Math.Max(4, e.Y - AutoScrollPosition.Y - RowTop(sizingRow)), sizingRow, curSheet);
                sizingRow = -1;
                return;
            }
            int col, row;
            HitTest(e.Location, out col, out row);
            if (e.Button == MouseButtons.Left && MouseLClick != null) MouseLClick(this, new _DCell2000Events_MouseLClickEvent(col, row, 0));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int col, row;
            HitTest(e.Location, out col, out row);
            if (MouseDClick != null) MouseDClick(this, new _DCell2000Events_MouseDClickEvent(col, row));
            if (col > 0 && row > 0) { MoveToCell(col, row); BeginEdit(null); }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return (keyData & Keys.KeyCode) >= Keys.Left && (keyData & Keys.KeyCode) <= Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            int c = curCol, r = curRow;
            switch (e.KeyCode)
            {
                case Keys.Left: c = Math.Max(1, c - 1); break;
                case Keys.Right: c = Math.Min(GetCols(curSheet) - 1, c + 1); break;
                case Keys.Up: r = Math.Max(1, r - 1); break;
                case Keys.Down: r = Math.Min(GetRows(curSheet) - 1, r + 1); break;
                case Keys.F2: BeginEdit(null); return;
                case Keys.Delete:
                    _DCell2000Events_AllowDelCellEvent d = new _DCell2000Events_AllowDelCellEvent(c, r, 1);
                    if (AllowDelCell != null) AllowDelCell(this, d);
                    if (Convert.ToInt32(d.approve) != 0) Clear(1);
                    return;
                case Keys.C: if (e.Control && AllowCopy) { int c1 = 0, r1 = 0, c2 = 0, r2 = 0; GetSelectRange(ref c1, ref r1, ref c2, ref r2); mfCopyRange(c1, r1, c2, r2); } return;
                case Keys.X: if (e.Control && AllowCut) { int c1 = 0, r1 = 0, c2 = 0, r2 = 0; GetSelectRange(ref c1, ref r1, ref c2, ref r2); CutRange(c1, r1, c2, r2); } return;
                case Keys.V:
                    if (!e.Control || !AllowPaste) return;
                    _DCell2000Events_OnPasteEvent p = new _DCell2000Events_OnPasteEvent(c, r, 1);
                    if (OnPaste != null) OnPaste(this, p);
                    if (Convert.ToInt32(p.approve) != 0) Paste(c, r, 0, 1, 0);
                    return;
                default: return;
            }
            MoveToCell(c, r);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!char.IsControl(e.KeyChar)) BeginEdit(e.KeyChar.ToString());
        }

        /// <summary>Opens a text box (or a list for drop-down cells) over the current cell; read-only
        /// (input type 5), button and check cells are not edited.</summary>
        void BeginEdit(string initial)
        {
            SaveEdit();
            edCol = curCol; edRow = curRow;
            if (GetCellInput(edCol, edRow, curSheet) == 5 || A(edCol, edRow, curSheet, "button") != null || A(edCol, edRow, curSheet, "check") != null) return;
            Rectangle rc = CellRect(edCol, edRow, Edges(false), Edges(true));
            rc.Offset(AutoScrollPosition);
            if (A(edCol, edRow, curSheet, "droplist") != null)
            {
                string[] items = DropItems(edCol, edRow, curSheet);
                ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                cb.Items.AddRange(items.Select(i => (object)i.Split('\t')[0]).ToArray());
                cb.SelectedIndex = Array.FindIndex(items, i => i.Split('\t')[0] == GetCellString(edCol, edRow, curSheet));
                cb.SelectionChangeCommitted += delegate { SaveEdit(); };
                editor = cb;
            }
            else
            {
                TextBox tb = new TextBox { Text = initial ?? GetCellString2(edCol, edRow, curSheet), Multiline = false };
                tb.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) SaveEdit(); else if (e.KeyCode == Keys.Escape) CancelEdit(); };
                tb.Leave += delegate { SaveEdit(); };
                editor = tb;
            }
            editor.Bounds = rc;
            Controls.Add(editor);
            editor.Focus();
            if (editor is TextBox) ((TextBox)editor).SelectionStart = editor.Text.Length;
        }

        void CancelEdit() { Control ed = editor; editor = null; Close(ed); }

        void Close(Control ed)
        {
            if (ed == null) return;
            Controls.Remove(ed);
            ed.Dispose();
            Focus();
        }

        /// <summary>Ends the in-place edit: EditFinish may refuse the text (approve = 0); a drop-down
        /// choice sets the text and key and raises DropCellSelected.</summary>
        public void SaveEdit()
        {
            Control ed = editor;
            if (ed == null) return;
            editor = null;
            ComboBox cb = ed as ComboBox;
            if (cb == null)
            {
                _DCell2000Events_EditFinishEvent f = new _DCell2000Events_EditFinishEvent(ed.Text, 1);
                if (EditFinish != null) EditFinish(this, f);
                if (Convert.ToInt32(f.approve) != 0) S(edCol, edRow, curSheet, f.text);
            }
            else if (cb.SelectedIndex >= 0)
            {
                SetA(edCol, edRow, curSheet, "dropkey", DropKey(DropItems(edCol, edRow, curSheet), cb.SelectedIndex));
                S(edCol, edRow, curSheet, (string)cb.SelectedItem);
                if (DropCellSelected != null) DropCellSelected(this, new _DCell2000Events_DropCellSelectedEvent(edCol, edRow));
            }
            Close(ed);
        }
    }
}
