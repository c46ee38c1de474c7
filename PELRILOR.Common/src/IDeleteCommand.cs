using System.Collections.Generic;

namespace PELRILOR.Common
{
    /// <summary>
    /// 删除
    /// </summary>
    public interface IDeleteCommand<T>where T : class 
    {
        /// <summary>
        /// 删除
        /// </summary>
        void Remove(T item);
        /// <summary>
        /// 删除
        /// </summary>
        void Remove(IEnumerable<T> data);
    }
}
