/*
 * Declares the WCF contract for code rules: resetting, loading, checking names, deleting and
 * saving them, and listing them per business package or overall.
 */
using System;
using System.ServiceModel;
using PELRILOR.Model;
using System.Data;

namespace PELRILOR.BusinessPackage
{
    [ServiceContract]
    public interface IBaseCodeRule
    {
        [OperationContract]
        void ResetCodeRule(Guid ruleId);
        /// <summary>
        /// Exposed as GetCodeRule; returns a typed CodeRuleInfo, unlike the two list calls below.
        /// </summary>
        [OperationContract(Name = "GetCodeRule")]
        CodeRuleInfo getInstance(Object id);
        /// <summary>
        /// 判断编码规则名称是否存在
        /// </summary>
        /// <param name="ruleName"></param>
        /// <param name="ruleId"></param>
        /// <returns></returns>
        [OperationContract]
        bool ExistRuleName(string ruleName, Guid ruleId);
        /// <summary>
        /// 删除编码规则
        /// </summary>
        /// <param name="ruleId"></param>
        [OperationContract(Name = "DeleteCodeRule")]
        void Delete(Guid ruleId);

        /// <summary>
        /// Lists the rules of one business package as an untyped DataTable, so columns must be read
        /// by name.
        /// </summary>
        [OperationContract]
        DataTable GetByBusinessPackage(Guid bpid);

        /// <summary>
        /// Same DataTable shape as GetByBusinessPackage, but with no package filter.
        /// </summary>
        [OperationContract]
        DataTable GetAllList();
        /// <summary>
        /// 保存编码规则
        /// </summary>
        /// <param name="item"></param>
        [OperationContract]
        void SaveCodeRule(CodeRuleInfo item);
    }

}
