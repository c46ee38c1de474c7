using System;
using System.Collections.Generic;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 单元格模板服务
    /// </summary>
    public interface IFormCell : IBaseFormCell, PELRILOR.Common.ICommand<FormCellInfo>
    {
    }
}
