/*
 * Batch edits: add, update or remove a whole sequence of items in one call, the sequence
 * counterparts of ISingleEdit.
 */
using System.Collections.Generic;

namespace PELRILOR.Common
{
    public interface IDoubleEdit<T> 
    {
        /// <summary>
        /// 增加
        /// </summary>
        void Add(IEnumerable<T> data);
        /// <summary>
        /// 更新
        /// </summary>
        void Update(IEnumerable<T> data);
        /// <summary>
        /// 删除
        /// </summary>
        void Remove(IEnumerable<T> data);
    }
}
