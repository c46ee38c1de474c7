using System;
using System.Text;
using PELRILOR.Model;

namespace PELRILOR.DataAccess.DBUtility
{
    public partial class SqlMakeQuery : IMakeQuery
    {
        #region IMakeQuery 成员

        public string MakeCondition(string fieldName, OpSignType operSign, string value1, string value2, string tableName, string sFieldName)
        {
            value1 = EscapeValue(value1);
            value2 = EscapeValue(value2);
            //根据运算符,返回查询条件
            StringBuilder strSql = new StringBuilder();
            switch (operSign)
            {

                case OpSignType.Equal:
                    strSql.Append(fieldName + " ");
                    strSql.Append("= '" + value1 + "'");
                    break;

                case OpSignType.NotEqual:
                    strSql.Append(fieldName + " ");
                    strSql.Append("<> '" + value1 + "'");
                    break;

                case OpSignType.GreaterThanor:
                    strSql.Append(fieldName + " ");
                    strSql.Append("> '" + value1 + "'");
                    break;

                case OpSignType.GreaterEqual:
                    strSql.Append(fieldName + " ");
                    strSql.Append(">= '" + value1 + "'");
                    break;

                case OpSignType.LessThanor:
                    strSql.Append(fieldName + " ");
                    strSql.Append("< '" + value1 + "'");
                    break;

                case OpSignType.LessEqual:
                    strSql.Append(fieldName + " ");
                    strSql.Append("<= '" + value1 + "'");
                    break;

                case OpSignType.LessThanForDateTime:
                    strSql.Append(fieldName + " ");
                    strSql.Append("< '" + value1 + "'");
                    break;

                case OpSignType.GreaterThanorForDateTime:
                    strSql.Append(fieldName + " ");
                    strSql.Append("> '" + value1 + "'");
                    break;

                case OpSignType.Between:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Between '" + value1 + "' and '" + value2 + "' ");
                    break;

                case OpSignType.NotBetween:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Not Between '" + value1 + "' and '" + value2 + "' ");
                    break;

                case OpSignType.Head:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Like '" + value1 + "%' ");
                    break;

                case OpSignType.NotHead:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Not Like '" + value1 + "%' ");
                    break;

                case OpSignType.Rear:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Like '%" + value1 + "' ");
                    break;

                case OpSignType.NotRear:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Not Like '%" + value1 + "' ");
                    break;

                case OpSignType.Content:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Like '%" + value1 + "%' ");
                    break;

                case OpSignType.NotContent:
                    strSql.Append(fieldName + " ");
                    strSql.Append(" Not Like '%" + value1 + "%' ");
                    break;

                case OpSignType.NULL:
                    strSql.Append(fieldName + " IS NULL");
                    break;

                case OpSignType.NotNULL:
                    strSql.Append(fieldName + " IS NOT NULL");
                    break;

                case OpSignType.NULLSTR:
                    strSql.Append(fieldName + " = ''");
                    break;

                case OpSignType.NotNULLSTR:
                    strSql.Append(fieldName + " <> ''");
                    break;

                case OpSignType.Firstquarter:
                    strSql.Append("DATEPART(q," + fieldName + ") = 1");
                    break;

                case OpSignType.Secondquarter:
                    strSql.Append("DATEPART(q," + fieldName + ") = 2");
                    break;

                case OpSignType.Thirdquarter:
                    strSql.Append("DATEPART(q," + fieldName + ") = 3");
                    break;

                case OpSignType.Fourthquarter:
                    strSql.Append("DATEPART(q," + fieldName + ") = 4");
                    break;

                case OpSignType.January:
                    strSql.Append("MONTH(" + fieldName + ") = 1");
                    break;

                case OpSignType.February:
                    strSql.Append("MONTH(" + fieldName + ") = 2");
                    break;

                case OpSignType.March:
                    strSql.Append("MONTH(" + fieldName + ") = 3");
                    break;

                case OpSignType.April:
                    strSql.Append("MONTH(" + fieldName + ") = 4");
                    break;

                case OpSignType.May:
                    strSql.Append("MONTH(" + fieldName + ") = 5");
                    break;

                case OpSignType.June:
                    strSql.Append("MONTH(" + fieldName + ") = 6");
                    break;

                case OpSignType.July:
                    strSql.Append("MONTH(" + fieldName + ") = 7");
                    break;

                case OpSignType.August:
                    strSql.Append("MONTH(" + fieldName + ") = 8");
                    break;

                case OpSignType.September:
                    strSql.Append("MONTH(" + fieldName + ") = 9");
                    break;

                case OpSignType.October:
                    strSql.Append("MONTH(" + fieldName + ") = 10");
                    break;

                case OpSignType.November:
                    strSql.Append("MONTH(" + fieldName + ") = 11");
                    break;

                case OpSignType.December:
                    strSql.Append("MONTH(" + fieldName + ") = 12");
                    break;

                case OpSignType.Tommorow:
                    strSql.Append("(CONVERT(Varchar(12), " + fieldName + ", 112) = CONVERT(Varchar(12), GETDATE() + 1, 112))");
                    break;

                case OpSignType.Today:
                    strSql.Append("(CONVERT(Varchar(12), " + fieldName + ", 112) = CONVERT(Varchar(12), GETDATE(), 112))");
                    break;

                case OpSignType.Yesterday:
                    strSql.Append("(CONVERT(Varchar(12), " + fieldName + ", 112) = CONVERT(Varchar(12), GETDATE() - 1, 112))");
                    break;

                case OpSignType.Nextweek:
                    strSql.Append("DATEPART(wk," + fieldName + ") = DATEPART(wk,GETDATE()) + 1");
                    break;

                case OpSignType.Thisweek:
                    strSql.Append("DATEPART(wk," + fieldName + ") = DATEPART(wk,GETDATE())");
                    break;

                case OpSignType.Lastweek:
                    strSql.Append("DATEPART(wk," + fieldName + ") = DATEPART(wk,GETDATE()) - 1");
                    break;

                case OpSignType.Nextmonth:
                    strSql.Append("MONTH(" + fieldName + ") = MONTH(GETDATE()) + 1");
                    break;

                case OpSignType.Thismonth:
                    strSql.Append("MONTH(" + fieldName + ") = MONTH(GETDATE())");
                    break;

                case OpSignType.Lastmonth:
                    strSql.Append("MONTH(" + fieldName + ") = MONTH(GETDATE()) - 1");
                    break;

                case OpSignType.Nextquarter:
                    strSql.Append("DATEPART(q," + fieldName + ") = DATEPART(q,GETDATE()) + 1");
                    break;

                case OpSignType.Thisquarter:
                    strSql.Append("DATEPART(q," + fieldName + ") = DATEPART(q,GETDATE())");
                    break;

                case OpSignType.Lastquarter:
                    strSql.Append("DATEPART(q," + fieldName + ") = DATEPART(q,GETDATE()) - 1");
                    break;

                case OpSignType.Nextyear:
                    strSql.Append("YEAR(" + fieldName + ") = YEAR(GETDATE()) + 1");
                    break;

                case OpSignType.Thisyear:
                    strSql.Append("YEAR(" + fieldName + ") = YEAR(GETDATE())");
                    break;

                case OpSignType.Lastyear:
                    strSql.Append("YEAR(" + fieldName + ") = YEAR(GETDATE()) - 1");
                    break;

                case OpSignType.aboutYear:
                    strSql.Append("YEAR(" + fieldName + ") = YEAR(GETDATE())");
                    break;

                case OpSignType.MaxMinMouth:
                    strSql.Append(sFieldName + " in ( SELECT TOP 10 " + sFieldName + " FROM " + tableName + " ORDER BY " + sFieldName + " DESC)");
                    break;
            }

            return strSql.ToString();
        }

        #endregion

        private static string EscapeValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
