using System;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 设计器中表单权限布局的保存与读取（按表单Id）
    /// </summary>
    public interface IRightDesignView : ICommand<RightDesignViewInfo>, IState<RightDesignViewInfo>, IDbQuery<RightDesignViewInfo, Guid>
    {
    }
}
