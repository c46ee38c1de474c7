/*
 * Lays out database query results in an AxCell grid, inside the template's named detail area.
 * SetGeneralReport writes a flat list with headers, sort order, filters and an optional
 * grand-total row. SetComplexReport builds a cross-tab from row, column and value fields: it
 * queries the grouped data once, writes the headers, then fills rows through the recursive
 * SetReportRowValue or SetReportRowValue2, which call the recursive SetReportColValue for each row
 * item. Every placed value is logged in _reportCellDataList, and after totals are added the
 * custom-calculation step reads that log to turn value cells into formulas. _tableMap must be set
 * by a builder before SetReportColValue runs, because that method builds its query runner from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections;
using PELRILOR.Common;
using PELRILOR.Model;
using PELRILOR.SysManager;
using AxCELL50Lib_ECELL;
using PELRILOR.Common.Exceptions;
using PELRILOR.BusinessPackage.Imp;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// Holds the definition and the working state of one report run: the row, column and value
    /// field lists, the report settings, the template cell units and the log of placed values.
    /// These live in instance fields, and the cross-tab builder adds to the value log without
    /// clearing it. Using a fresh object for each run keeps the log, and the formulas built from
    /// it, limited to that run.
    /// </summary>
    public class Report
    {
        /// <summary>
        /// Class logger. The cross-tab builder traces each phase at Info level, and CheckArgument
        /// writes the id of a field it cannot find at Debug level before throwing.
        /// </summary>
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(Report));
        /// <summary>
        /// Shared instance built by the parameterless constructor, so ReportRow, ReportCol,
        /// ReportValue and ReportSet stay null until they are assigned through the properties.
        /// SetComplexReport reads Count on all three lists, and both builders read ReportSet, so
        /// these must be set before either builder is called on this instance.
        /// </summary>
        public static readonly Report Instance = new Report();
        /// <summary>
        /// Template cell units, read from the detail area by ReadCellUnit before anything is
        /// inserted. They are handed back to SetCellUnit as the last layout step, so the units are
        /// applied again after rows and columns have shifted.
        /// </summary>
        private IList<ReportCellInfo> _reportCellList;
        /// <summary>
        /// Log of the values placed by the cross-tab fill. The second and third constructor
        /// arguments are the column and the row of the cell. A zero column marks a row-total entry,
        /// a zero row marks a column-total entry, and both zero mark the grand total. The
        /// custom-calculation step finds its operands here, and the row fillers shift logged rows
        /// down when they insert a label row above existing data.
        /// </summary>
        private IList<ReportCellData> _reportCellDataList;
        /// <summary>
        /// Value fields of a cross-tab. Each one may add an aggregate column to the queries through
        /// GetComputeField, and each may carry a CustomType that selects a formula for the
        /// custom-calculation step.
        /// </summary>
        private IList<ReportValueInfo> _reportValueList;
        public IList<ReportValueInfo> ReportValue
        {
            get { return _reportValueList; }
            set { _reportValueList = value; }
        }
        /// <summary>
        /// Row fields of a cross-tab, nested in list order. The first entry is the outermost row
        /// grouping and is handled by the top call of the row fillers; each deeper call handles the
        /// next entry.
        /// </summary>
        private IList<ReportrcInfo> _reportRowList;
        public IList<ReportrcInfo> ReportRow
        {
            get { return _reportRowList; }
            set { _reportRowList = value; }
        }
        /// <summary>
        /// Column fields of a cross-tab, nested in list order across the header rows.
        /// SetReportColValue handles one level of this list per recursion.
        /// </summary>
        private IList<ReportrcInfo> _reportColList;
        public IList<ReportrcInfo> ReportCol
        {
            get { return _reportColList; }
            set { _reportColList = value; }
        }
        /// <summary>
        /// Report settings. The branches of this class read Layout (0 puts all row labels in one
        /// indented column, other values give each row field its own column, and 2 also draws a
        /// full grid), DisplayWay (1 stacks values as rows), Total (1 or 2 add a row-total column,
        /// 1 or 3 add total rows), SubTotal, BlankLine and Formid.
        /// </summary>
        private ReportSetInfo _reportSet;
        public ReportSetInfo ReportSet
        {
            get { return _reportSet; }
            set { _reportSet = value; }
        }
        /// <summary>
        /// Source table of the current report, set by a builder from the first row or column field.
        /// Besides naming the FROM table, it selects the query runner that SetReportColValue uses,
        /// so that method depends on a builder having set it first.
        /// </summary>
        private TableMapInfo _tableMap;
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public Report()
        {
            // Only the two logs are created here; the field lists and the settings stay null until
            // the properties are assigned.
            _reportCellDataList = new List<ReportCellData>();
            _reportCellList = new List<ReportCellInfo>();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="reportSet"></param>
        public Report(ReportSetInfo reportSet)
        {
            _reportCellList = new List<ReportCellInfo>();
            _reportCellDataList = new List<ReportCellData>();
            // The row, column and value lists stay null. This form suits SetGeneralReport, which
            // takes its field list as an argument; SetComplexReport needs the lists set through
            // the properties afterwards.
            _reportSet = reportSet;
            
        }

        /// <summary>
        /// Fully initialised form, as SetComplexReport needs: that method reads the count of all
        /// three lists and the report settings before it does anything else.
        /// </summary>
        public Report(IList<ReportrcInfo> reportRowList, IList<ReportrcInfo> reportColList, IList<ReportValueInfo> reportValueList, ReportSetInfo reportSet)
        {
            _reportCellList = new List<ReportCellInfo>();
            _reportCellDataList = new List<ReportCellData>();
            _reportRowList = reportRowList;
            _reportColList = reportColList;
            _reportValueList = reportValueList;
            _reportSet = reportSet;
        }

        /// <summary>
        /// 获取报表数据源，通常为报表信息选取的第一个字段所在的表。当存在层次集成时默认返回第一层。
        /// </summary>
        /// <param name="reportRcList">行或列列表</param>
        /// <returns>报表数据源</returns>
        private TableMapInfo GetReportSourceTable(IList<ReportrcInfo> reportRcList)
        {
            // Only the first entry decides the source table. An empty list, or a first field with
            // no field map, gives null; the table lookup result is returned as it is and may also
            // be null. Both builders turn a null result into a WarningException.
            if (reportRcList.Count > 0)
            {
                FieldMapInfo fieldMap = FieldMapDao.Instance.Get(reportRcList[0].Fieldid);
                if (fieldMap != null)
                {
                    return TableMapDao.Instance.Get(fieldMap.Tableid);
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a flat detail report: one header column per field in OrderNo order, then the
        /// detail rows written by ReportDao.GetReportDetail, then a grand-total row when Total is 3
        /// and at least one aggregate column exists. Columns are inserted as the field count passes
        /// the template's width, and unused template columns are deleted at the end. The whole
        /// report reads from a single source table taken from the first field.
        /// </summary>
        public void SetGeneralReport(ref AxCell cell, IList<ReportrcInfo> reportRCList, IList<ReportFilterInfo> reportFilterList, IList<ReportFilterValueInfo> reportFilterValueList, ISystem sys)
        {
            // The area is reset for the field count before the empty check, so an empty field list
            // still leaves the grid reset.
            ReportDao.Instance.ResetCellArea(ref cell, reportRCList.Count);
            if (reportRCList.Count == 0)
            {
                return;
            }
            // By how they are used below, col and firstrow are the left column and the top row of
            // the detail area, while firstcol is its right column and row its bottom row;
            // insertions push firstcol and row outward.
            int col = 0, firstcol = 0, row = 0, firstrow = 0, sheet = 0, optRow = 0, optCol = 0;
            string fields = "";
            string field = "";
            string fullname = "";
            string alias = "";
            
            StringBuilder filter = new StringBuilder();

            IList<ReportColumn> selectItemList = new List<ReportColumn>();
            IList<ReportColumn> selectOrderList = new List<ReportColumn>();
            IList<ReportColumn> selectTotalItemList = new List<ReportColumn>();
            IList<ReportColumn> selectCalcItemList = new List<ReportColumn>();
            cell.EnableFormulaNearRangeAjust(true);
            cell.GetAreaVar("明细表区域", ref col, ref firstrow, ref firstcol,ref row, ref sheet);
            // Cell units are read from the area's top-left corner before any insertion, so they
            // can be restored on the grown layout at the end.
            ReportDao.Instance.ReadCellUnit(cell, ref _reportCellList, firstrow, firstcol, _reportSet.Formid);
            // Headers go on the area's top row; optRow then advances past the detail rows and the
            // optional total row.
            optRow = firstrow;
            _tableMap = GetReportSourceTable(reportRCList);
            if (_tableMap == null)
            {
                throw new WarningException("没有找到报表数据源！");
            }
            // fields starts empty, so the duplicate check always passes here and fields ends up as
            // the single bracketed source table name, which GetReportDetail and GetReportQuerySql
            // receive as the FROM list.
            field = "[" + _tableMap.TrueName + "]";
            if (fields.IndexOf(field) == -1)
            {
                // Tables of the custom-query type are rejected before any query is built.
                if (_tableMap.DefineType == (short)EnumTableDefineType.CustomQuery)
                {
                    throw new WarningException("层次集成数据在此不能使用！");
                }
                if (fields.Length > 0)
                {
                    fields = fields + ",";
                }
                fields = fields + field;
            }
            int curColId = 0;
            FieldMapInfo fieldMap;
            // Fields are processed in OrderNo order, and curColId is the 1-based position after
            // sorting, so it gives both the grid column offset and the order number of every
            // ReportColumn built for the field.
            foreach (ReportrcInfo rc in reportRCList.OrderBy<ReportrcInfo, short>(rc => rc.OrderNo))
            {
                curColId++;
                fieldMap = FieldMapDao.Instance.Get(rc.Fieldid);
                // IsCalculate 0 and 2 are stored columns and are qualified with the table, e.g.
                // table Sales and column Amt give [Sales].[Amt]; any other value uses TrueName as
                // an expression, unqualified.
                if (fieldMap.IsCalculate == 0 || fieldMap.IsCalculate == 2)
                {
                    fullname = field + ".[" + fieldMap.TrueName + "]";
                }
                else
                {
                    fullname = fieldMap.TrueName;
                }
                // A field bound to a field group selects the expression that GetFieldGroup builds
                // around the column, and is typed as text whatever the field's own type is.
                if (rc.FieldGroupid != Guid.Empty)
                {
                    selectItemList.Add(new ReportColumn(curColId, ReportDao.Instance.GetFieldGroup(rc.FieldGroupid, rc.Fieldid, fullname), CellDataType.文本, rc.Fieldid, rc.Id));
                }
                else
                {
                    selectItemList.Add(new ReportColumn(curColId, fullname, FormItemDao.Instance.GeCellTypetByFieldId(rc.Fieldid), rc.Fieldid, rc.Id));
                }

                FieldDataType fieldDataType = FieldMapDao.Instance.GetDataType(fieldMap.DataType);
                // Subtotal fields go to the total list after long text and image fields are
                // refused; every other field is offered to GetComputeField, which may add an
                // aggregate built from rc.Total to the calculated list.
                if (rc.IsSubTotal == 1)
                {
                    if (fieldDataType == FieldDataType.Ntext || fieldDataType == FieldDataType.Image)
                    {
                        throw new WarningException("长文本或文件、图片不能作为小计！");
                    }
                    selectTotalItemList.Add(new ReportColumn(curColId, fullname, FormItemDao.Instance.GeCellTypetByFieldId(rc.Fieldid), rc.Fieldid, rc.Id));
                }
                else
                {
                    ReportDao.Instance.GetComputeField(ref selectCalcItemList, rc.Fieldid, rc.Total, fieldMap.DataType, fullname, curColId, rc.Id);
                }
                // Long text and image fields are never sort keys. SortType 0 adds an ascending
                // term, 1 a descending one, and any other value leaves the field out of the
                // ordering.
                switch (fieldDataType)
                {
                    case FieldDataType.Ntext:
                    case FieldDataType.Image:
                        break;
                    default:
                        #region 按明细条目排序
                        if (rc.SortType == 0)
                        {
                            selectOrderList.Add(new ReportColumn(curColId, fullname + " ASC", FormItemDao.Instance.GeCellTypetByFieldId(rc.Fieldid), rc.Fieldid, rc.Id));
                        }
                        else if (rc.SortType == 1)
                        {
                            selectOrderList.Add(new ReportColumn(curColId, fullname + " DESC", FormItemDao.Instance.GeCellTypetByFieldId(rc.Fieldid), rc.Fieldid, rc.Id));
                        }
                        #endregion
                        break;
                }

                // optCol is this field's grid column. When it lies past the right edge, columns
                // are inserted and the edge moves right. Example: left column 2 and right column 3
                // give columns 2 and 3 for the first two fields; the third field gets column 4,
                // one column is inserted and the edge becomes 4.
                optCol = col + curColId - 1;
                if (optCol > firstcol)
                {
                    cell.InsertCol(optCol, optCol - firstcol, sheet);
                    firstcol++;
                }
                // The header shows the field's alias, or the field name when the alias is null or
                // empty; 36 is the alignment code the file marks as centred elsewhere.
                alias = rc.Alias;
                if (string.IsNullOrEmpty(alias))
                {
                    alias = fieldMap.Name;
                }
                cell.S(optCol, optRow, sheet, alias);
                cell.SetCellAlign(optCol, optRow, sheet, 36);
            }
            
            // The WHERE text joins the configured filters, the run-time filter values and the
            // state condition from GetReportState, adding AND only when both sides are non-empty,
            // so any of the three may be empty without leaving a dangling AND.
            filter.Append(GetReportFilter(reportFilterList,sys));
            string filter2 = ReportFilterRTDao.Instance.GetReportFilterRT(reportFilterValueList);
            if (filter.Length > 0&&filter2.Length>0)
            {
                filter.Append(" AND ");
            }
            filter.Append(filter2);
            filter2 = FieldMapDao.Instance.GetReportState(reportRCList);
            if (filter.Length > 0 && filter2.Length > 0)
            {
                filter.Append(" AND ");
            }
            filter.Append(filter2);
            // GetReportDetail writes the detail rows below the header, grows the bottom row
            // through ref and returns the number of rows written, which moves optRow onto the last
            // detail row.
            optRow = optRow + ReportDao.Instance.GetReportDetail(ref cell,firstrow,sheet,col,selectItemList,selectTotalItemList,selectCalcItemList, selectOrderList, fields, filter.ToString(), _reportSet, ref row);
            
            // A grand-total row is added only when Total is 3 and there is at least one aggregate
            // column.
            if (selectCalcItemList.Count > 0 && _reportSet.Total == 3)
            {
                int totalField = 0;
                optRow = optRow + 1;
                // The total row goes one below the last detail row; a row is inserted and the
                // bottom moves when it falls past the area.
                if (optRow > row)
                {
                    cell.InsertRow(optRow, 1, sheet);
                    row++;
                }
                // The placeholder column built here, with no name and empty ids, takes the place
                // of a grouping column in the total query; only row 0 of the result is read below.
                ReportColumn totalColumn = new ReportColumn(-2, "", CellDataType.Null, Guid.Empty, Guid.Empty);
                string totalSql = FieldMapDao.Instance.GetReportQuerySql(selectItemList, totalColumn, selectCalcItemList, selectOrderList, fields, filter.ToString());
                DataTable totalTable = TableMapDao.Instance.GetSqlQueryData(totalSql);
                // Writes the grand-total label under the first subtotal field only and then leaves
                // the loop; with no subtotal fields no label is written.
                foreach (ReportColumn rc in selectTotalItemList)
                {
                    totalField = col + rc.OrderNo - 1;
                    cell.S(totalField, optRow, sheet, "总计");
                    break;
                }
                // Result column j is matched to the j-th aggregate by position, so the query must
                // return its aggregates in the order of selectCalcItemList. Example: j = 1 picks
                // the second aggregate; with order number 4 and left column 2 its value goes into
                // column 5.
                for (int j = 0; j < totalTable.Columns.Count; j++)
                {
                    int index = 0;
                    foreach (ReportColumn rc in selectCalcItemList)
                    {
                        if (index == j)
                        {
                            totalField = col + rc.OrderNo - 1;
                            ReportDao.Instance.SetReportValue(ref cell, new CellVar(totalField, optRow, sheet, totalTable.Rows[0][j].ToString(), "", rc.CellType));
                            break;
                        }
                        index++;
                    }
                }
            }
            // The area is read again because insertions have moved its bounds; the current right
            // edge is needed to delete unused template columns.
            cell.GetAreaVar("明细表区域", ref col, ref firstrow, ref firstcol, ref row, ref sheet);
            // Template columns right of the last header column are removed, e.g. a right edge of 6
            // with the last field in column 4 deletes columns 5 and 6.
            if (firstcol > optCol)
            {
                cell.DeleteCol(optCol + 1, firstcol - optCol, sheet);
            }
            // Grid lines run from the area's left column and top row to the last header column and
            // the current bottom row.
            cell.DrawGridLine(col, firstrow, optCol, row, 0, 2, -1);
            // The cell units read at the start are applied again on the grown layout.
            ReportDao.Instance.SetCellUnit(ref cell, _reportCellList);
        }

        /// <summary>
        /// Loads the field map into the caller's variable and rejects an unknown field, or a long
        /// text or image field, with a WarningException, so the callers can read the map and
        /// aggregate the field without further checks.
        /// </summary>
        private void CheckArgument(ref FieldMapInfo aFieldMap, Guid fieldId)
        {
            aFieldMap = FieldMapDao.Instance.Get(fieldId);
            if (aFieldMap == null)
            {
                log.Debug("数据项Id[" + fieldId + "]未找到！");
                throw new WarningException("数据项未找到！");
            }
            FieldDataType dataType = FieldMapDao.Instance.GetDataType(aFieldMap.DataType);
            if (dataType == FieldDataType.Ntext || dataType == FieldDataType.Image)
            {
                throw new WarningException("不能对长文本或文件、图片进行统计！");
            }
        }
        /// <summary>
        /// 设置复杂报表
        /// </summary>
        /// <param name="cell">报表单元</param>
        /// <param name="reportFilterList">报表过滤条件</param>
        /// <param name="reportFilterValueList">报表过滤条件值</param>
        /// <param name="sys">访问系统</param>
        public void SetComplexReport(ref AxCell cell, IList<ReportFilterInfo> reportFilterList, IList<ReportFilterValueInfo> reportFilterValueList, ISystem sys)
        {
            // Order of work: check the field mix, read the template, build the select lists, query
            // the grouped data once into dtColumns, write the corner and column headers, fill the
            // rows, add total rows and grand totals, trim and draw the grid, restore cell units,
            // and finally turn selected value cells into formulas. DisplayWay 1 stacks each value
            // in its own row under a row item; any other value places the values side by side in
            // columns.
            log.Info("开始统计统计报表");
            // The area is reset before the early returns, so an empty definition still leaves a
            // cleared grid.
            ReportDao.Instance.ResetCellArea(ref cell, 0);
            // Nothing is built when there are no fields at all, when there are neither row fields
            // nor values, or when there are row fields but neither column fields nor values.
            if (_reportRowList.Count == 0 && _reportColList.Count == 0 && _reportValueList.Count == 0)
            {
                return;
            }
            if (_reportRowList.Count == 0 && _reportValueList.Count == 0)
            {
                return;
            }
            if (_reportRowList.Count > 0 && _reportColList.Count == 0 && _reportValueList.Count == 0)
            {
                return;
            }
            // curCol counts header columns from column 1 of the sheet, not from the area's left
            // column.
            int firstcol = 0, col = 0, firstrow = 0, row = 0, sheet = 0, curCol = 0;
            cell.GetAreaVar("明细表区域", ref col, ref firstrow, ref firstcol, ref row, ref sheet);
            ReportDao.Instance.ReadCellUnit(cell, ref _reportCellList, firstrow, firstcol, _reportSet.Formid);
            string fields = "";//用于保存用户所用过的表名。
            StringBuilder query = new StringBuilder();
            StringBuilder query1 = new StringBuilder();
            IList<ReportColumn> selectTotalItemList = new List<ReportColumn>();//统计报表行项目总计
            IList<ReportColumn> selectTotalColList = new List<ReportColumn>();//统计报表列项目总计
            IList<ReportColumn> selectTotalValueList = new List<ReportColumn>();//统计报表小计数据项
            string columnName = "";
            string tableName = "";
            string alias = "";
            bool colTotal = false;
            //获取实际数据项
            if (ReportRow.Count > 0)
            {
                // The source table comes from the first row field, or from the first column field
                // when there are no row fields; a report with only values stops here.
                _tableMap = GetReportSourceTable(ReportRow);
            }
            else if (ReportCol.Count > 0)
            {
                _tableMap = GetReportSourceTable(ReportCol);
            }
            else
            {
                return;
            }
            if (_tableMap == null)
            {
                throw new WarningException("没有找到报表数据源！");
            }
            tableName = "[" + _tableMap.TrueName + "]";
            // As in the general report, fields starts empty, so this check always passes and
            // fields becomes the single bracketed table name.
            if (fields.IndexOf(tableName) == -1)
            {
                if (_tableMap.DefineType == (short)EnumTableDefineType.CustomQuery)
                {
                    throw new WarningException("层次集成数据在此不能使用！");
                }
                if (fields.Length > 0)
                {
                    fields = fields + ",";
                }
                fields = fields + tableName;
            }

            // optColId numbers the row fields, then the column fields, then the values in one
            // sequence, e.g. two row fields, one column field and two values get 1 and 2, then 3,
            // then 4 and 5.
            int optColId = 0;

            // Row fields are qualified with the table, with special characters in the column name
            // replaced through SpecialCharReplace; CheckArgument throws for unknown, long text and
            // image fields before anything is added.
            foreach (ReportrcInfo rc in _reportRowList)
            {
                FieldMapInfo fieldMap = null;
                CheckArgument(ref fieldMap, rc.Fieldid);
                optColId++;
                if (fieldMap.IsCalculate == 0 || fieldMap.IsCalculate == 2)
                {
                    columnName = "[" + _tableMap.TrueName + "].[" + TableMapDao.Instance.SpecialCharReplace(fieldMap.TrueName) + "]";
                }
                else
                {
                    columnName = fieldMap.TrueName;
                }

                if (rc.FieldGroupid != Guid.Empty)
                {
                    selectTotalItemList.Add(new ReportColumn(optColId, ReportDao.Instance.GetFieldGroup(rc.FieldGroupid, rc.Fieldid, columnName), CellDataType.文本, rc.Fieldid, rc.Id));
                }
                else
                {
                    selectTotalItemList.Add(new ReportColumn(optColId, columnName, rc.SortType, FormItemDao.Instance.GeCellTypetByFieldId(rc.Fieldid), rc.Fieldid, rc.Id));
                }
            }
            // Column fields of computed kinds 1 and 3 use TrueName as an expression, ordinary
            // fields are qualified with the table, and grouped fields pass only the bracketed
            // column name, without the table, to GetFieldGroup.
            foreach (ReportrcInfo rc in _reportColList)
            {
                FieldMapInfo fieldMap = null;
                CheckArgument(ref fieldMap, rc.Fieldid);
                optColId++;
                if (fieldMap.IsCalculate == 0 || fieldMap.IsCalculate == 2)
                {
                    columnName = "[" + TableMapDao.Instance.SpecialCharReplace(fieldMap.TrueName) + "]";
                }
                else
                {
                    columnName = fieldMap.TrueName;
                }
                if (rc.FieldGroupid != Guid.Empty)
                {
                    selectTotalColList.Add(new ReportColumn(optColId, ReportDao.Instance.GetFieldGroup(rc.FieldGroupid, rc.Fieldid, columnName), rc.SortType, CellDataType.文本, rc.Fieldid, rc.Id));
                }
                else if (fieldMap.IsCalculate == 1 || fieldMap.IsCalculate == 3)
                {
                    selectTotalColList.Add(new ReportColumn(optColId, columnName, rc.SortType, FormItemDao.Instance.GeCellTypetByFieldId(rc.Fieldid), rc.Fieldid, rc.Id));
                }
                else
                {
                    selectTotalColList.Add(new ReportColumn(optColId, "[" + _tableMap.TrueName + "]." + columnName, rc.SortType, FormItemDao.Instance.GeCellTypetByFieldId(rc.Fieldid), rc.Fieldid, rc.Id));
                }
            }

            // Each value goes through GetComputeField, which may add an aggregate column.
            // CustomType 5 to 8 sets colTotal, because those formulas divide by row, column or
            // grand totals, and those totals are logged only by the passes that Total or colTotal
            // enable.
            foreach (ReportValueInfo rc in _reportValueList)
            {
                FieldMapInfo fieldMap = null;
                CheckArgument(ref fieldMap, rc.Fieldid);
                optColId++;
                if (fieldMap.IsCalculate == 0 || fieldMap.IsCalculate == 2)
                {
                    columnName = tableName + ".[" + TableMapDao.Instance.SpecialCharReplace(fieldMap.TrueName) + "]";
                }
                else
                {
                    columnName = fieldMap.TrueName;
                }
                ReportDao.Instance.GetComputeField(ref selectTotalValueList, rc.Fieldid, rc.Total, fieldMap.DataType, columnName, optColId, rc.Id);
                if (rc.CustomType > 4 && rc.CustomType <= 8)
                {
                    colTotal = true;
                }
            }
            // The filter text is built as in the general report, except that the state condition
            // comes from the row fields, or from the column fields when there are no rows. query1
            // is then reused as the WHERE text of every later query in this run.
            query1.Append(GetReportFilter(reportFilterList,sys));
            string filter = ReportFilterRTDao.Instance.GetReportFilterRT(reportFilterValueList);
            if (query1.Length > 0 && filter.Length > 0)
            {
                query1.Append(" AND ");
            }
            query1.Append(filter);

            if (ReportRow.Count > 0)
            {
                filter = FieldMapDao.Instance.GetReportState(ReportRow);
            }
            else
            {
                filter = FieldMapDao.Instance.GetReportState(ReportCol);
            }
            
            if (query1.Length > 0 && filter.Length > 0)
            {
                query1.Append(" AND ");
            }
            query1.Append(filter);

            //题头行内容
            query.Append(FieldMapDao.Instance.GetReportQuerySql(selectTotalItemList,selectTotalColList,selectTotalValueList,fields,query1.ToString()));
            // dtColumns holds one row per combination of row and column values, with the row
            // fields first and the column fields after them; header writing and every
            // SetReportColValue call take their distinct header values from it.
            DataTable dtColumns = TableMapDao.Instance.GetSqlQueryData(query.ToString());
            int optCol = 0;
            int optRow = 0;
            // maxTopRc is the number of header rows added below the first: one per column field,
            // less one when DisplayWay is 0 with a single value, or when DisplayWay is not 0 and
            // there are both column fields and values. Example: DisplayWay 0, two column fields
            // and three values give 2, so the header spans three rows.
            int maxTopRc = 0;
            if (_reportColList.Count >= 1)
            {
                maxTopRc = _reportColList.Count;
            }
            if (_reportSet.DisplayWay == 0)
            {
                if (_reportValueList.Count == 1 && _reportColList.Count >= 1)
                {
                    maxTopRc--;
                }
            }
            else if (_reportColList.Count > 0 && _reportValueList.Count > 0)
            {
                maxTopRc--;
            }
            if (maxTopRc > 0)
            {
                // The rows are inserted right under the first header row, and the tracked bottom
                // row moves down by the same count.
                cell.InsertRow(firstrow + 1, maxTopRc, sheet);
                row = row + maxTopRc;
            }
            // Layout 0 puts one merged corner label over column 1 for all row fields, since all
            // row labels share that one indented column; other layouts give each row field its own
            // merged header column titled with its alias, field name or group name.
            if (_reportSet.Layout == 0)//左上合并
            {
                curCol++;
                cell.MergeCells(curCol, firstrow, curCol, firstrow + maxTopRc);
                cell.SetCellAlign(curCol, firstrow, sheet, 36);//居中
                cell.S(curCol, firstrow, sheet, "行标签");
            }
            else//左上分别显示题头
            {
                for (int i = 0; i < _reportRowList.Count; i++)
                {
                    curCol++;
                    // Past the right edge a column is inserted and the edge moves right; every
                    // column written in this method follows this pattern.
                    if (curCol > firstcol)
                    {
                        cell.InsertCol(curCol, 1, sheet);
                        firstcol++;
                    }
                    alias = _reportRowList[i].Alias;
                    if(string.IsNullOrEmpty(alias))
                    {
                        if (_reportRowList[i].FieldGroupid == Guid.Empty)
                        {
                            FieldMapInfo fm = FieldMapDao.Instance.Get(_reportRowList[i].Fieldid);
                            alias = fm.Name;
                        }
                        else
                        {
                            FieldGroupInfo fg = FieldGroupDao.Instance.Get(_reportRowList[i].FieldGroupid);
                            alias = fg.Name;
                        }
                    }
                    cell.MergeCells(curCol, firstrow, curCol, firstrow + maxTopRc);
                    cell.SetCellAlign(curCol, firstrow, sheet, 36);//居中
                    cell.S(curCol, firstrow, sheet, alias);
                }            	
            }
            int firstRow = 0;
            int firstCol = 0;
            string valueName = "";
            //优先题头
            if (_reportSet.DisplayWay == 1)
            {
                // With DisplayWay 1, layouts other than 0 get one more column, which will hold the
                // value names of the stacked rows.
                if (_reportSet.Layout != 0)
                {
                    curCol++;
                    if (curCol > firstcol)
                    {
                        cell.InsertCol(curCol, 1, sheet);
                        firstcol++;
                    }
                    cell.MergeCells(curCol, firstrow, curCol, firstrow + maxTopRc);
                    cell.SetCellAlign(curCol, firstrow, sheet, 36);//居中
                    cell.S(curCol, firstrow, sheet, "值");
                }

                // Column titles are written with a one-entry list holding an empty value, so each
                // column combination gets a single column instead of one per value. optCol
                // receives the number of title columns written.
                if (_reportColList.Count > 0)
                {
                    IList<ReportValueInfo> reportValueList1 = new List<ReportValueInfo>();
                    reportValueList1.Add(new ReportValueInfo());
                    log.Info("开始设置报表列标题！");
                    optCol = ReportDao.Instance.SetReportColTitle(ref cell, dtColumns, 0, _reportRowList.Count, reportValueList1, curCol, firstrow, maxTopRc, "", ref firstcol, selectTotalColList,_reportSet);
                    log.Info("设置报表列标题完毕！");
                }
                
                // curCol moves past the title columns: Layout 0 has one label column, other
                // layouts have the row field columns plus the value-name column. Example: two row
                // fields, Layout 1 and optCol 4 give 7. With no column fields one more column is
                // added.
                if (_reportSet.Layout == 0)
                {
                    curCol = 1 + optCol;
                }
                else
                {
                    curCol = _reportRowList.Count + optCol + 1;
                }
                if (_reportColList.Count == 0)//如果行项导向没有
                {
                    curCol ++;
                }
                // Total 1 or 2 adds a row-total column after the titles, headed with the
                // grand-total label and merged over all header rows.
                if (_reportSet.Total == 1 || _reportSet.Total == 2)
                {
                    curCol++;
                    if (curCol > firstcol)
                    {
                        cell.InsertCol(curCol, 1, sheet);
                        firstcol++;
                    }
                    if (_reportSet.Total == 1 || _reportSet.Total == 2)
                    {
                        cell.MergeCells(curCol, firstrow, curCol, firstrow + maxTopRc);
                        cell.SetCellAlign(curCol, firstrow, sheet, 36);//居中
                        cell.S(curCol, firstrow, sheet, "总计");
                    }
                }

                // firstCol keeps the last column in use; it later decides which spare columns are
                // deleted and where the grid lines end, while firstcol, the right edge, keeps
                // changing.
                firstCol = curCol;
                log.Info("开始填充行数据！");
                if (_reportRowList.Count > 0)
                {
                    // Rows start below the header. The return value is the number of sheet rows
                    // the fill used, and row and firstcol grow through ref as rows and columns are
                    // inserted.
                    optRow = SetReportRowValue2(ref cell, 0, firstrow + maxTopRc + 1, _reportRowList.Count, _reportColList.Count, _reportValueList.Count,
                                selectTotalItemList, selectTotalColList, selectTotalValueList, fields, query1.ToString(), dtColumns, ref row, ref firstcol, firstrow);
                }
                log.Info("填充行数据完毕！");
                log.Info("开始计算汇总数据！");
                // firstRow is set to the last row the fill used; the total rows go below it.
                firstRow = firstrow + maxTopRc + optRow;

                #region 计算列值的总计
                // Total 1 or 3 adds one total row per value. SetReportColValue is asked for i + 1
                // values and in this mode jumps to the last of them, so each row shows only its
                // own value, e.g. i = 1 passes 2 and fills the second value.
                if (_reportSet.Total == 1 || _reportSet.Total == 3)
                {
                    for (int i = 0; i < _reportValueList.Count; i++)
                    {
                        firstRow++;
                        if (firstRow > row)
                        {
                            cell.InsertRow(firstRow, 1, sheet);
                            row++;
                        }

                        valueName = ReportValueDao.Instance.GetReportValueName(_reportValueList[i]);

                        // In layouts other than 0 the grand-total label is written once, on the
                        // last value's row, merged upward over all value total rows and across the
                        // row field columns, e.g. three values on rows 20 to 22 merge from row 20;
                        // the value name goes in the next column.
                        if (_reportSet.Layout != 0)
                        {
                            curCol = _reportRowList.Count;
                            if (i == _reportValueList.Count - 1)//数值为最后一行
                            {
                                cell.MergeCells(col, firstRow - i, curCol, firstRow);
                                cell.SetCellAlign(col, firstRow - i, 0, 36);//居中
                                cell.S(col, firstRow - i, 0, "总计");
                            }
                            curCol++;
                            if (curCol > firstcol)
                            {
                                cell.InsertCol(curCol, 1, 0);
                                firstcol++;
                            }
                            cell.SetCellAlign(curCol, firstRow, 0, 36);//居中
                            cell.S(curCol, firstRow, 0, valueName);
                        }
                        else
                        {
                            // Layout 0 writes the value name followed by the total label in the
                            // area's first column, left aligned with code 1.
                            curCol = col;
                            cell.SetCellAlign(curCol, firstRow, 0, 1);//左对齐
                            cell.S(curCol, firstRow, 0, valueName + "总计");
                        }
                        curCol = curCol + SetReportColValue(ref cell, dtColumns, 0, _reportRowList.Count, _reportColList.Count, i + 1, "", "", firstRow, curCol, new List<ReportColumn>(), selectTotalColList, selectTotalValueList, fields, query1.ToString(), ref firstcol, false, firstrow);
                    }
                }
                else if (colTotal)//非自定义非行列总计存在有列总计
                {
                    // Without visible total rows, formulas 5 to 8 still need column totals, so
                    // SetReportColValue is called with bTotal true; it then logs the totals with
                    // row 0 and sets notes, without writing the values into cells.
                    for (int i = 0; i < _reportValueList.Count; i++)
                    {
                        curCol = _reportRowList.Count + 1;
                        curCol = curCol + SetReportColValue(ref cell, dtColumns, 0, _reportRowList.Count, _reportColList.Count, i + 1, "", "", firstRow, curCol, new List<ReportColumn>(), selectTotalColList, selectTotalValueList, fields, query1.ToString(), ref firstcol, colTotal, firstrow);
                    }
                }
                log.Info("计算汇总数据完毕！");
                #endregion
                log.Info("开始行列总计数据计算！");
                #region 计算行列交叉带的汇总数据 SUM(C3:G3)
                // Grand totals come from a query with no grouping at all, so its single row holds
                // one aggregate per value, in value order.
                if (selectTotalValueList.Count > 0)
                {
                    if (_reportSet.Total == 1 || colTotal)
                    {
                        query.Remove(0, query.Length);
                        query.Append(FieldMapDao.Instance.GetReportQuerySql(new List<ReportColumn>(), new List<ReportColumn>(), selectTotalValueList, fields, query1.ToString()));
                        DataTable dataTable = TableMapDao.Instance.GetSqlQueryData(query.ToString());
                        // The row-total column is found again with the same arithmetic used when
                        // its header was written, plus one for the total column itself.
                        if (_reportSet.Layout == 0)
                        {
                            curCol = 1 + optCol;
                        }
                        else
                        {
                            curCol = _reportRowList.Count + optCol + 1;
                        }
                        if (_reportColList.Count == 0)
                        {
                            curCol++;
                        }
                        curCol++;
                        if (curCol > firstcol)
                        {
                            cell.InsertCol(curCol, 1, 0);
                            firstcol++;
                        }
                        // firstRow steps back to just above the first value total row, so the loop
                        // below visits the same rows the total rows used.
                        firstRow = firstRow - _reportValueList.Count;
                        for (int i = 0; i < _reportValueList.Count; i++)
                        {
                            firstRow++;
                            // Reads column i of the grand-total result; the body runs once per
                            // result row.
                            foreach (object obj in from DataRow v in dataTable.AsEnumerable() select v.Field<object>(dataTable.Columns[i].ColumnName))
                            {
                                if (colTotal)
                                {
                                    // With colTotal, the grand total is logged with column and row
                                    // 0, and, depending on Total, also as the column total of the
                                    // row-total column and as the row total of the value's total
                                    // row; these are the entries formulas 5 to 8 look up. The raw
                                    // value also goes into a cell note.
                                    _reportCellDataList.Add(new ReportCellData(0, 0, 0, obj, Guid.Empty, Guid.Empty, selectTotalValueList[i].ColumnId, _reportValueList[i].Id));
                                    if (_reportSet.Total == 1 || _reportSet.Total == 2)
                                    {
                                        _reportCellDataList.Add(new ReportCellData(0, curCol, 0, obj, Guid.Empty, Guid.Empty, selectTotalValueList[i].ColumnId, selectTotalValueList[i].ColId));
                                        cell.SetCellNote(curCol, firstrow, 0, obj == null ? "" : obj.ToString());
                                    }
                                    if (_reportSet.Total == 1 || _reportSet.Total == 3)
                                    {
                                        _reportCellDataList.Add(new ReportCellData(0, 0, firstRow, obj, Guid.Empty, Guid.Empty, selectTotalValueList[i].ColumnId, selectTotalValueList[i].ColId));
                                        cell.SetCellNote(i + col, firstRow, 0, obj == null ? "" : obj.ToString());
                                    }
                                }
                                // Total 1 also writes the grand total where the row-total column
                                // meets the value's total row.
                                if (_reportSet.Total == 1)
                                {
                                    _reportCellDataList.Add(new ReportCellData(0, curCol, firstRow, obj, Guid.Empty, Guid.Empty, selectTotalValueList[i].ColumnId, selectTotalValueList[i].ColId));
                                    ReportDao.Instance.SetReportValue(ref cell, new CellVar(curCol, firstRow, 0, obj == null ? "" : obj.ToString(), "", selectTotalValueList[i].CellType));
                                }
                            }
                        }
                    }
                }
                log.Info("行列总计数据计算完毕！");
                #endregion
            }
            else//优先列标题
            {
                // For any DisplayWay other than 1, titles are written with every value, so each
                // column combination gets one column per value.
                log.Info("开始设置报表列标题！");
                optCol = ReportDao.Instance.SetReportColTitle(ref cell, dtColumns, 0, _reportRowList.Count,_reportValueList, curCol, firstrow, maxTopRc, "", ref firstcol,selectTotalColList, _reportSet);
                log.Info("设置报表列标题完毕！");
                // No value-name column exists in this mode, so layouts other than 0 add only the
                // row field columns.
                if (_reportSet.Layout == 0)
                {
                    curCol = 1 + optCol;
                }
                else
                {
                    curCol = _reportRowList.Count + optCol;
                }
                // One row-total column per value, each headed with the value name, or with the
                // grand-total label when there is only one value.
                if (_reportSet.Total == 1 || _reportSet.Total == 2)
                {
                    for (int i = 0; i < _reportValueList.Count; i++)
                    {
                        FieldMapInfo fm = FieldMapDao.Instance.Get(_reportValueList[i].Fieldid);
                        curCol++;
                        if (curCol > firstcol)
                        {
                            cell.InsertCol(curCol, 1, sheet);
                            firstcol++;
                        }
                        valueName = ReportValueDao.Instance.GetReportValueName(_reportValueList[i]);
                        if (_reportValueList.Count == 1)
                        {
                            valueName = "总计";
                        }
                        cell.MergeCells(curCol, firstrow, curCol, firstrow + maxTopRc);
                        cell.SetCellAlign(curCol, firstrow, sheet, 36);//居中
                        cell.S(curCol, firstrow, sheet, valueName);
                    }
                }

                firstCol = curCol;
                log.Info("开始填充行数据！");
                if (_reportRowList.Count > 0)
                {
                    // Same call shape as SetReportRowValue2, but here the values sit side by side
                    // in one row per row item.
                    optRow = SetReportRowValue(ref cell, 0, firstrow + maxTopRc + 1, _reportRowList.Count, _reportColList.Count, _reportValueList.Count, selectTotalItemList, selectTotalColList, selectTotalValueList,
                        fields, query1.ToString(), dtColumns, ref row, ref firstcol, firstrow);
                }
                log.Info("填充行数据完毕！");
                log.Info("开始计算汇总数据！");
                firstRow = firstrow + maxTopRc + optRow;

                #region 计算列值的总计
                // A single total row holds all values; its label is left aligned in Layout 0, or
                // merged across the row field columns in other layouts.
                if (_reportSet.Total == 1 || _reportSet.Total == 3)
                {
                    firstRow++;
                    if (firstRow > row)
                    {
                        cell.InsertRow(row, 1, sheet);
                    }

                    if (_reportSet.Layout == 0)
                    {
                        curCol = 1;
                    }
                    else
                    {
                        curCol = _reportRowList.Count;
                    }

                    if (_reportSet.Layout == 0)
                    {
                        cell.SetCellAlign(col, firstRow, 0, 1);
                    }
                    else
                    {
                        cell.MergeCells(col, firstRow, curCol, firstRow);
                        cell.SetCellAlign(col, firstRow, 0, 36);//居中
                    }
                    cell.S(col, firstRow, 0, "总计");
                    curCol = curCol + SetReportColValue(ref cell, dtColumns, 0, _reportRowList.Count, _reportColList.Count, _reportValueList.Count, "", "", firstRow, curCol, new List<ReportColumn>(), selectTotalColList, selectTotalValueList, fields, query1.ToString(), ref firstcol, false, firstrow);
                }
                else if (colTotal)//非自定义非行列总计存在有列总计
                {
                    // Hidden column totals for formulas 5 to 8, logged with bTotal true as in the
                    // stacked mode.
                    if (_reportSet.Layout == 0)
                    {
                        curCol = 1;
                    }
                    else
                    {
                        curCol = _reportRowList.Count;
                    }
                    curCol = curCol + SetReportColValue(ref cell, dtColumns, 0, _reportRowList.Count, _reportColList.Count, _reportValueList.Count, "", "", firstRow, curCol, new List<ReportColumn>(), selectTotalColList, selectTotalValueList, fields, query1.ToString(), ref firstcol, colTotal, firstrow);
                }
                
                log.Info("计算汇总数据完毕；");
                #endregion
                
                #region 计算行列交叉带的汇总数据 SUM(C3:G3)
                log.Info("开始行列总计数据计算！");
                // Grand totals as in the stacked mode, except that each value has its own
                // row-total column and null results are skipped.
                if (selectTotalValueList.Count > 0)
                {
                    if (_reportSet.Total == 1 || colTotal)
                    {
                        query.Remove(0, query.Length);
                        query.Append(FieldMapDao.Instance.GetReportQuerySql(new List<ReportColumn>(), new List<ReportColumn>(), selectTotalValueList, fields, query1.ToString()));
                        DataTable dataTable = TableMapDao.Instance.GetSqlQueryData(query.ToString());
                        if (_reportSet.Layout == 0)
                        {
                            curCol = 1 + optCol;
                        }
                        else
                        {
                            curCol = _reportRowList.Count + optCol;
                        }
                        // curCol moves one column per value only when row-total columns exist,
                        // matching the headers written earlier.
                        for (int i = 0; i < selectTotalValueList.Count; i++)
                        {
                            if (_reportSet.Total == 1 || _reportSet.Total == 2)
                            {
                                curCol++;
                                if (curCol > firstcol)
                                {
                                    cell.InsertCol(curCol, 1, 0);
                                    firstcol++;
                                }
                            }
                            foreach (object obj in from DataRow v in dataTable.AsEnumerable() select v.Field<object>(dataTable.Columns[i].ColumnName))
                            {
                                if (obj == null)
                                {
                                    continue;
                                }

                                // Logs the grand total, the column total of the value's row-total
                                // column and the row total of the total row, with notes on the
                                // header and total rows, so formulas 5 to 8 find their divisors.
                                if (colTotal)
                                {
                                    _reportCellDataList.Add(new ReportCellData(0, 0, 0, obj, Guid.Empty, Guid.Empty, selectTotalValueList[i].ColumnId, _reportValueList[i].Id));
                                    cell.SetCellNote(i + col, 0, 0, obj.ToString());

                                    if (_reportSet.Total == 1 || _reportSet.Total == 2)
                                    {
                                        _reportCellDataList.Add(new ReportCellData(0, curCol, 0, obj, Guid.Empty, Guid.Empty, selectTotalValueList[i].ColumnId, selectTotalValueList[i].ColId));
                                        cell.SetCellNote(curCol, firstrow, 0, obj.ToString());
                                    }
                                    if (_reportSet.Total == 1 || _reportSet.Total == 3)
                                    {
                                        _reportCellDataList.Add(new ReportCellData(0, 0, firstRow, obj, Guid.Empty, Guid.Empty, selectTotalValueList[i].ColumnId, selectTotalValueList[i].ColId));
                                        cell.SetCellNote(i + col, firstRow, 0, obj.ToString());
                                    }
                                }
                                // Total 1 writes the grand total into the value's row-total column
                                // on the total row.
                                if (_reportSet.Total == 1)
                                {
                                    _reportCellDataList.Add(new ReportCellData(0, curCol, firstRow, obj, Guid.Empty, Guid.Empty, selectTotalValueList[i].ColumnId, selectTotalValueList[i].ColId));
                                    ReportDao.Instance.SetReportValue(ref cell, new CellVar(curCol, firstRow, 0, obj, "", selectTotalValueList[i].CellType));
                                }
                            }
                        }
                    }
                }
                log.Info("行列总计数据计算完毕！");
                #endregion
            }


            // The area bounds are read again after all insertions.
            cell.GetAreaVar("明细表区域", ref col, ref firstrow, ref firstcol, ref row, ref sheet);
            // Without a total row, one row is removed from the bottom, which the row fill leaves
            // past its last written row; this only happens when data exists and rows were written.
            if (_reportSet.Total == 0 || _reportSet.Total == 2)
            {
                if (dtColumns.Rows.Count > 0 && optRow > 0)
                {
                    cell.DeleteRow(row, 1, sheet);
                    row--;
                }
            }
            // Layout 2 draws a full grid; other layouts draw outlines with separate line-type
            // codes for the header block, the body and the total rows.
            if (_reportSet.Layout == 2)
            {
                cell.DrawGridLine(col, firstrow, firstCol, firstRow, 0, 2, -1);
            }
            else
            {
                cell.DrawGridLine(col, firstrow, firstCol, firstrow, 4, 2, -1);
                cell.DrawGridLine(col, firstrow, firstCol, firstrow + maxTopRc, 5, 2, -1);
                cell.DrawGridLine(col, firstrow, firstCol, row, 2, 2, -1);
                cell.DrawGridLine(col, firstrow, firstCol, row, 3, 2, -1);
                if (_reportSet.Total == 1 || _reportSet.Total == 3)
                {
                    if (_reportSet.DisplayWay == 0)
                    {
                        cell.DrawGridLine(col, firstRow, firstCol, firstRow, 4, 2, -1);
                        cell.DrawGridLine(col, firstRow, firstCol, firstRow, 5, 2, -1);
                    }
                    else
                    {
                        cell.DrawGridLine(col, firstRow - _reportValueList.Count + 1, firstcol, firstRow - _reportValueList.Count + 1, 4, 2, -1);
                        cell.DrawGridLine(col, firstRow, firstcol, firstRow, 5, 2, -1);
                    }
                }
                else
                {
                    if (_reportSet.DisplayWay == 0)
                    {
                        cell.DrawGridLine(col, firstRow, firstCol, firstRow, 5, 2, -1);
                    }
                    else
                    {
                        cell.DrawGridLine(col, firstRow, firstcol, firstRow, 5, 2, -1);
                    }
                }
            }
            // Spare columns right of the last column in use are deleted, and the right edge is set
            // to that column.
            cell.DeleteCol(firstCol + 1, firstcol - firstCol, sheet);
            firstcol = firstCol;
            log.Info("开始单元格合并");
            ReportDao.Instance.SetCellUnit(ref cell, _reportCellList);
            log.Info("单元格合并完毕");
            // Without values there are no formulas to build, so the run ends right after the cell
            // units are restored.
            if(_reportValueList.Count == 0)
            {
                return;
            }
            log.Info("开始自定义计算");
            // Error text from the formulas written below is not shown in the grid.
            cell.HideFormulaErrorInfo = true;
            #region 计算自定义公式
            if (_reportColList.Count == 0 && _reportValueList.Count == 0)
            {
                return;
            }

            // Each value with a CustomType from 1 to 8 turns its logged cells into formulas; other
            // types leave the values as written. Entries logged with a zero row or column are
            // totals and are never rewritten; they serve only as divisors.
            for (int i = 0; i < _reportValueList.Count; i++)
            {
                // The query is deferred, so it reads BaseField when it is counted below, after an
                // unset BaseField may have been replaced by the first column field.
                var Rcs = from rc in _reportRowList where (rc.Fieldid == _reportValueList[i].BaseField) select rc;
                int baseRowField = 0;
                int baseColField = 0;
                IEnumerable<ReportCellData> cellDatas = null;
                IList<ReportCellData> sortDatas = null;
                switch (_reportValueList[i].CustomType)
                {
                    // Difference from the previous item. An unset base field takes the first
                    // column field; baseRowField and baseColField count the row and column fields
                    // equal to the base field, and which one is non-zero picks the logged cells
                    // compared.
                    case 1://差异
                        if (_reportValueList[i].BaseField == Guid.Empty && _reportColList.Count > 0)
                        {
                            _reportValueList[i].BaseField = _reportColList[0].Fieldid;
                        }
                        baseRowField = Rcs.ToList().Count;
                        Rcs = from rr in _reportColList where (rr.Fieldid == _reportValueList[i].BaseField) select rr;
                        if (Rcs.ToList().Count > 0)
                        {
                            baseColField = Rcs.ToList().Count;
                        }
                        // Logged cells of this value are chosen by the base field's id on the row
                        // side, on the column side, or on either, always leaving out totals with a
                        // zero row or column.
                        if (baseRowField > 0)
                        {
                            cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && rc.RowId == _reportValueList[i].BaseField && rc.Row != 0 && rc.Col != 0) select rc;
                        }
                        else if (baseColField > 0)
                        {
                            cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && rc.ColId == _reportValueList[i].BaseField && rc.Row != 0 && rc.Col != 0) select rc;
                        }
                        else
                        {
                            cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && (rc.RowId == _reportValueList[i].BaseField || rc.ColId == _reportValueList[i].BaseField) && rc.Row != 0 && rc.Col != 0) select rc;
                        }
                        
                        // BaseItem 1 walks the cells in grid order: column first when the base is
                        // a row field, so each cell is compared with the one above it, and row
                        // first otherwise, so each cell is compared with the one on its left.
                        if (_reportValueList[i].BaseItem == 1)//升序
                        {
                            sortDatas = cellDatas.OrderBy(rc => rc.Row).ThenBy(rc => rc.Col).ToList();
                            if (baseRowField > 0)
                            {
                                sortDatas = cellDatas.OrderBy(rc => rc.Col).ThenBy(rc => rc.Row).ToList();
                            }
                            for (int j = 0; j < sortDatas.Count; j++)
                            {
                                // The first cell, and every cell sharing its row (row base) or its
                                // column (column base), has no predecessor and is cleared. The
                                // others become current minus previous written from the logged raw
                                // values, e.g. logged 150 and 120 give the formula 150-120.
                                if (j == 0 || (sortDatas[j].Row == sortDatas[0].Row && baseRowField > 0) || (sortDatas[j].Col == sortDatas[0].Col && baseColField > 0))
                                {
                                    cell.S(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, "");
                                    continue;
                                }
                                cell.SetCellNumType(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, 1);
                                cell.SetFormula(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, sortDatas[j].CalcValue + "-" + sortDatas[j - 1].CalcValue);
                            }
                        }
                        else if (_reportValueList[i].BaseItem == 2)//降序
                        {
                            // BaseItem 2 uses the reverse order, so each cell is compared with the
                            // one after it in grid order, and the cells cleared are those at the
                            // far end.
                            sortDatas = cellDatas.OrderByDescending(rc => rc.Row).ThenByDescending(rc => rc.Col).ToList();
                            if (baseRowField > 0)
                            {
                                sortDatas = cellDatas.OrderByDescending(rc => rc.Col).ThenByDescending(rc => rc.Row).ToList();
                            }
                            int cellDataCount = sortDatas.Count;
                            for (int j = 0; j < cellDataCount; j++)
                            {
                                if (j == 0 || (sortDatas[j].Row == sortDatas[0].Row && baseRowField > 0) || (sortDatas[j].Col == sortDatas[0].Col && baseColField > 0))
                                {
                                    cell.S(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, "");
                                    continue;
                                }
                                cell.SetCellNumType(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, 1);
                                cell.SetFormula(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, sortDatas[j].CalcValue + "-" + sortDatas[j - 1].CalcValue);
                            }
                        }
                        break;
                    // Ratio to the previous item, with the same base field and cell selection as
                    // the difference case. Cells with no predecessor get 1, shown as 100 percent;
                    // the rest become current divided by previous; all get number type 5, which
                    // the file marks as percent, and two decimals.
                    case 2://行基本百分比
                        if (_reportValueList[i].BaseField == Guid.Empty && _reportColList.Count > 0)
                        {
                            _reportValueList[i].BaseField = _reportColList[0].Fieldid;
                        }
                        baseRowField = Rcs.ToList().Count;
                        Rcs = from rr in _reportColList where (rr.Fieldid == _reportValueList[i].BaseField) select rr;
                        if (Rcs.ToList().Count > 0)
                        {
                            baseColField = Rcs.ToList().Count;
                        }
                        if (baseRowField > 0)//交叉汇总行基本
                        {
                            cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && rc.RowId == _reportValueList[i].BaseField && rc.Row != 0 && rc.Col != 0) select rc;
                        }
                        else if (baseColField > 0)//交叉汇总列基本
                        {
                            cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && rc.ColId == _reportValueList[i].BaseField && rc.Row != 0 && rc.Col != 0) select rc;
                        }
                        else//行列明细均等于有关列值
                        {
                            cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && (rc.RowId == _reportValueList[i].BaseField || rc.ColId == _reportValueList[i].BaseField) && rc.Row != 0 && rc.Col != 0) select rc;
                        }
                        if (_reportValueList[i].BaseItem == 1)//升序
                        {
                            sortDatas = cellDatas.OrderBy(rc => rc.Row).ThenBy(rc => rc.Col).ToList();
                            if (baseRowField > 0)
                            {
                                sortDatas = cellDatas.OrderBy(rc => rc.Col).ThenBy(rc => rc.Row).ToList();
                            }
                            for (int j = 0; j < sortDatas.Count; j++)
                            {
                                if (j == 0 || (sortDatas[j].Row == sortDatas[0].Row && baseRowField > 0) || (sortDatas[j].Col == sortDatas[0].Col && baseColField > 0))
                                {
                                    cell.D(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, 1);
                                }
                                else
                                {
                                    cell.SetFormula(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, sortDatas[j].CalcValue + "/" + sortDatas[j - 1].CalcValue);
                                }
                                cell.SetCellNumType(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, 5);//百分比
                                cell.SetCellDigital(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, 2);
                            }
                        }
                        else if (_reportValueList[i].BaseItem == 2)//降序
                        {
                            sortDatas = cellDatas.OrderByDescending(rc => rc.Row).ThenByDescending(rc => rc.Col).ToList();
                            if (baseRowField > 0)
                            {
                                sortDatas = cellDatas.OrderByDescending(rc => rc.Col).ThenByDescending(rc => rc.Row).ToList();
                            }
                            int cellDataCount = sortDatas.Count;
                            
                            for (int j = 0; j < cellDataCount; j++)
                            {
                                if (j == 0 || (sortDatas[j].Row == sortDatas[0].Row && baseRowField > 0) || (sortDatas[j].Col == sortDatas[0].Col && baseColField > 0))
                                {
                                    cell.D(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, 1);
                                }
                                else
                                {
                                    cell.SetFormula(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, sortDatas[j].CalcValue + "/" + sortDatas[j - 1].CalcValue);
                                }
                                cell.SetCellNumType(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, 5);//百分比
                                cell.SetCellDigital(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, 2);
                            }
                        }
                        break;
                    // Percentage difference: (current - previous) / previous, e.g. 150 and 120
                    // give (150-120)/120, shown as 25.00 percent. Cells with no predecessor are
                    // cleared, and the base field and cell selection follow the difference case.
                    case 3://差异百分比
                        if (_reportValueList[i].BaseField == Guid.Empty && _reportColList.Count > 0)
                        {
                            _reportValueList[i].BaseField = _reportColList[0].Fieldid;
                        }
                        baseRowField = Rcs.ToList().Count;
                        Rcs = from rr in _reportColList where (rr.Fieldid == _reportValueList[i].BaseField) select rr;
                        if (Rcs.ToList().Count > 0)
                        {
                            baseColField = Rcs.ToList().Count;
                        }
                        if (baseRowField > 0)
                        {
                            cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && rc.RowId == _reportValueList[i].BaseField && rc.Row != 0 && rc.Col != 0) select rc;
                        }
                        else if (baseColField > 0)
                        {
                            cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && rc.ColId == _reportValueList[i].BaseField && rc.Row != 0 && rc.Col != 0) select rc;
                        }
                        else
                        {
                            cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && (rc.RowId == _reportValueList[i].BaseField || rc.ColId == _reportValueList[i].BaseField) && rc.Row != 0 && rc.Col != 0) select rc;
                        }
                        if (_reportValueList[i].BaseItem == 1)//升序
                        {
                            sortDatas = cellDatas.OrderBy(rc => rc.Row).ThenBy(rc => rc.Col).ToList();
                            if (baseRowField > 0)
                            {
                                sortDatas = cellDatas.OrderBy(rc => rc.Col).ThenBy(rc => rc.Row).ToList();
                            }
                            for (int j = 0; j < sortDatas.Count; j++)
                            {
                                if (j == 0 || (sortDatas[j].Row == sortDatas[0].Row && baseRowField > 0) || (sortDatas[j].Col == sortDatas[0].Col && baseColField > 0))
                                {
                                    cell.S(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, "");
                                }
                                else
                                {
                                    cell.SetFormula(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, "(" + sortDatas[j].CalcValue + "-" + sortDatas[j - 1].CalcValue + ")/" + sortDatas[j - 1].CalcValue);
                                }
                                cell.SetCellNumType(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, 5);//百分比
                                cell.SetCellDigital(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, 2);
                            }
                        }
                        else if (_reportValueList[i].BaseItem == 2)//降序
                        {
                            sortDatas = cellDatas.OrderByDescending(rc => rc.Row).ThenByDescending(rc => rc.Col).ToList();
                            if (baseRowField > 0)
                            {
                                sortDatas = cellDatas.OrderByDescending(rc => rc.Col).ThenByDescending(rc => rc.Row).ToList();
                            }
                            int cellDataCount = sortDatas.Count;
                            for (int j = 0; j < cellDataCount; j++)
                            {
                                if (j == 0 || (sortDatas[j].Row == sortDatas[0].Row && baseRowField > 0) || (sortDatas[j].Col == sortDatas[0].Col && baseColField > 0))
                                {
                                    cell.S(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, "");
                                }
                                else
                                {
                                    cell.SetFormula(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, "(" + sortDatas[j].CalcValue + "-" + sortDatas[j - 1].CalcValue + ")/" + sortDatas[j - 1].CalcValue);
                                }
                                cell.SetCellNumType(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, 5);//百分比
                                cell.SetCellDigital(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, 2);
                            }
                        }
                        break;
                    // Running total. Cells are always taken in ascending order, and each one
                    // becomes the previous cell's address plus its own logged value, so the sums
                    // chain through the sequence, e.g. a cell below B4 holding 30 gets B4+30.
                    // Cells with no predecessor keep their values.
                    case 4://按某一字段汇总
                        if (_reportValueList[i].BaseField == Guid.Empty && _reportColList.Count > 0)
                        {
                            _reportValueList[i].BaseField = _reportColList[0].Fieldid;
                        }
                        baseRowField = Rcs.ToList().Count;
                        Rcs = from rr in _reportColList where (rr.Fieldid == _reportValueList[i].BaseField) select rr;
                        if (Rcs.ToList().Count > 0)
                        {
                            baseColField = Rcs.ToList().Count;
                        }
                        if (baseRowField > 0)
                        {
                            cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && rc.RowId == _reportValueList[i].BaseField && rc.Row != 0 && rc.Col != 0) select rc;
                        }
                        else if (baseColField > 0)
                        {
                            cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && rc.ColId == _reportValueList[i].BaseField && rc.Row != 0 && rc.Col != 0) select rc;
                        }
                        else
                        {
                            cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && (rc.RowId == _reportValueList[i].BaseField || rc.ColId == _reportValueList[i].BaseField) && rc.Row != 0 && rc.Col != 0) select rc;
                        }
                        string preLabel = "";
                        sortDatas = cellDatas.OrderBy(rc => rc.Row).ThenBy(rc => rc.Col).ToList();
                        if (baseRowField > 0)
                        {
                            sortDatas = cellDatas.OrderBy(rc => rc.Col).ThenBy(rc => rc.Row).ToList();
                        }
                        for (int j = 0; j < sortDatas.Count; j++)
                        {
                            if (j == 0 || (sortDatas[j].Row == sortDatas[0].Row && baseRowField > 0) || (sortDatas[j].Col == sortDatas[0].Col && baseColField > 0))
                            {
                                continue;
                            }
                            cell.SetCellNumType(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, 1);
                            preLabel = cell.CellToLabel(sortDatas[j - 1].Col, sortDatas[j - 1].Row);
                            cell.SetFormula(sortDatas[j].Col, sortDatas[j].Row, sortDatas[j].Sheet, preLabel + "+" + sortDatas[j].CalcValue);
                        }
                        break;
                    // Share of the row total: each data cell of this value is divided by the
                    // single logged entry with column 0 on the same row. When there is not exactly
                    // one such entry, the divisor text stays empty.
                    case 5://行总计基本值俩之商
                        cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && rc.Col != 0 && rc.Row != 0) select rc;
                        foreach (ReportCellData item in cellDatas.ToList())
                        {
                            string rowTotal = "";
                            IList<ReportCellData> items = (from rr in _reportCellDataList where (rr.CalcColId == _reportValueList[i].Id && rr.Col == 0 && rr.Row == item.Row) select rr).ToList();
                            if (items.Count == 1)
                            {
                                rowTotal = items[0].CalcValue.ToString();
                            }

                            cell.SetCellNumType(item.Col, item.Row, item.Sheet, 5);//百分比
                            cell.SetCellDigital(item.Col, item.Row, item.Sheet, 2);
                            cell.SetFormula(item.Col, item.Row, item.Sheet, item.CalcValue.ToString() + "/" + rowTotal);
                        }
                        break;
                    // Share of the column total: the divisor is the single logged entry with row 0
                    // in the same column; otherwise the divisor text stays empty.
                    case 6://列总计基本值之商
                        cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && rc.Row != 0 && rc.Col != 0) select rc;
                        foreach (ReportCellData item in cellDatas.ToList())
                        {
                            string colTotalValue = "";
                            IList<ReportCellData> items = (from rr in _reportCellDataList where (rr.CalcColId == _reportValueList[i].Id && rr.Row == 0 && rr.Col == item.Col) select rr).ToList();
                            if (items.Count == 1)
                            {
                                colTotalValue = items[0].CalcValue.ToString();
                            }

                            cell.SetCellNumType(item.Col, item.Row, item.Sheet, 5);//百分比
                            cell.SetCellDigital(item.Col, item.Row, item.Sheet, 2);
                            cell.SetFormula(item.Col, item.Row, item.Sheet, item.CalcValue.ToString() + "/" + colTotalValue);
                        }
                        break;
                    // Share of the grand total: the divisor is the single entry logged with both
                    // row and column 0 for this value; otherwise the divisor text stays empty.
                    case 7://占总计百分比
                        cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && rc.Row != 0 && rc.Col != 0) select rc;
                        foreach (ReportCellData item in cellDatas.ToList())
                        {
                            string grandTotal = "";
                            IList<ReportCellData> items = (from rr in _reportCellDataList where (rr.CalcColId == _reportValueList[i].Id && rr.Row == 0 && rr.Col == 0) select rr).ToList();
                            if (items.Count == 1)
                            {
                                grandTotal = items[0].CalcValue.ToString();
                            }

                            cell.SetCellNumType(item.Col, item.Row, item.Sheet, 5);//百分比
                            cell.SetCellDigital(item.Col, item.Row, item.Sheet, 2);
                            cell.SetFormula(item.Col, item.Row, item.Sheet, item.CalcValue.ToString() + "/" + grandTotal);
                        }
                        break;
                    // Index: value times grand total, divided by row total times column total,
                    // e.g. 20, 200, 50 and 40 give (20*200)/(50*40) = 2. The cell gets number type
                    // 1 and two decimals; any operand not found once stays empty text.
                    case 8://指数
                        cellDatas = from rc in _reportCellDataList where (rc.CalcColId == _reportValueList[i].Id && rc.Row != 0 && rc.Col != 0) select rc;
                        foreach (ReportCellData item in cellDatas.ToList())
                        {
                            string grandTotal = "";
                            string colTotalValue = "";
                            string rowTotal = "";
                            IList<ReportCellData> items = (from rr in _reportCellDataList where (rr.CalcColId == _reportValueList[i].Id && rr.Row == 0 && rr.Col == 0) select rr).ToList();
                            if (items.Count == 1)
                            {
                                grandTotal = items[0].CalcValue.ToString();
                            }
                            items = (from rr in _reportCellDataList where (rr.CalcColId == _reportValueList[i].Id && rr.Row == 0 && rr.Col == item.Col) select rr).ToList();
                            if (items.Count == 1)
                            {
                                colTotalValue = items[0].CalcValue.ToString();
                            }
                            items = (from rr in _reportCellDataList where (rr.CalcColId == _reportValueList[i].Id && rr.Col == 0 && rr.Row == item.Row) select rr).ToList();
                            if (items.Count == 1)
                            {
                                rowTotal = items[0].CalcValue.ToString();
                            }

                            cell.SetCellNumType(item.Col, item.Row, item.Sheet, 1);
                            cell.SetCellDigital(item.Col, item.Row, item.Sheet, 2);
                            cell.SetFormula(item.Col, item.Row, item.Sheet, "(" + item.CalcValue.ToString() + "*" + grandTotal + ")/(" + rowTotal + "*" + colTotalValue + ")");
                        }
                        break;
                }
            }
            #endregion
            log.Info("统计统计报表结束");
            
        }

        /// <summary>
        /// Fills the body for side-by-side values, one level of row fields per call. rowList's
        /// first entry is the current level: the call queries its distinct values under whereField,
        /// recurses into the remaining levels for each value, writes the value's label and cells,
        /// and returns the number of sheet rows used, which the caller adds to its own position.
        /// rowField is the depth, initRow the next free row, and endRow and endCol the bottom and
        /// right edges, grown as rows and columns are inserted.
        /// </summary>
        public int SetReportRowValue(ref AxCell cell, int rowField, int initRow, int rowCount, int colCount, int calcCount, IList<ReportColumn> rowList, IList<ReportColumn> colList,
            IList<ReportColumn> calcList, string fromTable, string whereField, DataTable dtColumn, ref int endRow, ref int endCol, int startRow)
        {
            // firstRow is fixed at 1: it is the label column in Layout 0 and the base column, k +
            // 1, of the notes that hold row totals.
            int firstRow = 1;
            int addCount = 0, addCount1 = 0, row = 0;
            IList<ReportColumn> query1 = new List<ReportColumn>();
            // The builder calls this only when row fields exist, and the recursion passes the
            // remaining levels only when at least two exist, so rowList[0] is read below without a
            // count check; rowField becomes the 1-based level of that entry.
            if (rowList.Count > 0)
            {
                query1.Add(rowList[0]);
                rowField++;
            }
            //首行全部明细数据
            string query = FieldMapDao.Instance.GetReportQuerySql(query1, new List<ReportColumn>(), calcList, fromTable, whereField);
            // Only the current level is grouped, so each result row holds this field's value in
            // column 0 and the aggregates in columns 1 onward, in calcList order.
            DataTable dataRow = TableMapDao.Instance.GetSqlQueryData(query.ToString());
            // Distinct values of this level, sorted ascending for SortType 0 and descending for
            // any other value; a null value is kept as one item.
            var allList = (from DataRow r in dataRow.AsEnumerable() select new { col1 = r.Field<object>(dataRow.Columns[0].ColumnName) }).Distinct();

            if (rowList[0].SortType == 0)
            {
                allList = allList.Distinct().OrderBy(r => r.col1);
            }
            else
            {
                allList = allList.Distinct().OrderByDescending(r => r.col1);
            }

            foreach (var item in allList)
            {
                string tmpStr = "";
                object rowItemValue = item.col1;
                // Layout 0 writes every level into column 1, indented by four spaces per level
                // below the top, e.g. level 3 gets eight spaces; other layouts write level n into
                // column n.
                if (_reportSet.Layout == 0)
                {
                    row = firstRow;
                    tmpStr = new String(' ', (rowField - 1) * 4);
                }
                else
                {
                    row = rowField;
                }
                
                // For nested levels the current value is added to the WHERE text given to the
                // children. Quotes are doubled, so a value a'b gives ='a''b', and a null value
                // matches both empty text and NULL.
                if (rowList.Count > 1)//至少2行按项目去汇总数据
                {
                    IList<ReportColumn> tmpRcList = new List<ReportColumn>();
                    string newWhere = "";
                    for (int i = 1; i < rowList.Count; i++)
                    {
                        tmpRcList.Add(rowList[i]);
                    }
                    if (whereField.Length > 0)
                    {
                        newWhere = newWhere + " AND ";
                    }
                    if (rowItemValue != null)
                    {
                        newWhere = newWhere + rowList[0].ColumnName + "='" + rowItemValue.ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        newWhere = newWhere + "(" + rowList[0].ColumnName + "='' OR " + rowList[0].ColumnName + " IS NULL) ";
                    }
                    // SubTotal 1 reserves one row above the children for the item's subtotal line
                    // before they are filled.
                    if (_reportSet.SubTotal == 1)
                    {
                        initRow = initRow + 1;
                        addCount = addCount + 1;
                        if (initRow > endRow)//新增行
                        {
                            cell.InsertRow(initRow, 1, 0);//行
                            endRow = endRow+1;
                        }
                    }
                    // The children start at initRow and report how many rows they used, which
                    // becomes addCount1. At the innermost level this block is skipped and
                    // addCount1 stays 0, which marks a leaf in the branches below.
                    addCount1 = SetReportRowValue(ref cell, rowField, initRow, rowCount, colCount, calcCount, tmpRcList, colList, calcList, fromTable, whereField + newWhere, dtColumn, ref endRow, ref endCol, startRow);
                }
                // Moves past the children's rows; a leaf adds 0.
                initRow = initRow + addCount1;
                addCount = addCount + addCount1;

                if (_reportSet.SubTotal == 0)//不按合计，合并，直接填充数据
                {
                    #region 行首写入行题头值
                    // SubTotal 0 with children: other layouts merge the label down the children's
                    // rows, while Layout 0 inserts a label row above them instead.
                    if (addCount1 != 0 && _reportSet.Layout != 0)
                    {
                        cell.MergeCells(row, initRow - addCount1, row, (initRow - 1));
                    }
                    if (_reportSet.Layout == 0 && addCount1 != 0)
                    {
                        cell.InsertRow(initRow - addCount1, 1, 0);
                        // The inserted row shifts everything below it, so logged entries at or
                        // below it move down one row, keeping later formulas on the right cells.
                        foreach(ReportCellData item1 in _reportCellDataList)
                        {
                            if(item1.Row >= initRow -addCount1)
                            {
                                item1.Row = item1.Row+1;
                            }
                        }
                        // initRow, the row count and the bottom edge all grow by the inserted row;
                        // the label goes into the new row, now at initRow - addCount1 - 1.
                        initRow++;
                        addCount++;
                        endRow = endRow + 1;
                        cell.SetCellAlign(row, initRow - addCount1 - 1, 0, 1);//行列导向左底对齐
                        ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, initRow - addCount1 - 1, 0, rowItemValue, tmpStr, rowList[0].CellType));
                    }
                    else
                    {
                        cell.SetCellAlign(row, initRow - addCount1, 0, 36);//行底对齐
                        ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, initRow - addCount1, 0, rowItemValue, tmpStr, rowList[0].CellType));
                    }
                    #endregion
                    // Only a leaf writes values here: SetReportColValue fills the column cells of
                    // this row and returns their count, and one row-total column per value
                    // follows.
                    if(addCount1 == 0)
                    {
                        row = row + SetReportColValue(ref cell, dtColumn, 0, rowCount, colCount, calcCount, rowItemValue, "", initRow, row, query1, colList, calcList, fromTable, whereField, ref endCol, false, startRow);
                        for (int k = 0; k < calcCount; k++)
                        {
                            row++;
                            if (row > endCol)
                            {
                                cell.InsertCol(row, 1, 0);
                                endCol = endCol + 1;
                            }
                            // The row total for value k comes from column 1 + k of this level's
                            // result, filtered to the row whose key equals the item; a null item
                            // matches a null or DBNull key.
                            var datasCalc1 = from DataRow v in dataRow.AsEnumerable() select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                            if (rowItemValue == null)
                            {
                                datasCalc1 = from DataRow v in dataRow.AsEnumerable() where (v.Field<object>(0) == DBNull.Value || v.Field<object>(0) == null) select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                            }
                            else
                            {
                                datasCalc1 = from DataRow v in dataRow.AsEnumerable() where rowItemValue.Equals(v.Field<object>(0)) select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                            }
                            // A row-total entry with column 0 is logged for every value, even when
                            // totals are not shown, holding text 0 when no result row matches;
                            // formulas 5 and 8 divide by it.
                            ReportCellData cellData = new ReportCellData(0, 0, initRow, "0", Guid.Empty, query1[0].ColumnId, calcList[k].ColumnId, calcList[k].ColId);

                            foreach (var item1 in datasCalc1)
                            {
                                // The raw total is also stored as a note in column k + 1 of the
                                // data row.
                                cell.SetCellNote(k + firstRow, initRow, 0, item1.col1 == null ? "" : item1.col1.ToString());
                                cellData.CalcValue = item1.col1;
                                // Total 1 or 2 shows the row total in the visible row-total column
                                // and logs it at that position too.
                                if (_reportSet.Total == 1 || _reportSet.Total == 2)
                                {
                                    _reportCellDataList.Add(new ReportCellData(0, row, initRow, item1.col1, Guid.Empty, query1[0].ColumnId, calcList[k].ColumnId, calcList[k].ColId));
                                    ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, initRow, 0, item1.col1, "", calcList[k].CellType));
                                }
                            }

                            _reportCellDataList.Add(cellData);
                        }

                        // Moves to the next row and inserts one once past the bottom, so the row
                        // about to be written always exists.
                        initRow++;
                        addCount++;
                        if (initRow > endRow)//新增行
                        {
                            cell.InsertRow(initRow, 1, 0);//行
                            endRow = endRow + 1;
                        }
                    }
                }
                else if (_reportSet.SubTotal == 2)//小计带合计
                {
                    // SubTotal 2 puts the item's values on the row after its children; for an item
                    // above the innermost level that row carries the subtotal label.
                    if (_reportSet.Layout == 0)//行列导向
                    {
                        // Layout 0 with children inserts a label row above them, shifting logged
                        // rows as in the SubTotal 0 branch, then labels the row after the children
                        // as the subtotal.
                        if (addCount1 != 0)
                        {
                            cell.InsertRow(initRow - addCount1, 1, 0);
                            foreach(ReportCellData item1 in _reportCellDataList)
                            {
                                if(item1.Row >= initRow -addCount1)
                                {
                                    item1.Row = item1.Row+1;
                                }
                            }
                            initRow++;
                            addCount++;
                            endRow = endRow + 1;
                            cell.SetCellAlign(row, initRow - addCount1 - 1, 0, 1);//行列导向左底对齐
                            ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, initRow - addCount1 - 1, 0, rowItemValue, tmpStr, rowList[0].CellType));
                            if (rowField < rowCount)
                            {
                                cell.S(row, initRow, 0, tmpStr + "小计");
                            }
                        }
                        else
                        {
                            ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, initRow - addCount1, 0, rowItemValue, tmpStr, rowList[0].CellType));
                        }
                    }
                    else
                    {
                        // Other layouts merge the item label from its first child row down to the
                        // subtotal row and merge the subtotal label across the remaining row field
                        // columns; row then moves to rowCount so the values start after the row
                        // field columns.
                        cell.MergeCells(row, initRow - addCount1, row, initRow);
                        cell.SetCellAlign(row, initRow - addCount1, 0, 36);//行底对齐
                        ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, initRow - addCount1, 0, rowItemValue, "", rowList[0].CellType));
                        if (rowField < rowCount)
                        {
                            cell.MergeCells(row + 1, initRow, rowCount, initRow);
                            cell.SetCellAlign(row + 1, initRow, 0, 36);//行底对齐
                            cell.S(row + 1, initRow, 0, tmpStr + "小计");
                            //水平有多行，小计占据后面的行
                            row = rowCount;
                        }
                    }
                    // Values and row totals follow the same steps as the leaf case above, but here
                    // every item gets them, so parents show their subtotals.
                    row = row + SetReportColValue(ref cell, dtColumn, 0, rowCount, colCount, calcCount, rowItemValue, "", initRow, row, query1, colList, calcList, fromTable, whereField, ref endCol, false, startRow);

                    for (int k = 0; k < calcCount; k++)
                    {
                        row++;
                        if (row > endCol)
                        {
                            cell.InsertCol(row, 1, 0);
                            endCol = endCol + 1;
                        }
                        var datasCalc1 = from DataRow v in dataRow.AsEnumerable() select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        if (rowItemValue == null)
                        {
                            datasCalc1 = from DataRow v in dataRow.AsEnumerable() where (v.Field<object>(0) == DBNull.Value || v.Field<object>(0) == null) select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        }
                        else
                        {
                            datasCalc1 = from DataRow v in dataRow.AsEnumerable() where rowItemValue.Equals(v.Field<object>(0)) select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        }
                        ReportCellData cellData = new ReportCellData(0, 0, initRow, "0", Guid.Empty, query1[0].ColumnId, calcList[k].ColumnId, calcList[k].ColId);
                        foreach (var item1 in datasCalc1)
                        {
                            cell.SetCellNote(k + firstRow, initRow, 0, item1.col1 == null ? "" : item1.col1.ToString());
                            cellData.CalcValue = item1.col1;
                            if (_reportSet.Total == 1 || _reportSet.Total == 2)
                            {
                                _reportCellDataList.Add(new ReportCellData(0, row, initRow, item1.col1, Guid.Empty, query1[0].ColumnId, calcList[k].ColumnId, calcList[k].ColId));
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, initRow, 0, item1.col1, "", calcList[k].CellType));
                            }
                        }
                        _reportCellDataList.Add(cellData);
                    }

                    addCount++;
                    initRow++;

                    if (initRow > endRow)//新增行
                    {
                        cell.InsertRow(initRow, 1, 0);//行
                        endRow = endRow + 1;
                    }
                }
                else if (_reportSet.SubTotal == 1)//小计
                {
                    // SubTotal 1: a leaf uses its own row, while a parent uses the row reserved
                    // above its children, at initRow - addCount1 - 1.
                    int tmpRowIndex = 0;
                    if (addCount1 == 0)
                    {
                        tmpRowIndex = initRow;
                    }
                    else
                    {
                        tmpRowIndex = initRow - addCount1 -1;
                    }

                    if (_reportSet.Layout == 0)//行列导向
                    {
                        cell.SetCellAlign(row, tmpRowIndex, 0, 1);//行列导向左底对齐
                        ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, tmpRowIndex, 0, rowItemValue, tmpStr, rowList[0].CellType));
                    }
                    else
                    {
                        if (addCount1 != 0)
                        {
                            cell.MergeCells(row, tmpRowIndex, row, initRow - 1);
                        }
                        cell.SetCellAlign(row, tmpRowIndex, 0, 36);//行底对齐
                        ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, tmpRowIndex, 0, rowItemValue, "", rowList[0].CellType));
                        // When this level is not the last row field, the subtotal label is merged
                        // across the remaining row field columns, and row moves to rowCount so
                        // values start after them.
                        if (row < rowCount)
                        {
                            cell.MergeCells(row + 1, tmpRowIndex, rowCount, tmpRowIndex);
                            cell.SetCellAlign(row + 1, tmpRowIndex, 0, 36);//行底对齐
                            cell.S(row + 1, tmpRowIndex, 0, "小计");
                            //水平有多行，小计占据后面的行
                            row = rowCount;
                        }
                    }
                    row = row + SetReportColValue(ref cell, dtColumn, 0, rowCount, colCount, calcCount, rowItemValue, "", tmpRowIndex, row, query1, colList, calcList, fromTable, whereField, ref endCol, false, startRow);

                    for (int k = 0; k < calcCount; k++)
                    {
                        row++;
                        if (row > endCol)
                        {
                            cell.InsertCol(row, 1, 0);
                            endCol = endCol + 1;
                        }
                        var datasCalc1 = from DataRow v in dataRow.AsEnumerable() select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        if (rowItemValue == null)
                        {
                            datasCalc1 = from DataRow v in dataRow.AsEnumerable() where (v.Field<object>(0) == null || v.Field<object>(0) == DBNull.Value) select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        }
                        else
                        {
                            datasCalc1 = from DataRow v in dataRow.AsEnumerable() where rowItemValue.Equals(v.Field<object>(0)) select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        }
                        foreach (var item1 in datasCalc1)
                        {
                            // Here one row-total entry is logged per matching result row, without
                            // a default entry when nothing matches.
                            ReportCellData cellData = new ReportCellData(0, 0, tmpRowIndex, item1.col1, Guid.Empty, query1[0].ColumnId, calcList[k].ColumnId, calcList[k].ColId);
                            _reportCellDataList.Add(cellData);
                            cell.SetCellNote(k + firstRow, initRow, 0, item1.col1 == null ? "" : item1.col1.ToString());
                            if (_reportSet.Total == 1 || _reportSet.Total == 2)
                            {
                                _reportCellDataList.Add(new ReportCellData(0, row, tmpRowIndex, item1.col1, Guid.Empty, query1[0].ColumnId, calcList[k].ColumnId, calcList[k].ColId));
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, tmpRowIndex, 0, item1.col1, "", calcList[k].CellType));
                            }
                        }
                    }

                    // Only a leaf advances a row here; a parent's row was reserved before its
                    // children were filled.
                    if (addCount1 == 0)
                    {
                        initRow++;
                        addCount++;
                        if (initRow > endRow)//新增行
                        {
                            cell.InsertRow(initRow, 1, 0);//行
                            endRow = endRow + 1;
                        }
                    }
                }
                // With no row fields only the first item is processed.
                if (rowCount == 0)
                {
                    break;
                }

                // BlankLine 1 leaves an empty row after each item that has children.
                if (_reportSet.BlankLine == 1 && addCount1 != 0)//空白行
                {
                    initRow++;
                    addCount++;
                    if (initRow > endRow)
                    {
                        cell.InsertRow(initRow, 1, 0);//行
                        endRow = endRow + 1;
                    }
                }

            }
            // Rows used by this level, including children, label rows, subtotal rows and blank
            // rows.
            return addCount;
        }

        /// <summary>
        /// Stacked-value form of SetReportRowValue, used when DisplayWay is 1: each item gets one
        /// sheet row per value, labelled with the value name, and each such row is filled by
        /// SetReportColValue asked for k + 1 values so that it writes value k only. The parameters,
        /// the recursion, the WHERE text and the returned row count work as in SetReportRowValue.
        /// </summary>
        public int SetReportRowValue2(ref AxCell cell, int rowField, int initRow, int rowCount, int colCount, int calcCount, IList<ReportColumn> rowList, IList<ReportColumn> colList,
            IList<ReportColumn> calcList, string fromTable, string whereField, DataTable dtColumn,ref int endRow,ref int endCol, int startRow)
        {
            int addCount = 0, addCount1 = 0, row = 0;
            IList<ReportColumn> query1 = new List<ReportColumn>();
            if (rowList.Count > 0)
            {
                query1.Add(rowList[0]);
                rowField++;
            }
            //首行全部明细数据
            string query = FieldMapDao.Instance.GetReportQuerySql(query1,new List<ReportColumn>(), calcList, fromTable, whereField);
            // Column 0 of the result holds this level's value and column 1 + k the aggregate of
            // value k.
            DataTable dataRow = TableMapDao.Instance.GetSqlQueryData(query.ToString());
            var allList = (from DataRow r in dataRow.AsEnumerable() select new { col1 = r.Field<object>(dataRow.Columns[0].ColumnName) }).Distinct();

            if (rowList[0].SortType == 0)
            {
                allList = allList.Distinct().OrderBy(r => r.col1);
            }
            else
            {
                allList = allList.Distinct().OrderByDescending(r => r.col1);
            }
            foreach (var item in allList)
            {
                string tmpStr = "";
                object rowItemValue = item.col1;

                // Same label column and indentation rule as the side-by-side form, with column 1
                // written directly.
                if (_reportSet.Layout == 0)
                {
                    row = 1;
                    tmpStr = new String(' ', (rowField - 1) * 4);
                }
                else
                {
                    row = rowField;
                }
                
                if (rowList.Count > 1)//至少2行按项目去汇总数据
                {
                    IList<ReportColumn> tmpRcList = new List<ReportColumn>();
                    string newWhere = "";
                    for (int i = 1; i < rowList.Count; i++)
                    {
                        tmpRcList.Add(rowList[i]);
                    }
                    if (whereField.Length > 0)
                    {
                        newWhere = newWhere + " AND ";
                    }
                    // Convert.ToString turns the value into WHERE text; quotes are doubled, and a
                    // null value matches empty text or NULL.
                    if (rowItemValue != null)
                    {
                        newWhere = newWhere + rowList[0].ColumnName + "='" + Convert.ToString(rowItemValue).Replace("'", "''") + "'";
                    }
                    else
                    {
                        newWhere = newWhere + "(" + rowList[0].ColumnName + "='' OR " + rowList[0].ColumnName + " IS NULL) ";
                    }
                    // SubTotal 1 reserves a row above the children, as in the side-by-side form.
                    if (_reportSet.SubTotal == 1)
                    {
                        initRow = initRow + 1;
                        addCount = addCount + 1;
                        if (initRow > endRow)//新增行
                        {
                            cell.InsertRow(initRow, 1, 0);//行
                            endRow = endRow+1;
                        }
                    }
                    addCount1 = SetReportRowValue2(ref cell, rowField, initRow, rowCount, colCount, calcCount, tmpRcList, colList, calcList, fromTable, whereField + newWhere, dtColumn, ref endRow, ref endCol, startRow);
                }
                
                initRow = initRow + addCount1;
                addCount = addCount + addCount1;

                // SubTotal 0: an item with children only gets its label and leaves the value loop
                // at k = 0; a leaf gets one row per value.
                if (_reportSet.SubTotal == 0)//不按合计，合并，直接填充数据
                {
                    for (int k = 0; k < _reportValueList.Count; k++)
                    {
                        #region 行首写入行题头值
                        if (k == 0 && addCount1 > 0)
                        {
                            // Layout 0 takes one more row and writes the label into the row just
                            // above the children.
                            if (_reportSet.Layout == 0)
                            {
                                initRow = initRow + 1;
                                addCount = addCount + 1;
                                if (initRow > endRow)//新增行
                                {
                                    cell.InsertRow(initRow - addCount1 - 1, 1, 0);//行
                                    endRow = endRow + 1;
                                }
                                cell.SetCellAlign(row, initRow - addCount1 - 1, 0, 1);//行列导向左底对齐
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, initRow - addCount1 - 1, 0, rowItemValue, tmpStr, rowList[0].CellType));
                                break;
                            }
                            // Other layouts merge the label over the children's rows in this
                            // level's column.
                            cell.MergeCells(rowField, initRow - addCount1, rowField, initRow - 1);
                            cell.SetCellAlign(rowField, initRow - addCount1, 0, 36);//行底对齐
                            ReportDao.Instance.SetReportValue(ref cell, new CellVar(rowField, initRow - addCount1, 0, rowItemValue, "", rowList[0].CellType));
                            break;
                        }
                        #endregion
                        string valueName = ReportValueDao.Instance.GetReportValueName(_reportValueList[k]);
                        // Layout 0: the first value takes an extra row for the item label, then
                        // each value row gets the indented value name in column 1.
                        if (_reportSet.Layout == 0)
                        {
                            row = 1;
                            if (k == 0)
                            {
                                initRow = initRow + 1;
                                addCount = addCount + 1;
                                if (initRow > endRow)//新增行
                                {
                                    cell.InsertRow(initRow, 1, 0);//行
                                    endRow = endRow + 1;
                                }
                                cell.SetCellAlign(row, initRow - 1, 0, 1);//行列导向左底对齐
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, initRow - 1, 0, rowItemValue, tmpStr, rowList[0].CellType));
                            }
                            cell.SetCellAlign(row, initRow, 0, 1);
                            cell.S(row, initRow, 0, tmpStr + valueName);
                        }
                        else
                        {
                            // Other layouts write the value name in the column after the row
                            // fields; on the last value the item label is merged over all its
                            // value rows, e.g. three values on rows 10 to 12 give a merge from row
                            // 10.
                            if (k == calcCount - 1)
                            {
                                cell.MergeCells(rowField, initRow - addCount1 - k, rowField, initRow);
                                cell.SetCellAlign(rowField, initRow - addCount1 - k, 0, 36);//行底对齐
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(rowField, initRow - addCount1 - k, 0, rowItemValue, "", rowList[0].CellType));
                            }
                            cell.SetCellAlign(rowCount + 1, initRow, 0, 36);
                            cell.S(rowCount + 1, initRow, 0, valueName);
                            row = rowCount + 1;
                        }
                        // Passing k + 1 makes SetReportColValue, which jumps to the last requested
                        // value in this mode, fill only value k on this row.
                        row = row + SetReportColValue(ref cell, dtColumn, 0, rowCount, colCount, k + 1, item.col1, "", initRow, row, query1, colList, calcList, fromTable, whereField, ref endCol, false, startRow);
                        var datasCalc1 = from DataRow v in dataRow.AsEnumerable() select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        if (rowItemValue == null)
                        {
                            datasCalc1 = from DataRow v in dataRow.AsEnumerable() where (v.Field<object>(0) == null || v.Field<object>(0) == DBNull.Value) select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        }
                        else
                        {
                            datasCalc1 = from DataRow v in dataRow.AsEnumerable() where rowItemValue.Equals(v.Field<object>(0)) select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        }
                        // A row-total entry with column 0 is logged for each matching result row;
                        // the visible row-total column, one right of the value cells, is added
                        // only for Total 1 or 2.
                        foreach (var item1 in datasCalc1)
                        {
                            _reportCellDataList.Add(new ReportCellData(0, 0, initRow, item1.col1, Guid.Empty, query1[0].ColumnId, calcList[k].ColumnId, calcList[k].ColId));
                            if (_reportSet.Total == 1 || _reportSet.Total == 2)
                            {
                                row++;
                                if (row > endCol)
                                {
                                    cell.InsertCol(row, 1, 0);
                                    endCol = endCol + 1;
                                }
                                _reportCellDataList.Add(new ReportCellData(0, row, initRow, item1.col1, Guid.Empty, query1[0].ColumnId, calcList[k].ColumnId, calcList[k].ColId));
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, initRow, 0, item1.col1, "", calcList[k].CellType));
                            }
                        }
                        // Each value row moves the position down one, inserting a row once past
                        // the bottom.
                        initRow = initRow + 1;
                        addCount = addCount + 1;
                        if (initRow > endRow)//新增行
                        {
                            cell.InsertRow(initRow, 1, 0);//行
                            endRow = endRow + 1;
                        }
                    }
                    // In this branch the blank row follows leaf items only.
                    if (_reportSet.BlankLine == 1 && addCount1 == 0)//空白行
                    {
                        initRow = initRow + 1;
                        addCount = addCount + 1;
                        if (initRow > endRow)//新增行
                        {
                            cell.InsertRow(initRow, 1, 0);//行
                            endRow = endRow + 1;
                        }
                    }
                }
                else if (_reportSet.SubTotal == 2)//小计带合计
                {
                    // SubTotal 2: every item, parent or leaf, gets one row per value after its
                    // children; in other layouts the last value row merges the item label upward
                    // and writes the subtotal label across the remaining row field columns.
                    for (int k = 0; k < _reportValueList.Count; k++)
                    {
                        string valueName = ReportValueDao.Instance.GetReportValueName(_reportValueList[k]);
                        if (_reportSet.Layout == 0)//行列导向
                        {
                            row = 1;
                            if (k == 0)
                            {
                                initRow = initRow + 1;
                                addCount = addCount + 1;
                                if (initRow > endRow)//新增行
                                {
                                    cell.InsertRow(initRow - addCount1 - 1, 1, 0);//行
                                    endRow = endRow + 1;
                                }
                                cell.SetCellAlign(row, initRow - addCount1 - 1, 0, 1);//行列导向左底对齐
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, initRow - addCount1 - 1, 0, rowItemValue, tmpStr, rowList[0].CellType));
                            }
                            cell.SetCellAlign(row, initRow, 0, 1);
                            cell.S(row, initRow, 0, tmpStr + valueName);
                        }
                        else
                        {
                            if (k == calcCount - 1 && rowCount != 0)
                            {
                                cell.MergeCells(rowField, initRow - addCount1 - k, rowField, initRow);
                                cell.SetCellAlign(rowField, initRow - addCount1 - k, 0, 36);//行底对齐
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(rowField, initRow - addCount1 - k, 0, rowItemValue, "", rowList[0].CellType));
                                if (rowField < rowCount)
                                {
                                    cell.MergeCells(rowField + 1, initRow - k, rowCount, initRow);
                                    cell.SetCellAlign(rowField + 1, initRow - k, 0, 36);//行底对齐
                                    cell.S(rowField + 1, initRow - k, 0, tmpStr + "小计");
                                }
                            }
                            cell.SetCellAlign(rowCount + 1, initRow, 0, 36);
                            cell.S(rowCount + 1, initRow, 0, valueName);
                            row = rowCount + 1;
                        }
                        row = row + SetReportColValue(ref cell, dtColumn, 0, rowCount, colCount, k + 1, item.col1, "", initRow, row, query1, colList, calcList, fromTable, whereField, ref endCol, false, startRow);
                        var datasCalc1 = from DataRow v in dataRow.AsEnumerable() select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        if (rowItemValue == null)
                        {
                            datasCalc1 = from DataRow v in dataRow.AsEnumerable() where (v.Field<object>(0) == null || v.Field<object>(0) == DBNull.Value) select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        }
                        else
                        {
                            datasCalc1 = from DataRow v in dataRow.AsEnumerable() where rowItemValue.Equals(v.Field<object>(0)) select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        }
                        foreach (var item1 in datasCalc1)
                        {
                            _reportCellDataList.Add(new ReportCellData(0, 0, initRow, item1.col1, Guid.Empty, query1[0].ColumnId, calcList[k].ColumnId, calcList[k].ColId));
                            if (_reportSet.Total == 1 || _reportSet.Total == 2)
                            {
                                row++;
                                if (row > endCol)
                                {
                                    cell.InsertCol(row, 1, 0);
                                    endCol = endCol + 1;
                                }
                                _reportCellDataList.Add(new ReportCellData(0, row, initRow, item1.col1, Guid.Empty, query1[0].ColumnId, calcList[k].ColumnId, calcList[k].ColId));
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, initRow, 0, item1.col1, "", calcList[k].CellType));
                            }
                        }
                        initRow = initRow + 1;
                        addCount = addCount + 1;
                        if (initRow > endRow)//新增行
                        {
                            cell.InsertRow(initRow, 1, 0);//行
                            endRow = endRow + 1;
                        }
                    }
                    // Here a blank row follows every item when BlankLine is 1.
                    if (_reportSet.BlankLine == 1)//空白行
                    {
                        initRow = initRow + 1;
                        addCount = addCount + 1;
                        if (initRow > endRow)//新增行
                        {
                            cell.InsertRow(initRow, 1, 0);//行
                            endRow = endRow + 1;
                        }
                    }
                }
                else if (_reportSet.SubTotal == 1)//小计
                {
                    // SubTotal 1: valueRow is where value k goes. A leaf uses the next free row; a
                    // parent starts at the row reserved above its children, and each further value
                    // moves one row on, with initRow and the row count growing by one each time.
                    int valueRow = 0;
                    for (int k = 0; k < _reportValueList.Count; k++)
                    {
                        string valueName = ReportValueDao.Instance.GetReportValueName(_reportValueList[k]);
                        if (addCount1 == 0)
                        {
                            valueRow = initRow;
                        }
                        else
                        {
                            valueRow = initRow - addCount1 - 1;
                            if (k > 0)
                            {
                                valueRow = valueRow + 1;
                                initRow = initRow + 1;
                                addCount = addCount + 1;
                                if (initRow > endRow)//新增行
                                {
                                    cell.InsertRow(valueRow, 1, 0);//行
                                    endRow = endRow + 1;
                                }
                            }
                        }
                        // Layout 0 writes the item label on the first value and the indented value
                        // name on every value row, in column 1.
                        if (_reportSet.Layout == 0)//行列导向
                        {
                            row = 1;
                            if (k == 0)
                            {
                                valueRow = valueRow + 1;
                                initRow = initRow + 1;
                                addCount = addCount + 1;
                                if (initRow > endRow)//新增行
                                {
                                    cell.InsertRow(valueRow - k, 1, 0);//行
                                    endRow = endRow + 1;
                                }
                                cell.SetCellAlign(row, valueRow - 1, 0, 1);//行列导向左底对齐
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, valueRow - 1, 0, rowItemValue, tmpStr, rowList[0].CellType));
                            }
                            cell.SetCellAlign(row, valueRow, 0, 1);
                            cell.S(row, valueRow, 0, tmpStr + valueName);
                        }
                        else
                        {
                            // On the last value the item label is written and merged over the
                            // value rows; for a parent it is merged down to the children's last
                            // row, and the subtotal label spans the remaining row field columns.
                            if (k == calcCount - 1)
                            {
                                cell.SetCellAlign(rowField, valueRow - k, 0, 36);//行底对齐
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(rowField, valueRow - k, 0, rowItemValue, "", rowList[0].CellType));
                                cell.MergeCells(rowField, valueRow - k, rowField, valueRow);
                                if (addCount1 != 0)
                                {
                                    cell.MergeCells(rowField, valueRow - k, rowField, initRow - 1);
                                    if (rowField < rowCount)
                                    {
                                        cell.MergeCells(rowField + 1, valueRow - k, rowCount, valueRow);
                                        cell.SetCellAlign(rowField + 1, valueRow - k, 0, 36);//行底对齐
                                        cell.S(rowField + 1, valueRow - k, 0, tmpStr + "小计");
                                    }
                                }
                            }
                            cell.SetCellAlign(rowCount + 1, valueRow, 0, 36);
                            cell.S(rowCount + 1, valueRow, 0, valueName);
                            row = rowCount + 1;
                        }
                        // Fills only value k on valueRow, as in the other branches.
                        row = row + SetReportColValue(ref cell, dtColumn, 0, rowCount, colCount, k + 1, item.col1, "", valueRow, row, query1, colList, calcList, fromTable, whereField, ref endCol, false, startRow);
                        var datasCalc1 = from DataRow v in dataRow.AsEnumerable() select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        if (rowItemValue == null)
                        {
                            datasCalc1 = from DataRow v in dataRow.AsEnumerable() where (v.Field<object>(0) == null || v.Field<object>(0) == DBNull.Value) select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        }
                        else
                        {
                            datasCalc1 = from DataRow v in dataRow.AsEnumerable() where rowItemValue.Equals(v.Field<object>(0)) select new { col1 = v.Field<object>(dataRow.Columns[1 + k].ColumnName) };
                        }
                        foreach (var item1 in datasCalc1)
                        {
                            _reportCellDataList.Add(new ReportCellData(0, 0, valueRow, item1.col1, Guid.Empty, query1[0].ColumnId, calcList[k].ColumnId, calcList[k].ColId));
                            if (_reportSet.Total == 1 || _reportSet.Total == 2)
                            {
                                row++;
                                if (row > endCol)
                                {
                                    cell.InsertCol(row, 1, 0);
                                    endCol = endCol + 1;
                                }
                                _reportCellDataList.Add(new ReportCellData(0, row, valueRow, item1.col1, Guid.Empty, query1[0].ColumnId, calcList[k].ColumnId, calcList[k].ColId));
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(row, valueRow, 0, item1.col1, "", calcList[k].CellType));
                            }
                        }
                        // Only a leaf advances the position per value; a parent's value rows were
                        // placed above its children.
                        if (addCount1 == 0)
                        {
                            initRow = initRow + 1;
                            addCount = addCount + 1;
                            if (initRow > endRow)//新增行
                            {
                                cell.InsertRow(initRow, 1, 0);//行
                                endRow = endRow + 1;
                            }
                        }
                    }
                    // The blank row is inserted after the children for a parent and at the next
                    // row for a leaf.
                    if (_reportSet.BlankLine == 1)//空白行
                    {
                        initRow = initRow + 1;
                        addCount = addCount + 1;
                        if (initRow > endRow)//新增行
                        {
                            if (addCount1 == 0)
                            {
                                cell.InsertRow(initRow, 1, 0);//行
                            }
                            else
                            {
                                cell.InsertRow(initRow - addCount1 - 1, 1, 0);//行
                            }
                            endRow = endRow + 1;
                        }
                    }
                }
                // With no row fields only the first item is processed.
                if (rowCount == 0)
                {
                    break;
                }
            }
            // Rows used by this level, children included.
            return addCount;
        }

        /// <summary>
        /// Fills one sheet row across the column headers for row item rowCol, one level of column
        /// fields per call, and returns the number of columns written. Each call queries the
        /// current column level grouped with rowList under whereField, takes this level's distinct
        /// header values from dtColumn through rowFilter, recurses into deeper levels, and writes
        /// calcCount cells per header value, or one in DisplayWay 1. col is the column just before
        /// the first cell to write, and endCol is the right edge, grown through ref.
        /// </summary>
        public int SetReportColValue(ref AxCell cell, DataTable dtColumn, int colField, int rowCount, int colCount, int calcCount, object rowCol, string rowFilter, int row, int col, IList<ReportColumn> rowList, IList<ReportColumn> colList, IList<ReportColumn> calcList, string fromTable, string whereField, ref int endCol, bool bTotal,int startRow)
        {
            int index = 0, addCount = 0;
            // With no row fields the columns start after column 0 in DisplayWay 0 and after column
            // 1 otherwise.
            if (rowCount == 0)
            {
                if (_reportSet.DisplayWay == 0)
                {
                    col = 0;
                }
                else
                {
                    col = 1;
                }
            }
            // new DataView(table) 与 AsDataView() 相同（全部行）；Mono 的 DataSetExtensions 没有 AsDataView
            DataView dataView = new DataView(dtColumn);
            // rowFilter is a DataView filter built from the parent header values, narrowing
            // dtColumn to the combinations under the current parent; empty text keeps all rows.
            dataView.RowFilter = rowFilter;
            IList<ReportColumn> query1 = new List<ReportColumn>();
            // Only the current column level is grouped; deeper levels are handled by the recursion
            // with the rest of colList.
            if (colList.Count > 0)
            {
                query1.Add(colList[0]);
                colField++;
            }
            // Result columns: the row value first when rowList has an entry, then the header value
            // when there is a column level, then the aggregates, so the branches below read
            // aggregates from offset 0, 1 or 2.
            string query = FieldMapDao.Instance.GetReportQuerySql(rowList, query1, calcList, fromTable, whereField);
            // This query runs through the runner that MakeQuery creates for _tableMap, unlike the
            // other queries of this class.
            DataTable dataReport = MakeQuery.CreateMakeQuery(_tableMap).GetSqlQueryData(query);

            /***************************查找题头列表**********************************/
            int currentColumn = rowCount + colField - 1;//题头当前列
            // currentColumn picks this level's column in dtColumn, which lists row fields first:
            // two row fields at the first column level give index 2. Without column fields it
            // falls back to the last row field, or to column 0 when there are no fields at all.
            if (colCount == 0 && rowCount > 0)
            {
                currentColumn = rowCount - 1;
            }
            else if ((colCount == 0 && rowCount == 0))
            {
                currentColumn = 0;
            }

            // Distinct header values of this level under the current parent; a null value appears
            // once.
            var allTitleList = (from DataRow d in dataView.ToTable().AsEnumerable() select new { col1 = d.Field<object>(dtColumn.Columns[currentColumn].ColumnName) }).Distinct();
            #region 排序
            index = 0;
            if (colList.Count != 0)
            {
                if (colList[0].SortType == 0)
                {
                    allTitleList = allTitleList.OrderBy(r => r.col1);
                }
                else
                {
                    allTitleList = allTitleList.OrderByDescending(r => r.col1);
                }
            }
            #endregion
            foreach (var colItem in allTitleList)
            {
                addCount = 0;
                // Deeper levels: the SQL condition and the DataView filter both pin the current
                // header value, with quotes doubled; a null header matches IS NULL only, not empty
                // text. The recursion returns its column count, which moves col and adds to this
                // call's total.
                if (colList.Count > 1)
                {
                    IList<ReportColumn> tmpColList = new List<ReportColumn>();
                    string newWhere = "";
                    string colWhere = "";
                    for (int i = 1; i < colList.Count; i++)
                    {
                        tmpColList.Add(colList[i]);
                    }
                    if (whereField.Length > 0)
                    {
                        newWhere = newWhere + " AND ";
                    }
                    if (colItem.col1 == null)
                    {
                        newWhere = newWhere + colList[0].ColumnName + " is null ";
                    }
                    else
                    {
                        newWhere = newWhere + colList[0].ColumnName + "='" + colItem.col1.ToString().Replace("'", "''") + "'";
                    }
                    if (rowFilter.Length > 0)
                    {
                        colWhere = colWhere + " AND ";
                    }
                    if (colItem.col1 == null)
                    {
                        colWhere = colWhere + "[" + dtColumn.Columns[rowCount + colField - 1].ColumnName + "] is null ";
                    }
                    else
                    {
                        colWhere = colWhere + "[" + dtColumn.Columns[rowCount + colField - 1].ColumnName + "]='" + colItem.col1.ToString().Replace("'", "''") + "'";
                    }
                    addCount = SetReportColValue(ref cell, dtColumn, colField, rowCount, colCount, calcCount, rowCol, rowFilter + colWhere, row, col, rowList, tmpColList, calcList, fromTable, whereField + newWhere, ref endCol, bTotal, startRow);
                    
                    col = col + addCount;
                    index = index + addCount;
                }
                // Cells are written for each header value without deeper levels, and, when
                // SubTotal is not 0, also after each parent's children as its subtotal columns.
                if (_reportSet.SubTotal != 0 || addCount == 0)//显示明细
                {
                    for (int j = 0; j < calcCount; j++)
                    {
                        col++;
                        index++;
                        if (col > endCol)
                        {
                            cell.InsertCol(col, 1, 0);
                            endCol = endCol + 1;
                        }
                        // In DisplayWay 1 the loop jumps straight to the last requested value and
                        // stops after writing it, so a call asked for k + 1 values writes only
                        // value k.
                        if (_reportSet.DisplayWay == 1)
                        {
                            j = calcCount - 1;
                        }
                        // No row item: the cell value is this column's total, logged with row 0
                        // and noted on startRow; with bTotal true it is only logged and noted, not
                        // written into a cell.
                        if (rowList.Count == 0 && colList.Count > 0)
                        {
                            var datasCalc2 = from DataRow v in dataReport.AsEnumerable() select new { col1 = v.Field<object>(dataReport.Columns[1 + j].ColumnName) };
                            if (colItem.col1 == null)
                            {
                                datasCalc2 = from DataRow v in dataReport.AsEnumerable() where (v.Field<object>(0) == null || v.Field<object>(0) == DBNull.Value) select new { col1 = v.Field<object>(dataReport.Columns[1 + j].ColumnName) };
                            }
                            else
                            {
                                datasCalc2 = from DataRow v in dataReport.AsEnumerable() where colItem.col1.Equals(v.Field<object>(0)) select new { col1 = v.Field<object>(dataReport.Columns[1 + j].ColumnName) };
                            }
                            ReportCellData cellData = new ReportCellData(0, col, 0, "0", colList[0].ColumnId, Guid.Empty, calcList[j].ColumnId, calcList[j].ColId);
                            foreach (var item1 in datasCalc2)
                            {
                                cell.SetCellNote(col, startRow, 0, item1.col1 == null ? "" : item1.col1.ToString());
                                cellData.CalcValue = item1.col1;
                                if (bTotal == false)
                                {
                                    ReportDao.Instance.SetReportValue(ref cell, new CellVar(col, row, 0, item1.col1, "", calcList[j].CellType));
                                    _reportCellDataList.Add(new ReportCellData(0, col, row, item1.col1, colList[0].ColumnId, Guid.Empty, calcList[j].ColumnId, calcList[j].ColId));
                                }
                            }
                            _reportCellDataList.Add(cellData);
                        }
                        else if (rowList.Count > 0 && colList.Count > 0)
                        {
                            // Row and column both grouped: the row key is result column 0 and the
                            // header value column 1. A null row key with a non-null header
                            // compares the header as text, reading a null header column as empty
                            // text.
                            var datasCalc1 = from DataRow v in dataReport.AsEnumerable() select new { col1 = v.Field<object>(dataReport.Columns[2 + j].ColumnName) };
                            if (colItem.col1 == null)
                            {
                                if (rowCol == null)
                                {
                                    datasCalc1 = from DataRow v in dataReport.AsEnumerable() where (v.Field<object>(0) == null || v.Field<object>(0) == DBNull.Value) && (v.Field<object>(1) == null || v.Field<object>(1) == DBNull.Value) select new { col1 = v.Field<object>(dataReport.Columns[2 + j].ColumnName) };
                                }
                                else
                                {
                                    datasCalc1 = from DataRow v in dataReport.AsEnumerable() where rowCol.Equals(v.Field<object>(0)) && (v.Field<object>(1) == null || v.Field<object>(1) == DBNull.Value) select new { col1 = v.Field<object>(dataReport.Columns[2 + j].ColumnName) };
                                }
                            }
                            else
                            {
                                if (rowCol == null)
                                {
                                    datasCalc1 = from DataRow v in dataReport.AsEnumerable() where (v.Field<object>(0) == null || v.Field<object>(0) == DBNull.Value) && (v.Field<object>(1) == null || v.Field<object>(1) == DBNull.Value ? "" : v.Field<object>(1)).ToString() == colItem.col1.ToString() select new { col1 = v.Field<object>(dataReport.Columns[2 + j].ColumnName) };
                                }
                                else
                                {
                                    datasCalc1 = from DataRow v in dataReport.AsEnumerable() where rowCol.Equals(v.Field<object>(0)) && colItem.col1.Equals(v.Field<object>(1)) select new { col1 = v.Field<object>(dataReport.Columns[2 + j].ColumnName) };
                                }
                            }

                            // The entry is logged even when no result row matches, holding text 0;
                            // the custom formulas use these logged cells as their operands.
                            ReportCellData cellData = new ReportCellData(0, col, row, "0", colList[0].ColumnId, rowList[0].ColumnId, calcList[j].ColumnId, calcList[j].ColId);
                            foreach (var item1 in datasCalc1)
                            {
                                cellData.CalcValue = item1.col1;
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(col, row, 0, item1.col1, "", calcList[j].CellType));
                            }
                            _reportCellDataList.Add(cellData);
                        }
                        else if (rowList.Count > 0 && colList.Count == 0)
                        {
                            // Row fields only: a result row matches when its key is the same
                            // object as the row item, which covers two nulls, or when a non-null
                            // key equals it.
                            var datasCalc1 = from DataRow v in dataReport.AsEnumerable() where (v.Field<object>(0) == rowCol || (!v.IsNull(0) && v.Field<object>(0).Equals(rowCol))) select new { col1 = v.Field<object>(dataReport.Columns[1 + j].ColumnName) };

                            ReportCellData cellData = new ReportCellData(0, col, row, "0", Guid.Empty, rowList[0].ColumnId, calcList[j].ColumnId, calcList[j].ColId);
                            foreach (var item1 in datasCalc1)
                            {
                                cellData.CalcValue = item1.col1;
                                ReportDao.Instance.SetReportValue(ref cell, new CellVar(col, row, 0, item1.col1, "", calcList[j].CellType));
                            }
                            _reportCellDataList.Add(cellData);
                        }
                        else if (rowList.Count == 0 && colList.Count == 0)
                        {
                            // No fields: the single ungrouped result row gives the value of
                            // aggregate j.
                            var datasCalc2 = from DataRow v in dataReport.AsEnumerable() select new { col1 = v.Field<object>(dataReport.Columns[j].ColumnName) };
                            ReportCellData cellData = new ReportCellData(0, col, 0, "0", Guid.Empty, Guid.Empty, calcList[j].ColumnId, calcList[j].ColId);
                            foreach (var item1 in datasCalc2)
                            {
                                cell.SetCellNote(col, startRow, 0, item1.col1 == null ? "" : item1.col1.ToString());
                                cellData.CalcValue = item1.col1;

                                if (bTotal == false)
                                {
                                    ReportDao.Instance.SetReportValue(ref cell, new CellVar(col, row, 0, item1.col1, "", calcList[j].CellType));
                                    _reportCellDataList.Add(new ReportCellData(0, col, row, item1.col1, Guid.Empty, Guid.Empty, calcList[j].ColumnId, calcList[j].ColId));
                                }
                            }
                            _reportCellDataList.Add(cellData);
                        }
                        if (_reportSet.DisplayWay == 1)
                        {
                            break;
                        }
                    }
                }
                // Without column fields only the first header value is processed, since the cells
                // here do not depend on the header value.
                if (colCount == 0)
                {
                    break;
                }
            }
            // index counts every column written, including those of deeper levels, and the caller
            // adds it to its own position.
            return index;
        }

        /// <summary>
        /// Joins one condition per configured filter with AND. Both operands are resolved by their
        /// value type first, and MakeCondition builds the condition from the field, the operator
        /// and the two values; an empty list gives empty text.
        /// </summary>
        public string GetReportFilter(IList<ReportFilterInfo> reportFilterList, ISystem sys)
        {
            StringBuilder result = new StringBuilder();
            foreach (ReportFilterInfo reportFilter in reportFilterList)
            {
                if (result.ToString() != "")
                {
                    result.Append(" and ");
                }
                //按取值类型得到取值
                string value1 = GetReportFilterValue(reportFilter.V1Type, reportFilter.Value1, sys);
                string value2 = GetReportFilterValue(reportFilter.V2Type, reportFilter.Value2, sys);
                result.Append(FieldMapDao.Instance.MakeCondition(reportFilter.Fieldid, (OpSignType)reportFilter.OperSign, value1, value2));
            }
            return result.ToString();
        }
        /// <summary>
        /// Resolves a filter operand. Type 1 runs the environment function named by value and
        /// returns its results column, or empty text when sys is null. Type 2 parses value as a
        /// Guid, which throws FormatException for other text, and runs that user function,
        /// returning empty text when none is found. Any other type returns value unchanged.
        /// </summary>
        private string GetReportFilterValue(short vType, string value, ISystem sys)
        {
            string result = "";
            // The one-row table carries the name, params and results columns that the function
            // runners receive.
            DataTable dt = new DataTable();
            dt.Columns.Add("name");
            dt.Columns.Add("params");
            dt.Columns.Add("results");
            DataRow dr = dt.NewRow();
            dr["name"] = value;
            dr["params"] = "";
            dr["results"] = "";
            dt.Rows.Add(dr);
            switch (vType)
            {
                case 1://环境变量
                    if (sys != null)
                    {
                        result = new UserFunctions().ExeEnvFunction(value, sys, dr)["results"].ToString();
                    }
                    break;
                case 2://用户函数
                    UserFunctionsInfo userFunction = UserFunctionsDao.Instance.Get(new Guid(value));
                    if (userFunction != null)
                    {
                        result = new UserFunctions().ExeUserFunction(userFunction, dr, sys);
                    }
                    break;
                default:
                    result = value;
                    break;

            }
            return result;
        }
        /// <summary>
        /// 设置一般报表,
        /// </summary>
        /// <param name="cell">单元格</param>
        /// <param name="reportRCList">统计字段列表</param>
        /// <param name="reportFilterList">统计过滤条件</param>
        /// <param name="reportFilterValueList">统计过滤条件值</param>
        /// <param name="sys">访问系统的环境变量</param>
        [Obsolete("不在使用了")]
        public void SetGeneralReport2(ref AxCell cell, IList<ReportrcInfo> reportRCList, IList<ReportFilterInfo> reportFilterList, IList<ReportFilterValueInfo> reportFilterValueList, ISystem sys)
        {
            // Flat-report builder marked obsolete. It assembles the SQL text itself: a detail
            // select over every table used, then one grouped select per subtotal field joined with
            // UNION, wrapped in an outer select ordered by the sort fields. The result is written
            // cell by cell as text, followed by a summary row when aggregates exist.
            string strField = "";
            StringBuilder filter = new StringBuilder();
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            string strTable = "";
            ArrayList strValue = new ArrayList();
            ArrayList strOrder = new ArrayList();
            ArrayList strTotalColumns = new ArrayList();
            ArrayList selectFieldArray = new ArrayList();
            FieldGroupInfo fieldGroupInfo;
            foreach (ReportrcInfo rc in reportRCList)
            {
                string fieldName = "";
                fieldGroupInfo = null;
                FieldMapInfo fieldMap = FieldMapDao.Instance.Get(rc.Fieldid);
                TableMapInfo tableMap = TableMapDao.Instance.Get(fieldMap.Tableid);
                strTable = tableMap.TrueName;
                // strField collects the tables of all fields, each followed by a comma, skipping a
                // name already contained in the text.
                if (strField.IndexOf(strTable) == -1)
                {
                    strField = strField + strTable + ",";
                }
                if (rc.FieldGroupid != Guid.Empty)
                {
                    fieldGroupInfo = FieldGroupDao.Instance.Get( rc.FieldGroupid);
                    IList<FieldGroupSetInfo> fieldGroupSetList = FieldGroupDao.Instance.GetListFieldGroupSet(fieldGroupInfo);
                    fieldName = " case ";
                    fieldName = fieldName + "end as " + fieldGroupInfo.Name + ",";
                    strSql1.Append(fieldName);
                }
                else
                {
                    strSql1.Append(strTable + "." + fieldMap.TrueName + ",");
                }
                if (rc.IsSubTotal == 1)
                {
                    strTotalColumns.Add(strTable+"."+fieldMap.TrueName);
                }
                if (rc.SortType == 0)
                {
                    strOrder.Add(fieldMap.TrueName + " ASC,");
                }
                else if (rc.SortType == 1)
                {
                    strOrder.Add(fieldMap.TrueName + " DESC,");
                }

                // Only decimal fields with a Total template get an aggregate, made by replacing
                // {0} with the table-qualified column.
                if (!string.IsNullOrEmpty(rc.Total) && fieldMap.DataType.ToLower().IndexOf("decimal") >= 0)
                {
                    selectFieldArray.Add(rc.Total.Replace("{0}",strTable+"."+fieldMap.TrueName));
                }
                // strValue keeps one output name per field, the group name or the column name, for
                // building the subtotal and summary select lists.
                if (fieldGroupInfo != null)
                {
                    strValue.Add(fieldGroupInfo.Name);
                }
                else
                {
                    strValue.Add(fieldMap.TrueName);
                }
                
            }
            filter.Append(GetReportFilter(reportFilterList,sys));
            filter.Append(ReportFilterRTDao.Instance.GetReportFilterRT(reportFilterValueList));
            // The trailing comma of both the select list and the table list is stripped here.
            strSql.Append("select " + strSql1.ToString().Substring(0, strSql1.Length - 1) + " from " + strField.Substring(0, strField.Length - 1));
            if (filter.Length > 0)
            {
                strSql.Append(" where " + filter);
            }
            string column = "";
            string tableName = "";
            strSql1.Remove(0, strSql1.Length);
            ArrayList strGroupBy = new ArrayList();
            ArrayList strSelectList = new ArrayList();
            // For each subtotal field a select list is built over all fields: subtotal columns
            // found so far, aggregates on the first pass, and an empty string aliased to the field
            // name for anything else; the accumulated subtotal columns become its GROUP BY list.
            for (int i = 0; i < strTotalColumns.Count; i++)
            {
                for (int j = 0; j < strValue.Count; j++)
                {
                    bool bFlag = false;
                    for (int k = 0; k <= i; k++)
                    {
                        if (strTotalColumns[k].ToString().IndexOf(strValue[j].ToString()) >= 0)
                        {
                            column = column + strTotalColumns[i].ToString() + ",";
                            strSql1.Append(column);
                            bFlag = true;
                            break;
                        }
                    }
                    if (i == 0)
                    {
                        for (int k = 0; k < selectFieldArray.Count; k++)
                        {
                            if (selectFieldArray[k].ToString().IndexOf(strValue[j].ToString()) >= 0)
                            {
                                tableName = tableName + selectFieldArray[k].ToString() + ",";
                                strSql1.Append(tableName);
                                bFlag = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (tableName.IndexOf(strValue[j].ToString()) >= 0)
                        {
                            bFlag = true;
                        }
                    }
                    if (!bFlag)
                    {
                        strSql1.Append("'' as " + strValue[j].ToString() + ",");
                    }
                }
                strGroupBy.Add(column);
                strSelectList.Add(strSql1);
            }
            for (int i = 0; i < strSelectList.Count; i++)
            {
                strSql.Append("\r\n union select " + strSelectList[i].ToString().Substring(0, strSelectList[i].ToString().Length - 1) + " from " + strField.Substring(0, strField.Length - 1));
                if (filter.Length > 0)
                {
                    strSql.Append(" where " + filter);
                }
                strSql.Append(" group by " + strGroupBy[i].ToString().Substring(0, strGroupBy[i].ToString().Length - 1));
            }
            // The ORDER BY text keeps each sort term once; the leading space and the trailing
            // comma are removed before use.
            StringBuilder orderBy = new StringBuilder();
            orderBy.Append(" ");
            for (int i = 0; i < strOrder.Count; i++)
            {
                if (orderBy.ToString().IndexOf(strOrder[i].ToString()) == -1)
                {
                    orderBy.Append(strOrder[i].ToString());
                }
            }

            cell.EnableFormulaNearRangeAjust(true);

            int col = 0, firstrow = 0, firstcol = 0, row = 0, sheet = 0, optCol = 0;
            cell.GetAreaVar("明细表区域", ref col, ref firstrow, ref firstcol, ref row, ref sheet);
            int optRow = firstrow;
            // Header cells use the field name, one column per field from the area's left column,
            // inserting columns past the right edge.
            for (int i = 0; i < reportRCList.Count; i++)
            {
                optCol = col + i;
                if (optCol > firstcol)
                {
                    cell.InsertCol(optCol, optCol - firstcol, sheet);
                    firstcol++;
                }
                FieldMapInfo fm = FieldMapDao.Instance.Get(reportRCList[i].Fieldid);
                cell.S(optCol, optRow, sheet, fm.Name);
            }
            // The query runs only when the SQL text is longer than 15 characters.
            if (strSql.Length > 15)
            {
                // Each result row is written as text, column j into the area's left column plus j,
                // inserting rows past the bottom.
                DataTable dt = TableMapDao.Instance.GetSqlQueryData("select * from (" + strSql + ") detail order by " + orderBy.ToString().Substring(0, orderBy.Length - 1));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    optRow = optRow + 1;
                    if (optRow > row)
                    {
                        cell.InsertRow(optRow, optRow - row, sheet);
                        row++;
                    }
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        optCol = col + j;
                        cell.S(optCol, optRow, sheet, dt.Rows[i][j].ToString());
                    }
                }
                strSql.Remove(0, strSql.Length);

                // When aggregates exist, a summary select labels the first non-aggregated column
                // with the summary text and blanks the other non-aggregated columns, followed by
                // the aggregates.
                if (tableName.Length != 0)
                {
                    column = "";
                    for (int i = 0; i < strValue.Count; i++)
                    {
                        if (tableName.IndexOf(strValue[i].ToString()) < 0)
                        {
                            if (string.IsNullOrEmpty(column))
                            {
                                column = column + "'汇总' as " + strValue[i].ToString() + ",";
                            }
                            else
                            {
                                column = column + "'' as " + strValue[i].ToString() + ",";
                            }
                        }
                    }
                    column += tableName;
                    strSql.Append("select " + column.Substring(0, column.Length - 1) + " from " + strField.Substring(0, strField.Length - 1));
                    if (filter.Length > 0)
                    {
                        strSql.Append(" where " + filter);
                    }
                }
                if (strSql.Length > 0)
                {
                    DataTable dt1 = TableMapDao.Instance.GetSqlQueryData(strSql.ToString());
                    if (dt1.Rows.Count > 0)
                    {
                        optRow = optRow + 1;
                        if (optRow > row)
                        {
                            cell.InsertRow(optRow, optRow - row, sheet);
                            for (int i = 0; i < dt1.Columns.Count; i++)
                            {
                                optCol = col + i;
                                cell.S(optCol, optRow, sheet, dt1.Rows[0][i].ToString());
                            }
                        }
                    }
                }
                int width = 0;
                for (int i = col; i < firstcol; i++)
                {
                    width = cell.GetColWidth(1, i, sheet);
                    cell.SetColWidth(1, width, i, sheet);
                }
                // Template rows and columns beyond the last written row and column are deleted
                // before the grid lines are drawn.
                if (row > optRow)
                {
                    cell.DeleteRow(optRow + 1, row - optRow, sheet);
                }
                if (firstcol > optCol)
                {
                    cell.DeleteCol(optCol + 1, firstcol - optCol, sheet);
                }
                cell.DrawGridLine(col, firstrow, optCol, optRow, 0, 2, -1);
            }
        }
    }
}
