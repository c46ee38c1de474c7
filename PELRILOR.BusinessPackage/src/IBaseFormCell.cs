using System;
using System.ServiceModel;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 表单服务（主要用于，表单单元格的保存和查询）
    /// </summary>
    [ServiceContractAttribute]
    public interface IBaseFormCell
    {
        /// <summary>
        /// 获取表单的表单单元格信息
        /// </summary>
        /// <param name="formId">表单编号</param>
        /// <returns>返回相应的表单单元格</returns>
        [OperationContract]
        FormCellInfo GetByFormId(Guid formId);
    }
}
