using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;
namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 业务包表字段服务，主要包括表字段查询和维护
    /// </summary>
    [ServiceContractAttribute]
    public interface IBaseFieldMap
    {
        /// <summary>
        /// 根据表字段编号，查询表字段信息
        /// </summary>
        /// <param name="id">表字段编号</param>
        /// <returns>表字段信息</returns>
        [OperationContract(Name = "GetFieldMap")]
        FieldMapInfo getInstance(object id);

        /// <summary>
        /// 设定表字段是否存在数据
        /// </summary>
        /// <param name="fieldId">表字段编号</param>
        /// <param name="tableId">表编号</param>
        /// <returns>返回是否存在数据的状态</returns>
        [OperationContract]
        bool DelFieldCheck(Guid fieldId, Guid tableId);

        /// <summary>
        /// 判断同表下是否存在重名的字段名称
        /// </summary>
        /// <param name="tableId">表编号</param>
        /// <param name="fieldId">表字段编号</param>
        /// <param name="name">字段名称</param>
        /// <returns>返回是否存在重复名称的状态</returns>
        [OperationContract]
        bool ExistFieldName(Guid tableId, Guid fieldId, string name);

        /// <summary>
        /// 根据编号删除表字段信息
        /// </summary>
        /// <param name="fieldId">表字段编号</param>
        [OperationContract(Name = "DeleteFieldMap")]
        void Delete(Guid fieldId);

        /// <summary>
        /// 根据表字段编号查询表字段信息和对应的计算公式信息
        /// </summary>
        /// <param name="tableId">表编号</param>
        /// <returns>表字段信息集合</returns>
        [OperationContract]
        IList<FieldMapInfo> GetListWithCalculate(Guid tableId);

        /// <summary>
        /// 根据表编号查询表字段信息
        /// </summary>
        /// <param name="tableId">表编号</param>
        /// <returns>表字段集合</returns>
        [OperationContract]
        IList<FieldMapInfo> GetListByTableId(Guid tableId);

        /// <summary>
        /// 查询表中自动计算的表字段信息
        /// </summary>
        /// <param name="tableId">表编号</param>
        /// <returns>表字段集合</returns>
        [OperationContract]
        IList<FieldMapInfo> GetCalculateListByTableId(Guid tableId);

        /// <summary>
        /// Same input as GetListByTableId, but exposed as a separate operation so callers can ask
        /// for a different set of fields from the same table.
        /// </summary>
        [OperationContract]
        IList<FieldMapInfo> GetListByTableId2(Guid tableId);

        /// <summary>
        /// Another table-field query keyed only by table number; its result set is distinct from
        /// GetListByTableId and GetListByTableId2.
        /// </summary>
        [OperationContract]
        IList<FieldMapInfo> GetListByTableId3(Guid tableId);

        /// <summary>
        /// Kept as its own operation name, so renaming or merging it with the other numbered
        /// variants would break the WCF contract for existing clients.
        /// </summary>
        [OperationContract]
        IList<FieldMapInfo> GetListByTableId23(Guid tableId);

        /// <summary>
        /// 根据表单单元格类型，返回相应的数据类型
        /// </summary>
        /// <param name="cellType">表单单元格类型</param>
        /// <returns>返回编辑单元格的数据类型</returns>
        [OperationContract]
        string GetCellDataType(string cellType);


        /// <summary>
        /// Takes no arguments, so the returned string does not depend on any one table or field.
        /// </summary>
        [OperationContract]
        string GetFieldLength();
    }
}
