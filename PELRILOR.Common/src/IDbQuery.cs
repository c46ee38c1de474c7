/*
 * Read access to stored objects of type T: one by its key, or all of them as a list.
 */
using System.Collections.Generic;

namespace PELRILOR.Common
{
    public interface IDbQuery<T, Key> where T : class
    {
        /// <summary>
        /// 根据样本ID获取其对象
        /// </summary>
        /// <param name="Id">样本ID</param>
        T getInstance(Key Id);
        /// <summary>
        /// 获取所有的项
        /// </summary>
        IList<T> GetAll();
        
    }

}
