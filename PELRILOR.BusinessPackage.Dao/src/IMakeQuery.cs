/*
 * Declares the query-building and database-access contract of the Dao layer. It covers turning an
 * operator sign and one or two values into condition text, and running SQL, with or without a
 * parameter list, into a DataTable. It also covers producing SQL for saving user function rights
 * and for reading a mapped table, testing the connection, saving a DataTable, and listing the
 * servers, databases, objects and fields of external sources.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    ///  用于创建查询条件
    /// </summary>
    public interface IMakeQuery
    {


        /// <summary>
        /// The two overloads differ in taking a field name first; both take up to two values and
        /// return the condition as a string.
        /// </summary>
        string MakeCondition(OpSignType operSign, string value1, string value2,
            string tableName, string sFieldName, string dataType);
        string MakeCondition(string fieldName, OpSignType operSign, string value1, string value2
       , string tableName, string sFieldName);

        #region Sql参数方式查询字段条件
        /// <summary>
        /// The parameter list is passed by ref, so the caller's variable may refer to a different
        /// list afterwards; QueryParamInfo lists are also what GetSqlQueryData takes alongside the
        /// SQL.
        /// </summary>
        string MakeCondition(OpSignType operSign, string value1, string value2,
            ref IList<QueryParamInfo> queryParam, Guid fieldId);

        /// <summary>
        /// 获取查询IList
        /// </summary>
        DataTable GetSqlQueryData(string strSql, IList<QueryParamInfo> paramList);

        /// <summary>
        /// 获取保存权限的SQL
        /// </summary>
        string GetSaveUserFunSql(Guid funId);

        /// <summary>
        /// 获取查询IList
        /// </summary>
        DataTable GetSqlQueryData(string strSql);

        /// <summary>
        /// 通过原始数据表映射获取调用存储过程的SQL语句
        /// </summary>
        string GetSelectSqlByTableMap(TableMapInfo tableMap,out System.Collections.ArrayList alPK);

        /// <summary>
        /// 连接数据库
        /// </summary>
        /// <returns>true:成功</returns>
        bool TestDBConnect();

        void SaveTableData(DataTable dt,string strSql);

        /// <summary>
        /// 获取数据库服务器
        /// </summary>
        /// <returns>每一列代表单一服务器</returns>
        IList<object> GetDataServer();

        /// <summary>
        /// 获取数据库列表
        /// </summary>
        IList<object> GetServerDB(string strServer, string strUser, string strPass);

        /// <summary>
        /// 得到服务器下指定对象列表
        /// 通过转换IList
        /// object[] 0:Name,1:TABLE_TYPE
        /// </summary>
        IList<ExternalTableInfo> GetServerObject
            (string strServer, string strDB, string strUser, string strPass, string strObjectType, DataSourceInfo ds);

     
        /// <summary>
        /// 得到对象内字段列表
        /// 通过转换IList
        /// [0]-name, [1]-primary,[2]-type,[3]-length,[4]-precision,[5]-desp
        /// </summary>    
        IList<ExternalFieldInfo> GetTableField(ExternalTableInfo et);

        #endregion
    }
}
