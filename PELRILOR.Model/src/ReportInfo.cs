/*
 * Plain data holders for laying out and exporting reports. ReportColumn describes one column by
 * order, name, data type, sort type and two Guids. CellVar carries a single sheet cell as column,
 * row, sheet, text and logical field. ReportCellData records a calculated value at a sheet
 * position together with its row, column and statistic ids. None of these classes tracks changes
 * or checks ranges; their properties are simple get/set pairs, except that ReportCellData ignores
 * a null value. The internal ReportInfo class holds nothing.
 */
using System;
using PELRILOR.DataBaseServer;
using System.Xml.Serialization;
using System.ServiceModel;


namespace PELRILOR.Model
{ 
    /// <summary>
    /// Internal and empty: it carries no data and offers only a parameterless constructor.
    /// </summary>
    class ReportInfo
    {
        public ReportInfo(){}
    }

    /// <summary>
    /// 报表列vo。通过此vo构造报表
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ReportColumn
    {
        #region 自定义属性 
        private int  _orderNo;
        /// <summary>
        /// 获取/设置 报表列顺序号
        /// </summary>
        public  int OrderNo 
        {
            get { return _orderNo; }
            set { _orderNo = value; }
        }

        private string _columnName;

        /// <summary>
        /// 获取/设置 报表列名称
        /// </summary>
        public  string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }

        private CellDataType  _cellType;

        /// <summary>
        /// 获取/设置 报表列数据类型
        /// </summary>
        public  CellDataType CellType
        {
            get { return _cellType; }
            set { _cellType = value; }
        }

        /// <summary>
        /// Stored as a bare short; this class gives its values no meaning beyond the 2 that the
        /// first constructor sets.
        /// </summary>
        private short _sorttype;

        /// <summary>
        /// 获取/设置 报表排序类型(默认降序)
        /// </summary>
        public short SortType
        {
            get { return _sorttype; }
            set { _sorttype = value; }
        }

        //报表显示列名称
        private Guid _columnId;

        /// <summary>
        /// 获取/设置 报表显示列名称
        /// </summary>
        public  Guid ColumnId
        {
            get { return _columnId; }
            set { _columnId = value; }
        }

        //列名称
        private Guid _colid;

        /// <summary>
        /// 获取/设置 列名
        /// </summary>
        public  Guid ColId
        {
            get { return _colid; }
            set { _colid = value; }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// Sets SortType to 2 without asking the caller; use the other constructor to choose a
        /// different sort type.
        /// </summary>
        public ReportColumn(int orderNo,string columnName,CellDataType cellType,Guid columnId,Guid colid)
        {
            _orderNo = orderNo;
            _columnName = columnName;
            _cellType = cellType;
            _columnId = columnId;
            _colid = colid;
            _sorttype = 2;
  
        }

        /// <summary>
        /// Takes the sort type explicitly but otherwise fills the same fields. The argument order
        /// puts sortType before cellType.
        /// </summary>
        public ReportColumn(int orderNo, string columnName,short sortType, CellDataType cellType, Guid columnId, Guid colid)
        {
            _orderNo = orderNo;
            _columnName = columnName;
            _sorttype = sortType;
            _cellType = cellType;
            _columnId = columnId;
            _colid = colid;

        }
        #endregion
    }

    /// <summary>
    /// 通用单元格类型，用于操作excel的单元格数据
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class CellVar
    {
        #region 自定义属性
        /// <summary>
        /// Column and row indexes are stored as given with no range check, and their properties
        /// keep the lower-case names col and row.
        /// </summary>
        private int _col;
        /// <summary>
        /// 报表列-列值
        /// </summary>
        public  int col
        {
            get { return _col; }
            set { _col = value; }
        }

        private int _row;
        /// <summary>
        /// 报表列-行值
        /// </summary>
        public  int row
        {
            get { return _row; }
            set { _row = value; }
        }

        private int _sheet;
        /// <summary>
        /// 报表Sheet页，从2开始计数
        /// </summary>
        public  int Sheet
        {
            get { return _sheet; }
            set { _sheet = value; }
        }

        /// <summary>
        /// Holds text only, because the constructor converts any value to a string before it
        /// arrives here.
        /// </summary>
        private string _strValue;
        /// <summary>
        /// 值
        /// </summary>
        public string StrValue
        {
            get { return _strValue; }
            set { _strValue = value; }
        }

        private string _strTab;
        /// <summary>
        /// 逻辑字段
        /// </summary>
        public  string StrTab
        {
            get { return _strTab; }
            set { _strTab = value; }
        }

        private CellDataType _cellType;

        /// <summary>
        /// 数据类型
        /// </summary>
        public CellDataType CellType
        {
            get { return _cellType; }
            set { _cellType = value; }
        }
        #endregion

        /// <summary>
        /// Takes the value as any object and stores its text. Null becomes an empty string and
        /// anything else goes through ToString, so an int 42 is kept as "42" and its original type
        /// survives only through cellType.
        /// </summary>
        public CellVar(int col, int row,int sheet, object strValue, string strTab, CellDataType cellType)
        {
            _col = col;
            _row = row;
            _sheet = sheet;
            if (strValue == null)
                _strValue = "";
            else
                _strValue = strValue.ToString();
            _strTab = strTab;
            _cellType = cellType;
        }
    }

    /// <summary>
    /// 报表导出数据，用于记录报表上下行左右行的数据单元格
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ReportCellData
    {
        #region 自定义属性 
        private int _sheet;
        /// <summary>
        /// 报表Sheet页，从2开始计数
        /// </summary>
        public int Sheet
        {
            get { return _sheet; }
            set { _sheet = value; }
        }

        private int _col;
        /// <summary>
        /// 报表列-列值
        /// </summary>
        public int Col
        {
            get { return _col; }
            set { _col = value; }
        }

        private int _row;
        /// <summary>
        /// 报表列-行值
        /// </summary>
        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }

        /// <summary>
        /// Typed as object, so a computed value keeps its own type instead of being turned into
        /// text as in CellVar.
        /// </summary>
        private object _calcvalue;
        /// <summary>
        /// 统计数据的值
        /// </summary>
        public object CalcValue
        {
            get { return _calcvalue; }
            // Null is ignored rather than stored, so once a value is set it can be replaced but
            // never cleared back to null.
            set
            {
                if (value != null)
                    _calcvalue = value;
            }
        }

        private Guid _colid;

        /// <summary>
        /// 列ID
        /// </summary>
        public Guid ColId
        {
            get { return _colid; }
            set { _colid = value; }
        }

        private Guid _rowid;
        /// <summary>
        /// 行ID
        /// </summary>
        public Guid RowId
        {
            get { return _rowid; }
            set { _rowid = value; }
        }

        /// <summary>
        /// 统计表id
        /// </summary>
        private Guid _calcid;
        public Guid CalcId
        {
            get { return _calcid; }
            set { _calcid = value; }
        } 

        /// <summary>
        /// 统计列ID
        /// </summary>
        private Guid _calccolid;
        public Guid CalcColId
        {
            get { return _calccolid; }
            set { _calccolid = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// A null calcValue leaves CalcValue at null, the field's default. Non-null values are
        /// stored as given, with no conversion to text.
        /// </summary>
        public ReportCellData(int sheet, int col,int row,object calcValue,Guid colid,Guid rowid,Guid calcid,Guid calccolid)
        {
            _sheet = sheet;
            _col = col;
            _row = row;
            if(calcValue!=null)
                _calcvalue = calcValue;
            _colid = colid;
            _rowid = rowid;
            _calcid = calcid;
            _calccolid = calccolid;
        }
        #endregion
    }
}
