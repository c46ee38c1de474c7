using System;
using System.Collections.Generic;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 表及视图服务
    /// </summary>
    public interface ITableMap : IBaseTableMap, PELRILOR.Common.ICommand<TableMapInfo>
    {
    }
}
