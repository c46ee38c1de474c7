/*
 * Builds one SQL Server WHERE-clause fragment from a field name, an operator chosen from
 * OpSignType and up to two user values. Both values first pass through EscapeValue, then a switch
 * on the operator appends one comparison, pattern match, null test or date test to a
 * StringBuilder, and the text is returned for the caller to combine with other conditions. No
 * state is kept between calls, and the date operators use SQL Server functions such as GETDATE,
 * DATEPART and DATEDIFF, so the output targets that dialect.
 */
using System;
using System.Text;
using PELRILOR.Model;

namespace PELRILOR.DataAccess.DBUtility
{
    public partial class SqlMakeQuery : IMakeQuery
    {
        #region IMakeQuery 成员

        /// <summary>
        /// fieldName is pasted into the SQL as written, while tableName and sFieldName are read
        /// only by the top-ten case; value2 is read only by the two range cases.
        /// </summary>
        public string MakeCondition(string fieldName, OpSignType operSign, string value1, string value2, string tableName, string sFieldName)
        {
            // Escaping runs before the switch so every case that quotes a value gets the
            // doubled-quote form; a null value stays null and is concatenated as an empty string.
            value1 = EscapeValue(value1);
            value2 = EscapeValue(value2);
            //根据运算符,返回查询条件
            StringBuilder strSql = new StringBuilder();
            // An operator with no matching case appends nothing, so the method returns an empty
            // string rather than throwing.
            switch (operSign)
            {

                // Comparison values are always wrapped in single quotes, even for numeric or date
                // columns, so the server converts the literal to the column's type; for example
                // fieldName "Qty" and value1 "5" gives "Qty = '5'".
                case OpSignType.等于:
                    strSql.Append(fieldName + " ");
                    strSql.Append("= '" + value1 + "'");
                    break;

                case OpSignType.不等于:
                    strSql.Append(fieldName + " ");
                    strSql.Append("<> '" + value1 + "'");
                    break;

                case OpSignType.大于:
                    strSql.Append(fieldName + " ");
                    strSql.Append("> '" + value1 + "'");
                    break;

                case OpSignType.大于或等于:
                    strSql.Append(fieldName + " ");
                    strSql.Append(">= '" + value1 + "'");
                    break;

                case OpSignType.小于:
                    strSql.Append(fieldName + " ");
                    strSql.Append("< '" + value1 + "'");
                    break;

                case OpSignType.小于或等于:
                    strSql.Append(fieldName + " ");
                    strSql.Append("<= '" + value1 + "'");
                    break;

                // Before and after reuse the plain less-than and greater-than text, so on a date
                // column '2020-01-01' compares by date after the server converts it.
                case OpSignType.之前:
                    strSql.Append(fieldName + " ");
                    strSql.Append("< '" + value1 + "'");
                    break;

                case OpSignType.之后:
                    strSql.Append(fieldName + " ");
                    strSql.Append("> '" + value1 + "'");
                    break;

                // Between is inclusive at both ends; fieldName "Price" with values "1" and "9"
                // yields "Price  Between '1' and '9' ", with a double space that SQL ignores.
                case OpSignType.介于:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Between '" + value1 + "' and '" + value2 + "' ");
                    break;

                case OpSignType.不介于:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Not Between '" + value1 + "' and '" + value2 + "' ");
                    break;

                // The wildcard sits after the value for starts-with, before it for ends-with and
                // on both sides for contains; since only quotes are doubled, a % or _ inside
                // value1 still acts as a pattern character.
                case OpSignType.开头是:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Like '" + value1 + "%' ");
                    break;

                case OpSignType.开头不是:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Not Like '" + value1 + "%' ");
                    break;

                case OpSignType.结尾是:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Like '%" + value1 + "' ");
                    break;

                case OpSignType.结尾不是:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Not Like '%" + value1 + "' ");
                    break;

                case OpSignType.包含:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Like '%" + value1 + "%' ");
                    break;

                case OpSignType.不包含:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Not Like '%" + value1 + "%' ");
                    break;

                // Null and empty-string tests are separate operators, because a NULL column
                // matches neither = '' nor <> ''.
                case OpSignType.空值:
                    strSql.Append(fieldName + " IS NULL");
                    break;

                case OpSignType.非空值:
                    strSql.Append(fieldName + " IS NOT NULL");
                    break;

                // These two cases ignore both values and test only the column itself.
                case OpSignType.空字符:
                    strSql.Append(fieldName + " = ''");
                    break;

                case OpSignType.非空字符:
                    strSql.Append(fieldName + " <> ''");
                    break;

                // DATEPART with q returns the calendar quarter 1 to 4, so a March date matches
                // quarter 1.
                case OpSignType.第1季度:
                    strSql.Append("DATEPART(q," + fieldName + ") = 1");
                    break;

                case OpSignType.第2季度:
                    strSql.Append("DATEPART(q," + fieldName + ") = 2");
                    break;

                case OpSignType.第3季度:
                    strSql.Append("DATEPART(q," + fieldName + ") = 3");
                    break;

                case OpSignType.第4季度:
                    strSql.Append("DATEPART(q," + fieldName + ") = 4");
                    break;

                // MONTH returns 1 to 12 regardless of year, so "一月" matches January of every year.
                case OpSignType.一月:
                    strSql.Append("MONTH(" + fieldName + ") = 1");
                    break;

                case OpSignType.二月:
                    strSql.Append("MONTH(" + fieldName + ") = 2");
                    break;

                case OpSignType.三月:
                    strSql.Append("MONTH(" + fieldName + ") = 3");
                    break;

                case OpSignType.四月:
                    strSql.Append("MONTH(" + fieldName + ") = 4");
                    break;

                case OpSignType.五月:
                    strSql.Append("MONTH(" + fieldName + ") = 5");
                    break;

                case OpSignType.六月:
                    strSql.Append("MONTH(" + fieldName + ") = 6");
                    break;

                case OpSignType.七月:
                    strSql.Append("MONTH(" + fieldName + ") = 7");
                    break;

                case OpSignType.八月:
                    strSql.Append("MONTH(" + fieldName + ") = 8");
                    break;

                case OpSignType.九月:
                    strSql.Append("MONTH(" + fieldName + ") = 9");
                    break;

                case OpSignType.十月:
                    strSql.Append("MONTH(" + fieldName + ") = 10");
                    break;

                case OpSignType.十一月:
                    strSql.Append("MONTH(" + fieldName + ") = 11");
                    break;

                case OpSignType.十二月:
                    strSql.Append("MONTH(" + fieldName + ") = 12");
                    break;

                // Style 112 formats a date as yyyymmdd, so comparing the two strings matches on
                // the day and drops the time; GETDATE() + 1 adds one day.
                case OpSignType.明天:
                    strSql.Append("(CONVERT(Varchar(12), " + fieldName + ", 112) = CONVERT(Varchar(12), GETDATE() + 1, 112))");
                    break;

                case OpSignType.今天:
                    strSql.Append("(CONVERT(Varchar(12), " + fieldName + ", 112) = CONVERT(Varchar(12), GETDATE(), 112))");
                    break;

                case OpSignType.昨天:
                    strSql.Append("(CONVERT(Varchar(12), " + fieldName + ", 112) = CONVERT(Varchar(12), GETDATE() - 1, 112))");
                    break;

                // DATEDIFF counts week boundaries from the field's date to now, so a date last
                // week gives 1, this week 0 and next week -1.
                case OpSignType.下周:
                    strSql.Append("DATEDIFF(wk, " + fieldName + ", GETDATE()) = -1");
                    break;

                case OpSignType.本周:
                    strSql.Append("DATEDIFF(wk, " + fieldName + ", GETDATE()) = 0");
                    break;

                case OpSignType.上周:
                    strSql.Append("DATEDIFF(wk, " + fieldName + ", GETDATE()) = 1");
                    break;

                // Month and quarter cases use the same sign rule as the week cases: a date in the
                // previous month gives 1 and one in the next month gives -1.
                case OpSignType.下月:
                    strSql.Append("DATEDIFF(mm, " + fieldName + ", GETDATE()) = -1");
                    break;

                case OpSignType.本月:
                    strSql.Append("DATEDIFF(mm, " + fieldName + ", GETDATE()) = 0");
                    break;

                case OpSignType.上月:
                    strSql.Append("DATEDIFF(mm, " + fieldName + ", GETDATE()) = 1");
                    break;

                case OpSignType.下季度:
                    strSql.Append("DATEDIFF(q, " + fieldName + ", GETDATE()) = -1");
                    break;

                case OpSignType.本季度:
                    strSql.Append("DATEDIFF(q, " + fieldName + ", GETDATE()) = 0");
                    break;

                case OpSignType.上季度:
                    strSql.Append("DATEDIFF(q, " + fieldName + ", GETDATE()) = 1");
                    break;

                // Year cases compare the year number only, so a date anywhere in next year
                // matches.
                case OpSignType.明年:
                    strSql.Append("YEAR(" + fieldName + ") = YEAR(GETDATE()) + 1");
                    break;

                case OpSignType.今年:
                    strSql.Append("YEAR(" + fieldName + ") = YEAR(GETDATE())");
                    break;

                case OpSignType.去年:
                    strSql.Append("YEAR(" + fieldName + ") = YEAR(GETDATE()) - 1");
                    break;

                // This produces the same text as the this-year case, so dates later in the current
                // year also match.
                case OpSignType.本年度截止到现在:
                    strSql.Append("YEAR(" + fieldName + ") = YEAR(GETDATE())");
                    break;

                // Matches rows whose sFieldName value is one of the ten largest in tableName; ties
                // at the tenth place can let more than ten rows through.
                case OpSignType.十个最大的值:
                    strSql.Append(sFieldName + " in ( SELECT TOP 10 " + sFieldName + " FROM " + tableName + " ORDER BY " + sFieldName + " DESC)");
                    break;
            }

            // The fragment carries no leading AND or OR, so the caller supplies the joining
            // keyword.
            return strSql.ToString();
        }

        #endregion

        /// <summary>
        /// Doubles each single quote so a value such as O'Brien becomes O''Brien and stays inside
        /// its quoted literal.
        /// </summary>
        private static string EscapeValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
