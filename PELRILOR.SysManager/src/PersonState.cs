/*
 * Normal is an alias of Enable, so both names store and compare as 0.
 */
using System;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 人员状态（PersonInfo.State）：正常即允许登录
    /// </summary>
    [Serializable]
    public enum PersonState : short
    {
        Enable = 0,
        Normal = Enable
    }
}
