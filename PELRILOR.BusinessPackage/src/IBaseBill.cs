/*
 * Declares the WCF service contract for designing forms, reports and base-data tables inside a
 * business package. It covers listing them, checking names and field type conversions, saving
 * layouts and settings, and filling report cells. Most operations take a business package id or a
 * form id and return PELRILOR.Model objects. A client lists forms by package id, then loads a
 * form's report pieces (settings, source table, filters, rows, columns, values) by form id, and
 * passes those same lists to the fill or save calls. Header field grouping and quick-design button
 * and function saving sit in their own regions.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;
using System.Data;
using PELRILOR.SysManager;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// Overloaded methods carry distinct OperationContract names (ConvertTypeCheckForBill and
    /// ConvertTypeCheckForBaseData, SaveFun0 and SaveFun2, SaveFieldGroup) because WCF requires
    /// every operation in one contract to have a unique name. The GetListBP overload that takes an
    /// ISystem has no OperationContract attribute, so remote clients cannot call it. It can only be
    /// called in-process on an implementing object, while remote clients see only GetListBP(Guid).
    /// </summary>
    [ServiceContract]
    public interface IBaseBill
    {
        #region  单据类型、报表、基础材料操作
        /// <summary>
        /// 导出业务包
        /// </summary>
        /// <param name="bpId"></param>
        /// <param name="expFile"></param>
        [OperationContract]
        void ExpBusinessPackage(Guid bpId, string expFile);
        /// <summary>
        /// 导入业务包
        /// </summary>
        /// <param name="impFile">要导入的文件</param>
        [OperationContract]
        void ImpBusinessPackage(string impFile);
        /// <summary>
        /// 返回业务包下视图列表
        /// </summary>
        /// <param name="bpId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<TableMapInfo> GetListView(Guid bpId);
        /// <summary>
        /// 返回业务包（根据用户是否有操作该业务包的权限进行过滤）
        /// </summary>
        /// <param name="personId">人员Id（OA人员Id）</param>
        [OperationContract]
        IList<BusinessPackageInfo> GetListBP(Guid personId);

        /// <summary>
        /// 根据人员返回业务包
        /// </summary>
        /// <param name="personId"></param>
        /// <returns></returns>
        IList<BusinessPackageInfo> GetListBP(ISystem sys, Guid personId);

        /// <summary>
        /// 返回业务包下的单据列表
        /// </summary>
        /// <param name="bpId">业务包Id</param>
        [OperationContract]
        IList<FormListInfo> GetListBill(Guid bpId);

        /// <summary>
        /// 返回业务包下的报表列表
        /// </summary>
        /// <param name="bpId">业务包Id</param>
        [OperationContract]
        IList<FormListInfo> GetListReport(Guid bpId);

        /// <summary>
        /// 返回业务包下的基础材料列表
        /// </summary>
        /// <param name="bpId">业务包Id</param>
        [OperationContract]
        IList<FormListInfo> GetListBaseData(Guid bpId);

        /// <summary>
        /// 判断单据名称是否存在（帮助文档：3.2.1）
        /// </summary>
        /// <param name="formName">单据名称</param>
        /// <param name="formId">单据Id</param>
        [OperationContract]
        bool ExistFormName(string formName, Guid formId);

        /// <summary>
        /// 转换兼容性检查（帮助文档：3.2.3）
        /// </summary>
        /// <param name="tableId">表Id</param>
        /// <param name="fieldId">字段Id集合</param>
        /// <param name="cellType">要转换的表格类型</param>
        [OperationContract(Name = "ConvertTypeCheckForBill")]
        int ConvertTypeCheck(Guid tableId, Guid fieldId, string cellType);

        /// <summary>
        /// 转换兼容性检查（帮助文档：3.2.4）
        /// </summary>
        /// <param name="fieldId">字段Id集合</param>
        /// <param name="cellType">要转换的表格类型</param>
        [OperationContract(Name = "ConvertTypeCheckForBaseData")]
        int ConvertTypeCheck(Guid fieldId, string cellType);

        /// <summary>
        /// 转换下拉类型（返回正在使用下拉框名称）
        /// </summary>
        /// <param name="userFun"></param>
        /// <param name="ddlType"></param>
        /// <returns></returns>
        [OperationContract]
        MessageInfo ConvertDropDownListType(UserFunctionsInfo userFun, DropDownListType ddlType);

        /// <summary>
        /// 保存单据操作时，判断必输项和唯一项规则（帮助文档：0.3.7.3.12.6）
        /// </summary>
        /// <param name="fieldMap">字段集合</param>
        /// <param name="tableMap">表对象</param>
        /// <returns>当保存成功，MessageInfo.MessageId值为1，MessageInfo.MessageMark为空；当保存失败，MessageInfo.MessageId值不为1，
        /// MessageInfo.MessageMark为失败原因（ 表+字段名+ 的数据不能为空，数据不能重复）</returns>
        [OperationContract]
        MessageInfo CheckOnlyOrMust(IList<FieldMapInfo> fieldMap, TableMapInfo tableMap);

        /// <summary>
        /// 保存基础材料
        /// </summary>
        /// <param name="formList"></param>
        /// <param name="formCell"></param>
        /// <param name="cellTypeList"></param>
        [OperationContract]
        bool SaveBaseData(FormListInfo formList, FormCellInfo formCell, IList<CellTypeInfo> cellTypeList);

        /// <summary>
        /// 保存单据
        /// </summary>
        /// <param name="formList"></param>
        /// <param name="tableMapList"></param>
        /// <param name="fieldMapList"></param>
        /// <param name="formCell"></param>
        /// <param name="formItemList"></param>
        /// <param name="cellTypeList"></param>
        [OperationContract]
        bool SaveBill(FormListInfo formList, IList<TableMapInfo> tableMapList, IList<FieldMapInfo> fieldMapList, FormCellInfo formCell, IList<FormItemInfo> formItemList, IList<CellTypeInfo> cellTypeList);

        /// <summary>
        /// 检查单据是否录单（帮助文档：0.3.13.1.3）
        /// </summary>
        /// <param name="formId">单据formId</param>
        [OperationContract]
        bool CheckBillDataExist(Guid formId);

        /// <summary>
        /// 删除单据检查（帮助文档，0.7.3.6.4）
        /// </summary>
        /// <param name="formId">表单的Id</param>
        /// <param name="strIP">IP</param>
        /// <param name="personId">创建人的Id</param>
        [OperationContract]
        string DeleteFormCheck(Guid formId, string strIP, Guid personId);

        /// <summary>
        /// 删除基础表检查
        /// </summary>
        /// <param name="tableMap"></param>
        [OperationContract]
        MessageInfo DeleteTableCheck(TableMapInfo tableMap);

        /// <summary>
        /// 返回报表设置对象
        /// </summary>
        /// <param name="formId"></param>
        [OperationContract]
        ReportSetInfo GetReportSet(Guid formId);

        /// <summary>
        /// 返回报表源取值的表数据
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        [OperationContract]
        TableMapInfo GetReportSourceTable(Guid formId);

        /// <summary>
        /// 返回报表过滤条件
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ReportFilterInfo> GetReportFilterListByFormId(Guid formId);

        /// <summary>
        /// 返回报表RunTime过滤条件
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ReportFilterrtInfo> GetReportFilterRTListByFormId(Guid formId);

        /// <summary>
        /// 返回报表行
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ReportrcInfo> GetRowListByFormId(Guid formId);

        /// <summary>
        /// 返回报表列
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ReportrcInfo> GetColListByFormId(Guid formId);

        /// <summary>
        /// 返回行列合并列（只用于复合表头报表）
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ReportrcInfo> GetRowColListByFormId(Guid formId);

        /// <summary>
        /// 返回报表做值的字段
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<ReportValueInfo> GetReportValueListByFormId(Guid formId);

        /// <summary>
        /// 重设Cell的可编程范围
        /// </summary>
        /// <param name="oCell"></param>
        /// <returns></returns>
        [OperationContract]
        object ResetCellArea(object oCell);

        /// <summary>
        /// 填充普通报表
        /// </summary>
        /// <param name="oCell"></param>
        /// <param name="reportRCList"></param>
        /// <param name="reportFilterList"></param>
        /// <param name="reportSet"></param>
        /// <param name="reportCellList"></param>
        /// <returns></returns>
        [OperationContract]
        object SetGeneralReport(object oCell, IList<ReportrcInfo> reportRCList, IList<ReportFilterInfo> reportFilterList, ReportSetInfo reportSet, IList<ReportCellInfo> reportCellList);

        /// <summary>
        /// 填充复合报表
        /// </summary>
        /// <param name="oCell"></param>
        /// <param name="reportRowList"></param>
        /// <param name="reportColList"></param>
        /// <param name="reportFilterList"></param>
        /// <param name="reportValueList"></param>
        /// <param name="reportSet"></param>
        /// <param name="reportCellList"></param>
        /// <returns></returns>
        [OperationContract]
        object SetComplexReport(object oCell, IList<ReportrcInfo> reportRowList, IList<ReportrcInfo> reportColList, IList<ReportFilterInfo> reportFilterList, IList<ReportValueInfo> reportValueList, ReportSetInfo reportSet, IList<ReportCellInfo> reportCellList);
        /// <summary>
        /// 保存普通报表
        /// </summary>
        /// <param name="form"></param>
        /// <param name="formCell"></param>
        /// <param name="reportRcList"></param>
        /// <param name="reportFilterList"></param>
        /// <param name="reportFilterrtList"></param>
        /// <param name="reportSet"></param>
        /// <param name="reportCellList"></param>
        /// <returns></returns>
        [OperationContract]
        bool SaveGeneralReport(FormListInfo form, FormCellInfo formCell, IList<ReportrcInfo> reportRcList, IList<ReportFilterInfo> reportFilterList, IList<ReportFilterrtInfo> reportFilterrtList, ReportSetInfo reportSet, IList<ReportCellInfo> reportCellList);
        /// <summary>
        /// 保存复合报表
        /// </summary>
        /// <param name="form"></param>
        /// <param name="formCell"></param>
        /// <param name="reportRcList"></param>
        /// <param name="reportFilterList"></param>
        /// <param name="reportFilterrtList"></param>
        /// <param name="reportValueList"></param>
        /// <param name="reportSet"></param>
        /// <param name="reportCellList"></param>
        /// <returns></returns>
        [OperationContract]
        bool SaveComplexReport(FormListInfo form, FormCellInfo formCell, IList<ReportrcInfo> reportRcList, IList<ReportFilterInfo> reportFilterList, IList<ReportFilterrtInfo> reportFilterrtList, IList<ReportValueInfo> reportValueList, ReportSetInfo reportSet, IList<ReportCellInfo> reportCellList);

        #endregion
        #region 表头分组

        /// <summary>
        /// 返回表头分组设置集合
        /// </summary>
        /// <param name="fieldGroupId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<FieldGroupSetInfo> GetListFieldGroupSet(Guid fieldGroupId);

        /// <summary>
        /// 返回表头分组集合
        /// </summary>
        /// <param name="tablieId"></param>
        /// <returns></returns>
        [OperationContract]
        IList<FieldGroupInfo> GetFieldGroupListByTableId(Guid tablieId);

        /// <summary>
        /// 保存表头分组数据
        /// </summary>
        /// <param name="item"></param>
        /// <param name="fieldGroupSetList"></param>
        [OperationContract(Name="SaveFieldGroup")]
        void Save(FieldGroupInfo item, IList<FieldGroupSetInfo> fieldGroupSetList);

        /// <summary>
        /// 删除表头分组数据
        /// </summary>
        /// <param name="fieldGroupId"></param>
        [OperationContract]
        void DeleteFieldGroup(Guid fieldGroupId);
        #endregion
        #region 快速设计

        /// <summary>
        /// 保存权限功能
        /// </summary>
        /// <param name="formId">单据Id</param>
        /// <param name="userFunList">用户功能集合</param>
        /// <param name="funParamList">过滤条件设置集合</param>
        /// <param name="funFilterList">参数设置集合</param>
        /// <param name="funSortList">字段排序设置</param>
        /// <param name="paramRangeList">参数区间设置</param>
        [OperationContract]
        void SaveFunByRight(Guid formId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList
            , IList<FunFilterInfo> funFilterList, IList<FunSortInfo> funSortList, IList<ParamRangeInfo> paramRangeList);

        /// <summary>
        /// 保存引用功能
        /// </summary>
        /// <param name="referId">引用Id</param>
        /// <param name="userFunList">用户功能集合</param>
        /// <param name="funParamList">过滤条件设置集合</param>
        /// <param name="funFilterList">参数设置集合</param>
        /// <param name="funSortList">字段排序设置</param>
        /// <param name="paramRangeList">参数区间设置</param>
        [OperationContract]
        void SaveFunByRefer(Guid referId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList
            , IList<FunFilterInfo> funFilterList, IList<FunSortInfo> funSortList, IList<ParamRangeInfo> paramRangeList);

        /// <summary>
        /// 保存报表功能
        /// </summary>
        /// <param name="formId">单据Id</param>
        /// <param name="userFunList">用户功能集合</param>
        /// <param name="funParamList">过滤条件设置集合</param>
        /// <param name="funFilterList">参数设置集合</param>
        /// <param name="funSortList">字段排序设置</param>
        /// <param name="paramRangeList">参数区间设置</param>
        [OperationContract]
        void SaveFunByReport(Guid formId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList
            , IList<FunFilterInfo> funFilterList, IList<FunSortInfo> funSortList, IList<ParamRangeInfo> paramRangeList);

        /// <summary>
        /// 保存基础材料按钮
        /// </summary>
        /// <param name="formId">单据Id</param>
        /// <param name="userFunList">用户功能</param>
        /// <param name="funParamList">参数功能</param>
        /// <param name="funFilterList">过滤功能</param>
        [OperationContract(Name="SaveFun2")]
        void SaveFun(Guid formId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList
            , IList<FunFilterInfo> funFilterList);

        /// <summary>
        /// 保存单据按钮
        /// </summary>
        /// <param name="formId">单据Id</param>
        /// <param name="userFunList">用户功能</param>
        /// <param name="funParamList">参数功能</param>
        /// <param name="funFilterList">过滤功能</param>
        /// <param name="funFieldList">字段功能</param>
        /// <param name="funSortList">排序功能</param>
        /// <param name="paramRangeList">范围功能</param>
        [OperationContract(Name="SaveFun0")]
        void SaveFun(Guid formId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList
            , IList<FunFilterInfo> funFilterList, IList<FunFieldInfo> funFieldList, IList<FunSortInfo> funSortList, IList<ParamRangeInfo> paramRangeList);


        /// <summary>
        /// 返回CellType集合
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        [OperationContract()]
        IList<CellTypeInfo> GetCellTypeList(Guid formId);

        /// <summary>
        /// Takes a form id and returns a DataTable, so clients get untyped rows and must read
        /// columns by name rather than through a model class.
        /// </summary>
        [OperationContract]
        DataTable GetListFieldName(Guid formId);

        #endregion
    }

}
