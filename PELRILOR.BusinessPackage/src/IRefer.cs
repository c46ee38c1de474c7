using System;
using System.Collections.Generic;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 参照服务
    /// </summary>
    public interface IRefer : IBaseRefer, PELRILOR.Common.ICommand<ReferInfo>
    {
    }
}
