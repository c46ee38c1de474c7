/*
 * Business package service contract: inherited base and command operations, plus GetAll for every
 * package.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 业务包服务
    /// </summary>
    public interface IBusinessPackage : IBaseBusinessPackage, PELRILOR.Common.ICommand<BusinessPackageInfo>
    {
        IList<BusinessPackageInfo> GetAll();
    }
}
