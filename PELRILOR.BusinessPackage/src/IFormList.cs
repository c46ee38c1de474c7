/*
 * Form service that combines IBaseFormList with ICommand<FormListInfo>. It adds per-user page
 * layouts and saving bill, base data and tree data from cell XML. It also removes, invalidates and
 * restores records, and builds cell, report and file binaries.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 表单服务（用户保存表单信息的修改、添加和删除数据，查询和初始化表单信息）
    /// </summary>
    public interface IFormList : IBaseFormList, PELRILOR.Common.ICommand<FormListInfo>
    {
       [OperationContract]
        IList<PageLayoutInfo> GetListByFormId(string userId, string formId);

       [OperationContract]
        void SavePageLayout(string userId, string formId, IList<PageLayoutInfo> pageLayoutList);

       PELRILOR.SysManager.Model.MenuInfo GetFormBPName(PELRILOR.SysManager.Model.MenuInfo item);

       IList<FormParentFieldInfo> GetFormParentField(Guid formId);

       /// <summary>
       /// Checks cell XML against a data id and form before saving, and returns the result as a
       /// string.
       /// </summary>
       string SaveFormCheck(Guid dataId, Guid formId, string cellXML);

       
       /// <summary>
       /// Differs from the overload below only by that overload's extra writeFunList argument.
       /// </summary>
       [OperationContract]
       Guid SetBillXML(Guid formId, string cellXML, string dataId, PELRILOR.SysManager.Model.PersonInfo user, string sign);

       
       /// <summary>
       /// Takes the same arguments as the SetBillXML overload that has writeFunList.
       /// </summary>
       [OperationContract]
       Guid UnSetBillXML(Guid formId, string cellXML, string dataId, PELRILOR.SysManager.Model.PersonInfo user, string sign, IList<Guid> writeFunList);

       
       [OperationContract]
       Guid SetBillXML(Guid formId, string cellXML, string dataId, PELRILOR.SysManager.Model.PersonInfo user, string sign, IList<Guid> writeFunList);

      /// <summary>
      /// Takes an ISystem in place of the person and sign arguments.
      /// </summary>
      [OperationContract]
      Guid SetBillXML(Guid formId, string cellXML, string dataId, PELRILOR.SysManager.ISystem system);

      
      /// <summary>
      /// The tree comes in as a DataTable, next to the cell XML.
      /// </summary>
      [OperationContract]
      bool SetBaseDataTree(string cellXML, System.Data.DataTable dtTree, Guid formId);

       
       [OperationContract]
      bool SetBaseData(string cellXML, Guid formId);

    

       
       [OperationContract]
       bool RemoveFormData(Guid formId, Guid dataId);

       /// <summary>
       /// Bulk form of the overload above: one form and a list of data ids.
       /// </summary>
       [OperationContract]
       bool RemoveFormData(Guid formId, IList<Guid> dataIdList);


       string GetFormRecordXml(Guid formId, Guid frId);

       IList<FormListInfo> GetListByBpid(Guid bpid);

       /// <summary>
       /// Keyed by a data id, while UnInvalidRecord below takes an frId.
       /// </summary>
       void InvalidRecord(Guid dataId);

       void UnInvalidRecord(Guid frId);

       byte[] GetFile(string dataId, string fieldId);

       IList<PELRILOR.SysManager.Model.MenuInfo> FormType(PELRILOR.SysManager.Model.MenuInfo parent);

       /// <summary>
       /// Same as the overload above, with an extra level argument.
       /// </summary>
       IList<PELRILOR.SysManager.Model.MenuInfo> FormType(PELRILOR.SysManager.Model.MenuInfo parent, int level);

       int GetFormType(int formType);

       /// <summary>
       /// The CellRight list and ISystem are passed along with the form and data ids.
       /// </summary>
       byte[] GetCellBinary(Guid formId, string dataId, IList<PELRILOR.Common.CellRight> cellRightList, PELRILOR.SysManager.ISystem system);

       System.Data.DataTable GetBaseDataTree(Guid formId);

       /// <summary>
       /// Overload of the IBaseFormList method without the table id.
       /// </summary>
       [OperationContract]
       IList<FormItemInfo> GetListFormItem(Guid formId);

       [OperationContract]
       System.Data.DataTable ExeUserFunction(Guid formId, System.Data.DataTable dtFun, PELRILOR.SysManager.ISystem sys);

       /// <summary>
       /// Builds the report cell binary from the filter values, which GetListReportFilter on
       /// IReportFilterRT returns for a form.
       /// </summary>
       byte[] GetReportCellBinary(Guid formId, IList<ReportFilterValueInfo> reportFilterValueList, PELRILOR.SysManager.ISystem sys);
    }
}
