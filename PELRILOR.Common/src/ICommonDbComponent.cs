/*
 * Same contract as ICmdComponent but keyed by IDoubleCommand, so pending updates and deletes are
 * grouped for batch commands, with deletions held until ClearPendingDeletes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;

namespace PELRILOR.Common
{
    public interface ICommonDbComponent<T> : IDbComponent<T>, IComponent<T>, IDisposable where T : class,IDbState ,new()
    {
        /// <summary>
        /// 返回需要更新数据时的指令和对应的需要更新的数据
        /// </summary>
        Dictionary<IDoubleCommand<T>, List<T>> ToUpdates();
        /// <summary>
        /// 返回需要执行删除指令集合
        /// </summary>
        Dictionary<IDoubleCommand<T>, List<T>> ToPendingDeletes();
        /// <summary>
        /// 清空删除指令集合
        /// </summary>
        void ClearPendingDeletes();
    }
}
