/*
 * Service contract for forms. It lists the forms in use and checks whether a form is open for
 * editing, keyed by form id, client IP and person. It also opens and closes forms, switches and
 * reads web use, and loads a form's info, its items and a date-time value.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 表单服务接口
    /// </summary>
    [ServiceContractAttribute]
    public interface IBaseFormList
    {
        /// <summary>
        /// 获取使用中的表单主要信息
        /// </summary>
        /// <returns>返回使用中的表单主要信息</returns>
        [OperationContract]
        IList<FormListInfo> GetUsingFormlsit();

        /// <summary>
        /// 根据表单编号查询相应编辑表单是否被打开
        /// </summary>
        /// <param name="formId">表单编号</param>
        /// <returns>返回表单是否被打开</returns>
        [OperationContract]
        bool GetFormIsOpen(Guid formId, string strIP, Guid personId);


       /// <summary>
       /// Takes the same form, IP and person arguments that GetFormIsOpen checks, and returns that
       /// form's FormListInfo.
       /// </summary>
       [OperationContract]
        FormListInfo OpenForm(Guid formId, string strIP, Guid personId);

        /// <summary>
        /// Keyed by form id alone, without the IP or person passed to OpenForm.
        /// </summary>
        [OperationContract]
        void CloseForm(Guid formId);

       
       [OperationContract]
        void FormWebUse(Guid formId, bool bUse);

       
       [OperationContract]
        bool GetFormIsUse(Guid formId);

       
        /// <summary>
        /// 根据表单编号表单服务接口查询表单信息
        /// </summary>
        [OperationContract(Name = "GetFormList")]
        FormListInfo getInstance(Guid Id);

        /// <summary>
        /// Unlike the IFormList overload, this one also takes a table id.
        /// </summary>
        [OperationContract]
        IList<FormItemInfo> GetListFormItem(Guid formId, Guid tableId);

       
       [OperationContract]
       DateTime GetAplicationDateTime();
    }
}
