using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections;
using System.Data.OracleClient;
using PELRILOR.Model;
using System.Collections.Generic;

namespace PELRILOR.DataAccess
{
    /// <summary>
    /// 外部调用数据访问
    /// </summary>
    public class DataAccess
    {
        #region 取得DataSet

        /// <summary>
        /// 根据sql语句返回DataTable
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static DataTable Query(string sql)
        {
            // Overloads without a connection string always go to SQL Server. Only those taking a
            // DataBaseType can reach Oracle.
            return QueryFactory.Create(DataBaseType.MSSQL).Query(sql);
        }

        /// <summary>
        /// 根据sql语句返回DataSet
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static DataSet Queries(string sql)
        {
            return QueryFactory.Create(DataBaseType.MSSQL).Queries(sql);
        }

        /// <summary>
        /// 批量保存数据集合中的改变的数据
        /// </summary>
        /// <param name="changedDT">DataSet</param>
        /// <param name="strSql">SQL保存语句</param>
        /// <returns></returns>
        public static DataTable UpdateDt(DataTable changedDT, string strSql)
        {
             return QueryFactory.Create(DataBaseType.MSSQL).UpdateDt(changedDT, strSql);
        }

        /// <summary>
        /// 执行一个sql语句,返回DataTable值
        /// </summary>
        /// <param name="sql">一个sql语句</param>
        /// <returns>DataTable</returns>
        public static DataTable ExecuteQuery(string sql)
        {
            return QueryFactory.Create(DataBaseType.MSSQL).ExecuteQuery(sql);
        }

        /// <summary>
        /// 查询带参数的DataTable
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="paramList"></param>
        /// <returns></returns>
        public static DataTable ExecuteQuery(string sql, IList<QueryParamInfo> paramList)
        {
            return QueryFactory.Create(DataBaseType.MSSQL).ExecuteQueryByParam(sql, paramList);
        }

        #endregion

        #region 执行Sql语句


        /// <summary>
        /// 执行一条Sql语句，返回整数结果。
        /// </summary>
        /// <param name="sqlValue"></param>
        /// <returns></returns>
        public static int ExecuteSql(string sqlValue)
        {
             return QueryFactory.Create(DataBaseType.MSSQL).ExecuteSql(sqlValue);
        }

        /// <summary>
        /// 得到对象值
        /// </summary>
        /// <param name="sqlValue"></param>
        /// <returns></returns>
        public static object GetSingle(string sqlValue)
        {
            return QueryFactory.Create(DataBaseType.MSSQL).GetSingle(sqlValue);
        }

        /// <summary>
        /// 执行Sql的DataTable
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DataTable RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName)
        {
             // Unlike the other members, this is an instance method, so a DataAccess object is
             // needed to call it.
             return QueryFactory.Create(DataBaseType.MSSQL).RunProcedure(storedProcName, parameters, tableName);
        }

        /// <summary>
        /// 分页，返回DataTable
        /// </summary>
        ///<param name="pageSize">页面大小</param>
        ///<param name="pageIndex">页码</param>
        ///<param name="strWhere">查询条件</param>
        ///<param name="tableName">表名,联合表用"X inner join Y on X.id=Y.id"</param>
        ///<param name="fieldName">待查询字段名</param>
        ///<param name="orderFldName">排序条件</param>
        ///<param name="isRECount">是否统计条行数,0否；1是</param>
        /// <returns></returns>
        public static DataTable GetListByPage(int pageSize, int pageIndex, string strWhere, string tableName, string fieldName,
           string orderFldName, short isRECount)
        {
             return QueryFactory.Create(DataBaseType.MSSQL).GetListByPage(pageSize, pageIndex, strWhere, tableName, fieldName, orderFldName, isRECount);
        }
        #endregion


        #region 带数据库连接串参数的方法

        /// <summary>
        /// 执行一个sql语句,返回DataTable值
        /// </summary>
        /// <param name="sql">一个sql语句</param>
        /// <param name="strDBConn">数据库连接字符串</param>
        /// <param name="dBType">数据库类型</param>
        /// <returns>DataTable</returns>
        public static DataTable ExecuteQuery(string sql, string strDBConn, DataBaseType dBType)
        {
            return QueryFactory.Create(dBType).ExecuteQuery(sql, strDBConn);
        }

        /// <summary>
        /// 查询带参数的DataTable
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="paramList"></param>
        /// <param name="strDBConn">数据库连接字符串</param>
        /// <param name="dBType">数据库类型</param>
        /// <returns></returns>
        public static DataTable ExecuteQuery(string sql, IList<QueryParamInfo> paramList, string strDBConn, DataBaseType dBType)
        {
            return QueryFactory.Create(dBType).ExecuteQuery(sql, paramList, strDBConn);
        }

        /// <summary>
        /// 批量保存数据集合中的改变的数据
        /// </summary>
        /// <param name="changedDT">DataSet</param>
        /// <param name="strSql">SQL保存语句</param>
        /// <param name="strDBConn">数据库连接字符串</param>
        /// <param name="dBType">数据库类型</param>
        /// <returns></returns>
        public static DataTable UpdateDt(DataTable changedDT, string strSql, string strDBConn, DataBaseType dBType)
        {
            return QueryFactory.Create(dBType).UpdateDt(changedDT, strSql, strDBConn);
        }

        /// <summary>
        /// 根据数据库连接串以及类型判断连接串是否可用
        /// </summary>
        /// <param name="strDBConn"></param>
        /// <param name="dBType"></param>
        /// <returns></returns>
        public static bool TestDBConnect(string strDBConn, PELRILOR.Model.DataBaseType dBType)
        {
            return QueryFactory.Create(dBType).TestDBConnect(strDBConn);
        }
        #endregion
    }

    /// <summary>
    /// Every Create call returns a new query object of its own (null for SQLite or any other
    /// connection type), held in a local so concurrent callers never share one.
    /// </summary>
    internal class QueryFactory
    {
        /// <summary>
        /// 创建查询对象--SqlServer,Oracle
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static IQuery Create(IDbConnection conn)
        {
            // The query class is chosen from the runtime type of conn.
            IQuery query = null;
            if (conn is SqlConnection)
            {
                query = new SqlQuery(conn);
            }
            if (conn is OracleConnection)
            {
                query = new OracleQuery(conn);
            }
            return query;
        }

        /// <summary>
        /// 创建查询对象--SqlServer,Oracle
        /// </summary>
        /// <param name="dBType"></param>
        /// <returns></returns>
        public static IQuery Create(DataBaseType dBType)
        {
            IQuery query = null;
            switch (dBType)
            {
                case DataBaseType.MSSQL: query = new SqlQuery(); break;
                case DataBaseType.Oracle: query = new OracleQuery(); break;
                case DataBaseType.SQLLite: break;
                // Any DataBaseType value not listed falls back to SQL Server.
                default: query = new SqlQuery(); break;
            }
            return query;
        }
    }
}
