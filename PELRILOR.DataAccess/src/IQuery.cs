/*
 * Declares the data operations a database backend provides: plain and parameterised queries,
 * row-count and scalar execution, stored procedures, paged reads, writing a changed DataTable
 * back, and testing a connection string. The overloads that end in strDBConn name the database
 * connection the call should use.
 */
using System.Collections.Generic;
using System.Data;
using PELRILOR.Model;

namespace PELRILOR.DataAccess
{
    internal interface IQuery
    {
        DataTable Query(string sql);
        DataSet Queries(string sql);
        DataTable UpdateDt(DataTable changedDT, string strSql);
        DataTable ExecuteQuery(string sql);
        DataTable ExecuteQueryByParam(string sql, IList<QueryParamInfo> paramList);
        int ExecuteSql(string sqlValue);
        object GetSingle(string sqlValue);
        DataTable RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName);
        DataTable GetListByPage(int pageSize, int pageIndex, string strWhere, string tableName, string fieldName, string orderFldName, short isRECount);
        DataTable ExecuteQuery(string sql, string strDBConn);
        DataTable ExecuteQuery(string sql, IList<QueryParamInfo> paramList, string strDBConn);
        DataTable UpdateDt(DataTable changedDT, string strSql, string strDBConn);
        bool TestDBConnect(string strDBConn);
    }
}
