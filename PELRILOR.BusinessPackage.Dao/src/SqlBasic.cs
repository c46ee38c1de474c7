/*
 * Runs validation and maintenance SQL against the current database through the static DataAccess
 * helpers. It checks table existence, emptiness, column length, numeric and date convertibility
 * and key uniqueness, and it also backs up and restores the database. Every statement is built by
 * string concatenation, with identifiers wrapped in brackets and passed through
 * SpecialCharReplace, which doubles quote and bracket characters. The four column checks catch
 * query errors, log them and return false. The check methods are static; backup and restore need
 * an instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.Common;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using log4net;


namespace PELRILOR.BusinessPackage.Dao
{
    public class SqlBasic
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SqlBasic)); 

        #region ISqlBasic 成员
        //检查表存在
        public static bool CheckTableExist(string tableName)
        {
            // Restricting sysobjects to type 'U' means views or procedures of that name do not
            // count; no matching row makes GetSingle yield null and the result false.
            string cmdText = "SELECT 1 FROM "
                + " sysobjects where  "
                +" id = object_id('[" + SpecialCharReplace(tableName) + "]') "
                + " and type = 'U'";
            object temp = DataAccess.DataAccess.GetSingle(cmdText);
            if (temp == null)
                return false;
            else            
                return Convert.ToInt32(temp) == 1;
           
            
        }
        //检测数据是否存在
        public static bool CheckTableDataExist(string tableName)
        {
            // Checked first because counting rows of a missing table would raise an error rather
            // than return zero.
            if (!SqlBasic.CheckTableExist(tableName))
                return false;

            string cmdText = "SELECT COUNT(1) FROM "
                + " [" + SpecialCharReplace(tableName, "]") + "] ";           
             object temp = DataAccess.DataAccess.GetSingle(cmdText);
            if (temp == null)
                return false;
            else
                return Convert.ToInt32(temp) >= 1;


        }

        public static bool CheckFieldData(string tableName, string fieldName)
        {
            // True only when no row holds a non-null value in the column, that is, when the column
            // is entirely null or the table is empty.
            string cmdText = "SELECT count(0) FROM "
                + "[" + SpecialCharReplace(tableName, "]") + "]"
                + " WHERE [" + SpecialCharReplace(fieldName) + "] IS NOT NULL ";
            try
            {                
                object temp = DataAccess.DataAccess.GetSingle(cmdText);
                if (temp == null)
                    return false;
                else
                    return Convert.ToInt32(temp) == 0;
            }
            catch (Exception ex)
            {             
                log.Warn("检查非空数据项出错：" + ex.Message, ex);
                return false;
            
            }
                        
        }

        public static bool CheckFieldLength(string tableName, string fieldName,int len)
        {
            // DATALENGTH counts bytes, so the limit is len * 2: with len 10, any value over 20
            // bytes is counted and the check fails; a count of zero means every value fits.
            string cmdText = "SELECT count(0) FROM "
                + "[" + SpecialCharReplace(tableName, "]") + "]"
                + " WHERE "
                + "DATALENGTH" + "([" + SpecialCharReplace(fieldName) + "])" // CHAR双字节
                + " > " + (len * 2).ToString();
            try
            {   
                object temp = DataAccess.DataAccess.GetSingle(cmdText);
                if (temp == null)
                    return false;
                else
                    return Convert.ToInt32(temp) == 0;
            }
            catch (Exception ex)
            {                
                log.Warn("检查长度出错：" + ex.Message, ex);
                return false;
            
            }
        
        }

        //转换数字
        public static bool CheckConvertNumeric(string tableName, string fieldName)
        {
            // Counts rows that ISNUMERIC rejects, and in SQL Server that includes NULL values, so
            // a column with any null fails the check.
            string cmdText = "SELECT count(0) FROM "
                + "[" + SpecialCharReplace(tableName, "]") + "]" +
                " WHERE "
                + "ISNUMERIC"+"([" + SpecialCharReplace(fieldName) + "])"
                + " = 0";
                
            try
            {                
                object temp = DataAccess.DataAccess.GetSingle(cmdText);
                if (temp == null)
                    return false;
                else
                    return Convert.ToInt32(temp) == 0;
            }
            catch (Exception ex)
            {                
                log.Warn("检查数字类型出错：" + ex.Message, ex);
                return false;
            
            }
        }
        //转换日期
        public static bool CheckConvertDate(string tableName, string fieldName)
        {
            // Same pattern with ISDATE, which also returns 0 for NULL; true only when every row
            // holds a value convertible to a date.
            string cmdText = "SELECT count(0) FROM "
                + "[" + SpecialCharReplace(tableName, "]") + "]" +
                " WHERE "
                + "ISDATE" + "([" + SpecialCharReplace(fieldName) + "])"
                + " = 0";
                 
            try
            {                
                object temp = DataAccess.DataAccess.GetSingle(cmdText);
                if (temp == null)
                    return false;
                else            
                return Convert.ToInt32(temp) == 0;
            }
            catch (Exception ex)
            {                
                log.Info("检查日期类型出错：" + ex.Message, ex);
                return false;
            
            }

        }

        //检测唯一性  
        public static bool CheckFieldOnly(string tableName,IList<FieldMapInfo> pkList)
        {
            // No key columns means nothing can repeat, so the check passes without querying.
            if (pkList.Count == 0)
                return true;
            string sql = "select ";
            StringBuilder keyList = new StringBuilder();
            for (int i = 0; i < pkList.Count; i++)
            {
                if (i > 0)
                    keyList.Append(",");
                keyList.Append("[" + SpecialCharReplace(pkList[i].TrueName, "]") + "]");
            }             
            // For keys A and B this yields select [A],[B],count(0) from [T] group by [A],[B]
            // having count(0) > 1; any returned row is a repeated key combination, so the result
            // is false. Query errors are not caught here.
            sql += keyList.ToString()
                + ",count(0) from " + "[" + SpecialCharReplace(tableName, "]") + "]"
                + " group by " + keyList.ToString()
                + " having count(0) > 1";
            DataTable dt = PELRILOR.DataAccess.DataAccess.ExecuteQuery(sql);
            if (dt.Rows.Count > 0)
                return false;
            else            
            return true;
            
        }

        #endregion

        #region IDBWork 成员

        public bool BackUpDataBase(string strPath)
        {
            // The database name comes from the current session's connection and is inserted
            // without brackets; only single quotes in the path are doubled. True is returned
            // whenever ExecuteSql returns.
            string sql = "BACKUP DATABASE "
                + PELRILOR.DataAccess.SessionManager.CurrentSession.Connection.Database
                   + " TO DISK='"+ SpecialCharReplace(strPath, "'") + "';";
            DataAccess.DataAccess.ExecuteSql(sql);
            return true;
        }

        /// <summary>
        /// Open connections to the target database would block RESTORE with REPLACE, so every
        /// other session listed by sp_who for that name (case-insensitive) is killed first, after
        /// switching to master.
        /// </summary>
        public bool RestoreDataBase(string database, string strPath)
        {
            string sql = "USE MASTER \r\n";
            // Captured so the loop below never kills this session, which must survive to run the
            // RESTORE.
            string ownSpid = Convert.ToString(DataAccess.DataAccess.GetSingle("SELECT @@SPID"));
            DataTable dt = DataAccess.DataAccess.ExecuteQuery("sp_who");
            StringBuilder sbKill = new StringBuilder();
            foreach(DataRow dr in dt.Rows)
            {
                // sp_who rows are matched by database name ignoring case, and the spid is trimmed
                // before it is compared with the @@SPID text.
                if(dr["dbname"].ToString().ToUpper() == database.ToUpper()
                    && dr["spid"].ToString().Trim() != ownSpid)
                {
                    // For spids 53 and 57 on the target database this appends KILL 53 and KILL 57,
                    // each on its own line, ahead of the RESTORE.
                    sbKill.Append("KILL " + dr["spid"].ToString() + "\r\n");
                }
            }
            sql += sbKill.ToString();
            sql +=  "RESTORE DATABASE "
                + "[" + SpecialCharReplace(database, "]") + "]"
                +" FROM DISK='"+ SpecialCharReplace(strPath, "'") + "' WITH RECOVERY,REPLACE;";
            // The whole batch runs as one command; the result is true when the call completes
            // without an error.
            DataAccess.DataAccess.ExecuteSql(sql);
            return true;
        }

        #endregion

     

        #region 用于处理SQL字符匹配特殊字符

        /// <summary>
        ///  处理SQL时特殊字符转换
        ///  strSpecial包含特殊字符
        /// </summary>
        public static string SpecialCharReplace(string source, string strSpecial)
        {
            // Doubles every occurrence of each character in strSpecial, which is the escape form
            // for a quote inside a string literal or a ] inside a bracketed name. For example,
            // source a]b with strSpecial ] gives a]]b, and an empty strSpecial returns source
            // unchanged.
            char[] charArray = strSpecial.ToCharArray();
            string dest = "";
            dest = source;
            for (int i = 0; i < charArray.Length; i++)
            {
                dest = dest.Replace(charArray[i].ToString(), 
                    new string(charArray[i],2));
            }
            return dest;

        }
        public static string SpecialCharReplace(string source)
        {
            // Fixed set of single quote and both brackets, for names placed inside
            // object_id('[...]') or bracketed columns; O'N[1] becomes O''N[[1]].
            string strSpecial = "'[]";
            char[] charArray = strSpecial.ToCharArray();
            string dest = "";
            dest = source;
            for (int i = 0; i < charArray.Length; i++)
            {
                dest = dest.Replace(charArray[i].ToString(),
                    new string(charArray[i], 2));
            }
            return dest;

        }


        #endregion

    }
}
