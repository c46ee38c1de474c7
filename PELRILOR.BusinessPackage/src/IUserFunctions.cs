using System;
using System.Collections.Generic;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 用户函数服务
    /// </summary>
    public interface IUserFunctions : IBaseUserFunctions, PELRILOR.Common.ICommand<UserFunctionsInfo>
    {
    }
}
