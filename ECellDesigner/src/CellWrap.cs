/*
 * Wraps one Cell control and keeps a format record for each cell in a dictionary keyed by
 * Point(column, row); setters write to that record and also to the control. Loading sets CellData,
 * which reads the template buffer and rebuilds records from the control's styles. ReadKind,
 * ReadList and ReadRef then refine those records from stored data. UserDefineFun2 objects are kept
 * in their own list and located through cell variables, so they survive row and column moves.
 * Before saving, PreSaveUDF2 and CheckUDF2Vld run over that list, CellData serializes the control,
 * and CellTypeInfos lists the typed cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AxCELL50Lib_ECELL;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 对一个Cell控件的封装：表单信息、单元格格式（类型、数字、日期、下拉、单选、校验等）和取数函数。
    /// 格式按“列,行”记在本对象中，并同时设置到Cell控件上。
    /// </summary>
    public class CellWrap : IDisposable
    {
        /// <summary>
        /// Values are cast to and from the control's number-type integer by position (readFormats,
        /// SetCellCapitalType), so the member order must match the control's codes.
        /// </summary>
        public enum CapitalType { none, NumberChineseCapitalization, ChineseCapitalization1, ChineseCapitalization2, ChineseCapitalization3, ChineseCapitalization4, USD1, USD2, EnglishCapitalization1, EnglishCapitalization2, EnglishCapitalization3 }
        /// <summary>
        /// Cast to and from the control's minus style integer by position, as with CapitalType.
        /// </summary>
        public enum Minus { normally, red, bracket, redBracket }
        public enum Align { left = 1, right = 2, center = 4 }
        public enum BorderParam { left, top, right, bottom, inner }
        public enum BorderLinetype { none, thin, thick, dotted }

        /// <summary>
        /// 一个单元格的格式；Kind为格式名（文本、数字、日期……）
        /// </summary>
        [Serializable]
        class Format
        {
            /// <summary>
            /// A record whose Kind is "文本" behaves the same as having no record; isKind and KindOf
            /// both treat a missing key as "文本".
            /// </summary>
            public string Kind = "文本";
            public bool Percent, Science, Password, SingleLine, LongText, HyperLink, Kilobit, Horizon, AllowInput;
            public int Digital, DateStyle, TimeStyle, BarCode, Checkbox;
            public CapitalType Capital;
            public Minus Minus;
            public string Currency = string.Empty, List = string.Empty, Tree = string.Empty, DropType = string.Empty;
            public int ImgLayout, ImgExtend;
            public string TypeRestrict = string.Empty, ImgPath = string.Empty;
            public decimal SizeRestrict;
        }

        private AxCell _cell;
        /// <summary>
        /// X is the column and Y the row; cells without an entry are plain text.
        /// </summary>
        private Dictionary<Point, Format> _formats = new Dictionary<Point, Format>();
        /// <summary>
        /// Entries are matched to cells through their CellVar resolved on the control, not by
        /// stored coordinates.
        /// </summary>
        private List<UserDefineFun2> _udf2s = new List<UserDefineFun2>();
        private FormCellInfo _cellData;

        public CellWrap(AxCell cell)
        {
            _cell = cell;
        }

        public AxCell CellControl { get { return _cell; } }
        public FormListInfo Detail { get; set; }
        public Guid FormID { get { return Detail == null ? Guid.Empty : Detail.Id; } }
        /// <summary>
        /// 选择区变化中（SelChanged事件处理期间），此时当前行取NewCoordinate.X
        /// </summary>
        public bool SelChanging { get; set; }
        public Point NewCoordinate { get; set; }
        public Point OldCoordinate { get; set; }
        public List<UserDefineFun2> UDF2s { get { return _udf2s; } }

        public bool ShowGridLine
        {
            get { return _showGridLine; }
            // The getter returns only the cached flag and never reads the control back.
            set { _showGridLine = value; _cell.ShowGridLine(value ? 1 : 0, 0); }
        }
        private bool _showGridLine = true;

        /// <summary>
        /// Cell内容：设计的表样存入InitTemp（服务端由它生成填报用的TempFile），第一次取时新建
        /// </summary>
        public FormCellInfo CellData
        {
            get
            {
                // The info object is created once, with a fresh Id and the current FormID. Every
                // get then serializes the control into InitTemp, so each read returns the current
                // layout.
                if (_cellData == null)
                    _cellData = new FormCellInfo(Guid.NewGuid(), FormID, Detail == null ? Guid.Empty : Detail.Bpid, 0);
                object o = null;
                _cell.SaveToBuffer(ref o);
                _cellData.InitTemp = o as byte[];
                return _cellData;
            }
            set
            {
                _cellData = value;
                // Records are rebuilt only when ReadFromBuffer returns 1; on a null value or a
                // failed read, the old records stay in place.
                if (value != null && value.InitTemp != null && _cell.ReadFromBuffer(value.InitTemp) == 1)
                    readFormats();
            }
        }

        /// <summary>
        /// 读入表样后，按Cell控件上记着的格式（日期、时间样式，数值输入，大写，检查框，条形码的码制）重建格式记录
        /// </summary>
        private void readFormats()
        {
            // Rows and columns start at 1 and stop before the counts. With GetRows(0) equal to 10,
            // rows 1 to 9 are scanned.
            _formats.Clear();
            for (int r = 1; r < _cell.GetRows(0); r++)
                for (int c = 1; c < _cell.GetCols(0); c++)
                {
                    Format f = new Format();
                    f.DateStyle = _cell.GetCellDateStyle(c, r, 0);
                    f.TimeStyle = _cell.GetCellTimeStyle(c, r, 0);
                    f.BarCode = _cell.GetBarCodeType(c, r, 0);
                    // The first match wins: date style, then time style, then numeric input 2,
                    // then barcode, then cell type 2. A cell with DateStyle 3 and numeric input
                    // becomes "日期". Cells matching none get no record and so count as text.
                    f.Kind = f.DateStyle != 0 ? "日期" : f.TimeStyle != 0 ? "时间" : _cell.GetCellInput(c, r, 0) == 2 ? "数字" : f.BarCode != 0 ? "条码" : _cell.GetCellType(c, r, 0) == 2 ? "复选" : null;
                    if (f.Kind == null)
                        continue;
                    f.Digital = _cell.GetCellDigital(c, r, 0);
                    f.Minus = (Minus)_cell.GetCellMinus(c, r, 0);
                    f.Capital = (CapitalType)_cell.GetCellNumType(c, r, 0);
                    _formats[new Point(c, r)] = f;
                }
        }

        /// <summary>
        /// 重新打开时，数值输入的单元格取其数据项存的类型（货币、百分比、科学计数在控件上都只记为数值输入）；长文本只记在数据项上
        /// </summary>
        public void ReadKind(int col, int row, string cellType)
        {
            Format f;
            // When TryGetValue fails, f is null. A numeric record takes the stored type (for
            // example "货币"), and "长文本" is added only when no record exists; any other existing
            // record is left unchanged.
            if (_formats.TryGetValue(new Point(col, row), out f) && f.Kind == "数字")
                f.Kind = cellType;
            else if (f == null && cellType == "长文本")
                fmt(col, row).Kind = cellType;
        }

        /// <summary>
        /// 重新打开时，存为单选、下拉列表的单元格（GetCellTypeList）取回表样里的固定数据，图片、附件取回它们的限制
        /// </summary>
        public void ReadList(CellTypeInfo info)
        {
            FormImageInfo img = info as FormImageInfo;
            if (img != null)
            {
                // fmt creates the record if needed, and IsPicture not equal to 0 means picture.
                // This matches the 1 or 0 written in CellTypeInfos.
                Format i = fmt(img.X, img.Y);
                i.Kind = img.IsPicture != 0 ? "图片" : "附件";
                i.TypeRestrict = img.ImageType; i.SizeRestrict = img.Size;
            }
            // Info that is neither radio nor drop info gets an empty list. An empty string from
            // the control also leaves the format untouched.
            string list = info is FormRadioInfo ? _cell.GetRadioCellString(info.X, info.Y, 0) : info is FormDropInfo ? _cell.GetDroplistCellItemString(info.X, info.Y, 0) : "";
            if (list == "")
                return;
            Format f = fmt(info.X, info.Y);
            f.Kind = info is FormRadioInfo ? "单选" : "下拉列表";
            f.List = list;
        }

        /// <summary>
        /// 重新打开时，引用函数（GetFillUserFunList）以单元格变量找回所在单元格，单元格按函数的填写方式成为引用单选或引用下拉
        /// </summary>
        public void ReadRef(UserDefineFun2 fun)
        {
            int c = 0, r = 0, s = 0;
            // The function is added even when its variable cannot be resolved. It then still takes
            // part in PreSaveUDF2 and CheckUDF2Vld, but no cell gets a reference kind.
            _udf2s.Add(fun);
            if (!_cell.GetCellVar(fun.CellVar, ref c, ref r, ref s))
                return;
            Format f = fmt(c, r);
            f.Kind = fun.IsRadio ? "引用单选" : "引用下拉";
            // Only the drop-down variant keeps the fill type; radio cells get an empty DropType.
            f.DropType = fun.IsRadio ? string.Empty : fun.FillType;
        }

        /// <summary>
        /// 单元格类型信息：有格式的单元格各一条
        /// </summary>
        public List<CellTypeInfo> CellTypeInfos
        {
            get
            {
                // Each get builds new info objects with new Guids, so Ids differ from one call to
                // the next. Only picture, attachment, radio, drop-list and drop-tree records
                // produce entries.
                List<CellTypeInfo> list = new List<CellTypeInfo>();
                foreach (KeyValuePair<Point, Format> kv in _formats)
                {
                    Format f = kv.Value;
                    if (f.Kind == "图片" || f.Kind == "附件")
                    {
                        list.Add(new FormImageInfo(Guid.NewGuid(), FormID, kv.Key.X, kv.Key.Y, f.SizeRestrict, f.TypeRestrict, (short)(f.Kind == "图片" ? 1 : 0)));
                    }
                    else if (f.Kind == "单选" || f.Kind == "下拉列表" || f.Kind == "下拉树")
                    {
                        // A drop tree is emitted as FormDropInfo just like a drop list.
                        CellTypeInfo info = f.Kind == "单选" ? (CellTypeInfo)new FormRadioInfo() : new FormDropInfo();
                        info.Id = Guid.NewGuid(); info.Formid = FormID; info.X = kv.Key.X; info.Y = kv.Key.Y;
                        list.Add(info);
                    }
                }
                // 自动编号的单元格（只读，批注为编码规则Id，见CellBasePage.SetAutoSNToCell）
                for (int r = 1; r < _cell.GetRows(0); r++)
                    for (int c = 1; c < _cell.GetCols(0); c++)
                    {
                        Guid rule;
                        // Both conditions must hold: input type 5, and a note that parses as a
                        // Guid. Cells whose note does not parse are skipped silently.
                        if (_cell.GetCellInput(c, r, 0) == 5 && Guid.TryParse(_cell.GetCellNote(c, r, 0), out rule))
                            list.Add(new FormCodeInfo(Guid.NewGuid(), FormID, rule, c, r));
                    }
                return list;
            }
        }

        public static void ECellLogin(AxCell cell)
        {
            // 授权信息不在代码中，登录结果由控件决定
            cell.Login("", "", "", "");
        }

        #region 选择区
        public static bool IsWholeRowSelect(AxCell cell)
        {
            int c1 = 0, r1 = 0, c2 = 0, r2 = 0;
            cell.GetSelectRange(ref c1, ref r1, ref c2, ref r2);
            // Data columns run from 1 to GetCols(0)-1. With 10 columns, a selection from column 1
            // to column 9 counts as a whole row.
            return c1 <= 1 && c2 >= cell.GetCols(0) - 1;
        }

        public static bool IsWholeColSelect(AxCell cell)
        {
            int c1 = 0, r1 = 0, c2 = 0, r2 = 0;
            cell.GetSelectRange(ref c1, ref r1, ref c2, ref r2);
            return r1 <= 1 && r2 >= cell.GetRows(0) - 1;
        }

        /// <summary>
        /// 选择区的第一行，没有选择时为0
        /// </summary>
        public static int GetFirstSelectRow(AxCell cell)
        {
            int c1 = 0, r1 = 0, c2 = 0, r2 = 0;
            cell.GetSelectRange(ref c1, ref r1, ref c2, ref r2);
            // Min is taken because the two corners of the range may come back in either order.
            return Math.Min(r1, r2);
        }

        /// <summary>
        /// 删除nRow后应选中的行：有下一行取下一行（删除后行号不变），否则取上一行
        /// </summary>
        public static int GetNextRow(AxCell cell, int nRow)
        {
            // With GetRows(0) equal to 10, deleting row 5 gives 5, since 6 is less than 10.
            // Deleting row 9, the last row, gives 8.
            return nRow + 1 < cell.GetRows(0) ? nRow : nRow - 1;
        }

        public List<int> GetSelectRows()
        {
            int c1 = 0, r1 = 0, c2 = 0, r2 = 0;
            _cell.GetSelectRange(ref c1, ref r1, ref c2, ref r2);
            List<int> rows = new List<int>();
            // Rows of 0 or less are skipped, so an empty selection yields an empty list.
            for (int r = Math.Min(r1, r2); r <= Math.Max(r1, r2); r++)
                if (r > 0) rows.Add(r);
            return rows;
        }

        /// <summary>
        /// 选中的单元格，X为列，Y为行
        /// </summary>
        public List<Point> GetSelectCells()
        {
            int c1 = 0, r1 = 0, c2 = 0, r2 = 0;
            _cell.GetSelectRange(ref c1, ref r1, ref c2, ref r2);
            List<Point> cells = new List<Point>();
            // Cells are listed row by row, left to right, and unlike GetSelectRows no coordinate
            // is filtered.
            for (int r = Math.Min(r1, r2); r <= Math.Max(r1, r2); r++)
                for (int c = Math.Min(c1, c2); c <= Math.Max(c1, c2); c++)
                    cells.Add(new Point(c, r));
            return cells;
        }
        #endregion

        /// <summary>
        /// 找单元格上以prefix开头的变量名，没有时返回空串
        /// </summary>
        public string FindVar(string prefix, int col, int row)
        {
            // Scans every variable on the control and returns the first whose name has the prefix
            // and resolves to exactly this cell.
            for (int i = 0; i < _cell.GetVarCount(); i++)
            {
                string name = string.Empty;
                int type = 0, c = 0, r = 0, s = 0;
                if (_cell.EnumVar(i, ref name, ref type) && name.StartsWith(prefix) && _cell.GetCellVar(name, ref c, ref r, ref s) && c == col && r == row)
                    return name;
            }
            return string.Empty;
        }

        /// <summary>
        /// 在当前单元格写入公式
        /// </summary>
        public void SetFormula(string formula)
        {
            // Uses the control's current column, row and sheet, whereas the other calls in this
            // class pass sheet 0.
            _cell.SetFormula(_cell.GetCurrentCol(), _cell.GetCurrentRow(), _cell.GetCurSheet(), formula);
        }

        #region 取数函数
        /// <summary>
        /// 取数函数的位置由单元格变量得出，保存前更新
        /// </summary>
        public void PreSaveUDF2()
        {
            // This must run before the layout is saved, so that each function's stored row and
            // column reflect inserted or deleted rows and columns.
            foreach (UserDefineFun2 f in _udf2s)
                f.UpdateColRow(this);
        }

        /// <summary>
        /// 每个取数函数都要完整，否则提示并返回false
        /// </summary>
        public bool CheckUDF2Vld()
        {
            foreach (UserDefineFun2 f in _udf2s)
            {
                string msg = f.CheckTemp2Instance();
                // Because of short-circuit evaluation, Temp2Instance runs only when
                // CheckTemp2Instance returned an empty message. Checking stops at the first
                // function that fails.
                if (!string.IsNullOrEmpty(msg) || !f.Temp2Instance(Detail, _cell))
                {
                    RadUIUtility.S_WarningMessageBox(_cell, msg);
                    return false;
                }
            }
            return true;
        }

        private UserDefineFun2 getUdf2(int col, int row, string kind)
        {
            foreach (UserDefineFun2 u in _udf2s)
            {
                int c = 0, r = 0, s = 0;
                // Returns the first match in list order. A null kind matches any function on the
                // cell; otherwise the cell's record must have that kind.
                if (_cell.GetCellVar(u.CellVar, ref c, ref r, ref s) && c == col && r == row && (kind == null || isKind(col, row, kind)))
                    return u;
            }
            return null;
        }

        /// <summary>
        /// 取数函数以单元格变量记住所在单元格，插删行列后仍能找到
        /// </summary>
        private void setUdf2(int col, int row, UserDefineFun2 f)
        {
            // The variable must be defined before UpdateColRow, which resolves the function's
            // position from it.
            _cell.DefineCellVar(f.CellVar, col, row, 0);
            f.UpdateColRow(this);
            _udf2s.Add(f);
        }
        #endregion

        private Format fmt(int col, int row)
        {
            Format f;
            // Any getter that goes through fmt adds a "文本" record for an untouched cell. Such a
            // record still reads as text and is ignored by CellTypeInfos.
            if (!_formats.TryGetValue(new Point(col, row), out f))
            {
                f = new Format();
                _formats[new Point(col, row)] = f;
            }
            return f;
        }

        private bool isKind(int col, int row, string kind)
        {
            Format f;
            return _formats.TryGetValue(new Point(col, row), out f) ? f.Kind == kind : kind == "文本";
        }

        /// <summary>
        /// 换格式：旧格式的取数函数和它在控件上记的日期、时间样式、大写、单元格类型（复选、单选、下拉、条码）去掉，数字类与文本类互斥
        /// </summary>
        private Format setKind(int col, int row, string kind, bool enable)
        {
            // The fresh Format discards all earlier attributes, such as list, digits, restrictions
            // and currency. Disabling makes the cell "文本".
            Format f = new Format();
            f.Kind = enable ? kind : "文本";
            _formats[new Point(col, row)] = f;
            UserDefineFun2 old;
            // The search is repeated on each pass because the list changes. PreRemove runs before
            // each removal, until no function remains on the cell.
            while ((old = getUdf2(col, row, null)) != null)
            {
                old.PreRemove(_cell, col, row);
                _udf2s.Remove(old);
            }
            _cell.SetCellDateStyle(col, row, 0, 0); _cell.SetCellTimeStyle(col, row, 0, 0); _cell.SetCellNumType(col, row, 0, 0); _cell.SetNormalCell(col, row, 0);
            // The numeric family ("数字", "货币", "百分比", "科学计数") gets input 2 and everything else gets
            // 1. This is why readFormats later sees a currency cell only as "数字".
            _cell.SetCellInput(col, row, 0, f.Kind == "数字" || f.Kind == "货币" || f.Kind == "百分比" || f.Kind == "科学计数" ? 2 : 1);
            return f;
        }

        #region 文本与数字类
        public bool IsText(int col, int row) { return isKind(col, row, "文本"); }
        public void EnableText(int col, int row, bool value) { setKind(col, row, "文本", value); }
        public bool IsNumber(int col, int row) { return isKind(col, row, "数字"); }
        public void EnableNumber(int col, int row, bool value) { setKind(col, row, "数字", value); }
        public bool IsCellPercent(int col, int row) { return isKind(col, row, "百分比"); }
        public void EnableCellPercent(int col, int row, bool value) { setKind(col, row, "百分比", value); }
        public bool IsScience(int col, int row) { return isKind(col, row, "科学计数"); }
        public void EnableScience(int col, int row, bool value) { setKind(col, row, "科学计数", value); }
        public bool IsLongText(int col, int row) { return isKind(col, row, "长文本"); }
        public void EnableLongText(int col, int row, bool value) { setKind(col, row, "长文本", value); }
        public bool IsPassword(int col, int row) { return isKind(col, row, "密码"); }
        public void EnablePassword(int col, int row, bool value) { setKind(col, row, "密码", value); }
        public bool IsSingleLine(int col, int row) { return isKind(col, row, "单行"); }
        public void EnableSingleLine(int col, int row, bool value) { setKind(col, row, "单行", value); }
        public bool IsHyperLink(int col, int row) { return isKind(col, row, "超链接"); }
        public void EnableHyperLink(int col, int row, bool value) { setKind(col, row, "超链接", value); }
        /// <summary>
        /// The thousands separator is kept only in the record and is never written to the control.
        /// </summary>
        public bool IsKilobitSeparator(int col, int row) { return fmt(col, row).Kilobit; }
        public void EnableKilobitSeparator(int col, int row, bool value) { fmt(col, row).Kilobit = value; }
        public int GetCellDigital(int col, int row) { return fmt(col, row).Digital; }
        public void SetCellDigital(int col, int row, int value) { fmt(col, row).Digital = value; _cell.SetCellDigital(col, row, 0, value); }
        public Minus GetCellMinus(int col, int row) { return fmt(col, row).Minus; }
        public void SetCellMinus(int col, int row, Minus value) { fmt(col, row).Minus = value; _cell.SetCellMinus(col, row, 0, (int)value); }
        public string GetCellCurrencySymbol(int col, int row) { return isKind(col, row, "货币") ? fmt(col, row).Currency : string.Empty; }
        /// <summary>
        /// Setting a currency symbol always switches the cell to "货币" and clears its other
        /// attributes first.
        /// </summary>
        public void SetCellCurrencySymbol(int col, int row, string value) { setKind(col, row, "货币", true).Currency = value; }
        public CapitalType GetCellCapitalType(int col, int row) { return fmt(col, row).Capital; }
        public void SetCellCapitalType(int col, int row, CapitalType value) { fmt(col, row).Capital = value; _cell.SetCellNumType(col, row, 0, (int)value); }
        #endregion

        #region 日期、时间、条码、复选
        public int GetCellDateStyle(int col, int row) { return isKind(col, row, "日期") ? fmt(col, row).DateStyle : 0; }
        /// <summary>
        /// setKind resets the control's date style to 0 first, and the new style is written
        /// afterwards; swapping the order would erase it.
        /// </summary>
        public void SetCellDateStyle(int col, int row, int value) { setKind(col, row, "日期", true).DateStyle = value; _cell.SetCellDateStyle(col, row, 0, value); }
        public int GetCellTimeStyle(int col, int row) { return isKind(col, row, "时间") ? fmt(col, row).TimeStyle : 0; }
        public void SetCellTimeStyle(int col, int row, int value) { setKind(col, row, "时间", true).TimeStyle = value; _cell.SetCellTimeStyle(col, row, 0, value); }
        public int GetBarCodeCell(int col, int row) { return isKind(col, row, "条码") ? fmt(col, row).BarCode : 0; }
        /// <summary>
        /// A value of 0 turns the cell back to text and leaves the control in its reset state.
        /// </summary>
        public void SetBarCodeCell(int col, int row, int value) { setKind(col, row, "条码", value != 0).BarCode = value; if (value != 0) _cell.SetBarCodeCell(col, row, 0, value, string.Empty, 0, 0, 0, 0); }
        public int GetCheckbox(int col, int row) { return isKind(col, row, "复选") ? fmt(col, row).Checkbox : 0; }
        /// <summary>
        /// As with barcodes, 0 disables the checkbox and no check cell is set on the control.
        /// </summary>
        public void SetCheckbox(int col, int row, int value) { setKind(col, row, "复选", value != 0).Checkbox = value; if (value != 0) _cell.SetCheckCell(col, row, 0, string.Empty, value); }
        #endregion

        #region 单选、下拉列表、下拉树
        public string GetRadio(int col, int row) { return isKind(col, row, "单选") ? fmt(col, row).List : string.Empty; }
        public bool IsRadioHorizon(int col, int row) { return fmt(col, row).Horizon; }
        public void SetRadio(int col, int row, string items, bool bHorizon)
        {
            Format f = setKind(col, row, "单选", true);
            f.List = items;
            f.Horizon = bHorizon;
            _cell.SetRadioCell2(col, row, 0, items, bHorizon ? 1 : 0);
        }
        public string GetDropList(int col, int row) { return isKind(col, row, "下拉列表") ? fmt(col, row).List : string.Empty; }
        public void SetDropList(int col, int row, string items, bool bAllowInput)
        {
            Format f = setKind(col, row, "下拉列表", true);
            f.List = items;
            f.AllowInput = bAllowInput;
            _cell.SetDroplistCell(col, row, 0, items, bAllowInput ? 1 : 0);
        }
        public bool GetDroplistCellType(int col, int row) { return fmt(col, row).AllowInput; }
        /// <summary>
        /// Items are read before SetDropList calls setKind. If the cell is not already a drop list,
        /// GetDropList returns "" and the list becomes empty.
        /// </summary>
        public void SetDroplistCellType(int col, int row, bool bAllowInput) { SetDropList(col, row, GetDropList(col, row), bAllowInput); }
        public string GetDropTree(int col, int row) { return isKind(col, row, "下拉树") ? fmt(col, row).Tree : string.Empty; }
        /// <summary>
        /// The tree is recorded only here; the control keeps the normal cell that setKind gave it.
        /// </summary>
        public void SetDropTree(int col, int row, string value) { setKind(col, row, "下拉树", true).Tree = value; }
        #endregion

        #region 引用资源（取数函数）
        public UserDefineFun2 GetRefRadio(int col, int row) { return getUdf2(col, row, "引用单选"); }
        public void SetRefRadio(int col, int row, short nRefType, Guid refSourceid, string szType, bool bHorizon)
        {
            // setKind removes any existing function on the cell before the new one is attached.
            setKind(col, row, "引用单选", true).Horizon = bHorizon;
            setUdf2(col, row, new UserDefineFun2(refSourceid, nRefType, szType));
        }
        public void SetRefRadio(int col, int row, FieldMapInfo refColumn) { refFun(col, row, refColumn, "单选钮"); }
        public void SetRefRadio(int col, int row, bool bDistinct) { UserDefineFun2 f = GetRefRadio(col, row); if (f != null) f.IsDistinct = bDistinct; }
        public void SetRefRadioCondition(int col, int row, string strCondition) { SetRefDropDownCondition(col, row, strCondition); }
        public void SetRefRadioCondition(int col, int row, Guid conditionId) { SetRefDropDownCondition(col, row, conditionId); }
        public UserDefineFun2 GetRefDropDown(int col, int row) { return getUdf2(col, row, "引用下拉"); }
        /// <summary>
        /// Reuses the cell's stored DropType as the fill type; fmt adds an empty record if none
        /// exists.
        /// </summary>
        public void SetRefDropDown(int col, int row, FieldMapInfo refColumn) { refFun(col, row, refColumn, fmt(col, row).DropType); }

        /// <summary>
        /// 引用的字段属于另一张表时，按该表重建取数函数
        /// </summary>
        private void refFun(int col, int row, FieldMapInfo refColumn, string fillType)
        {
            // The existing function is kept when its source is already the column's table.
            // Otherwise it is replaced by a new one that keeps the old SourceType (0 when there
            // was none). The cell's format kind is not changed here.
            UserDefineFun2 f = getUdf2(col, row, null);
            if (f == null || f.SourceId != refColumn.Tableid)
            {
                short source = f == null ? (short)0 : f.SourceType;
                if (f != null) { f.PreRemove(_cell, col, row); _udf2s.Remove(f); }
                f = new UserDefineFun2(refColumn.Tableid, source, fillType);
                setUdf2(col, row, f);
            }
            // The returned column is updated whether or not the function was replaced.
            f.ReturnBy = refColumn.Id;
        }
        public void SetRefDropDown(int col, int row, bool bDistinct) { UserDefineFun2 f = getUdf2(col, row, null); if (f != null) f.IsDistinct = bDistinct; }
        /// <summary>
        /// These condition and option setters act on whichever function is on the cell, regardless
        /// of its kind.
        /// </summary>
        public void SetRefDropDownCondition(int col, int row, string strCondition) { UserDefineFun2 f = getUdf2(col, row, null); if (f != null) f.SetCondition(_cell, strCondition); }
        public void SetRefDropDownCondition(int col, int row, Guid conditionId) { UserDefineFun2 f = getUdf2(col, row, null); if (f != null) f.AddCondition(_cell, conditionId); }
        public void SetConditionOperate(int col, int row, OpSignType op) { UserDefineFun2 f = getUdf2(col, row, null); if (f != null) f.ConditionOperate = op; }
        public void SetRefDropDownType(int col, int row, string type, bool bAllowInput)
        {
            Format f = setKind(col, row, "引用下拉", true);
            f.DropType = type;
            f.AllowInput = bAllowInput;
            // The new function starts with an empty source id. The first SetRefDropDown with a
            // column then replaces it, because the ids differ.
            setUdf2(col, row, new UserDefineFun2(Guid.Empty, 0, type));
        }
        #endregion

        #region 图片、附件、校验
        public void SetImage(int col, int row, int layout, int extend, string strPath, string typeRestrict, decimal sizeRestrict)
        {
            // Image settings are kept only in the record; the control is not given an image here.
            Format f = setKind(col, row, "图片", true);
            f.ImgLayout = layout; f.ImgExtend = extend; f.ImgPath = strPath; f.TypeRestrict = typeRestrict; f.SizeRestrict = sizeRestrict;
        }
        public void GetImage(int col, int row, out int layout, out int extend, out string typeRestrict, out decimal sizeRestrict)
        {
            // Reads the record without checking its kind, so a cell of another kind returns
            // default values.
            Format f = fmt(col, row);
            layout = f.ImgLayout; extend = f.ImgExtend; typeRestrict = f.TypeRestrict; sizeRestrict = f.SizeRestrict;
        }
        public void SetFile(int col, int row, string typeRestrict, decimal sizeRestrict)
        {
            Format f = setKind(col, row, "附件", true);
            f.TypeRestrict = typeRestrict; f.SizeRestrict = sizeRestrict;
        }
        public void GetFile(int col, int row, out string typeRestrict, out decimal sizeRestrict)
        {
            Format f = fmt(col, row);
            typeRestrict = f.TypeRestrict; sizeRestrict = f.SizeRestrict;
        }
        // 有效性记在Cell表样中（随表样保存，如服务端Bill用SetCellVld给必填项设的校验）
        public void SetVld(int col, int row, int nCheckType, int cmpType, string strMin, bool bMergeMin, string strMax, bool bMergeMax, bool ignoreNullValue)
        {
            // Validation lives only on the control and is saved with the template, not in the
            // format records.
            _cell.SetCellVld(col, row, 0, nCheckType, cmpType, strMin, bMergeMin, strMax, bMergeMax, ignoreNullValue);
        }
        public bool GetVld(int col, int row, out int nCheckType, out int cmpType, out string strMin, out bool bMergeMin, out string strMax, out bool bMergeMax, out bool ignoreNullValue)
        {
            return _cell.GetCellVld(col, row, 0, out nCheckType, out cmpType, out strMin, out bMergeMin, out strMax, out bMergeMax, out ignoreNullValue);
        }
        public void SetVldInput(int col, int row, string title, string content) { _cell.SetCellVldInput(col, row, 0, title, content); }
        public bool GetVldInput(int col, int row, out string title, out string content) { return _cell.GetCellVldInput(col, row, 0, out title, out content); }
        public void SetVldError(int col, int row, string title, string content, int errortype) { _cell.SetCellVldError(col, row, 0, title, content, errortype); }
        public bool GetVldError(int col, int row, out string title, out string content, out int errortype) { return _cell.GetCellVldError(col, row, 0, out title, out content, out errortype); }
        #endregion

        /// <summary>
        /// 单元格移动后格式随之移动（取数函数靠单元格变量跟随）
        /// </summary>
        public void MoveFormat(int col, int row, int newCol, int newRow)
        {
            Format f;
            // A record already at the destination is overwritten. Nothing happens when the source
            // has no record. Functions are not moved here because they follow their cell
            // variables.
            if (_formats.TryGetValue(new Point(col, row), out f))
            {
                _formats.Remove(new Point(col, row));
                _formats[new Point(newCol, newRow)] = f;
            }
        }

        /// <summary>
        /// 格式名，供格式栏和基础档案的“格式”列显示
        /// </summary>
        internal string KindOf(int col, int row)
        {
            Format f;
            // Unlike fmt, this lookup never adds a record.
            return _formats.TryGetValue(new Point(col, row), out f) ? f.Kind : "文本";
        }

        public void Dispose()
        {
            // Only the in-memory records and functions are cleared; the wrapped control is left as
            // it is.
            _formats.Clear();
            _udf2s.Clear();
        }
    }
}
