using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 动态检索的基类:保存数据库类型和连接串(本库时为空,使用系统连接;外部数据源时由DataSourceInfo生成)
    /// </summary>
    public abstract class BaseMakeQuery : IMakeQuery
    {
        protected DataBaseType _dbtype;
        protected string _strconn;
        protected DataSourceInfo _datasource;

        public BaseMakeQuery()
        {
        }

        public BaseMakeQuery(string strConn)
        {
            _strconn = strConn;
        }

        public BaseMakeQuery(TableMapInfo tableMap)
        {
            if (tableMap.IdType != 0 && tableMap.IdType != 1) //外部数据源
            {
                _datasource = DataSourceDao.Instance.Get(tableMap.Oid);
                _strconn = GetDataBaseConn(_datasource, 0);
            }
        }

        public BaseMakeQuery(DataSourceInfo ds)
        {
            _datasource = ds;
            _strconn = GetDataBaseConn(ds, 0);
        }

        /// <summary>
        /// 由数据源生成连接串;connType为1时连接master库(用于列出数据库)
        /// </summary>
        protected string GetDataBaseConn(DataSourceInfo ds, int connType)
        {
            if (ds == null)
            {
                return null;
            }
            string conn = "Data Source=" + ds.Server + (ds.Port > 0 ? "," + ds.Port : "")
                + ";Initial Catalog=" + (connType == 1 ? "master" : ds.Db) + ";";
            if (ds.IsWin == 1)
            {
                return conn + "Integrated Security=True";
            }
            return conn + "User ID=" + ds.Loginid + ";Password=" + ds.LoginPwd;
        }

        public virtual bool TestDBConnect()
        {
            return DataAccess.DataAccess.TestDBConnect(_strconn, _dbtype);
        }

        public abstract string MakeCondition(OpSignType operSign, string value1, string value2, string tableName, string sFieldName, string dataType);
        public abstract string MakeCondition(string fieldName, OpSignType operSign, string value1, string value2, string tableName, string sFieldName);
        public abstract string MakeCondition(OpSignType operSign, string value1, string value2, ref IList<QueryParamInfo> queryParam, Guid fieldId);
        public abstract DataTable GetSqlQueryData(string strSql, IList<QueryParamInfo> paramList);
        public abstract string GetSaveUserFunSql(Guid funId);
        public abstract DataTable GetSqlQueryData(string strSql);
        public abstract string GetSelectSqlByTableMap(TableMapInfo tableMap, out ArrayList alPK);
        public abstract void SaveTableData(DataTable dt, string strSql);
        public abstract IList<object> GetDataServer();
        public abstract IList<object> GetServerDB(string strServer, string strUser, string strPass);
        public abstract IList<ExternalTableInfo> GetServerObject(string strServer, string strDB, string strUser, string strPass, string strObjectType, DataSourceInfo ds);
        public abstract IList<ExternalFieldInfo> GetTableField(ExternalTableInfo et);
    }
}
