using System;
using System.Collections.Generic;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 单元格函数服务
    /// </summary>
    public interface ICellFunction : IBaseCellFunction, PELRILOR.Common.ICommand<CellFunctionInfo>
    {
    }
}
