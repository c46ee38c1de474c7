/*
 * Runs SQL text over an ADO.NET connection in two modes. Script text is split into batches at
 * lines reading GO and run one batch at a time without a transaction. Data text is split into one
 * statement per line and run inside a single transaction. Both modes open the connection only if
 * it was closed and close it only in that case, so a connection the caller opened stays open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.Common
{
    #region DB Helper

    /// <summary>
    /// 数据库助手
    /// </summary>
    public class DbHelper
    {
        /// <summary>
        /// 根据Sql文件执行语句
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="sqlText"></param>
        public static void ExecuteSqlFile(IDbConnection conn, params string[] sqlText)
        {
            ExecuteCommand(conn, getSqlFileCommands(sqlText));
        }

        /// <summary>
        /// 执行数据文件
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="sqldata"></param>
        public static void ExecuteSqlData(IDbConnection conn, params string[] sqldata)
        {
            // Records whether this call opened the connection, so the finally block closes only a
            // connection it opened.
            Boolean varOpenedConn = conn.State == ConnectionState.Closed;
            if (varOpenedConn)
                conn.Open();
            IList<string> varSqlList = getdataCommands(sqldata);
            // All statements share one transaction: the first failure rolls back every earlier
            // statement and the exception is thrown again.
            IDbTransaction trans=conn.BeginTransaction();
            IDbCommand dbCmd = conn.CreateCommand();
            dbCmd.Transaction = trans;
            try
            {
                foreach (String varItm in varSqlList)
                {
                    dbCmd.CommandText = varItm;
                    dbCmd.ExecuteNonQuery();
                }
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Rollback();
                throw e;
            }
            finally
            {
                if (varOpenedConn)
                    conn.Close();
            }        }

        /// <summary>
        /// Produces one statement per non-blank line. Each line is trimmed, lines reading commit in
        /// any case, with or without semicolons, are dropped, and one trailing semicolon is
        /// removed: '  INSERT INTO t VALUES (1);  ' becomes 'INSERT INTO t VALUES (1)'. A semicolon
        /// anywhere else stays, so a line holding two statements is sent as written.
        /// </summary>
        private static IList<String> getdataCommands(params string[] sqldata)
        {
            IList<string> varStrList = new List<string>();
            foreach (string strItem in sqldata)
            {
                // A null or empty element ends the whole parse, and later elements are ignored.
                if (string.IsNullOrEmpty(strItem)) return varStrList;
                StringReader sr = new StringReader(strItem);
                string varLine = "";
                int lastIndex=0;
                while (sr.Peek() > -1)
                {
                    varLine = sr.ReadLine();
                    varLine = varLine.Trim();
                    if (string.IsNullOrEmpty(varLine))
                        continue;
                    else
                    {
                        if (varLine.TrimEnd(';').Trim().Equals("commit", StringComparison.OrdinalIgnoreCase)) continue;//去掉事务。
                        lastIndex = varLine.LastIndexOf(';');
                        if (lastIndex == (varLine.Length - 1))
                        {
                            varLine = varLine.Remove(lastIndex).Trim();
                        }
                        varStrList.Add(varLine);
                    }
                }
                sr.Close();
            }
            return varStrList;
        }

        //获取Sql文件中
        private static IList<String> getSqlFileCommands(params string[] sqltexts)
        {
            // Lines are collected with CRLF endings until a line that is exactly GO in any case;
            // that line closes the batch and is not sent. A line with spaces around GO counts as
            // SQL, and only truly empty lines are skipped. Text left after the last GO becomes a
            // final batch unless it is blank.
            IList<String> varRtnLst = new List<String>();
            foreach (string item in sqltexts)
            {
                if (string.IsNullOrEmpty(item)) return varRtnLst;
                StringReader varSReader = new StringReader(item);
                String varSqlCommand = "";
                String varCTxt = "";
                while (varSReader.Peek() > -1)
                {
                    varCTxt = varSReader.ReadLine();
                    if (varCTxt == "") continue;
                    if (!varCTxt.Equals("GO", StringComparison.OrdinalIgnoreCase))
                    {
                        varSqlCommand += varCTxt;
                        varSqlCommand += "\r\n";
                    }
                    else
                    {
                        varRtnLst.Add(varSqlCommand);
                        varSqlCommand = "";
                    }
                }
                varSReader.Close();
                if (varSqlCommand.Trim().Length > 0)
                    varRtnLst.Add(varSqlCommand);
            }
            return varRtnLst;
        }

        /// <summary>
        /// Runs the batches in order on one command without a transaction, so a failure stops the
        /// remaining batches while earlier ones stay applied.
        /// </summary>
        private static void ExecuteCommand(IDbConnection conn, IList<String> varSqlList)
        {
            Boolean varOpenedConn = conn.State == ConnectionState.Closed;
            if (varOpenedConn)
                conn.Open();
            IDbCommand dbCmd = conn.CreateCommand();
            // Selects the connection's current database again through the command's connection
            // before any batch runs.
            dbCmd.Connection.ChangeDatabase(conn.Database);
            try
            {
                foreach (String varItm in varSqlList)
                {
                    dbCmd.CommandText = varItm;
                    dbCmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (varOpenedConn)
                    conn.Close();
            }
        }
    }

    #endregion
}
