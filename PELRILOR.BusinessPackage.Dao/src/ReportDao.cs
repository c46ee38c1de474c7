/*
 * Fills the detail area named "明细表区域" of an AxCell spreadsheet control with report output computed
 * by SQL queries over a form's data. ResetCellArea first cuts the area back to two template rows
 * and a minimum width. GetReportDetail, or the older row and column writers, then run grouped
 * queries through FieldMapDao and TableMapDao, recursing one grouping field per level; each level
 * returns the rows or columns it used so the caller knows where to continue. Rows and columns are
 * inserted on demand, and endRow and endCol are passed by reference so every level sees the area's
 * current edge. Cell values go through SetReportValue, which chooses a number format and a text or
 * numeric write from the column's CellDataType, while GetComputeField and GetFieldGroup build the
 * aggregate and CASE expressions that feed the queries. Some writers store raw aggregates in cell
 * notes, and SetCustomFormula reads those notes back to build its formulas, so it has to run after
 * the values are in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using PELRILOR.Common.Log;
using PELRILOR.Common.CommUtils;
using PELRILOR.Common.Exceptions;
using PELRILOR.SysManager.DataContext;

using PELRILOR.Model;
using System.Collections;
using System.Data.SqlClient;
using log4net;
using AxCELL50Lib_ECELL;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 数查询表-数据项目表操作
    /// </summary>
    public partial class ReportDao
    {
        /// <summary>
        /// log4net logger keyed by this type and shared by every instance, including the static
        /// Instance.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(ReportDao));
        /// <summary>
        /// 类的单例实现
        /// 提供公用方法调用
        /// </summary>
        public static readonly ReportDao Instance = new ReportDao();
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportDao()
        {
        }

        /// <summary>
        /// Clears the named detail area "明细表区域" before a new report is written. It reads the area's
        /// bounds from the control, keeps the first two rows and colNum columns, and deletes the
        /// rest. It then unhides, unmerges and blanks every cell of the two kept rows. A colNum
        /// below 10 is raised to 10, so at least ten columns from startCol are kept.
        /// </summary>
        public void ResetCellArea(ref AxCELL50Lib_ECELL.AxCell cell, int colNum)
        {

            // All five are filled by GetAreaVar below. sheet is still 0 for the grid-line call
            // made before it, so that call acts on sheet 0.
            int startRow, startCol, endCol, lastRow, sheet;
            startRow = 0;
            startCol = 0;
            endCol = 0;
            lastRow = 0;
            sheet = 0;
            if (colNum < 10)
            {
                colNum = 10;
            }
            // These control-wide settings are applied before the area is located, and they stay in
            // force for the rest of the rebuild.
            cell.EnableFormulaNearRangeAjust(true);
            cell.ExtendPaste = 1;
            cell.ShowGridLine(0, sheet);
            cell.SetUserControl(1);
            // GetAreaVar fills the area's start column, start row, end column, end row and sheet.
            // Columns come before rows here, as in every other coordinate call on this control in
            // the class.
            cell.GetAreaVar("明细表区域", ref startCol, ref startRow, ref endCol, ref lastRow, ref sheet);
            // Grid-line drawing starts at startCol and spans endCol - startCol + 1 columns, which
            // is the full width read from the area, before any rows or columns are removed.
            cell.DrawGridLine(startCol, startRow, endCol - startCol + 1, lastRow, 0, 0, -1);

            //清除明细内容
            if (lastRow >= startRow + 2)
            {
                // Rows startRow and startRow + 1 are kept as the template, and everything below
                // them is deleted. Example: startRow 5 and lastRow 9 delete 3 rows starting at row
                // 7, so rows 7 to 9 go. An area with only one or two rows loses nothing.
                cell.DeleteRow(startRow + 2, lastRow - startRow - 1, sheet);
            }
            if (endCol > startCol + colNum)
            {
                // Surplus columns are trimmed: endCol - startCol - colNum columns are deleted,
                // starting at startCol + colNum. If the area is not wider than that, nothing is
                // removed.
                cell.DeleteCol(startCol + colNum, endCol - startCol - colNum, sheet);
            }
            // Only the two template rows are reset. endCol still holds the value read before the
            // column deletion, so the inner loop covers the area's old width.
            for (int i = startRow; i < startRow + 2; i++)
            {
                if (cell.IsRowHidden(i, sheet))
                {
                    // A hidden template row would stay hidden in the new report, so it is shown
                    // again before its cells are reset.
                    cell.SetRowUnhidden(i, i);
                }
                for (int j = startCol; j <= endCol; j++)
                {
                    int rowEnd = 0;
                    int colEnd = 0;
                    int colRow = 0;
                    int colCol = 0;
                    // GetMergeRange returns the merged block that contains (j, i) as start column,
                    // start row, end column and end row. UnmergeCells then takes the whole block,
                    // so a cell inside a wider merge is freed together with its neighbours.
                    cell.GetMergeRange(j, i, ref colEnd, ref rowEnd, ref colCol, ref colRow);
                    cell.UnmergeCells(colEnd, rowEnd, colCol, colRow);
                    // Alignment and number type go back to 0, and both content and formula are
                    // emptied, so nothing left by the previous report carries into the next one.
                    cell.SetCellAlign(j, i, sheet, 0);
                    cell.SetCellNumType(j, i, sheet, 0);
                    cell.S(j, i, sheet, "");
                    cell.SetFormula(j, i, sheet, "");
                }
            }
        }

        /// <summary>
        /// Writes grouped detail rows into the sheet and returns how many rows it used. The first
        /// entry of subList is this level's grouping field. The query groups by that field, and
        /// each result row is one group: a recursive call with the remaining fields and strWhere
        /// narrowed to the group's value writes its members. When subList is empty, the result rows
        /// are plain detail rows mapped column by column through allList. endRow is the last row
        /// inside the area and grows by one for each inserted row, so every nested level must share
        /// the same variable.
        /// </summary>
        public int GetReportDetail(ref AxCELL50Lib_ECELL.AxCell cell, int startRow, int sheet, int startCol, IList<ReportColumn> allList, IList<ReportColumn> subList, IList<ReportColumn> comList, IList<ReportColumn> sortList, string fromTable, string strWhere, ReportSetInfo reportSet, ref int endRow)
        {
            // Kept so that the return value counts every row used at this level, including rows
            // written by nested calls.
            int initRow = startRow;
            // Number of rows filled by the latest nested call; it decides whether a row is written
            // for the group and where that row goes.
            int subTotalCount = 0;
            int rowFieldCol = 0;
            int beginRow = 0;
            // Sheet column of the cell being written, worked out again for each result column.
            int endNextCol = 0;
            IList<ReportColumn> subList2 = new List<ReportColumn>();
            // The OrderNo of -1 marks that no grouping field has been taken yet; the loop below
            // replaces this placeholder with the first entry of subList.
            ReportColumn rowField = new ReportColumn(-1, "", CellDataType.文本, Guid.Empty, Guid.Empty);
            //行
            foreach (ReportColumn item in subList)
            {
                // Once the first entry has become rowField, each later entry is copied into
                // subList2, the grouping list for the next level down. Example: subList [Region,
                // City] gives rowField Region and subList2 [City].
                if (rowField.OrderNo != -1)
                {
                    subList2.Add(new ReportColumn(item.OrderNo, item.ColumnName, item.CellType, item.ColumnId, item.ColId));
                }
                else
                {
                    rowField = item;
                }
            }
            // The query combines the detail columns, this level's grouping field, the computed
            // columns and the sort order. On a grouped level, column 0 of each result row holds
            // the group value, as the code below reads it.
            string sql = FieldMapDao.Instance.GetReportQuerySql(allList, rowField, comList, sortList, fromTable, strWhere);
            DataTable dataReport = TableMapDao.Instance.GetSqlQueryData(sql);
            for (int r = 0; r < dataReport.Rows.Count; r++)
            {
                // On a grouped level the nested rows are written first, because their count
                // decides where this group's own row is placed.
                if (subList.Count > 0)
                {
                    string strWhere2 = "";
                    // The AND joiner is added only when the inherited filter is non-empty; with an
                    // empty strWhere the extra filter starts directly with the condition.
                    if (strWhere.Length > 0)
                    {
                        strWhere2 += " AND ";
                    }
                    // A NULL group value needs IS NULL, because an equality test against NULL
                    // matches nothing in SQL. Other values are compared as quoted strings with
                    // single quotes doubled, so O'Neil becomes 'O''Neil'.
                    if (dataReport.Rows[r][0] == DBNull.Value)
                    {
                        strWhere2 += rowField.ColumnName + " is Null ";
                    }
                    else
                    {
                        strWhere2 += rowField.ColumnName + "='" + dataReport.Rows[r][0].ToString().Replace("'", "''") + "'";
                    }
                    // The nested call starts from the same startRow and returns how many rows it
                    // filled. That count is added to startRow so this level continues below the
                    // group, and endRow comes back enlarged by any rows the child inserted.
                    subTotalCount = GetReportDetail(ref cell, startRow, sheet, startCol, allList, subList2, comList, sortList, fromTable, strWhere + strWhere2, reportSet, ref endRow);
                    startRow += subTotalCount;
                    // Layout 4 merges this group's label column over the rows the child produced
                    // and centres the label. Groups that produced no rows are left unmerged.
                    if (reportSet.Layout == 4 && subTotalCount > 0)
                    {
                        cell.MergeCells(rowField.OrderNo + rowFieldCol, startRow - subTotalCount + 1, rowField.OrderNo + rowFieldCol, startRow);
                        cell.SetCellAlign(rowField.OrderNo + rowFieldCol, startRow - subTotalCount + 1, sheet, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                    }

                }

                // A row is written here in two cases: when the level produced no nested rows (a
                // plain detail row, or a group with nothing under it), or when SubTotal is
                // non-zero, which asks for one subtotal row per group.
                if (subTotalCount == 0 || reportSet.SubTotal != 0)
                {
                    beginRow = 0;
                    ///输出明细
                    startRow++;
                    //需插入行
                    if (reportSet.SubTotal == 1)
                    {
                        // SubTotal 1 puts the subtotal row above its group. After startRow++, the
                        // row at startRow - subTotalCount is the group's first child row, and
                        // inserting there pushes the children down. Example: startRow 10 with the
                        // child filling rows 11 to 13 leaves startRow 13, which becomes 14; the
                        // insert lands at 11 and the children move to 12 to 14.
                        cell.InsertRow(startRow - subTotalCount, 1, sheet);
                        beginRow = startRow - subTotalCount;
                        endRow = endRow + 1;
                    }
                    else //不需插入行
                    {
                        // Other modes write below the group on the next row and insert a row only
                        // when that row would fall past endRow, so blank rows already inside the
                        // area are used first.
                        if (startRow > endRow)
                        {
                            cell.InsertRow(startRow, 1, sheet);
                            endRow = endRow + 1;
                        }
                        beginRow = startRow;
                    }

                    // Each result column is mapped to a sheet column by its position in the column
                    // lists. A result column with no matching list entry is not written.
                    for (int col = 0; col < dataReport.Columns.Count; col++)
                    {
                        //无分组项目
                        if (subList.Count == 0)
                        {
                            // colField starts at -1 because subList is empty here, so the first
                            // allList entry matches result column 0, the second matches column 1,
                            // and so on. The target column is startCol + OrderNo - 1, so startCol
                            // 1 and OrderNo 3 write column 3.
                            int colField = subList.Count - 1;
                            foreach (ReportColumn item2 in allList)
                            {
                                colField += 1;
                                if (colField == col)
                                {
                                    endNextCol = startCol + item2.OrderNo - 1;
                                    SetReportValue(ref cell, new CellVar(endNextCol, beginRow, sheet, dataReport.Rows[r][col], "", item2.CellType));
                                    break;
                                }
                            }

                        }
                        else
                        {
                            // On a grouped level, result column 0 is the group value, but this row
                            // shows the "小计" label in the grouping field's column instead.
                            if (col == 0)
                            {
                                endNextCol = startCol + rowField.OrderNo - 1;
                                cell.S(endNextCol, beginRow, sheet, "小计");
                                cell.SetCellAlign(endNextCol, beginRow, sheet, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                                // With BlankLine 1, an empty row is inserted right under the
                                // subtotal row, and startRow moves past it so the next group
                                // starts after the gap.
                                if (reportSet.BlankLine == 1)
                                {
                                    startRow++;
                                    cell.InsertRow(beginRow + 1, 1, sheet);
                                }
                            }
                            else
                            {
                                // Result columns from 1 on belong to comList in order: column 1 is
                                // the first computed column, column 2 the second, and each is
                                // written at startCol + OrderNo - 1.
                                int colField = 1;
                                foreach (ReportColumn item3 in comList)
                                {

                                    if (colField == col)
                                    {
                                        endNextCol = startCol + item3.OrderNo - 1;
                                        SetReportValue(ref cell, new CellVar(endNextCol, beginRow, sheet, dataReport.Rows[r][col], "", item3.CellType));
                                        break;
                                    }
                                    colField++;
                                }
                            }
                        }

                    }
                }
            }
            // Rows used at this level, counting nested rows, subtotal rows and blank lines; the
            // caller adds this to its own startRow.
            return startRow - initRow;
        }

        /// <summary>
        /// Writes row headings and their data for one level of row grouping; the method is marked
        /// Obsolete. The first rowList entry is queried together with calcList, and its distinct
        /// values are sorted by SortType. Each value gets a heading, and when more row fields
        /// follow, a recursive call fills the nested rows first. Then, for each report value, one
        /// line is written with the value name, the cross-tab cells from SetReportColValue and,
        /// when Total is 1 or 2, the row total from this level's query. The return value is the
        /// number of sheet rows used.
        /// </summary>
        [Obsolete("不在使用了")]
        public int SetReportRowValue2(ref AxCELL50Lib_ECELL.AxCell cell, int rowField, int initRow, int rowCount, int colCount, int calcCount, IList<ReportColumn> rowList, IList<ReportColumn> colList, IList<ReportColumn> calcList, string fromTable, string whereField, DataTable dtColumn, ref int endRow, ReportSetInfo reportSet, IList<ReportValueInfo> reportValueList, ref int endCol, int startRow)
        {
            // startCell counts the rows used at this level and is returned. subTotalCell holds the
            // row count returned by the latest nested call.
            int startCell, subTotalCell;
            startCell = 0;
            subTotalCell = 0;
            IList<ReportColumn> rowList2 = new List<ReportColumn>();
            // rowList2 holds only this level's field, so the query groups by one column. rowField
            // becomes the 1-based nesting depth, and outside Layout 0 it is also the sheet column
            // for this level's headings.
            if (rowList.Count > 0)
            {
                rowList2.Add(rowList[0]);
                rowField += 1;
            }
            // Column 0 of the result is the row field's value and columns 1 onward hold the
            // calcList aggregates; the total lookups below read them with Field(i + 1).
            string sql = FieldMapDao.Instance.GetReportQuerySql(rowList2, new List<ReportColumn>(), calcList, fromTable, whereField);
            DataTable dataCalReport = TableMapDao.Instance.GetSqlQueryData(sql.ToString());
            // ValueHolder wraps each value so that Distinct compares values through its Equals
            // override. Field<object> gives null for a database NULL, so a NULL group appears as a
            // null col1.
            IEnumerable<ValueHolder<Object>> table1Q5 = dataCalReport.AsEnumerable().Select(r => new ValueHolder<Object>(r.Field<Object>(dataCalReport.Columns[0].ColumnName))).Distinct();
            Object rowItemValue;
            int rowStartRow = initRow;
            int rowColNum = 0;
            //分类项按照排序类型进行排序
            if (rowList[0].SortType == 0)  //升序
            {
                // rowList[0] is read in this sort step without any count check, so the method
                // needs at least one row field. SortType 0 sorts ascending and any other value
                // sorts descending.
                table1Q5 = table1Q5.Distinct().OrderBy(r => r.col1);
            }
            else  ///降序
            {
                table1Q5 = table1Q5.Distinct().OrderByDescending(r => r.col1);
            }

            foreach (var r in table1Q5)  //行
            {
                string displayStr = "";
                rowItemValue = r.col1;
                // Layout 0 writes everything in column 1 and shows depth by indenting four spaces
                // per level below the first, so rowField 3 gives eight spaces. Other layouts put
                // the heading in column rowField.
                if (reportSet.Layout == 0)  ///分析图列表
                {
                    rowColNum = 1;
                    displayStr = new string(' ', (rowField - 1) * 4 );
                }
                else
                {
                    rowColNum = rowField;
                }
                // When more row fields follow, the nested level gets the remaining fields and the
                // inherited filter plus rowList[0] = value. Convert.ToString turns a null value
                // into an empty string, so a NULL group becomes = '' here.
                if (rowList.Count > 1)
                {
                    IList<ReportColumn> rowList1 = new List<ReportColumn>();
                    string strWhere = "";
                    for (int i = 1; i < rowList.Count; i++)
                    {
                        rowList1.Add(rowList[i]);
                    }
                    if (whereField.Length > 0)
                    {
                        strWhere += " AND ";
                    }
                    strWhere += rowList[0].ColumnName + "='" + Convert.ToString(rowItemValue).Replace("'", "''") + "'";
                    //插入小计行
                    if (reportSet.SubTotal == 1)
                    {
                        // SubTotal 1 reserves the row above the nested rows for this value's own
                        // lines by moving rowStartRow on by one before the recursion.
                        rowStartRow++;
                        startCell++;
                        if (rowStartRow > endRow)
                        {
                            // Every write in this method targets sheet 0, while GetReportDetail
                            // takes its sheet as a parameter.
                            cell.InsertRow(rowStartRow, 1, 0);
                            endRow = endRow + 1;
                        }
                    }
                    // The nested call writes from rowStartRow downward and returns its row count,
                    // which is then added to rowStartRow and startCell. whereField + strWhere
                    // limits its query to this value.
                    subTotalCell = SetReportRowValue2(ref cell, rowField, rowStartRow, rowCount, colCount, calcCount, rowList1, colList, calcList, fromTable, whereField + strWhere, dtColumn, ref endRow, reportSet, reportValueList, ref endCol, startRow);

                }

                // subTotalCell is only assigned inside the recursion branch, and that branch
                // depends on rowList.Count, which does not change during the loop. So on a level
                // with one row field, subTotalCell stays 0.
                rowStartRow = rowStartRow + subTotalCell;
                startCell = startCell + subTotalCell;
                // SubTotal 0 writes no subtotal lines. A value with nested rows gets only its
                // heading: either on a new line above the block (Layout 0) or merged down the
                // block's first column. The loop then breaks before any data line is written for
                // it.
                if (reportSet.SubTotal == 0)
                {
                    ///输出行标题
                    for (int i = 0; i < reportValueList.Count; i++)
                    {
                        if (i == 0 && subTotalCell > 0)
                        {
                            if (reportSet.Layout == 0)
                            {
                                // In Layout 0 with nested rows, the heading goes on the row just
                                // above the nested block, rowStartRow - subTotalCell - 1,
                                // left-aligned and prefixed with the indentation. A row is
                                // inserted there only when rowStartRow has run past endRow.
                                rowStartRow++;
                                startCell++;
                                if (rowStartRow > endRow)
                                {
                                    cell.InsertRow(rowStartRow - subTotalCell - 1, 1, 0);
                                    endRow = endRow + 1;
                                }
                                cell.SetCellAlign(rowColNum, rowStartRow - subTotalCell - 1, 0, 1);
                                SetReportValue(ref cell, new CellVar(rowColNum, rowStartRow - subTotalCell - 1, 0, rowItemValue, displayStr, rowList[0].CellType));
                                break;
                            }
                            else
                            {
                                // The heading cell is merged from rowStartRow - subTotalCell to
                                // rowStartRow - 1, which is exactly the block the recursion
                                // filled.
                                cell.MergeCells(rowField, rowStartRow - subTotalCell, rowField, rowStartRow - 1);
                                cell.SetCellAlign(rowField, rowStartRow - subTotalCell, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                                SetReportValue(ref cell, new CellVar(rowField, rowStartRow - subTotalCell, 0, rowItemValue, "", rowList[0].CellType));
                                break;
                            }
                        }
                        // Each report value gets its own line, and ReportValueDao provides the
                        // value's display name.
                        string reportValue = ReportValueDao.Instance.GetReportValueName(reportValueList[i]);
                        if (reportSet.Layout == 0)
                        {
                            rowColNum = 1;
                            // In Layout 0, the first line of a value is preceded by a heading line
                            // that holds the row value, so the value names below it appear
                            // indented under it.
                            if (i == 0)
                            {
                                rowStartRow++;
                                startCell++;
                                if (rowStartRow > endRow)
                                {
                                    cell.InsertRow(rowStartRow, 1, 0);
                                    endRow = endRow + 1;
                                }
                                cell.SetCellAlign(rowColNum, rowStartRow - 1, 0, 1);
                                // The heading goes on rowStartRow - 1, the row that has just been
                                // passed, and the value-name line follows on rowStartRow.
                                SetReportValue(ref cell, new CellVar(rowColNum, rowStartRow - 1, 0, rowItemValue, displayStr, rowList[0].CellType));
                            }
                            cell.SetCellAlign(rowColNum, rowStartRow, 0, 1);
                            cell.S(rowColNum, rowStartRow, 0, displayStr + reportValue);
                        }
                        else
                        {
                            // On the last calc line, the row-value cell is merged from this
                            // value's first line down to the current one, which covers i + 1 lines
                            // plus any nested rows above them.
                            if (i == calcCount - 1)
                            {
                                cell.MergeCells(rowField, rowStartRow - subTotalCell - i, rowField, rowStartRow);
                                cell.SetCellAlign(rowField, rowStartRow - subTotalCell - i, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                                SetReportValue(ref cell, new CellVar(rowField, rowStartRow - subTotalCell - i, 0, rowItemValue, "", rowList[0].CellType));
                            }
                            // Value names sit in column rowCount + 1, the first column after all
                            // the row-field columns, and data columns start right after it.
                            cell.SetCellAlign(rowCount + 1, rowStartRow, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                            cell.S(rowCount + 1, rowStartRow, 0, reportValue);
                            rowColNum = rowCount + 1;
                        }
                        // SetReportColValue writes the cross-tab cells for this line and returns
                        // how many columns it used, which moves rowColNum onto the last data
                        // column. i + 1 selects the calc item.
                        rowColNum = rowColNum + SetReportColValue(ref cell, dtColumn, 0, rowCount, colCount, i + 1, r.col1, "", rowStartRow, rowColNum, rowList2, colList, calcList, fromTable, whereField, reportSet, ref endCol, false, startRow);
                        //总计:行
                        if (reportSet.Total == 1 || reportSet.Total == 2)
                        {
                            // Total 1 or 2 adds a row-total column right after the data, inserting
                            // a column when the area is too narrow. The value is looked up in this
                            // level's query by matching column 0 against the current row value; a
                            // null row value matches DBNull or null.
                            rowColNum++;
                            if (rowColNum > endCol)
                            {
                                cell.InsertCol(rowColNum, 1, 0);
                                endCol = endCol + 1;
                            }
                            // LINQ query expressions are deferred, so only the query assigned last
                            // is evaluated, inside the foreach below.
                            var toltalQ = from v in dataCalReport.AsEnumerable() select new ValueHolder<object>(v.Field<object>(i + 1));
                            if (rowItemValue == null)
                            {
                                toltalQ = from v in dataCalReport.AsEnumerable()
                                          where ((v.Field<Object>(0) == DBNull.Value) || (v.Field<Object>(0) == null))                                        

                                          select new ValueHolder<object>(v.Field<object>(i + 1));
                            }
                            else
                            {
                                toltalQ = from v in dataCalReport.AsEnumerable()
                                          where (v.Field<object>(0) == rowItemValue)
                                          select new ValueHolder<object>(v.Field<object>(i + 1));
                            }
                            foreach (var r1 in toltalQ)
                            {
                                SetReportValue(ref cell, new CellVar(rowColNum, rowStartRow, 0, r1.col1, "", calcList[i].CellType));
                            }
                        }
                        // Each written line moves rowStartRow and startCell on together. A row is
                        // inserted only when the next line would fall past endRow.
                        rowStartRow++;
                        startCell++;
                        if (rowStartRow > endRow)//插入超了范围
                        {
                            cell.InsertRow(rowStartRow, 1, 0);
                            endRow = endRow + 1;
                        }
                    }
                    // With BlankLine 1, an empty line follows each value that had no nested rows.
                    if (reportSet.BlankLine == 1 && subTotalCell == 0)
                    {
                        rowStartRow++;
                        startCell++;
                        if (rowStartRow > endRow)//插入超了范围
                        {
                            cell.InsertRow(rowStartRow, 1, 0);
                            endRow = endRow + 1;
                        }
                    }
                }
                else if (reportSet.SubTotal == 2)
                {
                    // SubTotal 2 writes the value's lines below its nested rows, one line per
                    // report value, each acting as a subtotal line for the block above.
                    for (int k = 0; k < reportValueList.Count; k++)
                    {
                        string reportValue = ReportValueDao.Instance.GetReportValueName(reportValueList[k]);
                        if (reportSet.Layout == 0)
                        {
                            rowColNum = 1;
                            if (k == 0)
                            {
                                rowStartRow++;
                                startCell++;
                                if (rowStartRow > endRow)
                                {
                                    cell.InsertRow(rowStartRow - subTotalCell - 1, 1, 0);
                                    endRow = endRow + 1;
                                }
                                cell.SetCellAlign(rowColNum, rowStartRow - subTotalCell - 1, 0, 1);
                                SetReportValue(ref cell, new CellVar(rowColNum, rowStartRow - subTotalCell - 1, 0, rowItemValue, displayStr, rowList[0].CellType));
                            }
                            cell.SetCellAlign(rowColNum, rowStartRow, 0, 1);
                            cell.S(rowColNum, rowStartRow, 0, displayStr + reportValue);
                        }
                        else
                        {
                            // For the last calc line, the value cell is merged upward over the
                            // nested rows and this value's lines. When deeper row fields exist
                            // (rowField < rowCount), the cells between the value column and the
                            // last row-field column are merged and labelled "小计".
                            if (k == calcCount - 1 && rowCount != 0)//合并列标题
                            {
                                cell.MergeCells(rowField, rowStartRow - subTotalCell - k, rowField, rowStartRow);
                                cell.SetCellAlign(rowField, rowStartRow - subTotalCell - k, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                                SetReportValue(ref cell, new CellVar(rowField, rowStartRow - subTotalCell - k, 0, rowItemValue, "", rowList[0].CellType));

                                if (rowField < rowCount)//有小计的时候做小计行合并单元
                                {
                                    cell.MergeCells(rowField + 1, rowStartRow - k, rowCount, rowStartRow);
                                    cell.SetCellAlign(rowField + 1, rowStartRow - k, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                                    cell.S(rowField + 1, rowStartRow - k, 0, displayStr + "小计");
                                }
                            }
                            cell.SetCellAlign(rowCount + 1, rowStartRow, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                            cell.S(rowCount + 1, rowStartRow, 0, reportValue);
                            rowColNum = rowCount + 1;
                        }
                        // This is the same cross-tab call as in the SubTotal 0 branch, with k + 1
                        // as the calc position.
                        rowColNum = rowColNum + SetReportColValue(ref cell, dtColumn, 0, rowCount, colCount, k + 1, r.col1, "", rowStartRow, rowColNum, rowList2, colList, calcList, fromTable, whereField, reportSet, ref endCol, false, startRow);
                        //总计:行
                        if (reportSet.Total == 1 || reportSet.Total == 2)
                        {
                            rowColNum++;
                            if (rowColNum > endCol)
                            {
                                cell.InsertCol(rowColNum, 1, 0);
                                endCol = endCol + 1;
                            }
                            var toltalQ = from v in dataCalReport.AsEnumerable() select new ValueHolder<Object>(v.Field<Object>(k + 1));
                            if (rowItemValue == null)
                            {
                                toltalQ = from v in dataCalReport.AsEnumerable()
                                          where ((v.Field<Object>(0) == DBNull.Value) || (v.Field<Object>(0) == null))

                                          select new ValueHolder<Object>(v.Field<Object>(k + 1));
                            }
                            else
                            {
                                toltalQ = from v in dataCalReport.AsEnumerable()
                                          where (v.Field<Object>(0) == rowItemValue)
                                          select new ValueHolder<Object>(v.Field<Object>(k + 1));
                            }
                            foreach (var r1 in toltalQ)
                            {
                                SetReportValue(ref cell, new CellVar(rowColNum, rowStartRow, 0, r1.col1, "", calcList[k].CellType));
                            }
                        }
                        // Each calc line moves down one row, so a value uses as many rows as there
                        // are report values.
                        rowStartRow++;
                        startCell++;
                        if (rowStartRow > endRow)//插入超了范围
                        {
                            cell.InsertRow(rowStartRow, 1, 0);
                            endRow = endRow + 1;
                        }
                    }
                    if (reportSet.BlankLine == 1)
                    {
                        rowStartRow++;
                        startCell++;
                        if (rowStartRow > endRow)//插入超了范围
                        {
                            cell.InsertRow(rowStartRow, 1, 0);
                            endRow = endRow + 1;
                        }
                    }
                }
                else if (reportSet.SubTotal == 1) //合并单元
                {
                    // In SubTotal 1, a value's lines go on the row reserved above its nested
                    // block, and firstRow tracks where each line is placed.
                    int firstRow = 0;

                    //输出列标题      
                    for (int k = 0; k < reportValueList.Count; k++)
                    {
                        string reportValue = ReportValueDao.Instance.GetReportValueName(reportValueList[k]);
                        // firstRow is rowStartRow when there are no nested rows; otherwise it is
                        // rowStartRow - subTotalCell - 1, the row reserved before the recursion.
                        // Example: the reserved row is 10, nested rows fill 11 to 14 (subTotalCell
                        // 4), and rowStartRow 15 gives firstRow 10.
                        if (subTotalCell == 0)
                        {
                            firstRow = rowStartRow;
                        }
                        else
                        {
                            firstRow = rowStartRow - subTotalCell - 1;
                            // Each later calc line needs a fresh row under the previous one, so
                            // firstRow and rowStartRow move on together, and a row is inserted at
                            // firstRow when the area is full.
                            if (k > 0)
                            {
                                firstRow++;
                                rowStartRow++;
                                startCell++;
                                if (rowStartRow > endRow)
                                {
                                    cell.InsertRow(firstRow, 1, 0);
                                    endRow = endRow + 1;
                                }
                            }
                        }

                        // In Layout 0 in this mode, the first calc line is preceded by a heading
                        // row that holds the row value at firstRow - 1.
                        if (reportSet.Layout == 0)
                        {
                            rowColNum = 1;
                            if (k == 0)
                            {
                                firstRow++;
                                rowStartRow++;
                                startCell++;
                                if (rowStartRow > endRow)
                                {
                                    cell.InsertRow(firstRow - k, 1, 0);
                                    endRow = endRow + 1;
                                }

                                cell.SetCellAlign(rowColNum, firstRow - 1, 0, 1);
                                SetReportValue(ref cell, new CellVar(rowColNum, firstRow - 1, 0, rowItemValue, displayStr, rowList[0].CellType));
                            }
                            cell.SetCellAlign(rowColNum, firstRow, 0, 1);
                            cell.S(rowColNum, firstRow, 0, displayStr + reportValue);
                        }
                        else
                        {
                            if (k == calcCount - 1)
                            {
                                cell.SetCellAlign(rowField, firstRow - k, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                                SetReportValue(ref cell, new CellVar(rowField, firstRow - k, 0, rowItemValue, "", rowList[0].CellType));
                                cell.MergeCells(rowField, firstRow - k, rowField, firstRow);
                                // For a value with nested rows, the heading is merged down to
                                // rowStartRow - 1, the last nested row. When deeper row fields
                                // exist, a "小计" label is merged across the remaining row-field
                                // columns on the first line.
                                if (subTotalCell != 0)//非最盛分类
                                {
                                    cell.MergeCells(rowField, firstRow - k, rowField, rowStartRow - 1);
                                    if (rowField < rowCount)
                                    {
                                        cell.MergeCells(rowField + 1, firstRow - k, rowCount, firstRow);
                                        cell.SetCellAlign(rowField + 1, firstRow - k, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                                        cell.S(rowField + 1, firstRow - k, 0, displayStr + "小计");
                                    }
                                }

                            }
                            // The value name goes in column rowCount + 1 of firstRow, and the data
                            // follows from the next column.
                            cell.SetCellAlign(rowCount + 1, firstRow, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                            cell.S(rowCount + 1, firstRow, 0, reportValue);
                            rowColNum = rowCount + 1;
                        }
                        // The cross-tab data is written on firstRow rather than rowStartRow, so it
                        // lines up with the heading above the nested block.
                        rowColNum = rowColNum + SetReportColValue(ref cell, dtColumn, 0, rowCount, colCount, k + 1, r.col1, "", firstRow, rowColNum, rowList2, colList, calcList, fromTable, whereField, reportSet, ref endCol, false, startRow);
                        //总计:行
                        if (reportSet.Total == 1 || reportSet.Total == 2)
                        {
                            rowColNum++;
                            if (rowColNum > endCol)
                            {
                                cell.InsertCol(rowColNum, 1, 0);
                                endCol = endCol + 1;
                            }
                            var toltalQ = from v in dataCalReport.AsEnumerable() select new ValueHolder<Object>(v.Field<Object>(k + 1));
                            if (rowItemValue == null)
                            {
                                toltalQ = from v in dataCalReport.AsEnumerable()
                                          where ((v.Field<Object>(0) == DBNull.Value) || (v.Field<Object>(0) == null))

                                          select new ValueHolder<Object>(v.Field<Object>(k + 1));
                            }
                            else
                            {
                                toltalQ = from v in dataCalReport.AsEnumerable()
                                          where (v.Field<Object>(0) == rowItemValue)
                                          select new ValueHolder<Object>(v.Field<Object>(k + 1));
                            }
                            foreach (var r1 in toltalQ)
                            {
                                SetReportValue(ref cell, new CellVar(rowColNum, firstRow, 0, r1.col1, "", calcList[k].CellType));
                            }
                        }

                        // Without nested rows, each line moves to a new row. With nested rows,
                        // rowStartRow already points past the block and is left as it is.
                        if (subTotalCell == 0)
                        {
                            rowStartRow++;
                            startCell++;
                            if (rowStartRow > endRow)//插入超了范围
                            {
                                cell.InsertRow(rowStartRow, 1, 0);
                                endRow = endRow + 1;
                            }
                        }

                    }
                    // With BlankLine 1, a spacer row is added after the value. It is inserted at
                    // rowStartRow for a value without nested rows, and at rowStartRow -
                    // subTotalCell - 1 otherwise.
                    if (reportSet.BlankLine == 1)
                    {
                        rowStartRow++;
                        startCell++;
                        if (rowStartRow > endRow)//插入超了范围
                        {
                            if (subTotalCell == 0)
                            {
                                cell.InsertRow(rowStartRow, 1, 0);
                            }
                            else
                            {
                                cell.InsertRow(rowStartRow - subTotalCell - 1, 1, 0);
                            }
                            endRow = endRow + 1;
                        }
                    }
                }
                //读取原始定义是否为数据项目
                if (rowCount == 0)
                {
                    // With rowCount 0, the loop stops after the first value.
                    break;
                }
            }
            // Rows used at this level, counting nested rows, reserved rows and blank lines.
            return startCell;
        }
        /// <summary>
        /// 此方发失效
        /// </summary>
        [Obsolete("不在使用了")]
        public int SetReportRowValue(ref AxCELL50Lib_ECELL.AxCell cell, int rowField, int initRow, int rowCount, int colCount, int calcCount, IList<ReportColumn> rowList, IList<ReportColumn> colList, IList<ReportColumn> calcList, string fromTable, string whereField, DataTable dtColumn, ref int endRow, ReportSetInfo reportSet, ref int endCol, int startRow)
        {

            // Row writer that puts all calc items of a value on one row instead of one line per
            // report value. It stores each raw aggregate in a cell note at column i + startCell of
            // that row, and writes the cell itself only when Total is 1 or 2. startCell is fixed
            // at 1 and is the heading column in Layout 0. cellCount counts the rows used and is
            // returned, and a null row value is matched in nested queries as either '' or NULL.
            int startCell, cellCount, subTotalCell, i;
            startCell = 1;
            cellCount = 0;
            subTotalCell = 0;
            i = 0;
            IList<ReportColumn> rowList2 = new List<ReportColumn>();
            if (rowList.Count > 0)
            {
                rowList2.Add(rowList[0]);
                // rowField becomes the 1-based depth and rowList2 the single grouping column, as
                // in SetReportRowValue2.
                rowField += 1;
            }
            StringBuilder sql = new StringBuilder();
            sql.Append(FieldMapDao.Instance.GetReportQuerySql(rowList2, new List<ReportColumn>(), calcList, fromTable, whereField));
            DataTable dataCalReport = TableMapDao.Instance.GetSqlQueryData(sql.ToString());
            // Distinct row values of this level, wrapped for value equality; a database NULL
            // becomes a null col1.
            IEnumerable<ValueHolder<object>> table1Q6 = dataCalReport.AsEnumerable().Select(r => new ValueHolder<object>(r.Field<object>(dataCalReport.Columns[0].ColumnName))).Distinct();
            Object rowItemValue;
            int rowStartRow = initRow;
            int rowColNum = 0;
            //分类项按照排序类型进行排序
            if (rowList[0].SortType == 0)
            {
                table1Q6 = table1Q6.Distinct().OrderBy(r => r.col1);
            }
            else
            {
                table1Q6 = table1Q6.Distinct().OrderByDescending(r => r.col1);
            }
            foreach (var r in table1Q6) //行
            {
                string displayStr = "";
                rowItemValue = r.col1;
                if (reportSet.Layout == 0)
                {
                    // Layout 0 puts headings in column startCell, which is 1, and indents four
                    // spaces per level below the first.
                    rowColNum = startCell;
                    displayStr = new string(' ', (rowField - 1) * 4);
                }
                else
                {
                    rowColNum = rowField;
                }
                if (rowList.Count > 1)
                {
                    IList<ReportColumn> rowList1 = new List<ReportColumn>();
                    string strWhere = "";

                    for (int i1 = 1; i1 < rowList.Count; i1++)
                    {
                        rowList1.Add(rowList[i1]);
                    }
                    if (whereField.Length > 0)
                    {
                        strWhere += " AND ";
                    }
                    // A null value matches both empty strings and NULLs in the nested query. Other
                    // values use quoted equality with single quotes doubled.
                    if (rowItemValue != null)
                        strWhere += rowList[0].ColumnName + "='" + rowItemValue.ToString().Replace("'", "''") + "'";
                    else
                        strWhere += "(" + rowList[0].ColumnName + "='' OR " + rowList[0].ColumnName + " IS NULL) ";
                    //插入小计行

                    if (reportSet.SubTotal == 1)
                    {
                        // SubTotal 1 reserves a row above the nested rows for this value's own
                        // data line.
                        rowStartRow = rowStartRow + 1;
                        cellCount = cellCount + 1;
                        if (rowStartRow > endRow)
                        {
                            cell.InsertRow(rowStartRow, 1, 0);
                            endRow = endRow + 1;
                        }
                    }

                    // The nested level returns the rows it used, and that count is added to both
                    // rowStartRow and cellCount.
                    subTotalCell = SetReportRowValue(ref cell, rowField, rowStartRow, rowCount, colCount, calcCount, rowList1, colList, calcList, fromTable, whereField + strWhere, dtColumn, ref endRow, reportSet, ref endCol, startRow);

                }

                rowStartRow = rowStartRow + subTotalCell;
                cellCount = cellCount + subTotalCell;
                ///输出行标题
                if (reportSet.SubTotal == 0)
                {
                    // In SubTotal 0 with nested rows, layouts other than 0 merge the heading over
                    // the nested block. Layout 0 instead inserts a row above the block for the
                    // heading, which shifts the block down by one.
                    if (subTotalCell != 0 && reportSet.Layout != 0)
                        cell.MergeCells(rowColNum, rowStartRow - subTotalCell, rowColNum, rowStartRow - 1);
                    //如果是分析列表
                    if (reportSet.Layout == 0 && subTotalCell != 0)
                    {
                        // The row is inserted whatever endRow is, and endRow, rowStartRow and
                        // cellCount each grow by one.
                        cell.InsertRow(rowStartRow - subTotalCell, 1, 0);
                        rowStartRow = rowStartRow + 1;
                        cellCount = cellCount + 1;
                        endRow = endRow + 1;
                        cell.SetCellAlign(rowColNum, rowStartRow - subTotalCell - 1, 0, 1);
                        SetReportValue(ref cell, new CellVar(rowColNum, rowStartRow - subTotalCell - 1, 0, rowItemValue, displayStr, rowList[0].CellType));
                    }
                    else
                    {
                        // Without nested rows, or outside Layout 0, the value goes on the first
                        // row of its block, centred.
                        cell.SetCellAlign(rowColNum, rowStartRow - subTotalCell, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                        SetReportValue(ref cell, new CellVar(rowColNum, rowStartRow - subTotalCell, 0, rowItemValue, displayStr, rowList[0].CellType));
                    }

                    // Only a value without nested rows gets data in this mode: first the cross-tab
                    // cells, then one column per calc item.
                    if (subTotalCell == 0)
                    {
                        // The cross-tab cells are written first, and the calc-item columns follow
                        // them.
                        rowColNum = rowColNum + SetReportColValue(ref cell, dtColumn, 0, rowCount, colCount, calcCount, rowItemValue, "", rowStartRow, rowColNum, rowList2, colList, calcList, fromTable, whereField, reportSet, ref endCol, false, startRow);
                        //输出数据计算项

                        for (i = 0; i < calcCount; i++)
                        {
                            // Each calc item takes the next column, inserting one when the column
                            // would pass endCol.
                            rowColNum++;
                            if (rowColNum > endCol)
                            {
                                cell.InsertCol(rowColNum, 1, 0);
                                endCol = endCol + 1;
                            }
                            var table1Q7 = from v in dataCalReport.AsEnumerable() select new ValueHolder<object>(v.Field<Object>(i + 1));
                            if (rowItemValue == null)
                            {
                                table1Q7 = from v in dataCalReport.AsEnumerable()
                                           where ((v.Field<Object>(0) == DBNull.Value) || (v.Field<Object>(0) == null))
                                           select new ValueHolder<Object>(v.Field<Object>(i + 1));
                            }
                            else
                            {
                                // Matching uses rowItemValue.Equals, so values compare equal even
                                // when they were boxed separately.
                                table1Q7 = from v in dataCalReport.AsEnumerable()
                                           where (rowItemValue.Equals(v.Field<object>(0)))
                                           select new ValueHolder<object>(v.Field<object>(i + 1));
                            }
                            foreach (var r1 in table1Q7)
                            {
                                // The raw aggregate is stored as a note on this row at column i +
                                // startCell, whatever Total is; SetCustomFormula reads cell notes
                                // back through GetCellNote. The cell value itself is written only
                                // when Total is 1 or 2.
                                cell.SetCellNote(i + startCell, rowStartRow, 0, r1.col1.ToString());
                                //分时段销售额报表使用了自定义计算方式SetCustomFormula
                                if ((reportSet.Total == 1 || reportSet.Total == 2))
                                {
                                    SetReportValue(ref cell, new CellVar(rowColNum, rowStartRow, 0, r1.col1, "", calcList[i].CellType));
                                }
                            }
                        }
                        rowStartRow++;
                        cellCount++;
                        if (rowStartRow > endRow)
                        {
                            cell.InsertRow(rowStartRow, 1, 0);
                            endRow = endRow + 1;
                        }
                    }

                }
                else if (reportSet.SubTotal == 2)
                {
                    // In SubTotal 2 with Layout 0, a value with nested rows gets a heading row
                    // inserted above its block. When deeper row fields exist, a "小计" label goes on
                    // its own line after the block, and the value's data follows on that line.
                    if (reportSet.Layout == 0)
                    {
                        if (subTotalCell != 0)
                        {
                            cell.InsertRow(rowStartRow - subTotalCell, 1, 0);
                            rowStartRow++;
                            cellCount++;
                            endRow = endRow + 1;
                            cell.SetCellAlign(rowColNum, rowStartRow - subTotalCell - 1, 0, 1);
                            SetReportValue(ref cell, new CellVar(rowColNum, rowStartRow - subTotalCell - 1, 0, rowItemValue, displayStr, rowList[0].CellType));
                            // The label is written only when deeper row fields exist (rowField <
                            // rowCount).
                            if (rowField < rowCount)
                            {
                                cell.S(rowColNum, rowStartRow, 0, displayStr + "小计");
                            }

                        }
                        else
                        {
                            // A value without nested rows is written on its current row.
                            SetReportValue(ref cell, new CellVar(rowColNum, rowStartRow - subTotalCell, 0, rowItemValue, displayStr, rowList[0].CellType));
                        }
                    }
                    else
                    {

                        // Other layouts merge the value cell from the first nested row down to the
                        // current line. When deeper row fields exist, the remaining row-field
                        // columns are merged into one "小计" cell and rowColNum jumps to rowCount,
                        // so data starts after the last row-field column.
                        cell.MergeCells(rowColNum, rowStartRow - subTotalCell, rowColNum, rowStartRow);
                        cell.SetCellAlign(rowColNum, rowStartRow - subTotalCell, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                        SetReportValue(ref cell, new CellVar(rowColNum, rowStartRow - subTotalCell, 0, rowItemValue, "", rowList[0].CellType));
                        if (rowColNum < rowCount)//有小计的时候做小计行合并单元
                        {
                            cell.MergeCells(rowColNum + 1, rowStartRow, rowCount, rowStartRow);
                            cell.SetCellAlign(rowColNum + 1, rowStartRow, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                            cell.S(rowColNum + 1, rowStartRow, 0, displayStr + "小计");
                            rowColNum = rowCount;
                        }
                    }

                    // The value's data goes on rowStartRow, the line after its nested block.
                    rowColNum = rowColNum + SetReportColValue(ref cell, dtColumn, 0, rowCount, colCount, calcCount, rowItemValue, "", rowStartRow, rowColNum, rowList2, colList, calcList, fromTable, whereField, reportSet, ref endCol, false, startRow);
                    //输出数据计算项

                    for (i = 0; i < calcCount; i++)
                    {
                        rowColNum++;
                        if (rowColNum > endCol)
                        {
                            cell.InsertCol(rowColNum, 1, 0);
                            endCol = endCol + 1;
                        }
                        var table1Q8 = from v in dataCalReport.AsEnumerable() select new ValueHolder<object>(v.Field<object>(i + 1));
                        if (rowItemValue == null)
                        {
                            table1Q8 = from v in dataCalReport.AsEnumerable()
                                       where ((v.Field<object>(0) == DBNull.Value) || (v.Field<object>(0) == null))
                                       select new ValueHolder<object>(v.Field<object>(i + 1));
                        }
                        else
                        {
                            table1Q8 = from v in dataCalReport.AsEnumerable()
                                       where (rowItemValue.Equals(v.Field<object>(0)))
                                       select new ValueHolder<object>(v.Field<object>(i + 1));
                        }

                        foreach (var r1 in table1Q8)
                        {
                            // Notes and totals are handled as in the SubTotal 0 branch.
                            cell.SetCellNote(i + startCell, rowStartRow, 0, r1.col1.ToString());
                            //分时段销售额报表使用了自定义计算方式SetCustomFormula
                            if ((reportSet.Total == 1 || reportSet.Total == 2))
                            {
                                SetReportValue(ref cell, new CellVar(rowColNum, rowStartRow, 0, r1.col1, "", calcList[i].CellType));
                            }
                        }
                    }
                    // Every value in this mode ends with its own line, so rowStartRow advances
                    // here without any condition.
                    rowStartRow++;
                    cellCount++;
                    if (rowStartRow > endRow)
                    {
                        cell.InsertRow(rowStartRow, 1, 0);
                        endRow = endRow + 1;
                    }
                }
                else if (reportSet.SubTotal == 1)//合并单元
                {
                    // In SubTotal 1, the value's single data line is the reserved row before its
                    // nested block, or the current row when it has none.
                    int firstRow = 0;
                    if (subTotalCell == 0)
                    {
                        firstRow = rowStartRow;
                    }
                    else
                    {
                        // Example: reserved row 10, nested rows 11 to 14 and rowStartRow 15 give
                        // firstRow 15 - 4 - 1 = 10.
                        firstRow = rowStartRow - subTotalCell - 1;
                    }
                    if (reportSet.Layout == 0)
                    {
                        cell.SetCellAlign(rowColNum, firstRow, 0, 1);
                        SetReportValue(ref cell, new CellVar(rowColNum, firstRow, 0, rowItemValue, displayStr, rowList[0].CellType));
                    }
                    else
                    {
                        if (subTotalCell != 0)
                        {
                            // The heading cell covers the reserved row and the nested block, from
                            // firstRow to rowStartRow - 1.
                            cell.MergeCells(rowColNum, firstRow, rowColNum, rowStartRow - 1);
                        }
                        cell.SetCellAlign(rowColNum, firstRow, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                        SetReportValue(ref cell, new CellVar(rowColNum, firstRow, 0, rowItemValue, "", rowList[0].CellType));
                        if (rowColNum < rowCount)//有小计的时候做小计行合并单元
                        {
                            cell.MergeCells(rowColNum + 1, firstRow, rowCount, firstRow);
                            cell.SetCellAlign(rowColNum + 1, firstRow, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                            cell.S(rowColNum + 1, firstRow, 0, "小计");
                            rowColNum = rowCount;
                        }
                    }

                    // The data goes on firstRow, so it sits on the reserved line above the nested
                    // rows.
                    rowColNum = rowColNum + SetReportColValue(ref cell, dtColumn, 0, rowCount, colCount, calcCount, rowItemValue, "", firstRow, rowColNum, rowList2, colList, calcList, fromTable, whereField, reportSet, ref endCol, false, startRow);

                    //输出数据计算项

                    for (i = 0; i < calcCount; i++)
                    {
                        rowColNum++;
                        if (rowColNum > endCol)
                        {
                            cell.InsertCol(rowColNum, 1, 0);
                            endCol = endCol + 1;
                        }
                        var table1Q9 = from v in dataCalReport.AsEnumerable() select new ValueHolder<object>(v.Field<object>(i + 1));
                        if (rowItemValue == null)
                        {
                            table1Q9 = from v in dataCalReport.AsEnumerable()
                                       where ((v.Field<Object>(0) == DBNull.Value) || (v.Field<Object>(0) == null))
                                       select new ValueHolder<object>(v.Field<object>(i + 1));
                        }
                        else
                        {
                            table1Q9 = from v in dataCalReport.AsEnumerable()
                                       where (rowItemValue.Equals(v.Field<Object>(0)))
                                       select new ValueHolder<object>(v.Field<object>(i + 1));
                        }
                        foreach (var r1 in table1Q9)
                        {
                            cell.SetCellNote(i + startCell, rowStartRow, 0, r1.col1.ToString());
                            //分时段销售额报表使用了自定义计算方式SetCustomFormula
                            if (reportSet.Total == 1 || reportSet.Total == 2)
                            {
                                // Totals are written on firstRow, while the note above is still
                                // placed on rowStartRow.
                                SetReportValue(ref cell, new CellVar(rowColNum, firstRow, 0, r1.col1, "", calcList[i].CellType));
                            }
                        }
                    }
                    // Only a value without nested rows moves to a new row; otherwise rowStartRow
                    // already points past the block.
                    if (subTotalCell == 0)
                    {
                        rowStartRow++;
                        cellCount++;
                        if (rowStartRow > endRow)
                        {
                            cell.InsertRow(rowStartRow, 1, 0);
                            endRow = endRow + 1;
                        }
                    }
                }
                //读取原始定义是否为数据项目
                if (rowCount == 0)
                {
                    break;
                }
                // With BlankLine 1, an empty row is added only after values that had nested rows.
                if (reportSet.BlankLine == 1 && subTotalCell != 0)
                {
                    rowStartRow = rowStartRow + 1;
                    cellCount = cellCount + 1;
                    if (rowStartRow > endRow)
                    {
                        cell.InsertRow(rowStartRow, 1, 0);
                        endRow = endRow + 1;
                    }
                }
            }
            // Rows used at this level; the caller adds this count to its own position.
            return cellCount;
        }

        /// <summary>
        /// Writes the column header band of a cross-tab and returns how many columns it filled.
        /// colField is both the header row offset from startRow and the index into colList.
        /// dataReport holds the row-field columns first, so this level's header values sit in
        /// column rowCount + colField. Each distinct value, filtered by rowFilter from the levels
        /// above, first lets the next level write its headers, then gets one column per report
        /// value, except when SubTotal is 0 and it already has child columns. insertRow is the
        /// offset of the last header row, and rows between this level and it receive merged labels.
        /// </summary>
        public int SetReportColTitle(ref AxCELL50Lib_ECELL.AxCell cell, DataTable dataReport, int colField, int rowCount, IList<ReportValueInfo> reportValueList, int initCol, int startRow, int insertRow, string rowFilter, ref int endCol, IList<ReportColumn> colList, ReportSetInfo reportSet)
        {
            // rowColCol is the last sheet column used so far and advances before each write.
            // rowColNum counts the columns used here and is returned.
            int rowColCol = initCol;
            int rowColNum = 0;
            //显示值名称
            if (colList.Count == 0)
            {
                // With no column fields, one header per report value is written in columns initCol
                // + 1 onward, and a column is inserted whenever one would pass endCol.
                for (int i = 0; i < reportValueList.Count; i++)
                {
                    rowColCol = rowColCol + 1;
                    rowColNum = rowColNum + 1;
                    if (rowColCol > endCol)
                    {
                        cell.InsertCol(rowColCol, 1, 0);
                        endCol = endCol + 1;
                    }
                    string reportValue = ReportValueDao.Instance.GetReportValueName(reportValueList[i]);
                    cell.SetCellAlign(rowColCol, startRow, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                    // Header text goes on row startRow + colField, which is the header row for
                    // this level.
                    cell.S(rowColCol, startRow + colField, 0, reportValue);
                }
                return rowColNum;
            }
            ///输出列表头
            // new DataView(table) 与 AsDataView() 相同（全部行）；Mono 的 DataSetExtensions 没有 AsDataView
            DataView dataView = new DataView(dataReport);
            // The filter limits header values to the rows under the parent headers; an empty
            // rowFilter keeps every row.
            dataView.RowFilter = rowFilter;
            ///取列分类列名
            //列表头内容去重，重复的不重复打印内容

            IEnumerable<ValueHolder<Object>> colQ1 = dataView.ToTable().AsEnumerable().Select(d => new ValueHolder<object>(d.Field<Object>(dataReport.Columns[rowCount + colField].ColumnName))).Distinct();
            // Distinct values of this level's column are sorted by that column's SortType: 0
            // ascending, anything else descending.
            if (colList[colField].SortType == 0)
            {
                colQ1 = colQ1.Distinct().OrderBy(d => d.col1);
            }
            else
            {
                colQ1 = colQ1.Distinct().OrderByDescending(d => d.col1); ;
            }

            string rowFilter2;
            int colStartCell, colStartRow;
            foreach (var c in colQ1)
            {
                rowFilter2 = "";
                colStartCell = 0;
                // When a deeper column field exists, the child level gets a DataView filter on
                // this value and returns its column count, which moves rowColCol and rowColNum
                // past the child headers.
                if (colField + 1 < colList.Count)
                {
                    if (rowFilter.Length > 0)
                    {
                        rowFilter2 += " AND ";
                    }
                    // Header values come from Field<object>, so a database NULL arrives as null
                    // and is filtered with "is null"; other values are quoted, with single quotes
                    // doubled and the column name in brackets.
                    if (c.col1 == null)
                    {
                        rowFilter2 += "[" + dataReport.Columns[rowCount + colField].ColumnName + "] is null ";
                    }
                    else
                    {
                        rowFilter2 += "[" + dataReport.Columns[rowCount + colField].ColumnName + "]='" + c.col1.ToString().Replace("'", "''") + "'";
                    }

                    // The child starts after rowColCol and shares endCol, so any columns it
                    // inserts are visible here.
                    colStartCell = SetReportColTitle(ref cell, dataReport, colField + 1, rowCount, reportValueList, rowColCol, startRow, insertRow, rowFilter + rowFilter2, ref endCol, colList, reportSet);
                    rowColCol = rowColCol + colStartCell;
                    rowColNum = rowColNum + colStartCell;
                }
                // In SubTotal 0 with child columns, the value is a pure group header merged across
                // its children on its own header row, and no value columns are added for it.
                if (reportSet.SubTotal == 0 && colStartCell != 0)
                {
                    // The merge runs from the first child column to the last, rowColCol -
                    // colStartCell + 1 to rowColCol. Example: children in columns 5 to 7 give
                    // colStartCell 3 and rowColCol 7, so the merge covers 5 to 7.
                    cell.MergeCells(rowColCol - colStartCell + 1, startRow + colField, rowColCol, startRow + colField);
                    cell.SetCellAlign(rowColCol - colStartCell + 1, startRow + colField, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                    if (c.col1 == null)
                    {
                        cell.S(rowColCol - colStartCell + 1, startRow + colField, 0, "");
                    }
                    else
                    {
                        SetReportValue(ref cell, new CellVar(rowColCol - colStartCell + 1, startRow + colField, 0, c.col1, "", colList[colField].CellType));
                    }
                    continue;
                }

                // This header's value columns, one per report value, are placed after any child
                // columns.
                for (int i = 0; i < reportValueList.Count; i++)
                {
                    rowColCol = rowColCol + 1;
                    rowColNum = rowColNum + 1;
                    // A column is inserted only when the write would pass endCol, so spare
                    // template columns are used first.
                    if (rowColCol > endCol)
                    {
                        cell.InsertCol(rowColCol, 1, 0);
                        endCol = endCol + 1;
                    }
                    // At the last value column, the header is merged from rowColCol - colStartCell
                    // - i to rowColCol, covering both child and value columns. Example: 3 child
                    // columns and 2 values with rowColCol 12 merge columns 8 to 12.
                    if (i == reportValueList.Count - 1)//合并列标题
                    {
                        cell.MergeCells(rowColCol - colStartCell - i, startRow + colField, rowColCol, startRow + colField);
                        cell.SetCellAlign(rowColCol - colStartCell - i, startRow + colField, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                        if (c.col1 == null)
                        {
                            cell.S(rowColCol - colStartCell - i, startRow + colField, 0, "");
                        }
                        else
                        {
                            SetReportValue(ref cell, new CellVar(rowColCol - colStartCell - i, startRow + colField, 0, c.col1, "", colList[colField].CellType));
                        }
                        // With a single report value and nested column fields, the column under
                        // the header is merged down to the last header row and labelled "小计". The
                        // loop then ends, so the value-name label below is not written.
                        if (reportValueList.Count == 1)
                        {
                            if (colList.Count > 1 && insertRow >= colField + 1)
                            {
                                cell.MergeCells(rowColCol, startRow + colField + 1, rowColCol, startRow + insertRow);
                                cell.SetCellAlign(rowColCol, startRow + colField + 1, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                                cell.S(rowColCol, startRow + colField + 1, 0, "小计");
                            }
                            break;
                        }
                    }

                    //在此插入区域范围内插入分割行
                    if (insertRow >= colField + 1)
                    {
                        // Below this level, each value column is merged down to the last header
                        // row and labelled with the report value's name.
                        string reportValue = ReportValueDao.Instance.GetReportValueName(reportValueList[i]);
                        cell.MergeCells(rowColCol, startRow + colField + 1, rowColCol, startRow + insertRow);
                        cell.SetCellAlign(rowColCol, startRow + colField + 1, 0, (int)AlignStyle.cellAlignCenter | (int)AlignStyle.cellAlignVcenter);
                        cell.S(rowColCol, startRow + colField + 1, 0, reportValue);
                    }
                }
            }
            // Columns used by this level, child columns included.
            return rowColNum;
        }

        /// <summary>
        /// Writes the data cells of one sheet row across the column groups and returns the number
        /// of columns used; the method is marked Obsolete. rowCol is the current row value (null
        /// for NULL), and row and col give the sheet position. Each level groups by the first
        /// colList entry, takes its distinct values from dtColumn filtered by rowFilter, recurses
        /// for deeper column fields, then writes calcCount cells per value. Results come from the
        /// level's own query, matched on the row value and the column value, whose positions depend
        /// on which of rowList and colList are empty.
        /// </summary>
        [Obsolete("不在使用了")]
        public int SetReportColValue(ref AxCELL50Lib_ECELL.AxCell cell, DataTable dtColumn, int colField, int rowCount, int colCount, int calcCount, Object rowCol, string rowFilter, int row, int col, IList<ReportColumn> rowList, IList<ReportColumn> colList, IList<ReportColumn> calcList, string fromTable, string whereField, ReportSetInfo reportSet, ref int endCol, bool bTotal, int startRow)
        {
            ///统计列个数
            if (rowCount == 0)
            {
                // With no row fields, data starts at column 1, or at column 2 when DisplayWay is
                // not 0, because col is incremented before each write.
                if (reportSet.DisplayWay == 0)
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
            // An empty filter keeps all rows; nested levels pass the parent values down as
            // bracketed column tests.
            dataView.RowFilter = rowFilter;
            IList<ReportColumn> colList2 = new List<ReportColumn>();
            if (colList.Count > 0)
            {
                colList2.Add(colList[0]);
                colField += 1;
            }
            StringBuilder sql = new StringBuilder();
            // The query groups by the row fields and this level's column field. As read below, the
            // row value comes first when rowList is non-empty, then the column value, then the
            // aggregates.
            sql.Append(FieldMapDao.Instance.GetReportQuerySql(rowList, colList2, calcList, fromTable, whereField));
            DataTable dataReport = TableMapDao.Instance.GetSqlQueryData(sql.ToString());
            // dtColumn lists the row-field columns first, then the column-field columns, so this
            // level's column is rowCount + colField - 1, with colField now 1-based. Without column
            // fields it falls back to the last row-field column, or to column 0 when there are
            // none. Example: 2 row fields at the top column level give column 2.
            int currentColumn = rowCount + colField - 1;
            if (colCount == 0 && rowCount > 0)
            {
                currentColumn = rowCount - 1;
            }
            else if (colCount == 0 && rowCount == 0)
            {
                currentColumn = 0;
            }
            // Column values are taken from dtColumn filtered only by rowFilter, not from this
            // level's query, so the set of columns does not depend on which cells of the current
            // row have data.
            IEnumerable<ValueHolder<object>> colQ2 = dataView.ToTable().AsEnumerable().Select(d => new ValueHolder<object>(d.Field<Object>(dtColumn.Columns[currentColumn].ColumnName))).Distinct();

            int deCellCount = 0;
            // Values are sorted only when column fields exist; otherwise they keep the DataView's
            // order.
            if (colList.Count != 0 && colList[0].SortType == 0)
            {
                colQ2 = colQ2.OrderBy(r => r.col1);
            }
            else if (colList.Count != 0)
            {
                colQ2 = colQ2.OrderByDescending(r => r.col1);
            }
            Object colItemValue;
            foreach (var c in colQ2)
            {
                colItemValue = c.col1;
                int colStartCell = 0;
                // For deeper column fields, both the SQL filter and the DataView filter are
                // narrowed to this column value, so the child level sees only its own cells, and
                // its column count moves col on.
                if (colList.Count > 1)
                {
                    IList<ReportColumn> colList1 = new List<ReportColumn>();
                    string strWhere = "";
                    string rowFilter2 = "";
                    for (int i = 1; i < colList.Count; i++)
                    {
                        colList1.Add(colList[i]);
                    }
                    if (whereField.Length > 0)
                    {
                        strWhere += " AND ";
                    }
                    if (colItemValue == null)
                    {
                        // A NULL column value is matched with "is null" in both SQL and the
                        // DataView filter. Other values use quoted equality with single quotes
                        // doubled.
                        strWhere += colList2[0].ColumnName + " is null ";
                    }
                    else
                    {
                        strWhere += colList2[0].ColumnName + "='" + colItemValue.ToString().Replace("'", "''") + "'";
                    }

                    if (rowFilter.Length > 0)
                    {
                        rowFilter2 += " AND ";
                    }
                    if (colItemValue == null)
                    {
                        rowFilter2 += "[" + dtColumn.Columns[rowCount + colField - 1].ColumnName + "] is null ";
                    }
                    else
                    {
                        rowFilter2 += "[" + dtColumn.Columns[rowCount + colField - 1].ColumnName + "]='" + colItemValue.ToString().Replace("'", "''") + "'";
                    }
                    // The child writes on the same row starting from the current col and returns
                    // its column count.
                    colStartCell = SetReportColValue(ref cell, dtColumn, colField, rowCount, colCount, calcCount, rowCol, rowFilter + rowFilter2, row, col, rowList, colList1, calcList, fromTable, whereField + strWhere, reportSet, ref endCol, bTotal, startRow);
                    col = col + colStartCell;
                    deCellCount += colStartCell;

                }
                // Data cells are written unless SubTotal is 0 and the value already had child
                // columns, which matches the header rule in SetReportColTitle.
                if (reportSet.SubTotal != 0 || colStartCell == 0)
                {
                    ///输出明细

                    for (int i = 0; i < calcCount; i++)
                    {
                        // Each calc item takes the next column; a column is inserted only past
                        // endCol.
                        col++;
                        deCellCount++;
                        if (col > endCol)
                        {
                            cell.InsertCol(col, 1, 0);
                            endCol = endCol + 1;

                        }
                        // DisplayWay 1 writes only the last calc item: i jumps to calcCount - 1
                        // and the loop breaks after one pass, so each value takes a single column.
                        if (reportSet.DisplayWay == 1)
                        {
                            i = calcCount - 1;
                        }
                        // With column fields only, result column 0 is the column value and
                        // aggregates start at column 1. Each aggregate is also stored as a note at
                        // (col, startRow), which SetCustomFormula can read back, and bTotal
                        // suppresses the cell write.
                        if (rowList.Count == 0 && colList.Count > 0)
                        {
                            var table1Q10 = from v in dataReport.AsEnumerable() select new ValueHolder<object>(v.Field<object>(1 + i));
                            if (colItemValue == null)
                            {
                                table1Q10 = from v in dataReport.AsEnumerable()
                                            where ((v.Field<Object>(0) == DBNull.Value) || (v.Field<Object>(0) == null))
                                            select new ValueHolder<object>(v.Field<object>(1 + i));
                            }
                            else
                            {
                                table1Q10 = from v in dataReport.AsEnumerable()
                                            where (colItemValue.Equals(v.Field<object>(0)))
                                            select new ValueHolder<object>(v.Field<object>(1 + i));
                            }
                            foreach (var r in table1Q10)
                            {
                                cell.SetCellNote(col, startRow, 0, r.col1.ToString());
                                if (!bTotal)
                                {
                                    SetReportValue(ref cell, new CellVar(col, row, 0, r.col1, "", calcList[i].CellType));
                                }
                            }

                        }
                        else if (rowList.Count > 0 && colList.Count > 0)
                        {
                            // With both row and column fields, column 0 is the row value, column 1
                            // the column value, and aggregates start at column 2. Both keys must
                            // match, and a null key matches DBNull.
                            var table1Q11 = from v in dataReport.AsEnumerable() select new ValueHolder<object>(v.Field<object>(2 + i));
                            if (colItemValue == null)
                            {
                                if (rowCol == null)
                                {
                                    // When both keys are NULL, only rows whose first two columns
                                    // are DBNull match.
                                    table1Q11 = from v in dataReport.AsEnumerable()
                                                where ((v.Field<Object>(0) == DBNull.Value) && (v.Field<Object>(1) == DBNull.Value))
                                                select new ValueHolder<object>(v.Field<object>(2 + i));
                                }
                                else
                                {
                                    table1Q11 = from v in dataReport.AsEnumerable()
                                                where (v.Field<object>(0).Equals(rowCol) && ((v.Field<object>(1) == DBNull.Value) || (v.Field<Object>(1) == null)))
                                                select new ValueHolder<object>(v.Field<object>(2 + i));
                                }
                            }
                            else
                            {
                                if (rowCol == null)
                                {
                                    // When the row key is NULL and the column key is set, the
                                    // column value is compared as text, with DBNull treated as an
                                    // empty string.
                                    table1Q11 = from v in dataReport.AsEnumerable()
                                                where ((v.Field<object>(0) == DBNull.Value || v.Field<object>(0) == null) && (v.Field<object>(1) == DBNull.Value ? "" : v.Field<object>(1)).ToString() == colItemValue.ToString())
                                                select new ValueHolder<object>(v.Field<object>(2 + i));
                                }
                                else
                                {
                                    // When both keys are set, each column is matched with Equals.
                                    table1Q11 = from v in dataReport.AsEnumerable()
                                                where (rowCol.Equals(v.Field<object>(0)) && colItemValue.Equals(v.Field<object>(1)))
                                                select new ValueHolder<object>(v.Field<object>(2 + i));
                                }
                            }
                            foreach (var r in table1Q11)
                            {
                                SetReportValue(ref cell, new CellVar(col, row, 0, r.col1, "", calcList[i].CellType));
                            }

                        }
                        else if (rowList.Count > 0 && colList.Count == 0)
                        {
                            // With row fields only, aggregates start at column 1 and rows are
                            // matched on column 0 against rowCol.
                            var table1Q12 = from v in dataReport.AsEnumerable() where (v.Field<object>(0) == rowCol || rowCol.Equals(v.Field<object>(0))) select new ValueHolder<object>(v.Field<object>(1 + i));
                            foreach (var r in table1Q12)
                            {
                                SetReportValue(ref cell, new CellVar(col, row, 0, r.col1, "", calcList[i].CellType));
                            }
                        }
                        else if (rowList.Count == 0 && colList.Count == 0)
                        {
                            // With no row or column fields, the query returns totals starting at
                            // column 0. Each one is noted at (col, startRow) and written to the
                            // cell unless bTotal is set.
                            var table1Q13 = from v in dataReport.AsEnumerable() select new ValueHolder<object>(v.Field<object>(i));
                            foreach (var r in table1Q13)
                            {
                                cell.SetCellNote(col, startRow, 0, r.col1.ToString());
                                if (!bTotal)
                                {
                                    SetReportValue(ref cell, new CellVar(col, row, 0, r.col1, "", calcList[i].CellType));
                                }
                            }
                        }
                        if (reportSet.DisplayWay == 1)
                        {
                            break;
                        }


                    }
                }
                //读取原始定义是否为数据项目
                if (colCount == 0)
                {
                    // With colCount 0, only the first column value is processed.
                    break;
                }

            }

            // Columns used here, child levels included; the caller adds this to its own column
            // position.
            return deCellCount;

        }

        /// <summary>
        /// Turns a field and its aggregate template (strTotal, where {0} stands for the field) into
        /// a computed ReportColumn appended to comList at position colCount. The result's cell type
        /// comes from FormItemDao by fieldId and decides whether the field can be aggregated
        /// directly or must first be turned into a number. Templates not listed add nothing, except
        /// an empty template, which falls back to SUM or COUNT; "{0}" itself also adds nothing.
        /// </summary>
        public void GetComputeField(ref IList<ReportColumn> comList, Guid fieldId, string strTotal, string fieldType, string fieldName, int colCount, Guid colId)
        {
            CellDataType cellType;
            // COUNT later overrides this type with 数字.
            cellType = FormItemDao.Instance.GeCellTypetByFieldId(fieldId);
            switch (strTotal)
            {
                //固定不统计文本列的默认连乘所以在此屏蔽
                case "PRODUCT({0})":
                    // SQL has no product aggregate, so the product is computed as
                    // EXP(SUM(LOG(x))). For values 2 and 5, the LOGs add up to log 10 and EXP
                    // returns 10; the identity only holds for positive values. Non-numeric fields
                    // are left out entirely.
                    if (cellType == CellDataType.数字 || cellType == CellDataType.Decimal || cellType == CellDataType.百分比 || cellType == CellDataType.科学计数)
                    {
                        comList.Add(new ReportColumn(colCount, "EXP(SUM(LOG(" + fieldName + ")))", cellType, fieldId, colId));
                    }
                    break;
                case "SUM({0})":
                    {
                        // Numeric types are summed directly. Other types go through CASE ISNUMERIC
                        // … CONVERT(NUMERIC, …) ELSE 0, so text 12 counts as 12 and abc counts as
                        // 0.
                        if (cellType == CellDataType.数字 || cellType == CellDataType.Decimal || cellType == CellDataType.百分比 || cellType == CellDataType.科学计数)
                        {
                            comList.Add(new ReportColumn(colCount, strTotal.Replace("{0}", fieldName), cellType, fieldId, colId));
                        }
                        else
                        {
                            comList.Add(new ReportColumn(colCount, strTotal.Replace("{0}", "CASE ISNUMERIC(" + fieldName + ") WHEN 1 THEN CONVERT(NUMERIC," + fieldName + ") ELSE 0 END"), cellType, fieldId, colId));
                        }
                    };
                break;
                case "AVG({0})":
                case "STDEV({0})":
                case "STDEVP({0})":
                case "VAR({0})":
                case "VARP({0})":
                    {
                        // Average, standard deviation and variance follow the same numeric rule as
                        // SUM.
                        if (cellType == CellDataType.数字 || cellType == CellDataType.Decimal || cellType == CellDataType.百分比 || cellType == CellDataType.科学计数)
                        {
                            comList.Add(new ReportColumn(colCount, strTotal.Replace("{0}", fieldName), cellType, fieldId, colId));
                        }
                        else
                        {
                            comList.Add(new ReportColumn(colCount, strTotal.Replace("{0}", "CASE ISNUMERIC(" + fieldName + ") WHEN 1 THEN CONVERT(NUMERIC," + fieldName + ") ELSE 0 END"), cellType, fieldId, colId));
                        }
                    }
                    break;
                case "MAX({0})":
                case "MIN({0})":
                    // MAX and MIN take the field unchanged and keep its cell type.
                    comList.Add(new ReportColumn(colCount, strTotal.Replace("{0}", fieldName), cellType, fieldId, colId));
                    break;
                case "COUNT({0})":
                    // COUNT always yields a number, so its cell type is forced to 数字 whatever the
                    // field's type.
                    comList.Add(new ReportColumn(colCount, strTotal.Replace("{0}", fieldName), CellDataType.数字, fieldId, colId));
                    break;
                case "{0}":
                    break;
                default:

                    // Only a null or empty template gets a default: a fieldType containing
                    // "decimal" is summed and anything else is counted. An unknown non-empty
                    // template adds nothing.
                    if (string.IsNullOrEmpty(strTotal))
                    {
                        if (fieldType.IndexOf("decimal") >= 0)
                        {
                            comList.Add(new ReportColumn(colCount, "SUM(" + fieldName + ")", cellType, fieldId, colId));
                        }
                        else
                        {
                            comList.Add(new ReportColumn(colCount, "COUNT(" + fieldName + ")", cellType, fieldId, colId));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Records how the header rows above startRow are merged, so SetCellUnit can apply the
        /// merges again once the area's width has changed. For each row it asks for the merged
        /// block containing column 1. A block that ends at endCol is recorded with a new id and
        /// formId, either as a one-row merge (last argument 1) or as a multi-row merge (last
        /// argument 2) with its extra row count; blocks ending elsewhere are not recorded.
        /// </summary>
        public void ReadCellUnit(AxCELL50Lib_ECELL.AxCell cell, ref IList<ReportCellInfo> reportCellList, int startRow, int endCol, Guid formId)
        {
            // Only the rows above startRow are inspected.
            for (int r = 0; r < startRow; r++)
            {
                int cellStart = 0;
                int cellRow = 0;
                int cellEnd = 0; ;
                int cellCol = 0;
                // The out values are the block's start column, start row, end column and end row,
                // in the order that UnmergeCells and MergeCells use in this class, so cellEnd is
                // the end column and cellCol the end row.
                cell.GetMergeRange(1, r, ref cellStart, ref cellRow, ref cellEnd, ref cellCol);
                // Example: a title merged over columns 1 to endCol on row 2 only gives cellRow 2
                // and cellCol 2, which is a one-row merge. A block over rows 3 to 5 gives an extra
                // row count of 2.
                if (cellEnd == endCol && cellRow == cellCol)
                {
                    reportCellList.Add(new ReportCellInfo(Guid.NewGuid(), formId, cellStart, cellRow, 0, 0, 1)); continue;
                }
                else if (cellEnd == endCol && cellRow < cellCol)
                {
                    // The extra row count is cellCol - cellRow, the end row minus the start row.
                    reportCellList.Add(new ReportCellInfo(Guid.NewGuid(), formId, cellStart, cellRow, 0, cellCol - cellRow, 2));
                }
            }
        }

        /// <summary>
        /// Applies the merges recorded by ReadCellUnit again, stretching each one to the detail
        /// area's current end column as read from "明细表区域", so headers span the area after columns
        /// were added or removed. MergeCellToRow merges a single row, MergeAllRowAndRowNum also
        /// covers RowNum rows below StartRow, and NotMergeCell leaves the cells alone.
        /// </summary>
        public void SetCellUnit(ref AxCELL50Lib_ECELL.AxCell cell, IList<ReportCellInfo> reportCellList)
        {
            int sheet, endRow, startCol, endCol, startRow;
            sheet = 0;
            endRow = 0;
            startCol = 0;
            endCol = 0;
            startRow = 0;
            cell.GetAreaVar("明细表区域", ref startCol, ref startRow, ref endCol, ref endRow, ref sheet);
            foreach (ReportCellInfo item in reportCellList)
            {
                // UniteWay selects the merge kind; values not listed do nothing.
                switch (item.UniteWay)
                {
                    case Common.CommDefineOption.MergeWay.MergeCellToRow:
                        cell.MergeCells(item.StartCol, item.StartRow, endCol, item.StartRow);
                        break;
                    case Common.CommDefineOption.MergeWay.MergeAllRowAndRowNum:
                        // Example: StartRow 3 with RowNum 2 merges rows 3 to 5.
                        cell.MergeCells(item.StartCol, item.StartRow, endCol, item.StartRow + item.RowNum);
                        break;
                    case Common.CommDefineOption.MergeWay.NotMergeCell:

                        break;
                }

            }

        }

        /// <summary>
        /// Writes one value into a cell with a number format chosen from its CellDataType. StrTab
        /// is a prefix, such as the indentation of Layout 0 headings; for date and time values a
        /// non-empty prefix turns the write into text with the prefix in front. Types not listed in
        /// the switch leave the cell untouched.
        /// </summary>
        public void SetReportValue(ref AxCELL50Lib_ECELL.AxCell cell, CellVar cellVar)
        {
            switch (cellVar.CellType)
            {
                case CellDataType.文本:
                    // A text column may still hold dates or numbers, so the content is checked
                    // with RegexExpression and written as a date or a number when it matches.
                    if (RegexExpression.IsDateTime(cellVar.StrValue) || RegexExpression.IsDate(cellVar.StrValue))
                    {
                        // Without a prefix, the date is stored as a serial number from ToOADate
                        // with number type 3. With a prefix, it is written as yyyy-MM-dd text.
                        DateTime dt = DateTime.Parse(cellVar.StrValue);
                        if (cellVar.StrTab.Length > 0)
                        {
                            cell.S(cellVar.col, cellVar.row, cellVar.Sheet, cellVar.StrTab + dt.ToString("yyyy-MM-dd"));
                        }
                        else
                        {
                            cell.SetCellNumType(cellVar.col, cellVar.row, cellVar.Sheet, 3);
                            cell.D(cellVar.col, cellVar.row, cellVar.Sheet, dt.ToOADate());
                        }
                    }
                    else if (RegexExpression.IsDec(cellVar.StrValue) || RegexExpression.IsNum(cellVar.StrValue))
                    {
                        // Leading zeros decide the write. 0.5 becomes the number 0.5, 007 or 0123
                        // stays text so the zeros are kept, and 123 is written as a number with
                        // type 1. A lone 0 also starts with 0 and is written as text.
                        if (cellVar.StrValue.StartsWith("0."))
                        {
                            cell.SetCellNumType(cellVar.col, cellVar.row, cellVar.Sheet, 1);
                            cell.D(cellVar.col, cellVar.row, cellVar.Sheet, double.Parse(cellVar.StrValue));
                        }
                        else if (cellVar.StrValue.StartsWith("0"))
                        {
                            cell.S(cellVar.col, cellVar.row, cellVar.Sheet, cellVar.StrTab + cellVar.StrValue);
                        }
                        else
                        {
                            cell.SetCellNumType(cellVar.col, cellVar.row, cellVar.Sheet, 1);
                            cell.D(cellVar.col, cellVar.row, cellVar.Sheet, double.Parse(cellVar.StrValue));

                        }
                    }
                    else
                    {
                        cell.S(cellVar.col, cellVar.row, cellVar.Sheet, cellVar.StrTab + cellVar.StrValue);
                    }
                    break;
                case CellDataType.Char:
                case CellDataType.Label:

                    // Char and Label get number type 0 and are written as text with the prefix.
                    cell.SetCellNumType(cellVar.col, cellVar.row, cellVar.Sheet, 0);
                    cell.S(cellVar.col, cellVar.row, cellVar.Sheet, cellVar.StrTab + cellVar.StrValue);
                    break;
                case CellDataType.BLOB:
                case CellDataType.File:
                    // BLOB and File cells use number type 7 and hold the text as given.
                    cell.SetCellNumType(cellVar.col, cellVar.row, cellVar.Sheet, 7);
                    cell.S(cellVar.col, cellVar.row, cellVar.Sheet, cellVar.StrTab + cellVar.StrValue);
                    break;
                case CellDataType.EvalPictrue:
                    cell.SetCellNumType(cellVar.col, cellVar.row, cellVar.Sheet, 0);
                    cell.S(cellVar.col, cellVar.row, cellVar.Sheet, cellVar.StrTab + cellVar.StrValue);
                    break;
                case CellDataType.数字:
                case CellDataType.货币:
                    //Excel中的财会格式不支持公式，使用财会格式会无法实现sum、avg等操作
                    cell.SetCellNumType(cellVar.col, cellVar.row, cellVar.Sheet, 1);
                    // An empty value sets only the format and leaves the cell's content as it was.
                    // A non-empty value that double.Parse cannot read throws a FormatException.
                    if (!string.IsNullOrEmpty(cellVar.StrValue))
                        cell.D(cellVar.col, cellVar.row, cellVar.Sheet, double.Parse(cellVar.StrValue));
                    break;
                case CellDataType.Decimal:
                    cell.SetCellNumType(cellVar.col, cellVar.row, cellVar.Sheet, 2);
                    if (!string.IsNullOrEmpty(cellVar.StrValue))
                        cell.D(cellVar.col, cellVar.row, cellVar.Sheet, double.Parse(cellVar.StrValue));
                    break;
                case CellDataType.百分比:
                    cell.SetCellNumType(cellVar.col, cellVar.row, cellVar.Sheet, 5);
                    if (!string.IsNullOrEmpty(cellVar.StrValue))
                        cell.D(cellVar.col, cellVar.row, cellVar.Sheet, double.Parse(cellVar.StrValue));
                    break;
                case CellDataType.科学计数:
                    cell.SetCellNumType(cellVar.col, cellVar.row, cellVar.Sheet, 6);
                    if (!string.IsNullOrEmpty(cellVar.StrValue))
                        cell.D(cellVar.col, cellVar.row, cellVar.Sheet, double.Parse(cellVar.StrValue));
                    break;
                case CellDataType.短日期:
                case CellDataType.DateTime:
                    // Date columns follow the same rule as dates in text columns; content that is
                    // not a recognised date is written as plain text.
                    if (RegexExpression.IsDateTime(cellVar.StrValue) || RegexExpression.IsDate(cellVar.StrValue))
                    {
                        DateTime dt = DateTime.Parse(cellVar.StrValue);
                        if (cellVar.StrTab.Length > 0)
                        {
                            cell.S(cellVar.col, cellVar.row, cellVar.Sheet, cellVar.StrTab + dt.ToString("yyyy-MM-dd"));
                        }
                        else
                        {
                            cell.SetCellNumType(cellVar.col, cellVar.row, cellVar.Sheet, 3);
                            cell.D(cellVar.col, cellVar.row, cellVar.Sheet, dt.ToOADate());
                        }
                    }
                    else
                    {
                        cell.S(cellVar.col, cellVar.row, cellVar.Sheet, cellVar.StrTab + cellVar.StrValue);
                    }
                    break;
                case CellDataType.时间:
                    // Time columns use HH:mm:ss for the prefixed text form and number type 4
                    // otherwise.
                    if (RegexExpression.IsDateTime(cellVar.StrValue) || RegexExpression.IsDate(cellVar.StrValue))
                    {
                        DateTime dt = DateTime.Parse(cellVar.StrValue);
                        if (cellVar.StrTab.Length > 0)
                        {
                            cell.S(cellVar.col, cellVar.row, cellVar.Sheet, cellVar.StrTab + dt.ToString("HH:mm:ss"));
                        }
                        else
                        {
                            cell.SetCellNumType(cellVar.col, cellVar.row, cellVar.Sheet, 4);
                            cell.D(cellVar.col, cellVar.row, cellVar.Sheet, dt.ToOADate());
                        }
                    }
                    else
                    {
                        cell.S(cellVar.col, cellVar.row, cellVar.Sheet, cellVar.StrTab + cellVar.StrValue);
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 生成并插入自定义的公式
        /// </summary>
        public void SetCustomFormula(ref AxCELL50Lib_ECELL.AxCell cell, int startRow, int insertRow, int totalRow, int col, int startCol, int lastCol, int sheet, int countRow, int reportRowCount, IList<ReportValueInfo> reportValueList)
        {
            // Fills the value columns of the data rows with formulas, one report value at a time.
            // col starts at the first value column and moves one column right per report value in
            // the loop header. Rows run from startRow + insertRow + 1, the first row below the
            // header band, to totalRow, and most formulas refer to row j + countRow. CustomType
            // picks the formula, while 0 and unknown types leave the column alone. BaseItem 1
            // compares with the matching column reportValueList.Count columns to the left, and any
            // other BaseItem with the one to the right.
            for (int i = 0; i < reportValueList.Count; col++, i++)
            {
                switch (reportValueList[i].CustomType)
                {
                    case 0:
                        //什么都不做
                        break;
                    case 1:
                        {
                            // CustomType 1 builds a difference, endCell - begCell, where begCell
                            // is the same value in the neighbouring column group. Example: with
                            // two report values, col 7 and BaseItem 1, column 7 is compared with
                            // column 5. The first value column, startCol + 1, has no left
                            // neighbour and is blanked, as is any column past lastCol.
                            for (int j = startRow + insertRow + 1; j <= totalRow; j++)
                            {
                                string begCell = "";
                                string endCell = "";
                                if (reportValueList[i].BaseItem == 1)
                                {
                                    if (col == startCol + 1 || col > lastCol)
                                    {
                                        cell.S(col, j, sheet, "");
                                    }
                                    else
                                    {
                                        // CellToLabel turns a column and row into the label used
                                        // in the formula text, and both cells use the same row j +
                                        // countRow.
                                        begCell = cell.CellToLabel(col - reportValueList.Count, j + countRow);
                                        endCell = cell.CellToLabel(col, j + countRow);
                                    }
                                }
                                else
                                {
                                    // When comparing to the right, lastCol itself has nothing
                                    // after it and is blanked too.
                                    if (col >= lastCol)
                                    {
                                        cell.S(col, j, sheet, "");
                                    }
                                    else
                                    {
                                        begCell = cell.CellToLabel(col + reportValueList.Count, j + countRow);
                                        endCell = cell.CellToLabel(col, j + countRow);
                                    }

                                }
                                // Number type 1 is set on every row of the column, including
                                // blanked cells.
                                cell.SetCellNumType(col, j, sheet, 1);
                                cell.SetFormula(col, j, sheet, endCell + "-" + begCell);
                            }
                            break;
                        }
                    case 2:
                        {

                            // CustomType 2 builds the ratio endCell/begCell against the same
                            // neighbour and formats it with number type 5 and two decimal places.
                            for (int j = startRow + insertRow + 1; j <= totalRow; j++)
                            {
                                string begCell = "";
                                string endCell = "";
                                if (reportValueList[i].BaseItem == 1)
                                {
                                    if (col == startCol + 1 || col > lastCol)
                                    {
                                        cell.S(col, j, sheet, "");
                                    }
                                    else
                                    {
                                        begCell = cell.CellToLabel(col - reportValueList.Count, j + countRow);
                                        endCell = cell.CellToLabel(col, j + countRow);
                                        cell.SetFormula(col, j, sheet, "(" + endCell + @"/" + begCell + ")");
                                    }
                                }
                                else
                                {
                                    if (col >= lastCol)
                                    {
                                        cell.S(col, j, sheet, "");
                                    }
                                    else
                                    {
                                        begCell = cell.CellToLabel(col + reportValueList.Count, j + countRow);
                                        endCell = cell.CellToLabel(col, j + countRow);
                                        cell.SetFormula(col, j, sheet, "(" + endCell + @"/" + begCell + ")");
                                    }

                                }
                                cell.SetCellNumType(col, j, sheet, 5);
                                cell.SetCellDigital(col, j, sheet, 2);
                            }
                            break;
                        }
                    case 3:
                        {
                            // CustomType 3 builds the relative change (endCell - begCell) /
                            // endCell against the same neighbour. Example: 120 against 100 gives
                            // 20/120, about 0.17.
                            for (int j = startRow + insertRow + 1; j <= totalRow; j++)
                            {
                                string begCell = "";
                                string endCell = "";
                                if (reportValueList[i].BaseItem == 1)
                                {
                                    if (col == startCol + 1 || col > lastCol)
                                    {
                                        cell.S(col, j, sheet, "");
                                    }
                                    else
                                    {
                                        begCell = cell.CellToLabel(col - reportValueList.Count, j + countRow);
                                        endCell = cell.CellToLabel(col, j + countRow); ;
                                        cell.SetFormula(col, j, sheet, "(" + endCell + "-" + begCell + ")/" + endCell);
                                    }
                                }
                                else
                                {
                                    if (col >= lastCol)
                                    {
                                        cell.S(col, j, sheet, "");
                                    }
                                    else
                                    {
                                        begCell = cell.CellToLabel(col + reportValueList.Count, j + countRow);
                                        endCell = cell.CellToLabel(col, j + countRow); ;
                                        cell.SetFormula(col, j, sheet, "(" + endCell + "-" + begCell + ")/" + endCell);
                                    }

                                }
                                cell.SetCellNumType(col, j, sheet, 5);
                                cell.SetCellDigital(col, j, sheet, 2);
                            }
                            break;
                        }
                    case 4:
                        {
                            // CustomType 4 is a running total across column groups. Columns before
                            // startCol + reportRowCount + reportValueList.Count repeat their own
                            // cell, and later ones add the same value from the previous group.
                            // Columns past lastCol are skipped.
                            if (col <= lastCol)
                            {
                                for (int j = startRow + insertRow + 1; j <= totalRow; j++)
                                {
                                    string begCell = "";
                                    string endCell = "";
                                    begCell = cell.CellToLabel(col - reportValueList.Count, j);
                                    endCell = cell.CellToLabel(col, j + countRow);


                                    if (col < startCol + reportRowCount + reportValueList.Count)
                                    {
                                        cell.SetFormula(col, j, sheet, endCell);
                                    }
                                    else
                                    {

                                        cell.SetFormula(col, j, sheet, endCell + "+" + begCell);
                                    }

                                }

                            }
                            break;
                        }

                    //对比
                    case 5:
                        {
                            // CustomType 5 divides by the text of the note at column startCol + i
                            // on the same row. The note is put straight into the formula, so it
                            // must hold a number or a cell label.
                            for (int j = startRow + insertRow + 1; j <= totalRow; j++)
                            {
                                string begCell = "";
                                string endCell = "";
                                begCell = cell.GetCellNote(startCol + i, j, 0);
                                endCell = cell.CellToLabel(col, j + countRow);
                                cell.SetFormula(col, j, sheet, endCell + "/" + begCell);
                                cell.SetCellNumType(col, j, sheet, 5);
                                cell.SetCellDigital(col, j, sheet, 2);
                            }
                        } break;
                    case 6:
                        {
                            for (int j = startRow + insertRow + 1; j <= totalRow; j++)
                            {
                                string begCell = "";
                                string endCell = "";
                                // CustomType 6 divides by the note on row startRow of the same
                                // column, which is where SetReportColValue stores its aggregates.
                                begCell = cell.GetCellNote(col, startRow, 0);
                                endCell = cell.CellToLabel(col, j + countRow); ;
                                cell.SetFormula(col, j, sheet, endCell + "/" + begCell);
                                cell.SetCellNumType(col, j, sheet, 5);
                                cell.SetCellDigital(col, j, sheet, 2);
                            }
                        } break;
                    case 7:
                        {
                            for (int j = startRow + insertRow + 1; j <= totalRow; j++)
                            {
                                string begCell = "";
                                string endCell = "";
                                // CustomType 7 divides by the note at column startCol + i on row
                                // 0.
                                begCell = cell.GetCellNote(startCol + i, 0, 0);
                                endCell = cell.CellToLabel(col, j + countRow);
                                cell.SetFormula(col, j, sheet, endCell + "/" + begCell);
                                cell.SetCellNumType(col, j, sheet, 5);
                                cell.SetCellDigital(col, j, sheet, 2);
                            }
                        } break;
                    case 8:
                        {
                            for (int j = startRow + insertRow + 1; j <= totalRow; j++)
                            {
                                string begCell = "";
                                string endCell = "";
                                string sToltal = "";
                                string eachTolter = "";
                                // CustomType 8 builds (endCell × note at startCol, startRow) /
                                // (note at startCol, row j × note at col, startRow). Example: 10 ×
                                // 200 over 40 × 50 gives 2000/2000 = 1.
                                sToltal = cell.GetCellNote(startCol, startRow, 0);
                                begCell = cell.GetCellNote(startCol, j, 0);
                                eachTolter = cell.GetCellNote(col, startRow, 0);
                                endCell = cell.CellToLabel(col, j + countRow);
                                cell.SetFormula(col, j, sheet, "(" + endCell + "*" + sToltal + ")/(" + begCell + "*" + eachTolter + ")");
                                cell.SetCellNumType(col, j, sheet, 1);
                                cell.SetCellDigital(col, j, sheet, 2);
                            }
                        } break;
                    default:
                        {
                            break;
                        }

                }
            }
        }


        /// <summary>
        /// Builds a SQL CASE expression that maps fieldName to the group names of a field grouping.
        /// Each FieldGroupSetInfo becomes one WHEN, in list order, so the first matching group
        /// wins. A value that matches no group yields NULL, because the expression has no ELSE. An
        /// unknown grouping id raises a WarningException for the user.
        /// </summary>
        public string GetFieldGroup(Guid fieldGroupId, Guid fieldId, string fieldName)
        {
            FieldGroupInfo fieldGroupInfo = FieldGroupDao.Instance.Get(fieldGroupId);
            if (fieldGroupInfo == null)
            {
                throw new WarningException("分组信息未找到！");
            }
            else
            {
                IList<FieldGroupSetInfo> fieldGroupSetList = FieldGroupDao.Instance.GetListFieldGroupSet(fieldGroupInfo);
                string strCondition = "";
                StringBuilder sb = new StringBuilder();
                // The expression starts with a space so it can be appended directly after other
                // SQL text.
                sb.Append(" CASE ");
                foreach (FieldGroupSetInfo item in fieldGroupSetList)
                {
                    // Group names are embedded as string literals, so a null name becomes '' and
                    // single quotes are doubled.
                    string groupName = (item.Name ?? "").Replace("'", "''");
                    if (item.GroupType == 1)
                    {
                        // GroupType 1 lists values: Value1 "A,B" becomes IN ('A','B'). Quotes
                        // inside the values are doubled before the commas are expanded.
                        sb.Append("WHEN " + fieldName + " IN ('" + item.Value1.Replace("'", "''").Replace(",", "','") + "') THEN '" + groupName + "' ");
                    }
                    else
                    {
                        // Other groups use a condition that FieldMapDao builds from the operator
                        // and Value1 and Value2.
                        strCondition = FieldMapDao.Instance.MakeCondition(fieldId, (OpSignType)item.OperSign, item.Value1, item.Value2);
                        sb.Append("WHEN (" + strCondition + ") THEN '" + groupName + "' ");
                    }
                }
                sb.Append("END");
                return sb.ToString();

            }

        }
        /// <summary>
        /// Type-based overload that passes an empty prefix to the overload below.
        /// </summary>
        [Obsolete("不在使用了，请使用SetReportValue")]
        private void SetReportValue(ref AxCELL50Lib_ECELL.AxCell cell, int col, int row, int sheet, Type dataType, string strValue)
        {
            SetReportValue(ref cell, col, row, sheet, dataType, strValue, "");
        }
        /// <summary>
        /// Writes a value by its .NET type. Strings are written as text; DateTime as a date serial,
        /// or as prefixed yyyy-MM-dd text; Decimal, Int32 and Double as numbers, or as text when
        /// prefixed. Any other type throws a WarningException. The number type is reset to 0 first,
        /// so only date cells get another format.
        /// </summary>
        [Obsolete("不在使用了，请使用SetReportValue")]
        private void SetReportValue(ref AxCELL50Lib_ECELL.AxCell cell, int col, int row, int sheet, Type dataType, string strValue, string strTab)
        {
            cell.SetCellNumType(col, row, sheet, 0);
            // Types are compared exactly against String, DateTime, Decimal, Int32 and Double.
            if (dataType == Type.GetType("System.String"))
            {
                cell.S(col, row, sheet, strTab + strValue);
            }
            else if (dataType == Type.GetType("System.DateTime"))
            {
                if (RegexExpression.IsDateTime(strValue) || RegexExpression.IsDate(strValue))
                {
                    DateTime dt = DateTime.Parse(strValue);
                    if (strTab.Length > 0)
                    {
                        cell.S(col, row, sheet, strTab + dt.ToString("yyyy-MM-dd"));
                    }
                    else
                    {
                        cell.SetCellNumType(col, row, sheet, 3);
                        cell.D(col, row, sheet, dt.ToOADate());
                    }
                }
                else
                {
                    cell.S(col, row, sheet, strTab + strValue);
                }
            }
            else if (dataType == Type.GetType("System.Decimal") || dataType == Type.GetType("System.Int32") || dataType == Type.GetType("System.Double"))
            {
                if (strTab.Length > 0)
                {
                    // With a prefix, the number is parsed and written back as text, so 1.50
                    // appears as 1.5 after the prefix.
                    cell.S(col, row, sheet, strTab + double.Parse(strValue).ToString());
                }
                else
                {
                    cell.D(col, row, sheet, double.Parse(strValue));
                }
            }
            else
            {
                // Any other type, such as Int64 or Boolean, stops the write with a
                // WarningException that names the type.
                throw new WarningException("未知数据类型" + dataType.ToString() + "错误！");
            }
        }
        /// <summary>
        /// 判断报表中是否存在字段控制项
        /// </summary>
        /// <param name="fieldId"></param>
        /// <returns></returns>
        public bool ExistFieldChild(Guid fieldId)
        {
            //判断筛选条件里是否使用
            if (ReportFilterDao.Instance.ExistFieldChild(fieldId))
                return true;
            //判断行列相关数据里是否使用
            if (ReportFilterRTDao.Instance.ExistFieldChild(fieldId))
                return true;
            //行列的SQL是否使用
            if (ReportRCDao.Instance.ExistFieldChild(fieldId))
                return true;
            //值里面是否使用
            if (ReportValueDao.Instance.ExistFieldChild(fieldId))
                return true;
            // None of the four report stores uses the field. Each check runs only when the
            // previous one found nothing.
            return false;
        }
        /// <summary>
        /// 检查自定义类型计算项基础字段及基础项是否有设置
        /// </summary>
        /// <param name="reportValueList"></param>
        public void CheckCustomType(IList<ReportValueInfo> reportValueList)
        {
            // A null list means there is nothing to check.
            if (reportValueList == null)
                return;
            foreach (ReportValueInfo item in reportValueList)
            {
                switch (item.CustomType)
                {
                    // Types 1 to 3 compare against a base field and a base item, so both must be
                    // set: BaseField not Guid.Empty, and BaseItem 1 or 2. The first entry that
                    // breaks this rule throws a WarningException with a message for the user.
                    case 1:
                    case 2:
                    case 3:
                        {
                            Guid fieldid = item.BaseField;
                            if (string.IsNullOrEmpty(fieldid.ToString()) || item.BaseField == Guid.Empty)

                                throw new WarningException("值显示方式中基本字段必须选择，请选择！");
                            if (item.BaseItem != 1 &&
                                item.BaseItem != 2)
                                throw new WarningException("值显示方式中基本项必须选择，请选择！");
                        }
                        break;
                    // Type 4 needs only a base field; other types need nothing.
                    case 4:
                        {
                            if (string.IsNullOrEmpty(item.BaseField.ToString()) || item.BaseField == Guid.Empty)
                                throw new WarningException("值显示方式中基本字段必须选择，请选择！");
                        }
                        break;
                    default:
                        break;
                }

            }

        }
        /// <summary>
        /// 获取报表的数据源表信息
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        public TableMapInfo GetReportSourceTable(Guid formId)
        {
            // The source table is found through the form's first row/column setting: the table of
            // that setting's field. No settings or an unknown field give null.
            IList<ReportrcInfo> rowRcInfo = ReportRCDao.Instance.GetListByFormId(formId);

            if (rowRcInfo.Count > 0)
            {
                // Index 0 is used in the order ReportRCDao returns the list; the other settings
                // are not consulted.
                FieldMapInfo fieldInfo = FieldMapDao.Instance.Get(rowRcInfo[0].Fieldid);
                if (fieldInfo != null)
                {
                    return TableMapDao.Instance.Get(fieldInfo.Tableid);
                }
            }
            return null;
        }
    }
    /// <summary>
    /// Wrapper that gives LINQ Distinct value equality for a single object column. Two holders are
    /// equal when object.Equals considers their values equal, and two nulls are equal. It holds the
    /// distinct row and column values of the report queries.
    /// </summary>
    class ValueHolder<T>
    {
        /// <summary>
        /// The wrapped value; Field&lt;object&gt; leaves it null for a database NULL.
        /// </summary>
        public T col1;
        public ValueHolder()
        {
        }
        public ValueHolder(T v1)
        {
            col1 = v1;
        }
        public override bool Equals(object obj)
        {
            ValueHolder<T> other = obj as ValueHolder<T>;
            // object.Equals accepts null on either side, and boxed numbers compare by value, so
            // two separately boxed 5s are equal.
            return other != null && object.Equals(col1, other.col1);
        }
        public override int GetHashCode()
        {
            // Null hashes to 0, consistent with Equals treating two nulls as equal.
            return col1 == null ? 0 : col1.GetHashCode();
        }
    }
}
