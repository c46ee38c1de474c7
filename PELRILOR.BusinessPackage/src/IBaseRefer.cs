using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 参照服务接口
    /// </summary>
    [ServiceContractAttribute]
    public interface IBaseRefer
    {
        /// <summary>
        /// 判断是否是重复的编号或重名的名称
        /// </summary>
        /// <param name="referName">参照名称</param>
        /// <param name="referId">参照编号</param>
        /// <returns>返回是否是重复的编号或重名的名称的状态</returns>
        [OperationContract]
        bool ExistReferName(string referName, Guid referId);

        /// <summary>
        /// 根据参照选项类型和参照选项编号查询参照显示的方式
        /// </summary>
        /// <param name="ReferSourceid">参照选项编号</param>
        /// <param name="ReferSource">参照选项类型</param>
        /// <returns>返回参照显示的方式</returns>
        [OperationContract]
        int GetReferShowType(Guid ReferSourceid, Int16 ReferSource);

        /// <summary>
        /// 查询参照选项的名称或标题
        /// </summary>
        /// <param name="ReferSourceid">参照选项编号</param>
        /// <param name="ReferSource">参照选项类型</param>
        /// <returns>返回参照选项的名称或标题</returns>
        [OperationContract]
        string GetReferSourceName(Guid ReferSourceid, Int16 ReferSource);

        /// <summary>
        /// 根据参照选项查询参照的列字段信息
        /// </summary>
        /// <param name="ReferSourceid">参照选项编号</param>
        /// <param name="ReferSource">参照选项类型</param>
        /// <returns>返回参照的列字段信息集合</returns>
        [OperationContract]
        IList<FieldMapInfo> GetReferFieldList(Guid ReferSourceid, Int16 ReferSource);

        /// <summary>
        /// 根据参照编号查询参照表信息编号
        /// </summary>
        /// <param name="referId">参照编号</param>
        /// <returns>返回相应的参照表信息集合</returns>
        [OperationContract]
        IList<ReferTableInfo> GetListReferTableByReferId(Guid referId);

        /// <summary>
        /// 根据参照编号查询参照过滤信息
        /// </summary>
        /// <param name="referId">参照编号</param>
        /// <returns>返回相应的参照过滤信息集合</returns>
        [OperationContract]
        IList<ReferFilterInfo> GetListReferFilterByReferId(Guid referId);

        /// <summary>
        /// 根据参照编号查询参照排序信息
        /// </summary>
        /// <param name="referId">参照编号</param>
        /// <returns>返回参照排序信息集合</returns>
        [OperationContract]
        IList<ReferSortInfo> GetListReferSortByReferId(Guid referId);

        /// <summary>
        /// 保存参照信息（包括参照，参照表信息，参照过滤条件信息，参照排序信息和参照树节点信息）
        /// </summary>
        /// <param name="refer">参照信息</param>
        /// <param name="referTableList">参照表信息集合</param>
        /// <param name="referFilterList">参照过滤条件信息集合</param>
        /// <param name="referSortList">参照排序信息集合</param>
        /// <param name="referTreeList">参照树节点信息集合</param>
        [OperationContract(Name = "SaveCustomRefer")]
        void Save(ReferInfo refer, IList<ReferTableInfo> referTableList, IList<ReferDataSchemaInfo> referDataSchemaList, IList<ReferFilterInfo> referFilterList, IList<ReferSortInfo> referSortList, IList<ReferTreeInfo> referTreeList);

        /// <summary>
        /// Same as SaveCustomRefer without the tree-node list. WCF cannot tell overloads apart, so
        /// each Save needs its own Name. Changing a Name breaks clients that bind to it.
        /// </summary>
        [OperationContract(Name = "SaveBusinessRefer")]
        void Save(ReferInfo refer, IList<ReferTableInfo> referTableList, IList<ReferDataSchemaInfo> referDataSchemaList, IList<ReferFilterInfo> referFilterList, IList<ReferSortInfo> referSortList);

        /// <summary>
        /// 保存参照信息（包括参照和参照数据来源信息）
        /// </summary>
        /// <param name="item">参照信息</param>
        /// <param name="referValueSetList">参照数据来源信息集合</param>
        [OperationContract(Name = "SaveRefer")]
        void Save(ReferInfo item, IList<ReferValueSetInfo> referValueSetList);

        /// <summary>
        /// 根据参照编号删除参照信息
        /// </summary>
        /// <param name="referId">参照编号</param>
        [OperationContract(Name = "DeleteRefer")]
        void Delete(Guid referId);

        /// <summary>
        /// 根据业务包编号查询参照信息
        /// </summary>
        /// <param name="businessPackageId">业务包编号</param>
        /// <returns>返回参照信息集合</returns>
        [OperationContract]
        IList<ReferInfo> GetListReferByBusinessPackage(Guid businessPackageId);

        /// <summary>
        /// 根据参照数据来源编号查询参照信息
        /// </summary>
        /// <param name="dataSourceId">参照数据来源编号</param>
        /// <returns>返回参照信息集合</returns>
        [OperationContract]
        IList<ReferInfo> GetListByDataSource(Guid dataSourceId);

        /// <summary>
        /// 根据参照编号查询参照选项信息
        /// </summary>
        /// <param name="referId">参照编号</param>
        /// <returns>返回参照选项信息集合</returns>
        [OperationContract]
        IList<ReferValueSetInfo> GetListReferValueSet(Guid referId);
    }
}
