/*
 * Update commands for one item or a sequence of items, restricted to reference types.
 */
using System.Collections.Generic;
using System.Data.Linq;
using Microsoft.Win32;

namespace PELRILOR.Common
{
    public interface IUpdateCommand<T> where T : class 
    {
        /// <summary>
        /// 更新
        /// </summary>
        void Update(T item);
        /// <summary>
        /// 更新
        /// </summary>
        void Update(IEnumerable<T> data);
    }
}
