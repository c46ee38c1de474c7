/*
 * Plain data contract that places one report cell by column, row and sheet and gives its
 * CellUnitStyle. It has no change tracking, validation or equality override, so two items at the
 * same position are still distinct objects and the setters accept any int.
 */
namespace PELRILOR.Model
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ReportItemInfo
    {
        private int _col;
        private int _row;
        private int _sheet;
        private CellUnitStyle _style;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int col
        {
            get { return this._col; }
            set { this._col = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int row
        {
            get { return this._row; }
            set { this._row = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Sheet
        {
            get { return this._sheet; }
            set { this._sheet = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CellUnitStyle UnitStyle
        {
            get { return this._style; }
            set { this._style = value; }
        }

        /// <summary>
        /// The only constructor, so callers supply position and style together.
        /// </summary>
        public ReportItemInfo(int col, int row, int sheet, CellUnitStyle unitstyle)
        {
            _col = col;
            _row = row;
            _sheet = sheet;
            _style = unitstyle;
        }
    }
}
