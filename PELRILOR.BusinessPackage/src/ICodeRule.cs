using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 编号规则服务
    /// </summary>
    public interface ICodeRule : IBaseCodeRule, PELRILOR.Common.ICommand<CodeRuleInfo>
    {
        /// <summary>
        /// 根据业务包编号获取编号规则信息
        /// </summary>
        /// <param name="bpid">业务包编号</param>
        /// <returns>编号规则信息集合</returns>
        IList<CodeRuleInfo> GetListCodeRuleByBP(Guid bpid);
    }
}
