using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 业务包表服务，主要包括表和视图的单表和级联查询
    /// </summary>
    [ServiceContractAttribute]
    public interface IBaseTableMap
    {
        /// <summary>
        /// 根据表编号，查询视图的级联信息（包括表信息，表字段信息，视图连接信息和视图条件信息）
        /// </summary>
        /// <param name="id">表编号</param>
        /// <returns>返回视图信息和视图相关信息</returns>
        [OperationContract(Name = "GetTableMap")]
        TableMapInfo getInstance(object id);

        /// <summary>
        /// 保存或修改视图信息
        /// </summary>
        /// <param name="tableMap">视图信息</param>
        /// <param name="fieldMapList">视图表字段信息集合</param>
        /// <param name="viewJoinList">视图连接信息集合</param>
        /// <param name="viewOnList">视图条件信息集合</param>
        /// <returns>数据处理失败或成功</returns>
        [OperationContract(Name = "SaveView")]
        bool Save(TableMapInfo tableMap, IList<FieldMapInfo> fieldMapList, IList<ViewJoinInfo> viewJoinList, IList<ViewOnInfo> viewOnList, IList<ViewColInfo> viewColList);

        /// <summary>
        /// 根据视图编号删除相应视图信息
        /// </summary>
        /// <param name="viewId">视图编号</param>
        /// <returns>处理成功或失败</returns>
        [OperationContract(Name = "DeleteView")]
        bool Delete(Guid viewId);

        /// <summary>
        /// 根据表单编号查询相应的表或视图列表
        /// </summary>
        /// <param name="formId">表单编号</param>
        /// <returns>返回相应的表或视图列表</returns>
        [OperationContract]
        IList<TableMapInfo> GetFormTable(Guid formId);

        /// <summary>
        /// 根据表单编号查询相应的视图列表
        /// </summary>
        /// <param name="formId">表单编号</param>
        /// <returns>返回相应的视图列表</returns>
        [OperationContract]
        IList<TableMapInfo> GetFormView(Guid formId);

        /// <summary>
        /// 根据业务包编号查询相应的视图列表
        /// </summary>
        /// <param name="bpid">业务包编号</param>
        /// <returns>返回相应的视图列表</returns>
        [OperationContract]
        IList<TableMapInfo> GetBusinessPackageView(Guid bpid);

        /// <summary>
        /// 根据视图编号查询视图连接信息集合
        /// </summary>
        /// <param name="viewId">视图编号</param>
        /// <returns>返回视图连接信息集合</returns>
        [OperationContract]
        IList<ViewJoinInfo> GetViewJoinList(Guid viewId);

        /// <summary>
        /// Keyed by view number, the same as GetViewJoinList. The column list is saved together
        /// with the joins and conditions through SaveView.
        /// </summary>
        [OperationContract]
        IList<ViewColInfo> GetViewColList(Guid viewId);

        /// <summary>
        /// 根据视图编号查询视图条件信息集合
        /// </summary>
        /// <param name="vjId">视图连接编号</param>
        /// <returns>返回视图条件信息集合</returns>
        [OperationContract]
        IList<ViewOnInfo> GetViewOnList(Guid vjId);

        /// <summary>
        /// 根据表单编号查询相应的主表信息
        /// </summary>
        /// <param name="formId">表单编号</param>
        /// <returns>返回主表信息</returns>
        [OperationContract]
        TableMapInfo GetBillMain(Guid formId);

        /// <summary>
        /// 根据表单编号查询相应的子表信息
        /// </summary>
        /// <param name="formId">表单编号</param>
        /// <returns>返回子表信息集合</returns>
        [OperationContract]
        IList<TableMapInfo> GetBillDetail(Guid formId);

        /// <summary>
        /// 判断表名称是否有重名
        /// </summary>
        /// <param name="trueName">表名称</param>
        /// <returns>返回表名称是否有重名</returns>
        [OperationContract]
        bool ExistTableName(string trueName);
    }
}
