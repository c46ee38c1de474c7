/*
 * Declares the WCF contract for external data sources: checking names, saving and deleting
 * sources, testing connections, and browsing servers, databases, tables and fields. It also saves
 * the external tables and fields chosen while browsing. The browsing calls chain by their types: a
 * DataSourceInfo carrying server and login details feeds TestDBConnect, GetServerDataBase and
 * GetDataBaseTable. Each ExternalTableInfo returned from those calls then feeds GetTableField, and
 * the chosen items go back through SaveExternalTable and SaveExternalField.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    [ServiceContract]
    public interface IBaseDataSource
    {
        /// <summary>
        /// 判断数据源名称是否存在
        /// </summary>
        /// <param name="dsName">数据源名</param>
        /// <param name="dsId">数据源Id</param>
        [OperationContract]
        bool ExistDSName(string dsName, Guid dsId);
        /// <summary>
        /// 删除数据源操作
        /// </summary>
        /// <param name="dsid">数据源Id值</param>
        [OperationContract(Name = "DeleteDataSource")]
        void Delete(Guid dsid);
        /// <summary>
        /// 保存数据源操作
        /// </summary>
        /// <param name="item">数据源对象</param>
        [OperationContract]
        void SaveDataSource(DataSourceInfo item);
        /// <summary>
        /// 根据数据源返回所有视图集合
        /// </summary>
        /// <param name="dsId">数据源Id</param>
        [OperationContract]
        IList<TableMapInfo> GetListViewByDs(Guid dsId);
        /// <summary>
        /// 根据数据源返回所有数据表集合
        /// </summary>
        /// <param name="dsId"></param>
        [OperationContract]
        IList<TableMapInfo> GetListTableByDs(Guid dsId);
        /// <summary>
        /// Returns every DataSourceInfo and is exposed to clients under the operation name
        /// GetAllDataSource.
        /// </summary>
        [OperationContract(Name = "GetAllDataSource")]
        IList<DataSourceInfo> GetAll();
        /// <summary>
        /// 测试数据库连接
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        [OperationContract]
        bool TestDBConnect(DataSourceInfo ds);
        /// <summary>
        /// 获取本地服务器
        /// </summary>
        [OperationContract]
        IList<Object> GetServerComputer();
        /// <summary>
        /// 根据服务器名与身份验证信息获取包含的数据库
        /// </summary>
        /// <param name="ds"></param>
        [OperationContract]
        IList<Object> GetServerDataBase(DataSourceInfo ds);
        /// <summary>
        /// 获取数据库中的表
        /// </summary>
        /// <param name="ds"></param>
        [OperationContract]
        IList<ExternalTableInfo> GetDataBaseTable(DataSourceInfo ds);
        /// <summary>
        /// 返回数据表中的字段
        /// </summary>
        /// <param name="et"></param>
        [OperationContract]
        IList<ExternalFieldInfo> GetTableField(ExternalTableInfo et);
        /// <summary>
        /// 保存查询字段
        /// </summary>
        /// <param name="ef"></param>
        [OperationContract]
        void SaveExternalField(ExternalFieldInfo ef);
        /// <summary>
        /// 保存视图
        /// </summary>
        /// <param name="et"></param>
        [OperationContract]
        void SaveExternalTable(ExternalTableInfo et);
    }

}
