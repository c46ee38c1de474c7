/*
 * List of state-tracked items that can sync to the database; its own ToList returns List<T> and,
 * being an instance method, wins over LINQ's ToList extension.
 */
using System.Collections.Generic;

namespace PELRILOR.Common
{
    public interface IEntryList<T> : IList<T> where T : IDbState
    {
        bool Syncdatabase { get; set; }
        /// <summary>
        /// 更新指定数据
        /// </summary>
        void Update();
        /// <summary>
        /// 存放数据的结果，如果和原数组相同，则只更新其它项，
        /// 可以添加，和删除
        /// </summary>
        /// <param name="updateSame">true会重新添加存放原数据列表的值，false，只更新不同项</param>
        void ReplaceWith(IEnumerable<T> newlist, bool updateSame);

        List<T> ToList();
    }
}
