/*
 * Batch save: commits the changes of a whole sequence of items in one call.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq;
using Microsoft.Win32;

namespace PELRILOR.Common
{
    public interface IDoubleSave<T>
    {
        /// <summary>
        /// 执行修改
        /// </summary>
        void Save(IEnumerable<T> data);
    }
}
