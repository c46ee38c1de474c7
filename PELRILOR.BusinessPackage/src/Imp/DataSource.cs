/*
 * Business-layer service for data source records that forwards most work to the shared
 * DataSourceDao singleton and to the table-map, field-map, external-table and external-field DAOs.
 * Its only per-instance state is the current data source, which getInstance or the
 * CurrentInstanceInfo setter replaces. Save inserts or updates depending on whether a record with
 * the item's Id already exists. Delete clears child rows before their parents and wraps any
 * failure in a WarningException. GetDataBaseTable merges the saved external tables with the ones
 * read live from the database server and marks which saved tables still exist there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Model;
using PELRILOR.Common;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.Common.Exceptions;
using log4net;
using System.EnterpriseServices;

namespace PELRILOR.BusinessPackage.Imp
{
    [Transaction(TransactionOption.Required)]
    public class DataSource : MarshalByRefObject, IDataSource
    {
        /// <summary>
        /// Static fields, so every DataSource instance shares the same logger and DAO.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(DataSource));
        private static DataSourceDao Dal = DataSourceDao.Instance;

        #region 实例数据集.

        /// <summary>
        /// 根据属性值得到实例的集合.
        /// </summary>
        /// <param name="propertyName">实例的属性名称.</param>
        /// <param name="propertyValue">实例的属性值.</param>
        /// <returns>符合条件的实例列表.</returns>
        public IList<DataSourceInfo> GetList(string propertyName, object propertyValue)
        {
            // Builds no filter of its own; the property name and value go to the DAO unchanged.
            return Dal.GetListByPropertyValue(propertyName, propertyValue);
        }

        /// <summary>
        /// 根据属性值得到符合条件的实例.
        /// </summary>
        /// <param name="propertyName">实例的属性名称.</param>
        /// <param name="propertyValue">实例的属性值.</param>
        /// <returns>符合属性值的数据源.</returns>
        public DataSourceInfo GetInfo(string propertyName, object propertyValue)
        {
            return Dal.Get(propertyName, propertyValue);
        }
        #endregion

        #region ISingleCommand<DataSourceInfo> 成员

        /// <summary>
        /// Backing field for CurrentInstanceInfo; only getInstance and the setter write it, and no
        /// other method here reads it.
        /// </summary>
        private DataSourceInfo _DataSource;

        /// <summary>
        /// 当前数据源.
        /// </summary>
        public DataSourceInfo CurrentInstanceInfo
        {
            get
            {
                return _DataSource;
            }
            set
            {
                _DataSource = value;
            }
        }

        /// <summary>
        /// 根据ID取当前数据源.
        /// </summary>
        /// <param name="Id">数据源ID.</param>
        /// <returns>数据源.</returns>
        public DataSourceInfo getInstance(object Id)
        {
            // Each call replaces the current data source with whatever the lookup by Id returns.
            _DataSource = Dal.Get(Id);
            return _DataSource;
        }

        public void Add(DataSourceInfo item)
        {
            // Inserts without checking for an existing record; use Save when the item may already
            // be stored.
            Dal.AddItem(item);
        }

        /// <summary>
        /// 保存数据源、如果不存在用增加否则用更新.
        /// </summary>
        /// <param name="item">数据源.</param>
        public void Save(DataSourceInfo item)
        {
            // The lookup by Id picks the branch: an item whose Id matches a stored record is
            // updated, and any other item is added.
            DataSourceInfo mi = Dal.Get(item.Id);
            if (mi == null)
            {
                Dal.AddItem(item);
            }
            else
            {
                Dal.Update(item);
            }
        }

        public void Remove(DataSourceInfo item)
        {
            // Deletes only this record; use Delete(Guid) to also remove its mapped tables, fields
            // and external tables.
            Dal.Delete(item);
        }
        #endregion

        #region ISingleEdit<DataSourceInfo> 成员
        public void Add(IEnumerable<DataSourceInfo> items)
        {
            // The whole collection goes to the DAO in one call, unlike Save, which works item by
            // item.
            Dal.AddItem(items);
        }

        /// <summary>
        /// 保存数据源列表.
        /// </summary>
        /// <param name="items">数据源列表.</param>
        public void Save(IEnumerable<DataSourceInfo> items)
        {
            // Each item gets its own lookup and then an insert or update, so a list of n items
            // costs n lookups.
            foreach (DataSourceInfo item in items)
            {
                Save(item);
            }
        }

        public void Remove(IEnumerable<DataSourceInfo> items)
        {
            Dal.Delete(items);
        }
        #endregion

        #region ISingleQuery<DataSourceInfo> 成员

        /// <summary>
        /// 得到所有数据源.
        /// </summary>
        /// <returns>数据源列表.</returns>
        public IList<DataSourceInfo> GetAll()
        {
            return Dal.GetAll();
        }
        #endregion

        /// <summary>
        /// 删除数据源.
        /// </summary>
        /// <param name="dsid">数据源ID.</param>
        public void Delete(Guid dsid)
        {
            try
            {
                // Field rows are deleted before their tables, and tables before the data source,
                // so no child row is left pointing at a removed parent.
                IList<TableMapInfo> tablelist = TableMapDao.Instance.GetListTableByDs(dsid);
                foreach (TableMapInfo item in tablelist)
                {
                    FieldMapDao.Instance.DeleteGetObject("Tableid", item.Id);
                }
                IList<ExternalTableInfo> etlist = ExternalTableDao.Instance.GetListByDs(dsid);
                foreach (ExternalTableInfo item in etlist)
                {
                    ExternalFieldDao.Instance.DeleteGetObject("Tableid", item.Id);
                }
                // Removes the table-map rows whose Oid equals the data source ID and whose IdType
                // is 2.
                TableMapDao.Instance.DeleteGetObjects("Oid", dsid, "IdType", (short)2);
                ExternalTableDao.Instance.DeleteGetObject("Dsid", dsid);
                DataSourceDao.Instance.DeleteGetObject("Id", dsid);
            }
            catch(Exception ex)
            {
                // Any exception from the cascade is rethrown as a WarningException with the
                // message "删除失败！" ("delete failed"), keeping the original as the inner exception.
                throw new WarningException("删除失败！", ex);
            }
        }
        #region IDataSource Members
        /// <summary>
        /// 保存数据源
        /// </summary>
        /// <param name="item">数据源</param>
        public void SaveDataSource(DataSourceInfo item)
        {
            // Goes through Save, so this call also inserts or updates.
            this.Save(item);
        }
        #endregion

        #region IDoubleSave<DataSourceInfo> Members
		
		public void Update(DataSourceInfo item)
		{
			// Updates without checking that the record exists.
			Dal.Update(item);
		}

		public void Update(IEnumerable<DataSourceInfo> items)
		{
			Dal.Update(items);
		}
		#endregion

        #region IBaseDataSource Members

        /// <summary>
        /// 得到视图列表
        /// </summary>
        /// <param name="dsId">dsId</param>
        /// <returns>IList</returns>
        public IList<TableMapInfo> GetListViewByDs(Guid dsId)
        {
            // Views and tables for the same data source come from separate DAO queries.
            return TableMapDao.Instance.GetListViewByDs(dsId);
        }

        /// <summary>
        /// 得到表列表
        /// </summary>
        /// <param name="dsId">dsId</param>
        /// <returns>IList</returns>
        public IList<TableMapInfo> GetListTableByDs(Guid dsId)
        {
            return TableMapDao.Instance.GetListTableByDs(dsId);
        }

        /// <summary>
        /// 判断数据源名称是否存在
        /// </summary>
        /// <param name="dsName">数据源名称</param>
        /// <param name="dsId">排除ID</param>
        /// <returns>bool</returns>
        public bool ExistDSName(string dsName, Guid dsId)
        {
            // dsId is the record excluded from the check, so a data source being edited does not
            // clash with its own name.
            return DataSourceDao.Instance.ExistDSName(dsName, dsId);
        }

        /// <summary>
        /// 检测数据源连接
        /// </summary>
        /// <param name="ds">数据源</param>
        /// <returns>是否可连通</returns>
        public bool TestDBConnect(DataSourceInfo ds)
        {
            // Builds a query helper from the data source's settings and asks it whether a
            // connection can be made.
            return MakeQuery.CreateMakeQuery(ds).TestDBConnect();
        }

        /// <summary>
        /// 得到数据库服务器列表
        /// </summary>
        public IList<object> GetServerComputer()
        {
            // Always asks for MSSQL servers; the database type is not taken from any argument.
            return DataSourceDao.Instance.GetDataServer(DataBaseType.MSSQL);
        }

        /// <summary>
        /// 得到数据库服务器上的数据库
        /// </summary>
        public IList<object> GetServerDataBase(DataSourceInfo ds)
        {
            // Passes the server and login credentials taken from the data source, along with the
            // data source itself.
            return DataSourceDao.Instance.GetServerDB(ds.Server, ds.Loginid, ds.LoginPwd, ds);
        }

        /// <summary>
        /// 得到数据库中的表
        /// </summary>
        public IList<ExternalTableInfo> GetDataBaseTable(DataSourceInfo ds)
        {
            // Example: saved tables {A, B} and server tables {B, C}. A gets State 0, B gets State
            // 1, and C is appended with the State the DAO gave it.
            IList<ExternalTableInfo> etlist = ExternalTableDao.Instance.GetListByDs(ds.Id);
            IList<ExternalTableInfo> etnewlist = DataSourceDao.Instance.GetServerObject
                (ds.Server, ds.Db, ds.Loginid, ds.LoginPwd, "Table",ds);
            foreach (ExternalTableInfo et in etlist)
            {
                // Names are compared with ==, so the match is exact and case-sensitive.
                if (FindExternalTable(et.TableName, etnewlist))
                {
                    et.State = 1;
                }
                else
                {
                    et.State = 0;
                }
            }
            foreach (ExternalTableInfo et in etnewlist)
            {
                if (!FindExternalTable(et.TableName, etlist))
                {
                    // Appends to the list returned by the DAO, so only server tables with no saved
                    // counterpart are added.
                    etlist.Add(et);
                }
            }
            // Two orderby clauses become OrderBy followed by OrderBy, which is a stable sort. The
            // final order is therefore IsUse descending, with ties kept in TableName order.
            return (from et in etlist
                orderby et.TableName
                orderby et.IsUse descending
                select et).ToList<ExternalTableInfo>();
        }
        /// <summary>
        /// 表名是否存在
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="etList">列表</param>
        public bool FindExternalTable(string tableName, IList<ExternalTableInfo> etList) { return etList.Any(et => et.TableName == tableName); }
        /// <summary>
        /// 得到表的字段：已保存的字段优先，否则读取数据库中的表字段
        /// </summary>
        public IList<ExternalFieldInfo> GetTableField(ExternalTableInfo et)
        {
            // Saved fields take precedence. The table's columns are read from the database only
            // when none have been saved for this external table.
            IList<ExternalFieldInfo> efList = ExternalFieldDao.Instance.GetListByEt(et.Id);
            return efList.Count > 0 ? efList : DataSourceDao.Instance.GetTableField(et);
        }
        /// <summary>
        /// Delegates to the external-table DAO's Save.
        /// </summary>
        public void SaveExternalTable(ExternalTableInfo et) { ExternalTableDao.Instance.Save(et); }
        /// <summary>
        /// Delegates to the external-field DAO's Save.
        /// </summary>
        public void SaveExternalField(ExternalFieldInfo ef) { ExternalFieldDao.Instance.Save(ef); }
        #endregion
    }
}
