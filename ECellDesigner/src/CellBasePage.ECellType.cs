/*
 * Implements IECellType for the design page by routing every member through two helpers. Getters
 * read only the current cell, through get and cur. Setters go through each, which applies the
 * value to every selected cell inside one recorded undo action and marks the page dirty. While a
 * selection change is being broadcast, cur reads the incoming coordinate, so format-bar code run
 * from that event sees the new cell. List settings such as radio items and drop-list items are
 * stored in the cell as one CRLF-joined string, converted by lines and unlines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 页面上单元格的类型和格式（IECellType）：读当前单元格，写所有选中的单元格
    /// </summary>
    public partial class CellBasePage : IECellType
    {
        /// <summary>
        /// 当前单元格；选择区变化中时取新位置（NewCoordinate：X为行，Y为列）
        /// </summary>
        private Point cur()
        {
            // During cell_SelChanged, NewCoordinate holds (row, col), so the pair is swapped here.
            // Every Point returned has X as column and Y as row, the order that get and the
            // BillCell calls expect.
            if (BillCell.SelChanging)
                return new Point(BillCell.NewCoordinate.Y, BillCell.NewCoordinate.X);
            return new Point(BillCell.CellControl.GetCurrentCol(), BillCell.CellControl.GetCurrentRow());
        }

        /// <summary>
        /// Reads one value by passing the current cell's (column, row) to f. Every getter uses it,
        /// so getters never look at the rest of the selection.
        /// </summary>
        private T get<T>(Func<int, int, T> f)
        {
            Point p = cur();
            return f(p.X, p.Y);
        }

        /// <summary>
        /// 对每个选中的单元格设置，作为一步可撤销的操作
        /// </summary>
        private void each(Action<int, int> a)
        {
            // While a selection change is being broadcast, setter calls made from the event
            // handlers are dropped entirely: nothing is recorded and _bDirty is not set.
            if (BillCell.SelChanging)
                return;   // 选中单元格时格式栏换成它的格式（子格式表的缺省设置不写到单元格上）
            // Begin and End bracket all the per-cell writes, so a single Undo reverts the change
            // on every selected cell.
            BillCell.CellControl.BeginRecordAction();
            foreach (Point p in BillCell.GetSelectCells())
                a(p.X, p.Y);
            BillCell.CellControl.EndRecordAction(string.Empty);
            // Set even when the selection yields no cells and nothing was written.
            _bDirty = true;
        }

        /// <summary>
        /// Appends CRLF after each item, e.g. ["a","b"] becomes "a", CRLF, "b", CRLF. An empty list
        /// gives an empty string.
        /// </summary>
        private static string lines(IList<string> ls) { return string.Concat(ls.Select(s => s + "\r\n").ToArray()); }
        /// <summary>
        /// Inverse of lines: splits on LF, strips a trailing CR and drops empty entries. The text
        /// above comes back as ["a","b"], but blank items are lost and a blank cell gives an empty
        /// list.
        /// </summary>
        private static IList<string> unlines(string s) { return s.Split('\n').Select(x => x.TrimEnd('\r')).Where(x => x.Length > 0).ToList(); }

        /// <summary>
        /// Every property below follows one pattern: the getter reads the current cell, and the
        /// setter writes the same value to all selected cells through each.
        /// </summary>
        public bool Percent { get { return get(BillCell.IsCellPercent); } set { each((c, r) => BillCell.EnableCellPercent(c, r, value)); } }
        public bool Science { get { return get(BillCell.IsScience); } set { each((c, r) => BillCell.EnableScience(c, r, value)); } }
        public bool Number { get { return get(BillCell.IsNumber); } set { each((c, r) => BillCell.EnableNumber(c, r, value)); } }
        /// <summary>
        /// Implemented explicitly, so Text is reachable only through an IECellType reference.
        /// </summary>
        bool IECellType.Text { get { return get(BillCell.IsText); } set { each((c, r) => BillCell.EnableText(c, r, value)); } }
        public bool Password { get { return get(BillCell.IsPassword); } set { each((c, r) => BillCell.EnablePassword(c, r, value)); } }
        public bool HyperLink { get { return get(BillCell.IsHyperLink); } set { each((c, r) => BillCell.EnableHyperLink(c, r, value)); } }
        public bool SingleLine { get { return get(BillCell.IsSingleLine); } set { each((c, r) => BillCell.EnableSingleLine(c, r, value)); } }
        public bool LongText { get { return get(BillCell.IsLongText); } set { each((c, r) => BillCell.EnableLongText(c, r, value)); } }
        public bool KilobitSeparator { get { return get(BillCell.IsKilobitSeparator); } set { each((c, r) => BillCell.EnableKilobitSeparator(c, r, value)); } }
        public int CellDigital { get { return get(BillCell.GetCellDigital); } set { each((c, r) => BillCell.SetCellDigital(c, r, value)); } }
        public CellWrap.CapitalType CapitalType { get { return get(BillCell.GetCellCapitalType); } set { each((c, r) => BillCell.SetCellCapitalType(c, r, value)); } }
        public int Date { get { return get(BillCell.GetCellDateStyle); } set { each((c, r) => BillCell.SetCellDateStyle(c, r, value)); } }
        public int Time { get { return get(BillCell.GetCellTimeStyle); } set { each((c, r) => BillCell.SetCellTimeStyle(c, r, value)); } }
        public int BarCode { get { return get(BillCell.GetBarCodeCell); } set { each((c, r) => BillCell.SetBarCodeCell(c, r, value)); } }
        public int Checkbox { get { return get(BillCell.GetCheckbox); } set { each((c, r) => BillCell.SetCheckbox(c, r, value)); } }
        public string CellCurrencySymbol { get { return get(BillCell.GetCellCurrencySymbol); } set { each((c, r) => BillCell.SetCellCurrencySymbol(c, r, value)); } }
        public CellWrap.Minus CellMinus { get { return get(BillCell.GetCellMinus); } set { each((c, r) => BillCell.SetCellMinus(c, r, value)); } }

        /// <summary>
        /// Splits the stored CRLF text of the current cell back into items.
        /// </summary>
        public IList<string> GetRadio() { return unlines(get(BillCell.GetRadio)); }
        /// <summary>
        /// The items and bHorizon are written together, so every selected cell gets the same items
        /// and the same layout.
        /// </summary>
        public void SetRadio(IList<string> ls, bool bHorizon) { each((c, r) => BillCell.SetRadio(c, r, lines(ls), bHorizon)); }
        public bool EnableRadioHorizon
        {
            get { return get(BillCell.IsRadioHorizon); }
            // Re-stores each cell's own existing items with the new layout, so changing
            // orientation never copies one cell's items onto another.
            set { each((c, r) => BillCell.SetRadio(c, r, BillCell.GetRadio(c, r), value)); }
        }
        public UserDefineFun2 GetRefRadio() { return get(BillCell.GetRefRadio); }
        public void SetRefRadioTemp(Guid refSourceid, short nRefType, string szType, bool bHorizon) { each((c, r) => BillCell.SetRefRadio(c, r, nRefType, refSourceid, szType, bHorizon)); }
        public void SetRefRadio(FieldMapInfo refColumn) { each((c, r) => BillCell.SetRefRadio(c, r, refColumn)); }
        public void SetRefRadioCondition(string strCondition) { each((c, r) => BillCell.SetRefRadioCondition(c, r, strCondition)); }
        public void SetRefRadioCondition(Guid conditionId) { each((c, r) => BillCell.SetRefRadioCondition(c, r, conditionId)); }
        public void SetRefRadio(bool bDistinct) { each((c, r) => BillCell.SetRefRadio(c, r, bDistinct)); }
        public void SetDroplistCellType(bool bAllowInput) { each((c, r) => BillCell.SetDroplistCellType(c, r, bAllowInput)); }
        public bool GetDroplistCellType() { return get(BillCell.GetDroplistCellType); }
        public IList<string> GetDropList() { return unlines(get(BillCell.GetDropList)); }
        /// <summary>
        /// The items are shared across the selection, but each cell keeps its own allow-input flag,
        /// read back from that cell.
        /// </summary>
        public void SetDropList(IList<string> list) { each((c, r) => BillCell.SetDropList(c, r, lines(list), BillCell.GetDroplistCellType(c, r))); }
        public string DropTree { get { return get(BillCell.GetDropTree); } set { each((c, r) => BillCell.SetDropTree(c, r, value)); } }
        public void SetRefDropDownList(FieldMapInfo refColumn) { each((c, r) => BillCell.SetRefDropDown(c, r, refColumn)); }
        public void SetRefDropDownListCondition(string strCondition) { each((c, r) => BillCell.SetRefDropDownCondition(c, r, strCondition)); }
        public void SetRefDropDownListCondition(Guid conditionId) { each((c, r) => BillCell.SetRefDropDownCondition(c, r, conditionId)); }
        public void SetConditionOperate(OpSignType op) { each((c, r) => BillCell.SetConditionOperate(c, r, op)); }
        public void SetRefDropDownList(bool bDistinct) { each((c, r) => BillCell.SetRefDropDown(c, r, bDistinct)); }
        public UserDefineFun2 GetRefDropDownList() { return get(BillCell.GetRefDropDown); }
        public void RefDropDownListType(string type, bool bAllowInput) { each((c, r) => BillCell.SetRefDropDownType(c, r, type, bAllowInput)); }

        /// <summary>
        /// 自动编号：单元格只读，批注记规则Id，显示规则名
        /// </summary>
        public void SetAutoSNToCell(string RuleId, string rulename)
        {
            // Each selected cell becomes text. Input mode 5, the value ProtectCell treats as
            // protected, makes it read-only. The note stores RuleId and the visible string shows
            // rulename; GetAutoSNToCell reads the rule back from the input mode and the note.
            each((c, r) =>
            {
                BillCell.EnableText(c, r, true);
                BillCell.CellControl.SetCellInput(c, r, 0, 5);
                BillCell.CellControl.SetCellNote(c, r, 0, RuleId);
                BillCell.CellControl.SetCellString(c, r, 0, rulename);
            });
        }

        public Guid GetAutoSNToCell()
        {
            Guid id;
            Point p = cur();
            // Returns the rule Id only when the cell is in input mode 5 and its note parses as a
            // Guid. A protected cell with an ordinary note, or any editable cell, gives
            // Guid.Empty.
            return BillCell.CellControl.GetCellInput(p.X, p.Y, 0) == 5 && Guid.TryParse(BillCell.CellControl.GetCellNote(p.X, p.Y, 0), out id) ? id : Guid.Empty;
        }

        public void SetImage(int layout, int extend, string strPath, string typeRestrict, decimal sizeRestrict) { each((c, r) => BillCell.SetImage(c, r, layout, extend, strPath, typeRestrict, sizeRestrict)); }
        /// <summary>
        /// Members with out parameters call cur directly, because get only returns a single value.
        /// </summary>
        public void GetImage(out int layout, out int extend, out string typeRestrict, out decimal sizeRestrict) { Point p = cur(); BillCell.GetImage(p.X, p.Y, out layout, out extend, out typeRestrict, out sizeRestrict); }
        public void SetFile(string typeRestrict, decimal sizeRestrict) { each((c, r) => BillCell.SetFile(c, r, typeRestrict, sizeRestrict)); }
        public void GetFile(out string typeRestrict, out decimal sizeRestrict) { Point p = cur(); BillCell.GetFile(p.X, p.Y, out typeRestrict, out sizeRestrict); }
        public void SetVld(int nCheckType, int cmpType, string strMin, bool bMergeMin, string strMax, bool bMergeMax, bool ignoreNullValue) { each((c, r) => BillCell.SetVld(c, r, nCheckType, cmpType, strMin, bMergeMin, strMax, bMergeMax, ignoreNullValue)); }
        /// <summary>
        /// The bool result is passed straight through from BillCell.GetVld; all out values describe
        /// the current cell only.
        /// </summary>
        public bool GetVld(out int nCheckType, out int cmpType, out string strMin, out bool bMergeMin, out string strMax, out bool bMergeMax, out bool ignoreNullValue) { Point p = cur(); return BillCell.GetVld(p.X, p.Y, out nCheckType, out cmpType, out strMin, out bMergeMin, out strMax, out bMergeMax, out ignoreNullValue); }
        public void SetVldInput(string title, string content) { each((c, r) => BillCell.SetVldInput(c, r, title, content)); }
        public bool GetVldInput(out string title, out string content) { Point p = cur(); return BillCell.GetVldInput(p.X, p.Y, out title, out content); }
        public void SetVldError(string title, string content, int errortype) { each((c, r) => BillCell.SetVldError(c, r, title, content, errortype)); }
        public bool GetVldError(out string title, out string content, out int errortype) { Point p = cur(); return BillCell.GetVldError(p.X, p.Y, out title, out content, out errortype); }
    }
}
