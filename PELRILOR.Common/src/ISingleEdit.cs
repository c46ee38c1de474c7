/*
 * Single-item edits: add, update or remove one item, the counterparts of IDoubleEdit's sequence
 * methods.
 */
namespace PELRILOR.Common
{
    public interface ISingleEdit<T>
    {
        /// <summary>
        /// 增加
        /// </summary>
        void Add(T item);
        /// <summary>
        /// 更新
        /// </summary>
        void Update(T item);
        /// <summary>
        /// 删除
        /// </summary>
        void Remove(T item);
    }
}
