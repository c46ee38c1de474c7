using System.Collections.Generic;
using System.Data.Linq;
using Microsoft.Win32;

namespace PELRILOR.Common
{
    /// <summary>
    /// 增
    /// </summary>
    public interface IAddCommand<T> where T : class 
    {
        /// <summary>
        /// 增加
        /// </summary>
        void Add(T item);
        /// <summary>
        /// 增加
        /// </summary>
        void Add(IEnumerable<T> data);
    }
}
