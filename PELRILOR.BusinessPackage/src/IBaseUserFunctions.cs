using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 用户函数服务
    /// </summary>
    [ServiceContractAttribute]
    public interface IBaseUserFunctions
    {
        /// <summary>
        /// 根据参照编号查询参照用户函数的信息
        /// </summary>
        /// <param name="referId">参照编号</param>
        /// <returns>用户函数信息集合</returns>
        [OperationContract]
        IList<UserFunctionsInfo> GetReferUserFunList(Guid referId);

        
        /// <summary>
        /// Looked up by form number, like every list below except GetReferUserFunList, which takes
        /// a refer number instead.
        /// </summary>
        [OperationContract]
        IList<UserFunctionsInfo> GetRightUserFunList(Guid formId);

       
        /// <summary>
        /// A distinct operation over the same form key, so each list variant returns its own subset
        /// of the form's functions.
        /// </summary>
        [OperationContract]
        IList<UserFunctionsInfo> GetRFVUserFunList(Guid formId);

        
        /// <summary>
        /// Paired with GetFillUserFunList; the two split the form's functions by whether they fill.
        /// </summary>
        [OperationContract]
        IList<UserFunctionsInfo> GetNotFillUserFunList(Guid formId);


        /// <summary>
        /// The counterpart of GetNotFillUserFunList for the same form.
        /// </summary>
        [OperationContract]
        IList<UserFunctionsInfo> GetFillUserFunList(Guid formId);
 
        /// <summary>
        /// Another per-form subset of the user functions, returned as its own list; it is not
        /// merged into GetUserFunList.
        /// </summary>
        [OperationContract]
        IList<UserFunctionsInfo> GetQueryUserFunList(Guid formId);


        /// <summary>
        /// 根据表单编号查询需要保存生效的功能服务
        /// </summary>
        /// <param name="formId">表单编号</param>
        /// <returns>返回功能服务信息集合</returns>
        [OperationContract]
        IList<UserFunctionsInfo> GetSaveUserFunList(Guid formId);

        /// <summary>
        /// 根据表单编号查询单据下相应的自动功能服务信息
        /// </summary>
        /// <param name="formId">表单编号</param>
        /// <returns>功能服务信息集合</returns>
        [OperationContract]
        IList<UserFunctionsInfo> GetUserFunList(Guid formId);

        /// <summary>
        /// 根据功能服务编号查询功能服务输入和输出参数信息
        /// </summary>
        /// <param name="funId">功能服务编号</param>
        /// <returns>返回功能服务输入和输出参数信息集合</returns>
        [OperationContract]
        IList<FunParameterInfo> GetFunParamList(Guid funId);

        /// <summary>
        /// 根据功能服务编号查询功能服务过滤条件信息
        /// </summary>
        /// <param name="funId">功能服务编号</param>
        /// <returns>返回功能服务过滤信息集合</returns>
        [OperationContract]
        IList<FunFilterInfo> GetFunFilterList(Guid funId);

        /// <summary>
        /// 根据功能服务编号查询功能服务排序信息
        /// </summary>
        /// <param name="funId">功能服务编号</param>
        /// <returns>返回功能服务排序信息集合</returns>
        [OperationContract]
        IList<FunSortInfo> GetFunSortList(Guid funId);

        /// <summary>
        /// 根据功能服务编号查询功能服务字段信息
        /// </summary>
        /// <param name="funId">功能服务编号</param>
        /// <returns>返回功能服务字段信息集合</returns>
        [OperationContract]
        IList<FunFieldInfo> GetFunFieldList(Guid funId);

        /// <summary>
        /// 根据功能服务编号查询功能服务参数范围信息
        /// </summary>
        /// <param name="funId">功能服务编号</param>
        /// <returns>返回功能服务参数范围信息集合</returns>
        [OperationContract]
        IList<ParamRangeInfo> GetParamRangeList(Guid funId);

        /// <summary>
        /// 根据自动功能服务编号删除相应的自动功能服务信息
        /// </summary>
        /// <param name="funId">自动功能服务编号</param>
        [OperationContract(Name = "DeleteUserFunctions")]
        void Delete(Guid funId);

        /// <summary>
        /// 判断用户函数是否存在重复的编号或重名的名称
        /// </summary>
        /// <param name="funId">用户函数编号</param>
        /// <param name="name">用户函数名称</param>
        /// <param name="formId">表单编号</param>
        /// <returns>返回同一单据下用户函数是否存在重复的编号或重名的名称</returns>
        [OperationContract]
        bool ExistFunName(Guid funId, string name, Guid formId);
    }
}
