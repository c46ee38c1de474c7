using System;
using System.Collections.Generic;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 未使用编号
    /// </summary>
    public interface ICodeUnUse : PELRILOR.Common.ICommand<CodeUnUseInfo>
    {
    }
}
