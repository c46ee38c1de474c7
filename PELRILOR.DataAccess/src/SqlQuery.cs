/*
 * Runs SQL Server queries, commands, stored procedures and DataTable write-backs, returning
 * ADO.NET tables, row counts or single values. Query and Queries go through Fill and use the
 * connection given to the constructor when there is one. Every other method opens a fresh
 * SqlConnection per call, built from the configured SessionManage connection string or from a
 * strDBConn argument that is not null or empty. BuildQueryCommand builds stored procedure calls,
 * and BuildCommand maps QueryParamInfo entries to typed SqlParameters for parameterised text
 * queries. Where the code does not open a connection explicitly, the data adapter opens and closes
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using PELRILOR.Model;
using log4net;

namespace PELRILOR.DataAccess
{ 
    public class SqlQuery:IQuery
    {
        /// <summary>
        /// Set only by the IDbConnection constructor, and null when that argument is not a
        /// SqlConnection; only Query and Queries read it.
        /// </summary>
        SqlConnection Conn;
        /// <summary>
        /// Taken from SessionManage's connection string; this is the default for every method other
        /// than Query and Queries.
        /// </summary>
        private string strConn = SessionManage.CurrentConnString;
        private static readonly ILog log = LogManager.GetLogger(typeof(SqlQuery));

        /// <summary>
        /// Any IDbConnection may be passed, but only a SqlConnection is kept; with any other kind,
        /// Query and Queries fall back to a connection of their own.
        /// </summary>
        public SqlQuery(IDbConnection conn)
        {
            Conn = conn as SqlConnection;
        }

        /// <summary>
        /// Without a connection, Query and Queries open one of their own from strConn on each call.
        /// </summary>
        public SqlQuery()
        {
        }

        /// <summary>
        ///查询
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable Query(string sql)
        {
            DataTable dt = new DataTable();
            // The lambda captures dt, so the table filled inside Fill is the one returned.
            Fill(sql, adapter => adapter.Fill(dt));
            return dt;
        }
        /// <summary>
        ///查询
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet Queries(string sql)
        {
            DataSet ds = new DataSet();
            // Fill adds one DataTable to ds for each result set the SQL returns.
            Fill(sql, adapter => adapter.Fill(ds));
            return ds;
        }

        /// <summary>
        /// Runs sql through fill on the connection given to the constructor or, without one, on a connection of its own
        /// that is disposed afterwards; the connection is closed again when fill throws.
        /// </summary>
        private void Fill(string sql, Action<SqlDataAdapter> fill)
        {
            // ownConnection stays null when Conn was supplied; using accepts null and then
            // disposes nothing, so a supplied connection is closed but stays usable for later
            // calls.
            using (SqlConnection ownConnection = Conn == null ? new SqlConnection(strConn) : null)
            {
                SqlConnection thisConnection = Conn ?? ownConnection;
                SqlDataAdapter thisAdapter = new SqlDataAdapter(new SqlCommand(sql, thisConnection));
                // Because the connection is opened here, the adapter finds it open and leaves it
                // open, and the finally block does the closing. A supplied Conn must be closed on
                // entry, because opening an already open SqlConnection throws.
                thisConnection.Open();
                try
                {
                    fill(thisAdapter);
                }
                finally
                {
                    thisConnection.Close();
                }
            }
        }

        /// <summary>
        /// 根据查询条件,返回分页表(需实现存储过程sp_GetRecordByPageOrder)
        /// </summary>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">当前页号</param>
        /// <param name="strWhere">Where语名</param>
        /// <param name="tableName">数据表名称</param>
        /// <param name="fieldName">数据表显示字段名称</param>
        /// <param name="orderFldName">排序字段名称</param>
        /// <param name="isRECount">是否返回记录总数,0返回,1不返回</param>
        /// <returns>分页表数据集</returns>
        public DataTable GetListByPage(int pageSize, int pageIndex, string strWhere, string tableName, string fieldName,
            string orderFldName, short isRECount)
        {
            // The order matters only for the index-based assignments below; with a stored
            // procedure command, SqlClient matches parameters by name.
            SqlParameter[] parameters = {
                                            new SqlParameter("@tblName",SqlDbType.NVarChar,255),
                                            new SqlParameter("@fldName",SqlDbType.NVarChar,2000),
                                            new SqlParameter("@OrderfldName",SqlDbType.NVarChar,1000),
                                            new SqlParameter("@PageSize",SqlDbType.Int),
                                            new SqlParameter("@PageIndex",SqlDbType.Int),
                                            new SqlParameter("@IsReCount",SqlDbType.Bit),                                        
                                            new SqlParameter("@strWhere",SqlDbType.NVarChar,1000)
                                        };
            parameters[0].Value = tableName;
            parameters[1].Value = fieldName;
            parameters[2].Value = orderFldName;
            // pageSize and pageIndex are passed unchanged; the procedure decides how a page number
            // maps to rows, for example whether the first page is 0 or 1.
            parameters[3].Value = pageSize;
            parameters[4].Value = pageIndex;
            parameters[5].Value = isRECount;
            parameters[6].Value = strWhere;
            // tableName also becomes the TableName of the returned DataTable.
            return RunProcedure("sp_GetRecordByPageOrder", parameters, tableName);
        }
        /// <summary>
        /// 根据查询条件,返回分页表(需实现存储过程sp_GetRecordByPage)
        /// </summary>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">当前页号</param>
        /// <param name="strWhere">Where语名</param>
        /// <param name="tableName">数据表名称</param>
        /// <param name="fieldName">数据表显示字段名称</param>
        /// <param name="isRECount">是否返回记录总数,0返回,1不返回</param>
        /// <returns>分页表数据集</returns>
        public DataTable GetListByPage(int pageSize, int pageIndex, string strWhere, string tableName, string fieldName,
            short isRECount, short orderType)
        {
            // Unlike the overload above, fldName is limited to 255 characters and the order is
            // given as a Bit flag rather than a field name.
            SqlParameter[] parameters = {
                                            new SqlParameter("@tblName",SqlDbType.NVarChar,255),
                                            new SqlParameter("@fldName",SqlDbType.NVarChar,255),
                                            new SqlParameter("@PageSize",SqlDbType.Int),
                                            new SqlParameter("@PageIndex",SqlDbType.Int),
                                            new SqlParameter("@IsReCount",SqlDbType.Bit),
                                            new SqlParameter("@OrderType",SqlDbType.Bit),
                                            new SqlParameter("@strWhere",SqlDbType.NVarChar,1000)
                                        };
            parameters[0].Value = tableName;
            parameters[1].Value = fieldName;
            parameters[2].Value = pageSize;
            parameters[3].Value = pageIndex;
            parameters[4].Value = isRECount;
            parameters[5].Value = orderType;
            parameters[6].Value = strWhere;
            // Here the result table is always named "ds".
            return RunProcedure("sp_GetRecordByPage", parameters, "ds");
        }

        /// <summary>
        /// 创建SQL对象
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private SqlCommand BuildQueryCommand(SqlConnection connection, string storedProcName, IDataParameter[] parameters)
        {
            // The name is sent as a procedure name rather than as SQL text, because of the
            // StoredProcedure command type set next.
            SqlCommand command = new SqlCommand(storedProcName, connection);
            command.CommandType = CommandType.StoredProcedure;
            // Each entry is cast to SqlParameter, so any other IDataParameter type makes this
            // throw InvalidCastException; null entries are skipped.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter != null)
                {
                    // 检查未分配值的输入参数,将其分配以DBNull.Value.
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                        (parameter.Value == null))
                    {
                        // SqlClient leaves out a parameter whose Value is null, and the procedure
                        // would then report it as missing; DBNull.Value sends an SQL NULL instead.
                        parameter.Value = DBNull.Value;
                    }
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName)
        {
            // Each call gets its own connection from strConn; stored procedure calls never use the
            // constructor's Conn.
            using (SqlConnection connection = new SqlConnection(strConn))
            {
                try
                {
                    DataTable dt = new DataTable();
                    SqlDataAdapter sqlDA = new SqlDataAdapter();
                    // The connection is not opened here; Fill opens it for the call and closes it
                    // afterwards because it found it closed.
                    sqlDA.SelectCommand = BuildQueryCommand(connection, storedProcName, parameters);
                    sqlDA.Fill(dt);
                    // Gives the result the caller's name; for example, GetListByPage passing
                    // "Users" gets back a table named "Users".
                    dt.TableName = tableName;

                    return dt;
                }
                catch (Exception ex)
                {
                    connection.Close();
                    throw ex;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// 加载数据库表
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public DataTable UpdateDt(DataTable changedDT, string strSql)
        {
            log.Debug("UpdateDt" + strSql);
            using (SqlConnection connection = new SqlConnection(strConn))
            {
              
                try
                {
                    SqlDataAdapter sqlDAupdate = new SqlDataAdapter(strSql, connection);
                    // The builder derives INSERT, UPDATE and DELETE commands from the strSql
                    // SELECT. strSql must therefore read a single table and include its primary
                    // key or a unique column; otherwise Update throws for modified or deleted
                    // rows.
                    SqlCommandBuilder cb = new SqlCommandBuilder(sqlDAupdate);
                    // Update sends each added, modified or deleted row of changedDT; the adapter
                    // opens and closes the connection itself.
                    sqlDAupdate.Update(changedDT);
                    // Marks all rows as unchanged, so a later UpdateDt call on the same table does
                    // not send them again.
                    changedDT.AcceptChanges();
                    return changedDT;
                }
                catch (Exception ex)
                {
                    connection.Close();
                    throw ex;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// 执行查询语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable ExecuteQuery(string sql)
        {
            log.Debug("执行Sql：" + sql);
            using (SqlConnection connection = new SqlConnection(strConn))
            {
                using (SqlCommand cmd = new SqlCommand(sql, connection))
                {
                    try
                    {
                        DataTable dt = new DataTable();
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        // Fill opens the closed connection and closes it again; a query that
                        // returns no rows yields a table with columns but no rows.
                        adapter.Fill(dt);
                        return dt;
                    }
                    catch (Exception ex)
                    {
                        connection.Close();
                        throw ex;
                    }
                    finally
                    {
                        cmd.Dispose();
                        connection.Close();
                    }
                }
            }

        }

        /// <summary>
        /// 执行带参数的查询语句
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="paramList"></param>
        /// <returns></returns>
        public DataTable ExecuteQueryByParam(string sql, IList<QueryParamInfo> paramList)
        {
            log.Debug("执行Sql：" + sql);
            using (SqlConnection connection = new SqlConnection(strConn))
            {
                using (SqlCommand cmd = new SqlCommand(sql, connection))
                {
                    // paramList must not be null, because BuildCommand iterates it directly.
                    BuildCommand(paramList, cmd);
                    try
                    {
                        DataTable dt = new DataTable();
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        adapter.Fill(dt);
                        return dt;
                    }
                    catch (Exception ex)
                    {
                        connection.Close();
                        throw ex;
                    }
                    finally
                    {
                        cmd.Dispose();
                        connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 执行sql语句,返回影响笔数
        /// </summary>
        /// <param name="sqlValue"></param>
        /// <returns></returns>
        public int ExecuteSql(string sqlValue)
        {
            using (SqlConnection connection = new SqlConnection(strConn))
            {
                using (SqlCommand cmd = new SqlCommand(sqlValue, connection))
                {
                    try
                    {
                        // Opened explicitly because ExecuteNonQuery, unlike an adapter's Fill,
                        // needs an open connection.
                        connection.Open();
                        // Returns the number of rows changed; statements that change no rows, such
                        // as a SELECT or DDL, give -1.
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (Exception ex)
                    {
                        connection.Close();
                        throw ex;
                    }
                    finally
                    {
                        cmd.Dispose();
                        connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 执行sql语句,返回第一行第一列
        /// </summary>
        /// <param name="sqlValue"></param>
        /// <returns></returns>
        public object GetSingle(string sqlValue)
        {
            using (SqlConnection connection = new SqlConnection(strConn))
            {
                using (SqlCommand cmd = new SqlCommand(sqlValue, connection))
                {
                    try
                    {
                        // ExecuteScalar needs an open connection; it reads only the first column
                        // of the first row and ignores the rest.
                        connection.Open();
                        object obj = cmd.ExecuteScalar();
                        // No result row (null) and an SQL NULL in the first column (DBNull) both
                        // come back as null, so callers only need to test for null.
                        if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value))
                        {
                            return null;
                        }
                        else
                        {
                            return obj;
                        }
                    }
                    catch (SqlException e)
                    {
                        connection.Close();
                        // A SqlException is rethrown as a plain Exception that carries only its
                        // message; other exception types pass through unchanged.
                        throw new Exception(e.Message);
                    }
                    finally
                    {
                        cmd.Dispose();
                        connection.Close();
                    }
                }
            }
        }

        #region 根据条件返回DT的查询DT

        /// <summary>
        /// 执行查询语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable ExecuteQuery(string sql, string strDBConn)
        {
            log.Debug("执行Sql：" + sql);
            // A null or empty strDBConn falls back to the default connection string, so
            // ExecuteQuery(sql, null) behaves like ExecuteQuery(sql).
            if (string.IsNullOrEmpty(strDBConn))
            {
                strDBConn = strConn;
            }
            // A malformed strDBConn throws here, in the SqlConnection constructor, before any
            // query runs.
            using (SqlConnection connection = new SqlConnection(strDBConn))
            {
                using (SqlCommand cmd = new SqlCommand(sql, connection))
                {
                    try
                    {
                        DataTable dt = new DataTable();
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        adapter.Fill(dt);
                        return dt;
                    }
                    catch (Exception ex)
                    {
                        connection.Close();
                        throw ex;
                    }
                    finally
                    {
                        cmd.Dispose();
                        connection.Close();
                    }
                }
            }

        }

        /// <summary>
        /// 执行带参数的查询语句
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="paramList"></param>
        /// <returns></returns>
        public DataTable ExecuteQuery(string sql, IList<QueryParamInfo> paramList, string strDBConn)
        {
            log.Debug("执行Sql：" + sql);
            // Same fallback as above; the parameter list is bound by name to placeholders in sql.
            if (string.IsNullOrEmpty(strDBConn))
            {
                strDBConn = strConn;
            }
            using (SqlConnection connection = new SqlConnection(strDBConn))
            {
                using (SqlCommand cmd = new SqlCommand(sql, connection))
                {
                    BuildCommand(paramList, cmd);
                    try
                    {
                        DataTable dt = new DataTable();
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        adapter.Fill(dt);
                        return dt;
                    }
                    catch (Exception ex)
                    {
                        connection.Close();
                        throw ex;
                    }
                    finally
                    {
                        cmd.Dispose();
                        connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 加载数据库表
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public DataTable UpdateDt(DataTable changedDT, string strSql, string strDBConn)
        {
            log.Debug("UpdateDt" + strSql);
            if (string.IsNullOrEmpty(strDBConn))
            {
                strDBConn = strConn;
            }
            using (SqlConnection connection = new SqlConnection(strDBConn))
            {
                try
                {
                    // A non-empty strDBConn must point at the database that holds the table strSql
                    // reads, since the builder reads that table's schema there.
                    SqlDataAdapter sqlDAupdate = new SqlDataAdapter(strSql, connection);
                    SqlCommandBuilder cb = new SqlCommandBuilder(sqlDAupdate);
                    sqlDAupdate.Update(changedDT);
                    changedDT.AcceptChanges();
                    return changedDT;
                }
                catch (Exception ex)
                {
                    connection.Close();
                    throw ex;
                }
                finally
                {
                    connection.Close();
                }
            }
        }


        /// <summary>
        /// 测试数据库能否连通
        /// </summary>
        /// <param name="strDBConn"></param>
        /// <returns></returns>
        public bool TestDBConnect(string strDBConn)
        {
            if (string.IsNullOrEmpty(strDBConn))
            {
                strDBConn = strConn;
            }
            // Stays false only if Open returns without the connection reaching the Open state.
            bool isTestOpen = false;
            using (SqlConnection connection = new SqlConnection(strDBConn))
            {
                try
                {
                    // Open throws on an unreachable server or bad credentials, and that exception
                    // propagates instead of a false result.
                    connection.Open();
                    //判断是否打开
                    isTestOpen = connection.State == ConnectionState.Open;
                }
                catch (Exception ex)
                {
                    connection.Close();
                    throw ex;
                }
                finally
                {
                    connection.Close();
                }
            }
            return isTestOpen;
        }
        #endregion
        #region 私有方法

        private void BuildCommand(IList<QueryParamInfo> paramList, SqlCommand cmd)
        {
            // Each entry adds one parameter, and ParamName must match a placeholder in sql; for
            // example, "@id" for WHERE id = @id.
            foreach (QueryParamInfo param in paramList)
            {
                // The value is passed first and SqlClient infers a type from it; the switch then
                // overrides that inferred SqlDbType for the listed field types.
                SqlParameter sqlPam = new SqlParameter(param.ParamName, param.FieldValue);
                switch (param.FieldType)
                {
                    case FieldDataType.Datetime:
                        sqlPam.SqlDbType = SqlDbType.DateTime;
                        break;
                    case FieldDataType.Decimal:
                        sqlPam.SqlDbType = SqlDbType.Decimal;
                        break;
                    case FieldDataType.Int:
                        sqlPam.SqlDbType = SqlDbType.Int;
                        break;
                    case FieldDataType.Nvarchar:
                        sqlPam.SqlDbType = SqlDbType.NVarChar;
                        break;
                    case FieldDataType.Uniqueidentifier:
                        sqlPam.SqlDbType = SqlDbType.UniqueIdentifier;
                        break;
                    case FieldDataType.Image:
                        sqlPam.SqlDbType = SqlDbType.Image;
                        break;
                    case FieldDataType.Ntext:
                        sqlPam.SqlDbType = SqlDbType.NText;
                        break;

                }
                // Field types without a case keep the type inferred from FieldValue; for example,
                // a string value becomes NVarChar and an int becomes Int.
                cmd.Parameters.Add(sqlPam);

            }
        }
        #endregion
    }
}
