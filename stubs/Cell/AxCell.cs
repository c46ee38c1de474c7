// Stands in for AxCELL50Lib_ECELL.AxCell, the aximp wrapper of the Cell spreadsheet ActiveX control
// (ECELL build), with only the members the designer (009), the bill engine (013) and the report
// writer (014) call. The sheets live in a CellBook; the control draws and edits them (AxCell.View.cs).
// Without a parent it never creates a window, so the server code can drive it on any thread.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxCELL50Lib_ECELL
{
    public partial class AxCell : ScrollableControl, ISupportInitialize
    {
        CellBook book = new CellBook();
        int curSheet, curCol = 1, curRow = 1, selCol2 = 1, selRow2 = 1;
        bool modified;
        List<KeyValuePair<long, CellBook.Item>> clip;   // copied cells, keyed by offset from the copied range
        int[] cutFrom;                             // sheet, c1, r1, c2, r2 of a cut waiting for its paste

        public event _DCell2000Events_SelChangedEventHandler SelChanged;
        public event _DCell2000Events_SelChangingEventHandler SelChanging;
        public event _DCell2000Events_MouseLClickEventHandler MouseLClick;
        public event _DCell2000Events_MouseRClickEventHandler MouseRClick;
        public event _DCell2000Events_MouseDClickEventHandler MouseDClick;
        public event _DCell2000Events_EditFinishEventHandler EditFinish;
        public event _DCell2000Events_ButtonCellClickedEventHandler ButtonCellClicked;
        public event _DCell2000Events_CheckCellChangedEventHandler CheckCellChanged;
        public event _DCell2000Events_DropCellSelectedEventHandler DropCellSelected;
        public event _DCell2000Events_OnPasteEventHandler OnPaste;
        public event _DCell2000Events_AllowDelCellEventHandler AllowDelCell;
        public event _DCell2000Events_AllowSizeRowEventHandler AllowSizeRow;

        /// <summary>
        /// OcxState is only stored here, while in an AxHost-based wrapper it carries the ActiveX
        /// control's saved state into the control when that control is created.
        /// </summary>
        public AxHost.State OcxState { get; set; }
        public bool AllowCopy { get; set; } = true;
        public bool AllowCut { get; set; } = true;
        public bool AllowPaste { get; set; } = true;
        public bool AllowDragdrop { get; set; } = true;
        public bool AllowExtend { get; set; } = true;
        public int ExtendPaste { get; set; }
        public bool HideFormulaErrorInfo { get; set; }
        public int RdonlyCellColor { get; set; } = 0xFFFFFF;
        public int WndBkColor { get; set; } = 0xFFFFFF;

        /// <summary>
        /// BeginInit and EndInit do nothing here, while AxHost uses this pair to hold back creating
        /// the ActiveX control until designer initialisation has ended.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Creates the window only when the control sits on a form; a free-standing cell
        /// (the server's) stays windowless.</summary>
        public new void CreateControl()
        {
            if (Parent != null) base.CreateControl();
        }

        /// <summary>The licence login of the control: the stand-in takes any values.</summary>
        public int Login(string username, string serverdns, string productid, string password) { return 1; }

        CellBook.Sheet Sh(int sheet) { return book.Sheets[sheet]; }
        CellBook.Item W(int col, int row, int sheet) { modified = true; Invalidate(); return Sh(sheet).At(col, row); }
        string A(int col, int row, int sheet, string key)
        {
            CellBook.Item c = Sh(sheet).Get(col, row);
            string v;
            return c != null && c.Attr.TryGetValue(key, out v) ? v : null;
        }
        int AI(int col, int row, int sheet, string key) { return int.Parse(A(col, row, sheet, key) ?? "0"); }
        void SetA(int col, int row, int sheet, string key, object value) { W(col, row, sheet).Attr[key] = Convert.ToString(value, CultureInfo.InvariantCulture); }
        int Flag(int sheet, string key) { int v; return Sh(sheet).Flags.TryGetValue(key, out v) ? v : 1; }
        void SetFlag(int sheet, string key, int value) { Sh(sheet).Flags[key] = value; Invalidate(); }

        // ---- values ----
        public void S(int col, int row, int sheet, string str) { CellBook.Item c = W(col, row, sheet); c.Text = str; c.Num = null; }
        public void SetCellString(int col, int row, int sheet, string strValue) { S(col, row, sheet, strValue); }
        public void D(int col, int row, int sheet, double value) { CellBook.Item c = W(col, row, sheet); c.Num = value; c.Text = null; }
        public void SetCellDouble(int col, int row, int sheet, double dblValue) { D(col, row, sheet, dblValue); }

        /// <summary>The text as shown: numbers with the cell's decimal places when set.</summary>
        public string GetCellString(int col, int row, int sheet)
        {
            CellBook.Item c = Sh(sheet).Get(col, row);
            if (c == null) return "";
            if (c.Num.HasValue)
                return A(col, row, sheet, "digital") == null ? c.Num.Value.ToString(CultureInfo.InvariantCulture) : c.Num.Value.ToString("F" + AI(col, row, sheet, "digital"), CultureInfo.InvariantCulture);
            return c.Text ?? "";
        }

        /// <summary>The value as entered.</summary>
        public string GetCellString2(int col, int row, int sheet)
        {
            CellBook.Item c = Sh(sheet).Get(col, row);
            return c == null ? "" : c.Num.HasValue ? c.Num.Value.ToString(CultureInfo.InvariantCulture) : c.Text ?? "";
        }

        public double GetCellDouble(int col, int row, int sheet)
        {
            CellBook.Item c = Sh(sheet).Get(col, row);
            double d;
            if (c == null) return 0;
            return c.Num ?? (double.TryParse(c.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0);
        }

        public double GetCellDouble2(int col, int row, int sheet) { return GetCellDouble(col, row, sheet); }
        public void SetCellNote(int col, int row, int sheet, string note) { W(col, row, sheet).Note = note; }
        public string GetCellNote(int col, int row, int sheet) { CellBook.Item c = Sh(sheet).Get(col, row); return c == null ? "" : c.Note ?? ""; }

        /// <summary>Formulas are kept as text; the stand-in does not evaluate them.</summary>
        public int SetFormula(int col, int row, int sheet, string text) { W(col, row, sheet).Formula = text; return 1; }
        public int SetSecondFormula(int col, int row, int sheet, string text) { W(col, row, sheet).Formula2 = text; return 1; }
        public void CalculateSheet(int sheet) { Invalidate(); }
        public void EnableFormulaNearRangeAjust(bool bEnable) { SetFlag(curSheet, "nearadjust", bEnable ? 1 : 0); }

        // ---- formats and cell kinds ----
        public void SetCellAlign(int col, int row, int sheet, int para) { SetA(col, row, sheet, "align", para); }
        public void SetCellInput(int col, int row, int sheet, int para) { SetA(col, row, sheet, "input", para); }
        public int GetCellInput(int col, int row, int sheet) { return AI(col, row, sheet, "input"); }
        public void SetCellNumType(int col, int row, int sheet, int para) { SetA(col, row, sheet, "numtype", para); }
        public int GetCellNumType(int col, int row, int sheet) { return AI(col, row, sheet, "numtype"); }
        public void SetCellDigital(int col, int row, int sheet, int para) { SetA(col, row, sheet, "digital", para); }
        public int GetCellDigital(int col, int row, int sheet) { return AI(col, row, sheet, "digital"); }
        public void SetCellTextStyle(int col, int row, int sheet, int para) { SetA(col, row, sheet, "textstyle", para); }
        public int GetCellTextStyle(int col, int row, int sheet) { return AI(col, row, sheet, "textstyle"); }
        public void SetCellDateStyle(int col, int row, int sheet, int para) { SetA(col, row, sheet, "datestyle", para); }
        public int GetCellDateStyle(int col, int row, int sheet) { return AI(col, row, sheet, "datestyle"); }
        public void SetCellTimeStyle(int col, int row, int sheet, int para) { SetA(col, row, sheet, "timestyle", para); }
        public int GetCellTimeStyle(int col, int row, int sheet) { return AI(col, row, sheet, "timestyle"); }
        public void SetCellMinus(int col, int row, int sheet, int para) { SetA(col, row, sheet, "minus", para); }
        public int GetCellMinus(int col, int row, int sheet) { return AI(col, row, sheet, "minus"); }
        public void SetCellVldType(int col, int row, int sheet, bool enable, int type) { SetA(col, row, sheet, "vldtype" + type, enable ? 1 : 0); }
        public void SetCellVld(int col, int row, int sheet, int checkType, int cmpType, double min, double max)
        {
            SetCellVld(col, row, sheet, checkType, cmpType, min.ToString(CultureInfo.InvariantCulture), false, max.ToString(CultureInfo.InvariantCulture), false, false);
        }

        // Validity (有效性) is part of the sheet: the check (type, comparison, bounds as entered: numbers, dates or
        // "=formula"), the input prompt and the error message, kept with the cell's attributes and saved with them.
        public void SetCellVld(int col, int row, int sheet, int checkType, int cmpType, string min, bool mergeMin, string max, bool mergeMax, bool ignoreNull)
        {
            CellBook.Item c = W(col, row, sheet);
            c.Attr["vld"] = string.Join(",", checkType, cmpType, mergeMin ? 1 : 0, mergeMax ? 1 : 0, ignoreNull ? 1 : 0);
            c.Attr["vldmin"] = min ?? ""; c.Attr["vldmax"] = max ?? "";
        }
        public bool GetCellVld(int col, int row, int sheet, out int checkType, out int cmpType, out string min, out bool mergeMin, out string max, out bool mergeMax, out bool ignoreNull)
        {
            int[] v = (A(col, row, sheet, "vld") ?? "0,0,0,0,0").Split(',').Select(int.Parse).ToArray();
            checkType = v[0]; cmpType = v[1]; mergeMin = v[2] != 0; mergeMax = v[3] != 0; ignoreNull = v[4] != 0;
            min = A(col, row, sheet, "vldmin") ?? ""; max = A(col, row, sheet, "vldmax") ?? "";
            return A(col, row, sheet, "vld") != null;
        }
        public void SetCellVldInput(int col, int row, int sheet, string title, string content) { SetA(col, row, sheet, "vldinput", title ?? ""); SetA(col, row, sheet, "vldinputtext", content ?? ""); }
        public bool GetCellVldInput(int col, int row, int sheet, out string title, out string content)
        {
            title = A(col, row, sheet, "vldinput") ?? ""; content = A(col, row, sheet, "vldinputtext") ?? "";
            return A(col, row, sheet, "vldinput") != null;
        }
        public void SetCellVldError(int col, int row, int sheet, string title, string content, int errType) { SetA(col, row, sheet, "vlderror", title ?? ""); SetA(col, row, sheet, "vlderrortext", content ?? ""); SetA(col, row, sheet, "vlderrortype", errType); }
        public bool GetCellVldError(int col, int row, int sheet, out string title, out string content, out int errType)
        {
            title = A(col, row, sheet, "vlderror") ?? ""; content = A(col, row, sheet, "vlderrortext") ?? ""; errType = AI(col, row, sheet, "vlderrortype");
            return A(col, row, sheet, "vlderror") != null;
        }
        public void SetCellCheckUnique(int col, int row, int sheet, string areaVar) { SetA(col, row, sheet, "unique", areaVar); }

        public void SetButtonCell(int col, int row, int sheet, string btntext, int action, string strpara, int option) { SetA(col, row, sheet, "button", btntext); }
        public void SetCheckCell(int col, int row, int sheet, string text, int option) { SetA(col, row, sheet, "check", text); }
        /// <summary>Makes the cell a normal cell again: no button, check box, radio or drop-down.</summary>
        public void SetNormalCell(int col, int row, int sheet) { CellBook.Item c = W(col, row, sheet); foreach (string k in cellTypes) c.Attr.Remove(k); c.Attr.Remove("dropkey"); }
        /// <summary>The marks of the cell types after normal (GetCellType 1..5).</summary>
        static readonly string[] cellTypes = { "button", "check", "radio", "droplist", "barcode" };
        /// <summary>The cell's type: 0 normal, 1 button, 2 check box, 3 radio, 4 drop-down, 5 bar code.</summary>
        public int GetCellType(int col, int row, int sheet) { return Array.FindIndex(cellTypes, k => A(col, row, sheet, k) != null) + 1; }
        /// <summary>A bar code cell keeps its code type (the designer's 1 UPCA .. 11 MSI); the code is not drawn.</summary>
        public void SetBarCodeCell(int col, int row, int sheet, int codetype, string codetext, int top, int left, int bottom, int right) { SetA(col, row, sheet, "barcode", codetype); }
        public int GetBarCodeType(int col, int row, int sheet) { return AI(col, row, sheet, "barcode"); }
        /// <summary>A radio cell; the last argument lays its items out in a row (1) or a column (0), which is not drawn.</summary>
        public void SetRadioCell2(int col, int row, int sheet, string items, int horizon) { SetA(col, row, sheet, "radio", items); }
        public string GetRadioCellString(int col, int row, int sheet) { return A(col, row, sheet, "radio") ?? ""; }

        /// <summary>A drop-down cell: items split by CR LF, each "text" or "text TAB key".</summary>
        public void SetDroplistCell(int col, int row, int sheet, string list, int option) { SetA(col, row, sheet, "droplist", list); }
        public string GetDroplistCellItemString(int col, int row, int sheet) { return A(col, row, sheet, "droplist") ?? ""; }
        public string GetDroplistCellKey(int col, int row, int sheet) { return A(col, row, sheet, "dropkey") ?? ""; }

        /// <summary>Selects the item with this key (keys compare without case) and shows its text.</summary>
        public void SetDroplistCellKey(int col, int row, int sheet, string key)
        {
            SetA(col, row, sheet, "dropkey", key);
            string[] items = DropItems(col, row, sheet);
            for (int i = 0; i < items.Length; i++)
                if (string.Equals(DropKey(items, i), key, StringComparison.OrdinalIgnoreCase)) S(col, row, sheet, items[i].Split('\t')[0]);
        }

        string[] DropItems(int col, int row, int sheet)
        {
            return GetDroplistCellItemString(col, row, sheet).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        static string DropKey(string[] items, int i)
        {
            string[] p = items[i].Split('\t');
            return p.Length > 1 ? p[1] : i.ToString();
        }

        // ---- grid shape ----
        public int GetRows(int sheetindex) { return Sh(sheetindex).Rows; }
        public int GetCols(int sheetindex) { return Sh(sheetindex).Cols; }
        public void SetRows(int rows, int sheetindex) { Resize(sheetindex, true, rows); }
        public void SetCols(int cols, int sheetindex) { Resize(sheetindex, false, cols); }

        void Resize(int sheet, bool rows, int count)
        {
            int now = rows ? GetRows(sheet) : GetCols(sheet);
            if (count < now) book.Shift(sheet, rows, count, count - now);
            else if (rows) Sh(sheet).Rows = count; else Sh(sheet).Cols = count;
            Changed();
        }

        /// <summary>Inserts rows before startrow, with the formats of the row above.</summary>
        public void InsertRow(int startrow, int count, int sheetindex)
        {
            InsertCleanRow(startrow, count, sheetindex);
            CellBook.Sheet s = Sh(sheetindex);
            if (startrow < 2) return;
            foreach (KeyValuePair<long, CellBook.Item> kv in s.Cells.Where(kv => (int)(uint)kv.Key == startrow - 1).ToList())
                for (int r = startrow; r < startrow + count; r++)
                    s.At((int)(kv.Key >> 32), r).Attr = new Dictionary<string, string>(kv.Value.Attr);
        }

        public void InsertCleanRow(int startrow, int count, int sheetindex) { book.Shift(sheetindex, true, startrow, count); Changed(); }
        public void InsertCol(int startcol, int count, int sheetindex) { book.Shift(sheetindex, false, startcol, count); Changed(); }
        public void DeleteRow(int startrow, int count, int sheetindex) { book.Shift(sheetindex, true, startrow, -count); Changed(); }
        public void DeleteCol(int startcol, int count, int sheetindex) { book.Shift(sheetindex, false, startcol, -count); Changed(); }

        void Changed() { modified = true; Invalidate(); }

        public void SetColWidth(int type, int w, int col, int sheet) { Sh(sheet).ColWidth[col] = w; Changed(); }
        public int GetColWidth(int type, int col, int sheet) { int w; return Sh(sheet).ColWidth.TryGetValue(col, out w) ? w : DefaultColWidth; }
        public void SetRowHeight(int type, int h, int row, int sheet) { Sh(sheet).RowHeight[row] = h; Changed(); }
        int GetRowHeight(int row, int sheet) { int h; return Sh(sheet).Hidden.Contains(row) ? 0 : Sh(sheet).RowHeight.TryGetValue(row, out h) ? h : DefaultRowHeight; }

        /// <summary>The height the row's tallest text needs.</summary>
        public int GetRowBestHeight(int row)
        {
            int lines = Enumerable.Range(0, GetCols(curSheet)).Select(c => GetCellString(c, row, curSheet).Split('\n').Length).DefaultIfEmpty(1).Max();
            return Math.Max(DefaultRowHeight, lines * Font.Height + 6);
        }

        public void SetRowHidden(int startrow, int endRow) { for (int r = startrow; r <= endRow; r++) Sh(curSheet).Hidden.Add(r); Changed(); }
        public void SetRowUnhidden(int startrow, int endRow) { for (int r = startrow; r <= endRow; r++) Sh(curSheet).Hidden.Remove(r); Changed(); }
        public bool IsRowHidden(int row, int sheet) { return Sh(sheet).Hidden.Contains(row); }

        public void MergeCells(int col1, int row1, int col2, int row2)
        {
            UnmergeCells(col1, row1, col2, row2);
            Sh(curSheet).Merges.Add(new[] { col1, row1, col2, row2 });
            Changed();
        }

        public void UnmergeCells(int col1, int row1, int col2, int row2)
        {
            Sh(curSheet).Merges.RemoveAll(m => m[0] <= col2 && m[2] >= col1 && m[1] <= row2 && m[3] >= row1);
            Changed();
        }

        /// <summary>The merged range holding the cell (the cell itself when not merged); 1 when merged.</summary>
        public int GetMergeRange(int col, int row, ref int startcol, ref int startrow, ref int endCol, ref int endRow)
        {
            int[] m = Sh(curSheet).MergeAt(col, row) ?? new[] { col, row, col, row };
            startcol = m[0]; startrow = m[1]; endCol = m[2]; endRow = m[3];
            return m[0] == m[2] && m[1] == m[3] ? 0 : 1;
        }

        /// <summary>Draws cell borders: the line type, size and colour are kept on each cell.</summary>
        public void DrawGridLine(int startcol, int startrow, int endCol, int endRow, int type, int size, int colorindex)
        {
            for (int c = startcol; c <= endCol; c++)
                for (int r = startrow; r <= endRow; r++) SetA(c, r, curSheet, "border", string.Join(",", type, size, colorindex));
        }

        // ---- selection ----
        public int GetCurSheet() { return curSheet; }
        public int GetCurrentCol() { return curCol; }
        public int GetCurrentRow() { return curRow; }
        public void MoveToCell(int col, int row) { SelectRange(col, row, col, row); }
        public void SelectRange2(int col1, int row1, int col2, int row2) { SelectRange(col1, row1, col2, row2); }

        /// <summary>Selects the range; the first corner becomes the current cell. SelChanging and
        /// SelChanged fire when the current cell moves.</summary>
        public void SelectRange(int col1, int row1, int col2, int row2)
        {
            int oc = curCol, or = curRow;
            bool moved = oc != col1 || or != row1;
            if (moved && SelChanging != null) SelChanging(this, new _DCell2000Events_SelChangingEvent(oc, or, col1, row1));
            curCol = col1; curRow = row1; selCol2 = col2; selRow2 = row2;
            Invalidate();
            if (moved && SelChanged != null) SelChanged(this, new _DCell2000Events_SelChangedEvent(oc, or, col1, row1));
        }

        public void GetSelectRange(ref int startcol, ref int startrow, ref int endCol, ref int endRow)
        {
            startcol = Math.Min(curCol, selCol2); startrow = Math.Min(curRow, selRow2);
            endCol = Math.Max(curCol, selCol2); endRow = Math.Max(curRow, selRow2);
        }

        public void SetSelectMode(int sheet, int mode) { SetFlag(sheet, "selectmode", mode); }

        /// <summary>Clears the selected cells: 1 values, 2 formulas, 32 everything, 1000 notes.</summary>
        public void Clear(int option)
        {
            int c1 = 0, r1 = 0, c2 = 0, r2 = 0;
            GetSelectRange(ref c1, ref r1, ref c2, ref r2);
            CellBook.Sheet s = Sh(curSheet);
            for (int c = c1; c <= c2; c++)
                for (int r = r1; r <= r2; r++)
                {
                    CellBook.Item d = s.Get(c, r);
                    if (d == null) continue;
                    if (option == 32) s.Cells.Remove(CellBook.Sheet.Key(c, r));
                    else if (option == 1) { d.Text = null; d.Num = null; }
                    else if (option == 2) d.Formula = d.Formula2 = null;
                    else if (option == 1000) d.Note = null;
                }
            Changed();
        }

        // ---- copy and paste (inside the control) ----
        public void mfCopyRange(int col1, int row1, int col2, int row2) { Copy(col1, row1, col2, row2); cutFrom = null; }
        public void CutRange(int col1, int row1, int col2, int row2) { Copy(col1, row1, col2, row2); cutFrom = new[] { curSheet, col1, row1, col2, row2 }; }

        void Copy(int col1, int row1, int col2, int row2)
        {
            clip = Sh(curSheet).Cells.Where(kv => { int c = (int)(kv.Key >> 32), r = (int)(uint)kv.Key; return c >= col1 && c <= col2 && r >= row1 && r <= row2; })
                .Select(kv => new KeyValuePair<long, CellBook.Item>(CellBook.Sheet.Key((int)(kv.Key >> 32) - col1, (int)(uint)kv.Key - row1), kv.Value.Clone())).ToList();
        }

        public void Paste(int col, int row, int type, int samesize, int skipblank) { mfPaste(col, row, curSheet, type, skipblank); }

        /// <summary>Pastes the copied cells with their top left at col,row; a cut's source is emptied.</summary>
        public void mfPaste(int col, int row, int sheet, int type, int skipblank)
        {
            if (clip == null) return;
            if (cutFrom != null)
            {
                CellBook.Sheet src = Sh(cutFrom[0]);
                foreach (long k in src.Cells.Keys.Where(k => { int c = (int)(k >> 32), r = (int)(uint)k; return c >= cutFrom[1] && c <= cutFrom[3] && r >= cutFrom[2] && r <= cutFrom[4]; }).ToList())
                    src.Cells.Remove(k);
                cutFrom = null;
            }
            foreach (KeyValuePair<long, CellBook.Item> kv in clip)
                if (skipblank == 0 || kv.Value.Text != null || kv.Value.Num != null)
                    Sh(sheet).Cells[CellBook.Sheet.Key(col + (int)(kv.Key >> 32), row + (int)(uint)kv.Key)] = kv.Value.Clone();
            Changed();
        }

        // ---- variables ----
        public bool DefineCellVar(string name, int col, int row, int sheet) { return book.DefineVar(new CellBook.Var { Name = name, Type = 2, Sheet = sheet, C1 = col, R1 = row, C2 = col, R2 = row }); }
        public bool DefineAreaVar(string name, int col1, int row1, int col2, int row2, int sheet) { return book.DefineVar(new CellBook.Var { Name = name, Type = 3, Sheet = sheet, C1 = col1, R1 = row1, C2 = col2, R2 = row2 }); }
        public bool DefineStringVar(string name, string @string) { return book.DefineVar(new CellBook.Var { Name = name, Type = 1, Str = @string }); }
        public int GetVarCount() { return book.Vars.Count; }

        public bool EnumVar(int index, ref string name, ref int type)
        {
            if (index < 0 || index >= book.Vars.Count) return false;
            name = book.Vars[index].Name; type = book.Vars[index].Type;
            return true;
        }

        public bool GetCellVar(string name, ref int col, ref int row, ref int sheet)
        {
            CellBook.Var v = book.FindVar(name, 2);
            if (v == null) return false;
            col = v.C1; row = v.R1; sheet = v.Sheet;
            return true;
        }

        public bool GetAreaVar(string name, ref int col1, ref int row1, ref int col2, ref int row2, ref int sheet)
        {
            CellBook.Var v = book.FindVar(name, 3);
            if (v == null) return false;
            col1 = v.C1; row1 = v.R1; col2 = v.C2; row2 = v.R2; sheet = v.Sheet;
            return true;
        }

        /// <summary>Names of the area variables of the sheet that overlap the range, one a line.</summary>
        public string FindAllAreaVars(int col1, int row1, int col2, int row2, int sheet)
        {
            return string.Join("\n", book.Vars.Where(v => v.Type == 3 && v.Sheet == sheet && v.C1 <= col2 && v.C2 >= col1 && v.R1 <= row2 && v.R2 >= row1).Select(v => v.Name));
        }

        /// <summary>"A1" style label of a cell.</summary>
        public string CellToLabel(int col, int row)
        {
            string s = "";
            for (int c = col; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s;
            return s + row;
        }

        public void GetCellPosition(int col, int row, ref int x, ref int y, int corner)
        {
            x = ColLeft(col) + (corner == 1 ? ColW(col) : 0);
            y = RowTop(row) + (corner == 1 ? GetRowHeight(row, curSheet) : 0);
        }

        // ---- user functions: "'category' type name(params)", one a line ----
        public int DefineFunctions(string deftext)
        {
            int n = 0;
            foreach (Match m in Regex.Matches(deftext, @"^\s*(?:'([^']*)')?\s*\w+\s+(\w+)\s*\(", RegexOptions.Multiline))
            {
                book.Functions[m.Groups[2].Value] = m.Groups[1].Value;
                n++;
            }
            return n > 0 ? 1 : 0;
        }

        public void DelUserFunction(string name) { book.Functions.Remove(name); }
        public string GetFunNames(string category) { return string.Join("\n", book.Functions.Where(f => f.Value == category).Select(f => f.Key)); }

        /// <summary>Renames a function in the formulas of every cell.</summary>
        public void ChangeFormulaName(string oldname, string newname)
        {
            Regex re = new Regex(@"\b" + Regex.Escape(oldname) + @"(?=\s*\()");
            foreach (CellBook.Item c in book.Sheets.SelectMany(s => s.Cells.Values))
            {
                if (c.Formula != null) c.Formula = re.Replace(c.Formula, newname);
                if (c.Formula2 != null) c.Formula2 = re.Replace(c.Formula2, newname);
            }
            if (book.Functions.ContainsKey(oldname)) { book.Functions[newname] = book.Functions[oldname]; book.Functions.Remove(oldname); }
            Changed();
        }

        /// <summary>The cells whose formulas call the function, as "col,row" lines.</summary>
        public string GetCellsContainFun(string name, int sheet)
        {
            Regex re = new Regex(@"\b" + Regex.Escape(name) + @"\s*\(");
            return string.Join("\n", Sh(sheet).Cells.Where(kv => re.IsMatch(kv.Value.Formula ?? "") || re.IsMatch(kv.Value.Formula2 ?? ""))
                .Select(kv => (int)(kv.Key >> 32) + "," + (int)(uint)kv.Key));
        }

        // ---- fonts, colours and borders (009's format ribbon); fonts and colours are kept by name and RGB ----
        readonly List<string> fonts = new List<string>();
        readonly List<int> colors = new List<int>();
        public int FindFontIndex(string name, int add) { int i = fonts.IndexOf(name); if (i < 0 && add != 0) { fonts.Add(name); i = fonts.Count - 1; } return i; }
        public string GetFontName(int index) { return index >= 0 && index < fonts.Count ? fonts[index] : ""; }
        public int FindColorIndex(int color, int add) { int i = colors.IndexOf(color); if (i < 0 && add != 0) { colors.Add(color); i = colors.Count - 1; } return i; }
        public int GetColor(int index) { return index >= 0 && index < colors.Count ? colors[index] : 0; }
        public void SetCellFont(int col, int row, int sheet, int font) { SetA(col, row, sheet, "font", GetFontName(font)); }
        public int GetCellFont(int col, int row, int sheet) { return FindFontIndex(A(col, row, sheet, "font") ?? Font.Name, 1); }
        public void SetCellFontSize(int col, int row, int sheet, int size) { SetA(col, row, sheet, "fontsize", size); }
        public int GetCellFontSize(int col, int row, int sheet) { return A(col, row, sheet, "fontsize") == null ? (int)Font.SizeInPoints : AI(col, row, sheet, "fontsize"); }
        public void SetCellFontStyle(int col, int row, int sheet, int style) { SetA(col, row, sheet, "fontstyle", style); }
        public int GetCellFontStyle(int col, int row, int sheet) { return AI(col, row, sheet, "fontstyle"); }
        public void SetCellTextColor(int col, int row, int sheet, int color) { SetA(col, row, sheet, "textcolor", GetColor(color)); }
        public int GetCellTextColor(int col, int row, int sheet) { return FindColorIndex(AI(col, row, sheet, "textcolor"), 1); }
        public void SetCellBackColor(int col, int row, int sheet, int color) { SetA(col, row, sheet, "backcolor", GetColor(color)); }
        public int GetCellBackColor(int col, int row, int sheet) { return FindColorIndex(A(col, row, sheet, "backcolor") == null ? 0xFFFFFF : AI(col, row, sheet, "backcolor"), 1); }
        public int GetCellAlign(int col, int row, int sheet) { return AI(col, row, sheet, "align"); }
        /// <summary>border: 0 left, 1 top, 2 right, 3 bottom; type 0 none.</summary>
        public void SetCellBorder(int col, int row, int sheet, int border, int type) { SetA(col, row, sheet, "border" + border, type); }
        public int GetRowHeight(int type, int row, int sheet) { return GetRowHeight(row, sheet); }

        // ---- control state ----
        public void EnableUndo(int enableUndo) { undo = enableUndo != 0; }
        public void BeginRecordAction() { if (undo) { SaveEdit(); undos.Push(book.Save()); redos.Clear(); } }
        public void Undo() { Step(undos, redos); }
        public void Redo() { Step(redos, undos); }
        readonly Stack<byte[]> undos = new Stack<byte[]>(), redos = new Stack<byte[]>();   // sheet snapshots taken at BeginRecordAction
        void Step(Stack<byte[]> from, Stack<byte[]> to)
        {
            if (from.Count == 0) return;
            SaveEdit(); to.Push(book.Save());
            book = CellBook.Load(from.Pop()); modified = true; Invalidate();
        }
        public void EndRecordAction(string name) { }
        public int IsModified() { return modified ? 1 : 0; }
        public void SetUserControl(int flag) { SetFlag(curSheet, "usercontrol", flag); }
        public void SetCellControl(int type, bool enable) { SetFlag(curSheet, "cellcontrol" + type, enable ? 1 : 0); }
        public void ShowGridLine(int show, int sheet) { SetFlag(sheet, "gridline", show); }
        public void ShowHScroll(int show, int sheet) { SetFlag(sheet, "hscroll", show); }
        public void ShowVScroll(int show, int sheet) { SetFlag(sheet, "vscroll", show); }
        public void ShowPageBreak(int show) { SetFlag(curSheet, "pagebreak", show); }
        public void ShowSheetLabel(int show, int sheet) { SetFlag(sheet, "sheetlabel", show); }
        public void ShowSideLabel(int show, int sheet) { SetFlag(sheet, "sidelabel", show); }
        public void ShowTopLabel(int show, int sheet) { SetFlag(sheet, "toplabel", show); }

        /// <summary>Images loaded into the document; returns the new image's index.</summary>
        public int AddImage(string imagefile) { images.Add(imagefile); return images.Count - 1; }
        public void AddFloatIcon(string name, int imageindex, int col, int row, int sheet, string tip) { floatIcons[name] = new[] { imageindex, col, row, sheet }; Invalidate(); }

        // ---- persistence ----
        public int SaveToBuffer(ref object data) { SaveEdit(); data = book.Save(); modified = false; return 1; }   // saved: no longer modified

        /// <summary>Loads a buffer written by SaveToBuffer; 0 (and the sheet left as it was) for other data.</summary>
        public int ReadFromBuffer(object data)
        {
            byte[] bytes = data as byte[];
            CellBook b = bytes == null ? null : CellBook.Load(bytes);
            if (b == null) return 0;
            book = b;
            curSheet = 0; curCol = curRow = selCol2 = selRow2 = 1;
            modified = false;
            Invalidate();
            return 1;
        }

        public int SaveFile(string filename, int type) { object o = null; SaveToBuffer(ref o); File.WriteAllBytes(filename, (byte[])o); modified = false; return 1; }
        public int OpenFile(string filename, string password) { return ReadFromBuffer(File.ReadAllBytes(filename)); }
    }
}
