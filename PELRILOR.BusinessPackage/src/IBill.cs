/*
 * Adds bill operations to IBaseBill, with no WCF attributes. It lists a business package's forms
 * by kind (bills, reports, base data) and deletes a bill. It reads detail data and shunts, copies
 * and applies conditions to form data, where form and data ids are given as strings.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Transactions;
using PELRILOR.Model;
using PELRILOR.Common;

namespace PELRILOR.BusinessPackage
{
    public interface IBill : IBaseBill
    {
        /// <summary>
        /// 根据业务包编号查询该业务包下的表单单据
        /// </summary>
        /// <param name="bpId">业务包编号</param>
        /// <returns>返回该业务包下的表单单据或结果表单</returns>
        IList<FormListInfo> GetWebListBill(Guid bpId);

        /// <summary>
        /// 根据业务包编号查询该业务包下的报表单据
        /// </summary>
        /// <param name="bpId">业务包编号</param>
        /// <returns>返回该业务包下的报表单据</returns>
        IList<FormListInfo> GetWebListReport(Guid bpId);

        /// <summary>
        /// 根据业务包编号查询该业务包下的基础资料表单
        /// </summary>
        /// <param name="bpId">业务包编号</param>
        /// <returns>返回该业务包下的基础资料表单</returns>
        IList<FormListInfo> GetWebListBaseData(Guid bpId);

        bool DeleteBill(Guid formId);

        string GetFormDetailData(Guid formId, Guid dataId);

    /// <summary>
    /// Moves data from a source form record to a target form, using the TableReflection list for
    /// the mapping, and returns a list of Guids.
    /// </summary>
    IList<Guid> ShuntBill(IList<TableReflection> list, string sourceFormId, string dataId, string targetFormId);

        /// <summary>
        /// Takes several data ids and a copy count, and returns a list of Guid lists.
        /// </summary>
        IList<IList<Guid>> CopyData(string formId, List<string> dataIdList, int copyNum);

        /// <summary>
        /// Takes the form's data as an XML string and returns a Conditions dictionary keyed by
        /// Guid, of the same type as the one passed in.
        /// </summary>
        Dictionary<Guid, PELRILOR.ExpressionValidate.Conditions> SetConditionsData(string formId, string datatId, string xmldata, Dictionary<Guid, PELRILOR.ExpressionValidate.Conditions> conditions);

        void SetCellDate(string formId, string dataId, PELRILOR.ExpressionValidate.Conditions condition);
    }
}
