/*
 * Manages stored data-source definitions and, through MakeQuery, browses the servers, databases,
 * tables and columns those sources point at. Save chooses between insert and update by looking up
 * the item's Id. An update copies the edited fields onto the loaded record and then writes that
 * record. The browsing methods pick a MakeQuery implementation from a database type or a
 * DataSourceInfo and pass the call on unchanged.
 */
using System;
using System.Collections;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Type;
using NHibernate.Criterion;
using System.Collections.Generic;
using System.Data;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary> 
    /// DataSourceDao 
    /// </summary> 
    public class DataSourceDao : DataAccess<DataSourceInfo>
    {
        public static readonly DataSourceDao Instance = new DataSourceDao();
        private DataSourceDao()
        {
        }
        /// <summary>
        /// 保存 
        /// </summary>		
        public override void Save(DataSourceInfo item)
        {
            // Looks the item up by its Id first. A missing record means the item is new, and it is
            // added as it is.
            DataSourceInfo oldItem = Get(item.Id);
            if (oldItem == null)
            {
                AddItem(item);
            }
            else
            {
                // Copies the edits onto the loaded object and updates that object rather than
                // item. Properties that UpdateChange does not copy, such as the Id, keep their
                // stored values.
                oldItem = this.UpdateChange(oldItem, item);
                this.Update(oldItem);
            }

        }

        /// <summary>
        /// 删除数据源
        /// </summary>
        /// <param name="dsId"></param>
        public void Delete(Guid dsId)
        {
            // Deletes by matching the Id property against dsId.
            this.DeleteGetObject("Id", dsId);
        }

        /// <summary>
        /// 更改修改，用于编辑界面数据修改到原始对象
        /// </summary>
        /// <param name="sourceItem"></param>
        /// <param name="changeItem"></param>
        /// <returns></returns>
        public DataSourceInfo UpdateChange(DataSourceInfo sourceItem, DataSourceInfo changeItem)
        {
            // Copies nine connection and state fields from the edited copy, including the login
            // password.
            sourceItem.DsName = changeItem.DsName;
            sourceItem.Server = changeItem.Server;
            sourceItem.DbType = changeItem.DbType;
            sourceItem.Loginid = changeItem.Loginid;
            sourceItem.LoginPwd = changeItem.LoginPwd;

            sourceItem.Port = changeItem.Port;
            sourceItem.Db = changeItem.Db;
            sourceItem.IsWin = changeItem.IsWin;
            sourceItem.State = changeItem.State;

            return sourceItem;
        }


        /// <summary>
        /// 数据源名称是否已存在
        /// </summary>
        /// <param name="dsName">数据源名称</param>
        /// <param name="dsId">数据源Id</param>
        /// <returns>是否存在</returns>
        public bool ExistDSName(String dsName, Guid dsId)
        {
            IList<ICriterion> expressionList = new List<ICriterion>();
            // Excludes the record being edited, so saving a source under its own current name is
            // not reported as a duplicate.
            expressionList.Add(Expression.Sql("Id <>'" + dsId + "'"));
            expressionList.Add(Expression.Eq("DsName", dsName));
            IList<DataSourceInfo> dsList = this.GetListByCustom(expressionList, null);
            // True when any other source already uses exactly this name.
            return dsList.Count != 0;
        }

        /// <summary>
        /// 查询数据源
        /// </summary>
        /// <param name="dbType"></param>
        /// <returns></returns>
        public IList<object> GetDataServer(DataBaseType dbType)
        {
            return MakeQuery.CreateMakeQuery(dbType).GetDataServer();
        }

        /// <summary>
        /// 获取数据库 
        /// </summary>
        /// <param name="strServer">服务器</param>
        /// <param name="strUser">用户名</param>
        /// <param name="strPass">密码</param>
        /// <param name="ds">数据源</param>
        /// <returns></returns>
        public IList<object> GetServerDB(string strServer, string strUser, string strPass, DataSourceInfo ds)
        {
            return MakeQuery.CreateMakeQuery(ds).GetServerDB(strServer, strUser, strPass);
        }

        /// <summary>
        /// 获取数据库表 
        /// </summary>
        /// <param name="strServer">服务器</param>
        /// <param name="strDB">数据库</param>
        /// <param name="strUser">用户名</param>
        /// <param name="strPass">密码</param>
        /// <param name="strObjectType">表类型</param>
        /// <param name="ds">数据源</param>
        /// <returns></returns>
        public IList<ExternalTableInfo> GetServerObject(string strServer, string strDB, string strUser, string strPass, string strObjectType, DataSourceInfo ds)
        {

            return MakeQuery.CreateMakeQuery(ds).GetServerObject(strServer, strDB, strUser, strPass, strObjectType, ds);
        }

        /// <summary>
        /// 获取数据库表字段
        /// </summary>
        /// <param name="et"></param>
        /// <returns></returns>
        public IList<ExternalFieldInfo> GetTableField(ExternalTableInfo et)
        {
            // Finds the data source from the table's Dsid, so et must carry the id of a stored
            // source.
            return MakeQuery.CreateMakeQuery(Instance.Get(et.Dsid)).GetTableField(et);
        }
    }
}
