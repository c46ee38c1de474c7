/*
 * Save for one item: commits that item's pending changes.
 */
namespace PELRILOR.Common
{
    public interface ISingleSave<T>
    {
        /// <summary>
        /// 执行修改
        /// </summary>
        void Save(T item);
    }
}
