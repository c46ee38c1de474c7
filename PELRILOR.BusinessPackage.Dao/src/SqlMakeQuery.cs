/*
 * Builds SQL Server WHERE-clause fragments for a query builder, runs queries and table updates
 * through DataAccess, and lists servers, databases, tables and columns for import. The
 * six-argument MakeCondition first reshapes values by the field's data type and then hands them to
 * the string-building overload, which maps each operator to SQL text with quoted literals inline.
 * The fieldId overload instead reads field and table metadata itself and appends named
 * QueryParamInfo entries to a caller-owned list, so that list must later travel with the SQL to
 * GetSqlQueryData. The query, save and metadata methods choose a DataAccess overload by whether
 * the inherited _strconn is empty, passing _dbtype, which every constructor sets to MSSQL.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using PELRILOR.Model;
using PELRILOR.DataAccess;

namespace PELRILOR.BusinessPackage.Dao
{ 
        /// <summary>
        /// 查询条件，Sql数据库
        /// </summary>
        public class SqlMakeQuery : BaseMakeQuery
        {
          #region 构造函数

            /// <summary>
            /// The Import methods compare this field with the same MSSQL value it is initialised
            /// from, so their branches run only while it keeps that value.
            /// </summary>
            private Int16 _gettype = Convert.ToInt16(PELRILOR.Model.DataBaseType.MSSQL);
            public SqlMakeQuery()
            {
                // The constructor body runs after the base constructor, so _dbtype ends up as
                // MSSQL whatever the base class assigned.
                _dbtype = DataBaseType.MSSQL;//sql
            }

            /// <summary>
            /// Hands strConn to BaseMakeQuery first, then fixes the database type as in the other
            /// constructors.
            /// </summary>
            public SqlMakeQuery(string strConn)
                : base(strConn)
            {
                _dbtype = DataBaseType.MSSQL;//sql
            }

            /// <summary>
            /// Passes the table mapping to the base constructor before the database type is set.
            /// </summary>
            public SqlMakeQuery(TableMapInfo tableMap)
                : base(tableMap)
            {
                _dbtype = DataBaseType.MSSQL;//sql
            }

            /// <summary>
            /// Passes the data source to the base constructor before the database type is set.
            /// </summary>
            public SqlMakeQuery(DataSourceInfo ds)
                : base(ds)
            {
                _dbtype = DataBaseType.MSSQL;//sql
            }
            #endregion

            #region 查询时使用函数
            /// <summary>
            /// 逻辑表达式
            /// </summary>
            /// <param name="operSign">运算符</param>
            /// <param name="value1">值1(或如何值替换模式）</param>
            /// <param name="value2">值2</param>
            /// <param name="tableName">表名</param>
            /// <param name="sFieldName">字段名</param>
            /// <param name="dataType">数据类型</param>
            /// <returns>返回表达式</returns>
            public override string MakeCondition(OpSignType operSign, string value1, string value2, string tableName, string sFieldName, string dataType)
            {
                // sReturn becomes the column expression given to the other overload as fieldName:
                // a date-only CONVERT for datetime fields, the bare sFieldName for every other
                // type.
                string sReturn = "";

                //判断与数据类型
                FieldDataType field_type = FieldMapDao.Instance.GetDataType(dataType);
                //对单引号转换

                if (value1.IndexOf("'") >= 0)
                {
                    // Doubling quotes keeps a value such as O'Neil intact as 'O''Neil' once the
                    // other overload wraps it in quotes. value1 and value2 must not be null,
                    // because IndexOf on a null string throws NullReferenceException.
                    value1 = value1.Replace("'", "''");
                }
                if (value2.IndexOf("'") >= 0)
                {
                    value2 = value2.Replace("'", "''");
                }

                // field_type comes from FieldMapDao.GetDataType(dataType) and decides both the
                // column expression and how the values are reshaped.
                switch (field_type)
                {
                    case FieldDataType.Datetime:
                        // Style 120 renders yyyy-mm-dd hh:mi:ss, and Varchar(10) keeps only the
                        // first ten characters, so the comparison works on the calendar day
                        // without the time.
                        sReturn = "CONVERT(Varchar(10)," + sFieldName + ",120)";

                        // With the 包含 operator the typed text is left as it is, so a fragment such
                        // as a year and month can still match inside the converted date text
                        // through LIKE.
                        if (operSign != OpSignType.包含)
                        {
                            // A value that RegexExpression accepts as a date or date-time is
                            // re-formatted to yyyy-MM-dd, so it lines up character for character
                            // with the ten-character CONVERT output. Any time part is dropped.
                            if (RegexExpression.IsDate(value1) || RegexExpression.IsDateTime(value1))
                            {
                                DateTime tmpTime = DateTime.Parse(value1);
                                value1 = tmpTime.ToString("yyyy-MM-dd");
                            }
                            else if (RegexExpression.IsDec(value1))
                            {
                                // A value that IsDec accepts is read as an OLE Automation date:
                                // whole days from the OA epoch plus a fraction for the time of
                                // day. For example, 1.5 is noon on the day after the epoch, and
                                // only the day survives the yyyy-MM-dd format.
                                DateTime dTime = DateTime.FromOADate(double.Parse(value1));
                                value1 = dTime.ToString("yyyy-MM-dd");
                            }
                            // value2 gets the same treatment. Among the operators, only the
                            // Between cases read it.
                            if (RegexExpression.IsDate(value2) || RegexExpression.IsDateTime(value2))
                            {
                                DateTime tmpTime = DateTime.Parse(value2);
                                value2 = tmpTime.ToString("yyyy-MM-dd");
                            }
                            else if (RegexExpression.IsDec(value2))
                            {
                                DateTime dTime = DateTime.FromOADate(double.Parse(value2));
                                value2 = dTime.ToString("yyyy-MM-dd");
                            }
                        }
                        break;
                    case FieldDataType.Decimal:
                    case FieldDataType.Int:
                        sReturn = sFieldName;
                        // For numeric fields an empty value becomes "0". An empty 等于 on an Int
                        // field therefore yields = '0' rather than = ''.
                        if (string.IsNullOrEmpty(value1))
                        {
                            value1 = "0";
                        }
                        if (string.IsNullOrEmpty(value2))
                        {
                            value2 = "0";
                        }
                        break;
                    // Text types use the bare field name, and their values pass through changed
                    // only by the quote doubling above.
                    case FieldDataType.Nvarchar:
                    case FieldDataType.Ntext:
                        sReturn = sFieldName;
                        break;
                    // Any other type also falls back to the bare field name.
                    default:
                        sReturn = sFieldName;
                        break;
                }

                // tableName and sFieldName are passed along because the date-part and top-ten
                // cases build their SQL from the raw field name rather than from sReturn.
                return this.MakeCondition(sReturn, operSign, value1, value2, tableName, sFieldName);
            }
            /// <summary>
            /// 组成逻辑表达式
            /// </summary>
            /// <param name="fieldName">字段名</param>
            /// <param name="operSign">逻辑运算符</param>
            /// <param name="value1"></param>
            /// <param name="value2"></param>
            /// <returns>逻辑表达式</returns>
            public override string MakeCondition(string fieldName, OpSignType operSign, string value1, string value2, string tableName, string sFieldName)
            {
                //获取逻辑表达式
                StringBuilder strlogic = new StringBuilder();
                // The comparison and LIKE cases wrap value1 in single quotes after fieldName,
                // which may be the CONVERT expression. Numeric fields are compared against quoted
                // literals too, and SQL Server converts those implicitly. For example, an Int
                // field Age with value 5 and 大于 yields: Age > '5'.
                switch (operSign)
                {
                    case OpSignType.等于:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append("= '" + value1 + "'");
                        break;
                    case OpSignType.不等于:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append("<> '" + value1 + "'");
                        break;
                    case OpSignType.大于:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append("> '" + value1 + "'");
                        break;
                    case OpSignType.大于或等于:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append(">= '" + value1 + "'");
                        break;
                    case OpSignType.小于:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append("< '" + value1 + "'");
                        break;
                    case OpSignType.小于或等于:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append("<= '" + value1 + "'");
                        break;
                    // 之前 and 之后 emit the same < and > as 小于 and 大于. On a datetime field that means
                    // strictly before or after the yyyy-MM-dd day.
                    case OpSignType.之前:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append("< '" + value1 + "'");
                        break;
                    case OpSignType.之后:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append("> '" + value1 + "'");
                        break;
                    // BETWEEN includes both ends, so with value1 '2' and value2 '5' the rows
                    // holding 2 or 5 match as well.
                    case OpSignType.介于:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append(" Between '" + value1 + "' and '" + value2 + "' ");
                        break;
                    case OpSignType.不介于:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append(" Not Between '" + value1 + "' and '" + value2 + "' ");
                        break;
                    // The LIKE cases add % in the SQL text. Any % or _ inside value1 still acts as
                    // a wildcard, because only quotes are escaped.
                    case OpSignType.开头是:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append(" Like '" + value1 + "%' ");
                        break;
                    case OpSignType.开头不是:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append(" Not Like '" + value1 + "%' ");
                        break;
                    case OpSignType.结尾是:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append(" Like '%" + value1 + "' ");
                        break;
                    case OpSignType.结尾不是:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append(" Not Like '%" + value1 + "' ");
                        break;
                    case OpSignType.包含:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append(" Like '%" + value1 + "%' ");
                        break;
                    case OpSignType.不包含:
                        strlogic.Append(fieldName + " ");
                        strlogic.Append(" Not Like '%" + value1 + "%' ");
                        break;
                    // IS NULL and = '' test different things. A NULL column fails both = '' and <>
                    // '' under SQL three-valued logic, so it matches only the IS NULL and IS NOT
                    // NULL cases.
                    case OpSignType.空值:
                        strlogic.Append(fieldName + " IS NULL");
                        break;
                    case OpSignType.非空值:
                        strlogic.Append(fieldName + " IS NOT NULL");
                        break;
                    case OpSignType.空字符:
                        strlogic.Append(fieldName + " = ''");
                        break;
                    case OpSignType.非空字符:
                        strlogic.Append(fieldName + " <> ''");
                        break;
                    // DATEPART(q, ...) returns the quarter 1 to 4; a date in May, for example,
                    // gives 2. The test uses sFieldName, so the time part plays no role here.
                    case OpSignType.第1季度:
                        strlogic.Append("DATEPART(q," + sFieldName + ") = 1");
                        break;
                    case OpSignType.第2季度:
                        strlogic.Append("DATEPART(q," + sFieldName + ") = 2");
                        break;
                    case OpSignType.第3季度:
                        strlogic.Append("DATEPART(q," + sFieldName + ") = 3");
                        break;
                    case OpSignType.第4季度:
                        strlogic.Append("DATEPART(q," + sFieldName + ") = 4");
                        break;
                    // MONTH(...) compares only the month number, so each of these cases matches
                    // that month in every year.
                    case OpSignType.一月:
                        strlogic.Append("MONTH(" + sFieldName + ") = 1");
                        break;
                    case OpSignType.二月:
                        strlogic.Append("MONTH(" + sFieldName + ") = 2");
                        break;
                    case OpSignType.三月:
                        strlogic.Append("MONTH(" + sFieldName + ") = 3");
                        break;
                    case OpSignType.四月:
                        strlogic.Append("MONTH(" + sFieldName + ") = 4");
                        break;
                    case OpSignType.五月:
                        strlogic.Append("MONTH(" + sFieldName + ") = 5");
                        break;
                    case OpSignType.六月:
                        strlogic.Append("MONTH(" + sFieldName + ") = 6");
                        break;
                    case OpSignType.七月:
                        strlogic.Append("MONTH(" + sFieldName + ") = 7");
                        break;
                    case OpSignType.八月:
                        strlogic.Append("MONTH(" + sFieldName + ") = 8");
                        break;
                    case OpSignType.九月:
                        strlogic.Append("MONTH(" + sFieldName + ") = 9");
                        break;
                    case OpSignType.十月:
                        strlogic.Append("MONTH(" + sFieldName + ") = 10");
                        break;
                    case OpSignType.十一月:
                        strlogic.Append("MONTH(" + sFieldName + ") = 11");
                        break;
                    case OpSignType.十二月:
                        strlogic.Append("MONTH(" + sFieldName + ") = 12");
                        break;
                    // Style 112 renders yyyymmdd, so both sides compare whole calendar days.
                    // GETDATE() + 1 and - 1 move now by one day, and Varchar(12) leaves room
                    // beyond the eight characters needed.
                    case OpSignType.明天:
                        strlogic.Append("(CONVERT(Varchar(12), " + sFieldName + ", 112) = CONVERT(Varchar(12), GETDATE() + 1, 112))");
                        break;
                    case OpSignType.今天:
                        strlogic.Append("(CONVERT(Varchar(12), " + sFieldName + ", 112) = CONVERT(Varchar(12), GETDATE(), 112))");
                        break;
                    case OpSignType.昨天:
                        strlogic.Append("(CONVERT(Varchar(12), " + sFieldName + ", 112) = CONVERT(Varchar(12), GETDATE() - 1, 112))");
                        break;
                    // DATEDIFF(wk, field, GETDATE()) counts the week boundaries crossed from the
                    // field date to now. SQL Server counts these at Sundays, so 0 is this week, 1
                    // last week and -1 next week.
                    case OpSignType.下周:
                        strlogic.Append("DATEDIFF(wk, " + sFieldName + ", GETDATE()) = -1");
                        break;
                    case OpSignType.本周:
                        strlogic.Append("DATEDIFF(wk, " + sFieldName + ", GETDATE()) = 0");
                        break;
                    case OpSignType.上周:
                        strlogic.Append("DATEDIFF(wk, " + sFieldName + ", GETDATE()) = 1");
                        break;
                    // Month boundaries work the same way: a date on the last day of the previous
                    // month gives 1 even when now is only one day later.
                    case OpSignType.下月:
                        strlogic.Append("DATEDIFF(mm, " + sFieldName + ", GETDATE()) = -1");
                        break;
                    case OpSignType.本月:
                        strlogic.Append("DATEDIFF(mm, " + sFieldName + ", GETDATE()) = 0");
                        break;
                    case OpSignType.上月:
                        strlogic.Append("DATEDIFF(mm, " + sFieldName + ", GETDATE()) = 1");
                        break;
                    // Quarter boundaries follow the same pattern as the week and month cases: -1
                    // is next quarter, 0 this quarter and 1 last quarter.
                    case OpSignType.下季度:
                        strlogic.Append("DATEDIFF(q, " + sFieldName + ", GETDATE()) = -1");
                        break;
                    case OpSignType.本季度:
                        strlogic.Append("DATEDIFF(q, " + sFieldName + ", GETDATE()) = 0");
                        break;
                    case OpSignType.上季度:
                        strlogic.Append("DATEDIFF(q, " + sFieldName + ", GETDATE()) = 1");
                        break;
                    // YEAR compares only the year number, shifted by one for the next and previous
                    // year.
                    case OpSignType.明年:
                        strlogic.Append("YEAR(" + sFieldName + ") = YEAR(GETDATE()) + 1");
                        break;
                    case OpSignType.今年:
                        strlogic.Append("YEAR(" + sFieldName + ") = YEAR(GETDATE())");
                        break;
                    case OpSignType.去年:
                        strlogic.Append("YEAR(" + sFieldName + ") = YEAR(GETDATE()) - 1");
                        break;
                    // 本年度截止到现在 emits exactly the same test as 今年.
                    case OpSignType.本年度截止到现在:
                        strlogic.Append("YEAR(" + sFieldName + ") = YEAR(GETDATE())");
                        break;
                    // The subquery takes the ten largest values of the column from tableName. IN
                    // then matches every row holding one of them, so duplicate values can return
                    // more than ten rows.
                    case OpSignType.十个最大的值:
                        strlogic.Append(sFieldName + " in ( SELECT TOP 10 " + sFieldName + " FROM " + tableName + " ORDER BY " + sFieldName + " DESC)");
                        break;
                    // Operators not listed here produce an empty string.
                    default:
                        break;
                }
                return strlogic.ToString();
            }
            /// <summary>
            /// 组成逻辑表达式
            /// </summary>
            /// <param name="operSign">逻辑运算符</param>
            /// <param name="value1">值1</param>
            /// <param name="value2">值2</param>
            /// <param name="queryParam">条件参数</param>
            /// <returns>逻辑表达式</returns>
            public override string MakeCondition(OpSignType operSign, string value1, string value2, ref IList<QueryParamInfo> queryParam, Guid fieldId)
            {
                //获取逻辑表达式
                StringBuilder strlogic = new StringBuilder();

                // This overload looks up the field and its table by fieldId and builds a
                // parameterised predicate. It appends QueryParamInfo entries to queryParam, and
                // their names appear in the returned text, so the caller must execute the SQL with
                // that same list. Values are not quote-doubled here because they travel as
                // parameters.
                string sFieldAndValue = "";
                string sTableName = "";
                string sDefaultField = "";

                FieldMapInfo field_info = FieldMapDao.Instance.Get(fieldId);
                if (field_info == null)
                {
                    // Returning here, before any parameter is added, leaves queryParam unchanged
                    // when the field is unknown.
                    return string.Empty;
                }
                TableMapInfo table_info = TableMapDao.Instance.Get(field_info.Tableid);
                if (table_info == null)
                {
                    return string.Empty;
                }
                // Brackets around the table name let names with spaces or reserved words be used,
                // both in the column reference and in the top-ten subquery.
                sTableName = "[" + table_info.TrueName + "]";

                // When IsCalculate is 0 the column is table-qualified; for table Orders and field
                // Amount that gives [Orders].[Amount]. Any other IsCalculate value uses TrueName
                // exactly as stored.
                if (field_info.IsCalculate == 0)
                {
                    sDefaultField = sTableName + ".[" + field_info.TrueName + "]";
                }
                else
                {
                    sDefaultField = field_info.TrueName;
                }

                string sValue = "";
                // The parameter name takes TrueName for IsCalculate 0 or 2, and otherwise Name
                // with parentheses stripped by SignReplace. queryParam.Count keeps names distinct
                // across calls that share the list. The trailing underscore keeps the Between
                // suffix apart: count 1 plus "2" gives @Amount_1_2, while count 12 gives
                // @Amount_12_.
                if (field_info.IsCalculate == 0 || field_info.IsCalculate == 2)
                {
                    sValue = "@" + field_info.TrueName + "_" + queryParam.Count + "_";
                }
                else
                {
                    sValue = "@" + SignReplace(field_info.Name) + "_" + queryParam.Count + "_";
                }
                // This overload gets the data type from the stored field metadata, not from a
                // caller argument.
                FieldDataType field_type = FieldMapDao.Instance.GetDataType(field_info.DataType);

                switch (field_type)
                {
                    case FieldDataType.Datetime:
                        // The date-only CONVERT wraps the qualified column, so parameter values
                        // re-formatted to yyyy-MM-dd compare as whole days.
                        sFieldAndValue = "CONVERT(Varchar(10)," + sDefaultField + ",120)";

                        if (operSign != OpSignType.包含)
                        {
                            // The date normalisation is the same as in the six-argument overload:
                            // parsed dates become yyyy-MM-dd, and a numeric value is read as an
                            // OLE Automation date, except under 包含.
                            if (RegexExpression.IsDate(value1) || RegexExpression.IsDateTime(value1))
                            {
                                DateTime tmpTime = DateTime.Parse(value1);
                                value1 = tmpTime.ToString("yyyy-MM-dd");
                            }
                            else if (RegexExpression.IsDec(value1))
                            {
                                DateTime dTime = DateTime.FromOADate(double.Parse(value1));
                                value1 = dTime.ToString("yyyy-MM-dd");
                            }
                            if (RegexExpression.IsDate(value2) || RegexExpression.IsDateTime(value2))
                            {
                                DateTime tmpTime = DateTime.Parse(value2);
                                value2 = tmpTime.ToString("yyyy-MM-dd");
                            }
                            else if (RegexExpression.IsDec(value2))
                            {
                                DateTime dTime = DateTime.FromOADate(double.Parse(value2));
                                value2 = dTime.ToString("yyyy-MM-dd");
                            }
                        }
                        break;
                    case FieldDataType.Decimal:
                    case FieldDataType.Int:
                        // Empty numeric values become "0", so the parameter carries 0 instead of
                        // an empty string.
                        sFieldAndValue = sDefaultField;
                        if (string.IsNullOrEmpty(value1))
                        {
                            value1 = "0";
                        }
                        if(string.IsNullOrEmpty(value2))
                        {
                            value2 = "0";
                        }
                        break;
                    case FieldDataType.Nvarchar:
                    case FieldDataType.Ntext:
                        sFieldAndValue = sDefaultField;
                        break;
                    default:
                        sFieldAndValue = sDefaultField;
                        break;
                }

                // Comparison cases add one parameter holding value1, and the Between cases add
                // two. The LIKE cases put the wildcards into the parameter value rather than into
                // the SQL text. The null, empty-string and date cases add no parameter, and the
                // date cases use sDefaultField rather than the CONVERT expression.
                switch (operSign)
                {
                    case OpSignType.等于:
                        queryParam.Add(new QueryParamInfo(sValue, value1, field_type));
                        strlogic.Append(sFieldAndValue + " = " + sValue);
                        break;
                    case OpSignType.不等于:
                        queryParam.Add(new QueryParamInfo(sValue, value1, field_type));
                        strlogic.Append(sFieldAndValue + " <> " + sValue);
                        break;
                    case OpSignType.大于:
                        queryParam.Add(new QueryParamInfo(sValue, value1, field_type));
                        strlogic.Append(sFieldAndValue + " > " + sValue);
                        break;
                    case OpSignType.大于或等于:
                        queryParam.Add(new QueryParamInfo(sValue, value1, field_type));
                        strlogic.Append(sFieldAndValue + " >= " + sValue);
                        break;
                    case OpSignType.小于:
                        queryParam.Add(new QueryParamInfo(sValue, value1, field_type));
                        strlogic.Append(sFieldAndValue + " < " + sValue);
                        break;
                    case OpSignType.小于或等于:
                        queryParam.Add(new QueryParamInfo(sValue, value1, field_type));
                        strlogic.Append(sFieldAndValue + " <= " + sValue);
                        break;
                    case OpSignType.之前:
                        queryParam.Add(new QueryParamInfo(sValue, value1, field_type));
                        strlogic.Append(sFieldAndValue + " < " + sValue);
                        break;
                    case OpSignType.之后:
                        queryParam.Add(new QueryParamInfo(sValue, value1, field_type));
                        strlogic.Append(sFieldAndValue + " > " + sValue);
                        break;
                    case OpSignType.介于:
                        // The second bound reuses the first name plus "2"; for example @Amount_3_
                        // and @Amount_3_2. Both entries carry the same field_type.
                        queryParam.Add(new QueryParamInfo(sValue, value1, field_type));
                        queryParam.Add(new QueryParamInfo(sValue + "2", value2, field_type));
                        strlogic.Append(sFieldAndValue + " Between " + sValue + " and " + sValue + "2");
                        break;
                    case OpSignType.不介于:
                        queryParam.Add(new QueryParamInfo(sValue, value1, field_type));
                        queryParam.Add(new QueryParamInfo(sValue + "2", value2, field_type));
                        strlogic.Append(sFieldAndValue + " Not Between " + sValue + " and " + sValue + "2");
                        break;
                    case OpSignType.开头是:
                        // The parameter value becomes value1 followed by %, and any % or _ that
                        // value1 already holds still acts as a wildcard under LIKE.
                        queryParam.Add(new QueryParamInfo(sValue, value1 + "%", field_type));
                        strlogic.Append(sFieldAndValue + " Like " + sValue);
                        break;
                    case OpSignType.开头不是:
                        queryParam.Add(new QueryParamInfo(sValue, value1 + "%", field_type));
                        strlogic.Append(sFieldAndValue + " Not Like " + sValue);
                        break;
                    case OpSignType.结尾是:
                        queryParam.Add(new QueryParamInfo(sValue, "%" + value1, field_type));
                        strlogic.Append(sFieldAndValue + " Like " + sValue);
                        break;
                    case OpSignType.结尾不是:
                        queryParam.Add(new QueryParamInfo(sValue, "%" + value1, field_type));
                        strlogic.Append(sFieldAndValue + " Not Like " + sValue);
                        break;
                    case OpSignType.包含:
                        queryParam.Add(new QueryParamInfo(sValue, "%" + value1 + "%", field_type));
                        strlogic.Append(sFieldAndValue + " Like " + sValue);
                        break;
                    case OpSignType.不包含:
                        queryParam.Add(new QueryParamInfo(sValue, "%" + value1 + "%", field_type));
                        strlogic.Append(sFieldAndValue + "  Not Like " + sValue);
                        break;
                    // These four cases compare against NULL or the empty string literal and add
                    // nothing to queryParam.
                    case OpSignType.空值:
                        strlogic.Append(sFieldAndValue + " IS NULL");
                        break;
                    case OpSignType.非空值:
                        strlogic.Append(sFieldAndValue + " IS NOT NULL");
                        break;
                    case OpSignType.空字符:
                        strlogic.Append(sFieldAndValue + " = ''");
                        break;
                    case OpSignType.非空字符:
                        strlogic.Append(sFieldAndValue + " <> ''");
                        break;
                    // The date-part and relative-date cases apply DATEPART, MONTH, DATEDIFF and
                    // YEAR to the column itself, so the full datetime value is used.
                    case OpSignType.第1季度:
                        strlogic.Append("DATEPART(q," + sDefaultField + ") = 1");
                        break;
                    case OpSignType.第2季度:
                        strlogic.Append("DATEPART(q," + sDefaultField + ") = 2");
                        break;
                    case OpSignType.第3季度:
                        strlogic.Append("DATEPART(q," + sDefaultField + ") = 3");
                        break;
                    case OpSignType.第4季度:
                        strlogic.Append("DATEPART(q," + sDefaultField + ") = 4");
                        break;
                    case OpSignType.一月:
                        strlogic.Append("MONTH(" + sDefaultField + ") = 1");
                        break;
                    case OpSignType.二月:
                        strlogic.Append("MONTH(" + sDefaultField + ") = 2");
                        break;
                    case OpSignType.三月:
                        strlogic.Append("MONTH(" + sDefaultField + ") = 3");
                        break;
                    case OpSignType.四月:
                        strlogic.Append("MONTH(" + sDefaultField + ") = 4");
                        break;
                    case OpSignType.五月:
                        strlogic.Append("MONTH(" + sDefaultField + ") = 5");
                        break;
                    case OpSignType.六月:
                        strlogic.Append("MONTH(" + sDefaultField + ") = 6");
                        break;
                    case OpSignType.七月:
                        strlogic.Append("MONTH(" + sDefaultField + ") = 7");
                        break;
                    case OpSignType.八月:
                        strlogic.Append("MONTH(" + sDefaultField + ") = 8");
                        break;
                    case OpSignType.九月:
                        strlogic.Append("MONTH(" + sDefaultField + ") = 9");
                        break;
                    case OpSignType.十月:
                        strlogic.Append("MONTH(" + sDefaultField + ") = 10");
                        break;
                    case OpSignType.十一月:
                        strlogic.Append("MONTH(" + sDefaultField + ") = 11");
                        break;
                    case OpSignType.十二月:
                        strlogic.Append("MONTH(" + sDefaultField + ") = 12");
                        break;
                    // Style 112 gives yyyymmdd on both sides, so the comparison is by calendar day
                    // with GETDATE() moved by one day.
                    case OpSignType.明天:
                        strlogic.Append("(CONVERT(Varchar(12), " + sDefaultField + ", 112) = CONVERT(Varchar(12), GETDATE() + 1, 112))");
                        break;
                    case OpSignType.今天:
                        strlogic.Append("(CONVERT(Varchar(12), " + sDefaultField + ", 112) = CONVERT(Varchar(12), GETDATE(), 112))");
                        break;
                    case OpSignType.昨天:
                        strlogic.Append("(CONVERT(Varchar(12), " + sDefaultField + ", 112) = CONVERT(Varchar(12), GETDATE() - 1, 112))");
                        break;
                    // As in the string overload, DATEDIFF counts Sunday week boundaries from the
                    // column date to now: -1, 0 and 1 are next, this and last week.
                    case OpSignType.下周:
                        strlogic.Append("DATEDIFF(wk, " + sDefaultField + ", GETDATE()) = -1");
                        break;
                    case OpSignType.本周:
                        strlogic.Append("DATEDIFF(wk, " + sDefaultField + ", GETDATE()) = 0");
                        break;
                    case OpSignType.上周:
                        strlogic.Append("DATEDIFF(wk, " + sDefaultField + ", GETDATE()) = 1");
                        break;
                    case OpSignType.下月:
                        strlogic.Append("DATEDIFF(mm, " + sDefaultField + ", GETDATE()) = -1");
                        break;
                    case OpSignType.本月:
                        strlogic.Append("DATEDIFF(mm, " + sDefaultField + ", GETDATE()) = 0");
                        break;
                    case OpSignType.上月:
                        strlogic.Append("DATEDIFF(mm, " + sDefaultField + ", GETDATE()) = 1");
                        break;
                    case OpSignType.下季度:
                        strlogic.Append("DATEDIFF(q, " + sDefaultField + ", GETDATE()) = -1");
                        break;
                    case OpSignType.本季度:
                        strlogic.Append("DATEDIFF(q, " + sDefaultField + ", GETDATE()) = 0");
                        break;
                    case OpSignType.上季度:
                        strlogic.Append("DATEDIFF(q, " + sDefaultField + ", GETDATE()) = 1");
                        break;
                    case OpSignType.明年:
                        strlogic.Append("YEAR(" + sDefaultField + ") = YEAR(GETDATE()) + 1");
                        break;
                    case OpSignType.今年:
                        strlogic.Append("YEAR(" + sDefaultField + ") = YEAR(GETDATE())");
                        break;
                    case OpSignType.去年:
                        strlogic.Append("YEAR(" + sDefaultField + ") = YEAR(GETDATE()) - 1");
                        break;
                    case OpSignType.本年度截止到现在:
                        strlogic.Append("YEAR(" + sDefaultField + ") = YEAR(GETDATE())");
                        break;
                    // The subquery reads from the bracketed table name, and IN can return more
                    // than ten rows when the top values repeat.
                    case OpSignType.十个最大的值:
                        strlogic.Append(sDefaultField + " in ( SELECT TOP 10 " + sDefaultField + " FROM " + sTableName + " ORDER BY " + sDefaultField + " DESC)");
                        break;
                    // Unlisted operators return an empty string and add no parameter.
                    default:
                        break;
                }
                return strlogic.ToString();
            }
            /// <summary>
            /// 取得查询系列函数的查询
            /// </summary>
            /// <param name="strSql">查询语句</param>
            /// <param name="paramList">参数列表</param>
            /// <returns>返回查询数据结果</returns>
            public override DataTable GetSqlQueryData(string strSql, IList<QueryParamInfo> paramList)
            {
                // Empty SQL returns null without touching the database, so callers must handle a
                // null table.
                if (string.IsNullOrEmpty(strSql))
                {
                    return null;
                }
                // With no connection string of its own, the object uses DataAccess's overload
                // without a connection. Otherwise it passes _strconn and _dbtype.
                if (string.IsNullOrEmpty(_strconn))
                {
                    return DataAccess.DataAccess.ExecuteQuery(strSql, paramList);
                }

                // paramList has to hold the QueryParamInfo entries whose names appear in strSql,
                // as produced by the fieldId MakeCondition.
                return DataAccess.DataAccess.ExecuteQuery(strSql, paramList, _strconn, _dbtype);
            }
            /// <summary>
            /// 取得保存用户数据
            /// </summary>
            /// <param name="funId">函数ID</param>
            /// <returns>返回查询语句</returns>
            public override string GetSaveUserFunSql(Guid funId)
            {
                // The function record, its output fields and its filters are all loaded by the
                // same funId, and the SELECT is built from them.
                UserFunctionsInfo userfun = UserFunctionsDao.Instance.Get(funId);
                IList<FunFieldInfo> funfield_list = FunFieldDao.Instance.GetFunFieldList(funId);
                IList<FunFilterInfo> funfilter_list = FunFilterDao.Instance.GetFunFilterList(funId);

                StringBuilder strField = new StringBuilder();

                string strTableName = "";

                // With Source 0, SourceId names a single table. Otherwise SourceId is a refer id,
                // and the true names of its tables are joined with commas into the FROM list.
                if (userfun.Source == 0)
                {
                    strTableName = TableMapDao.Instance.GetTableTrueName(userfun.SourceId);
                }
                else
                {
                    IList<ReferTableInfo> refertable_list = ReferTableDao.Instance.GetListByReferId(userfun.SourceId);
                    foreach (ReferTableInfo refertable_info in refertable_list)
                    {
                        if (strTableName.Length > 0)
                        {
                            strTableName += ",";
                        }
                        strTableName += TableMapDao.Instance.GetTableTrueName(refertable_info.Tableid);
                    }
                }

                // Fields whose metadata cannot be found are skipped.
                foreach (FunFieldInfo funfield_info in funfield_list)
                {

                    FieldMapInfo field_info = FieldMapDao.Instance.Get(funfield_info.FieldId);
                    // A comma is added only when something is already in the list and this field
                    // exists, so skipped fields leave no stray comma.
                    if (strField.Length > 0 && field_info != null)
                    {
                        strField.Append(",");
                    }

                    if (field_info != null)
                    {
                        strField.Append(field_info.TrueName);
                    }
                }

                FieldMapInfo field_info2;
                StringBuilder strWhere = new StringBuilder();

                foreach (FunFilterInfo funfilter_info in funfilter_list)
                {
                    // Filter rows whose field cannot be found are skipped.
                    field_info2 = FieldMapDao.Instance.Get(funfilter_info.Fieldid);
                    if (field_info2 == null)
                    {
                        continue;
                    }
                    // A filter field is added as an extra selected column only when its TrueName
                    // does not occur in the field list text. The test is a substring search, so a
                    // field Code counts as present when the list already holds OrderCode.
                    if (strField.ToString().IndexOf(field_info2.TrueName) == -1)
                    {
                        // Despite its name, strWhere collects comma-separated column names for the
                        // SELECT list, not a WHERE condition.
                        if (strWhere.Length > 0)
                        {
                            strWhere.Append(",");
                        }
                        strWhere.Append(field_info2.TrueName);
                    }
                }
                // Id is always selected first.
                string sql = "SELECT Id," + strField.ToString();

                // The joining comma goes in only when both lists are non-empty. Fields A,B with
                // filter field C on table T give: SELECT Id,A,B,C FROM T.
                if (strWhere.Length > 0 && strField.Length > 0)
                {
                    sql += ",";
                }
                sql += strWhere.ToString();

                return sql + " FROM " + strTableName;

            }
            /// <summary>
            /// 增加用户列
            /// </summary>
            /// <param name="dt">数据源</param>
            /// <param name="strSql">查询语句</param>
            public override void SaveTableData(System.Data.DataTable dt, string strSql)
            {
                // Empty SQL makes the method return without writing anything.
                if (string.IsNullOrEmpty(strSql))
                {
                    return;
                }
                // The connection choice matches the query methods: the default DataAccess overload
                // when _strconn is empty, otherwise _strconn with _dbtype.
                if (string.IsNullOrEmpty(_strconn))
                {
                    DataAccess.DataAccess.UpdateDt(dt, strSql);
                    return;
                }

                // dt and the SELECT text go to DataAccess.UpdateDt together. strSql would
                // typically come from GetSaveUserFunSql or GetSelectSqlByTableMap.
                DataAccess.DataAccess.UpdateDt(dt, strSql, _strconn, _dbtype);
            }
            /// <summary>
            /// 取得数据
            /// </summary>
            /// <param name="strSql">SQL句</param>
            /// <returns>返回数据表</returns>
            public override DataTable GetSqlQueryData(string strSql)
            {
                // Empty SQL returns null, and the connection is chosen by _strconn as in the
                // parameterised overload.
                if (string.IsNullOrEmpty(strSql))
                {
                    return null;
                }
                if (string.IsNullOrEmpty(_strconn))
                {
                    return DataAccess.DataAccess.ExecuteQuery(strSql);
                }
                return DataAccess.DataAccess.ExecuteQuery(strSql, _strconn, _dbtype);
            }

            /// <summary>
            /// 通过数据表取得数据
            /// </summary>
            /// <param name="tableMap">数据表</param>
            /// <param name="alPK">主键</param>
            /// <returns>返回查询语句</returns>
            public override string GetSelectSqlByTableMap(TableMapInfo tableMap, out ArrayList alPK)
            {
                // Builds a SELECT over the fields that FieldMapDao.GetListByTableId13 returns for
                // tableMap.Id. Each name is bracketed after SpecialCharReplace, and the bracketed
                // names with IsPk == 1 are collected into alPK. For fields Id (key) and Name on
                // table T this gives SELECT [Id],[Name] FROM [T] and alPK = {"[Id]"}.
                StringBuilder strSql = new StringBuilder();
                alPK = new ArrayList();
                string strSqlAll = "";
                string strTableName = "";
                string sField = "";
                IList<FieldMapInfo> list = new List<FieldMapInfo>();
                list = FieldMapDao.Instance.GetListByTableId13(tableMap.Id);
                int i;
                string sSign;
                for (i = 0; i < list.Count; i++)
                {
                    // The comma goes before every column except the first. The i < list.Count test
                    // always holds inside the loop.
                    if (i < list.Count && i != 0)
                    {
                        strSql.Append(",");
                    }
                    sSign = "[" + SqlBasic.SpecialCharReplace(list[i].TrueName) + "]";
                    strSql.Append(sSign);
                    // alPK holds the same bracketed text as the select list, so callers can match
                    // key columns against it directly.
                    if (list[i].IsPk == 1)
                        alPK.Add(sSign);
                }
                strTableName = tableMap.TrueName;
                // Tables named exactly Departement or Team also get an [OrgType] column appended
                // after the mapped fields.
                switch (strTableName)
                {
                    case "Departement":
                    case "Team":
                        {
                            strSql.Append(",[OrgType]");
                        }
                        break;
                    default:
                        break;
                }
                // The table name goes through SpecialCharReplace with "[]" before it is wrapped in
                // brackets.
                strTableName = SqlBasic.SpecialCharReplace(strTableName, "[]");
                strSqlAll = "SELECT " + strSql.ToString() + " FROM [" + strTableName + "]";
                if (!string.IsNullOrEmpty(sField))
                {
                    strSqlAll += sField;
                }
                // When a [Row] column is selected, rows are ordered by it.
                if (strSql.ToString().IndexOf("[Row]") >= 0)
                {
                    strSqlAll += " Order By Row";
                }
                return strSqlAll;
            }

            private string SignReplace(string strSource)
            {
                // Both ASCII and full-width parentheses are removed, since parentheses cannot
                // appear in a SQL parameter name. For example, Amount(USD) becomes AmountUSD.
                strSource = strSource.Replace("(", "");
                strSource = strSource.Replace(")", "");
                strSource = strSource.Replace("（", "");
                strSource = strSource.Replace("）", "");
                return strSource;
            }
            #endregion
            #region Import
            /// <summary>
            /// 取得服务器
            /// </summary>
            /// <returns>返回数据库服务器</returns>
            public override IList<object> GetDataServer()
            {
                // The result starts empty, and it stays empty when the branch below is not taken.
                IList<object> allSev = new List<object>();
                if (_gettype == Convert.ToInt16(PELRILOR.Model.DataBaseType.MSSQL))
                {
                    // SqlClientFactory's data source enumerator returns one row per visible SQL
                    // Server instance, with ServerName in column 0.
                    DataTable table = SqlClientFactory.Instance.CreateDataSourceEnumerator().GetDataSources();

                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        // Only the server name is kept, and repeats are dropped. Several named
                        // instances on one host therefore show up as a single entry.
                        if (allSev.IndexOf(table.Rows[i][0]) < 0)
                        {
                            allSev.Add(table.Rows[i][0]);
                        }
                    }
                }
                return allSev;
            }
            /// <summary>
            /// 取得数据库列表
            /// </summary>
            /// <param name="strServer">服务器名称</param>
            /// <param name="strUser">数据库连接用户名</param>
            /// <param name="strPass">数据库连接密码</param>
            /// <returns>返回数据库列表集</returns>
            public override IList<object> GetServerDB(string strServer, string strUser, string strPass)
            {
                IList<object> allDB = new List<object>();
                if (_gettype == Convert.ToInt16(PELRILOR.Model.DataBaseType.MSSQL))
                {
                    // Reads database names from sysdatabases, sorted by name.
                    string sql = "select name from sysdatabases order by name asc ";
                    // The connection comes from GetDataBaseConn(_datasource, 1) together with
                    // _dbtype.
                    DataTable DT = DataAccess.DataAccess.ExecuteQuery(sql, GetDataBaseConn(_datasource, 1), _dbtype);
                    for (int i = 0; i < DT.Rows.Count; i++)
                    {
                        allDB.Add(DT.Rows[i]["name"]);
                    }
                }
                return allDB;
            }
            /// <summary>
            /// 取得服务器上的数据列表
            /// </summary>
            /// <param name="strServer">服务器名称</param>
            /// <param name="strDB">数据库名称</param>
            /// <param name="strUser">数据库连接用户名</param>
            /// <param name="strPass">数据库连接密码</param>
            /// <param name="strObjectType">所要获取的数据表类型</param>
            /// <param name="ds">数据源名称</param>
            /// <returns>返回服务器上的数据列表</returns>
            public override IList<ExternalTableInfo> GetServerObject(string strServer, string strDB, string strUser, string strPass, string strObjectType, DataSourceInfo ds)
            {
                IList<ExternalTableInfo> olist = new List<ExternalTableInfo>();
                if (_gettype == Convert.ToInt16(PELRILOR.Model.DataBaseType.MSSQL))
                {
                    // sysobjects rows with xtype 'U' are user tables, listed in order of creation
                    // date.
                    string sql = "select a.name,a.id,a.crdate from sysobjects a where xtype = 'U' order by crdate";
                    DataTable DT = null;
                    if (string.IsNullOrEmpty(_strconn))
                    {
                        DT = DataAccess.DataAccess.ExecuteQuery(sql);
                    }
                    else
                    {
                        // The explicit connection is used when _strconn is set, as in the other
                        // query methods.
                        DT = DataAccess.DataAccess.ExecuteQuery(sql, _strconn, _dbtype);
                    }

                    for (int i = 0; i < DT.Rows.Count; i++)
                    {
                        // Each table becomes an ExternalTableInfo with a fresh Guid, the data
                        // source id, the object id as text and the table name. GetTableField later
                        // parses that id back from Tid.
                        olist.Add(new ExternalTableInfo(Guid.NewGuid(), ds.Id, DT.Rows[i]["id"].ToString(), DT.Rows[i]["name"].ToString(), "", 0, "", (short)0));
                    }
                }
                return olist;
            }
            /// <summary>
            /// 取得数据表字段列表
            /// </summary>
            /// <param name="et">数据表名称</param>
            /// <returns>返回数据表字段列表</returns>
            public override IList<ExternalFieldInfo> GetTableField(ExternalTableInfo et)
            {
                IList<ExternalFieldInfo> list = new List<ExternalFieldInfo>();
                int tableId;
                // Tid must parse as an int. Otherwise an empty list comes back and no query runs,
                // and since only the parsed integer goes into the SQL text, only digits reach it.
                if (!int.TryParse(Convert.ToString(et.Tid), out tableId))
                {
                    return list;
                }
                // systypes is joined to syscolumns on the type code, and colid orders the columns
                // by their position in the table.
                string sql = "select b.id,b.colid,b.name,a.name as type,a.length from systypes a,syscolumns b where a.xusertype = b.xtype and b.id = " + tableId + " order by colid";
                DataTable DT = null;
                if (string.IsNullOrEmpty(_strconn))
                {
                    DT = DataAccess.DataAccess.ExecuteQuery(sql);
                }
                else
                {
                    DT = DataAccess.DataAccess.ExecuteQuery(sql, _strconn, _dbtype);
                }

                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    // Each column keeps its SQL type name as text and also gets a FieldDataType
                    // from GetSqlDataType, cast to Int16.
                    list.Add(new ExternalFieldInfo(Guid.NewGuid(), et.Id, et.Tid, DT.Rows[i]["colid"].ToString(), DT.Rows[i]["name"].ToString(), "", DT.Rows[i]["type"].ToString(), (Int16)GetSqlDataType(DT.Rows[i]["type"].ToString()), 0, 0, 0, "", 0));
                }

                return list;
            }

            private FieldDataType GetSqlDataType(string strType)
            {
                // The checks are substring tests taken in order, so the order decides the outcome.
                // smalldatetime contains datetime and becomes Datetime; smallint, bigint and
                // tinyint contain int; varchar and nchar contain char. A plain date or timestamp
                // matches none of the tests and ends as Unknown, because the else branch
                // overwrites the Nvarchar start value.
                FieldDataType sType = FieldDataType.Nvarchar;
                if (strType.IndexOf("datetime") >= 0)
                {
                    sType = FieldDataType.Datetime;
                }
                else if (strType.IndexOf("decimal") >= 0 || strType.IndexOf("numeric") >= 0 || strType.IndexOf("money") >= 0)
                {
                    sType = FieldDataType.Decimal;
                }
                else if (strType.IndexOf("float") >= 0 || strType.IndexOf("real") >= 0)
                {
                    sType = FieldDataType.Decimal;
                }
                else if (strType.IndexOf("int") >= 0 || strType.IndexOf("bit") >= 0)
                {
                    sType = FieldDataType.Int;
                }
                else if (strType.IndexOf("char") >= 0)
                {
                    sType = FieldDataType.Nvarchar;
                }
                else if (strType.IndexOf("uniqueidentifier") >= 0)
                {
                    sType = FieldDataType.Uniqueidentifier;
                }
                else if (strType.IndexOf("image") >= 0 || strType.IndexOf("binary") >= 0)
                {
                    sType = FieldDataType.Image;
                }
                else if (strType.IndexOf("text") >= 0)
                {
                    sType = FieldDataType.Ntext;
                }
                else
                {
                    sType = FieldDataType.Unknown;
                }

                return sType;
            }
            #endregion
        }
}
