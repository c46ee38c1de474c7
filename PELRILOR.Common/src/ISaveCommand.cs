using System.Collections.Generic;

namespace PELRILOR.Common
{
    /// <summary>
    /// 保存
    /// </summary>
    public interface ISaveCommand<T> where T : class
    {
        /// <summary>
        /// 保存
        /// </summary>
        void Save(T item);
        /// <summary>
        /// 保存
        /// </summary>
        void Save(IEnumerable<T> data);
    }
}
