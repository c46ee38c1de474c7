using System;
using System.Collections.Generic;
using System.Collections;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 组织层级管理用户界面规范
    /// </summary>
    public interface ILevels : ILinqCommand<LevelInfo>, IDbQuery<LevelInfo, Guid>
    {
        /// <summary>
        /// 获取某层级编码的指定步长层级对象。
        /// </summary>
        /// <param name="level"></param>
        /// <param name="step"></param>
        /// <param name="isge"></param>
        /// <returns></returns>
        LevelInfo getLevels(short? level,short? step,bool isge);

        /// <summary>
        /// 获取大于或小于当前层级步长的所有层级树。
        /// </summary>
        /// <param name="level"></param>
        /// <param name="isge"></param>
        /// <returns></returns>
        IList<LevelInfo> getLevels(short? level,bool isge);
    }
}
