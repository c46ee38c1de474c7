using System;
using System.Collections.Generic;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 数据源服务
    /// </summary>
    public interface IDataSource : IBaseDataSource, PELRILOR.Common.ICommand<DataSourceInfo>
    {
    }
}
