/*
 * Runs queries, commands, stored procedures and paging against Oracle through
 * System.Data.OracleClient. Each method gets its own connection from Open and disposes it when its
 * using block ends, so no connection outlives a call. Open clones Conn when no connection string
 * is given and otherwise builds a connection from the string. The shorter overloads forward with
 * null, so they always work on a clone of Conn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using PELRILOR.Model;

namespace PELRILOR.DataAccess
{
    /// <summary>
    /// OracleQuery的其余IQuery成员:连接串为空时使用构造时传入连接的副本
    /// </summary>
    public partial class OracleQuery
    {
        /// <summary>
        /// Cloning gives each call its own connection object with Conn's settings, so the callers'
        /// using blocks dispose the clone.
        /// </summary>
        private OracleConnection Open(string strDBConn)
        {
            return string.IsNullOrEmpty(strDBConn) ? (OracleConnection)((ICloneable)Conn).Clone() : new OracleConnection(strDBConn);
        }

        public DataTable UpdateDt(DataTable changedDT, string strSql) { return UpdateDt(changedDT, strSql, null); }
        public DataTable ExecuteQuery(string sql) { return ExecuteQuery(sql, (string)null); }
        public DataTable ExecuteQueryByParam(string sql, IList<QueryParamInfo> paramList) { return ExecuteQuery(sql, paramList, null); }

        public int ExecuteSql(string sqlValue)
        {
            // ExecuteSql and GetSingle have no connection-string parameter, so they always run on
            // the clone of Conn.
            using (OracleConnection connection = Open(null))
            using (OracleCommand cmd = new OracleCommand(sqlValue, connection))
            {
                connection.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public object GetSingle(string sqlValue)
        {
            using (OracleConnection connection = Open(null))
            using (OracleCommand cmd = new OracleCommand(sqlValue, connection))
            {
                connection.Open();
                object obj = cmd.ExecuteScalar();
                // DBNull is mapped to null. An empty result set also makes ExecuteScalar return
                // null.
                return obj == DBNull.Value ? null : obj;
            }
        }

        public DataTable RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName)
        {
            using (OracleConnection connection = Open(null))
            using (OracleCommand cmd = new OracleCommand(storedProcName, connection))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                foreach (IDataParameter p in parameters) cmd.Parameters.Add(p);
                DataTable dt = new DataTable(tableName);
                // Fill opens a closed connection itself and closes it again, which is why no
                // explicit Open call appears here.
                new OracleDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        public DataTable GetListByPage(int pageSize, int pageIndex, string strWhere, string tableName, string fieldName, string orderFldName, short isRECount)
        {
            string sql = "SELECT " + fieldName + " FROM " + tableName + (string.IsNullOrEmpty(strWhere) ? "" : " WHERE " + strWhere)
                + (string.IsNullOrEmpty(orderFldName) ? "" : " ORDER BY " + orderFldName);
            // Pages in two steps: the inner query keeps rows up to pageIndex*pageSize and numbers
            // them as rn, and the outer query drops the earlier pages. With pageSize 20 and
            // pageIndex 3 it keeps rn 41 to 60, so pageIndex counts from 1.
            sql = "SELECT * FROM (SELECT t.*, ROWNUM rn FROM (" + sql + ") t WHERE ROWNUM <= " + (pageIndex * pageSize) + ") WHERE rn > " + ((pageIndex - 1) * pageSize);
            return ExecuteQuery(sql);
        }

        public DataTable ExecuteQuery(string sql, string strDBConn)
        {
            // An empty parameter list sends this overload down the parameterized path with nothing
            // bound.
            return ExecuteQuery(sql, new List<QueryParamInfo>(), strDBConn);
        }

        public DataTable ExecuteQuery(string sql, IList<QueryParamInfo> paramList, string strDBConn)
        {
            using (OracleConnection connection = Open(strDBConn))
            using (OracleCommand cmd = new OracleCommand(sql, connection))
            {
                foreach (QueryParamInfo param in paramList)
                {
                    // Each QueryParamInfo becomes an OracleParameter by name, so the placeholders
                    // in sql must match ParamName.
                    cmd.Parameters.Add(new OracleParameter(param.ParamName, param.FieldValue));
                }
                DataTable dt = new DataTable();
                new OracleDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        public DataTable UpdateDt(DataTable changedDT, string strSql, string strDBConn)
        {
            using (OracleConnection connection = Open(strDBConn))
            {
                OracleDataAdapter da = new OracleDataAdapter(strSql, connection);
                // The command builder attaches to the adapter and derives the insert, update and
                // delete commands from the select in strSql when Update runs. That select must
                // return a primary key.
                OracleCommandBuilder cb = new OracleCommandBuilder(da);
                da.Update(changedDT);
                // Marks every row unchanged after a successful Update.
                changedDT.AcceptChanges();
                return changedDT;
            }
        }

        public bool TestDBConnect(string strDBConn)
        {
            using (OracleConnection connection = Open(strDBConn))
            {
                connection.Open();
                // A connection that fails throws from Open instead of returning false.
                return connection.State == ConnectionState.Open;
            }
        }
    }
}
