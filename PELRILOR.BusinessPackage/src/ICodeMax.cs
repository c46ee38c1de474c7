using System;
using System.Collections.Generic;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 最大编号
    /// </summary>
    public interface ICodeMax : PELRILOR.Common.ICommand<CodeMaxInfo>
    {
    }
}
