/*
 * Data-access contract around a LINQ to SQL DataContext, offering insert, update, save, delete and
 * existence checks, each for one item or a sequence and each in generic and object-typed forms for
 * callers without a static type.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq;
using Microsoft.Win32;

namespace PELRILOR.Common
{
    /// <summary>
    /// A List&lt;X&gt; passed to Delete binds to Delete&lt;T&gt;(T item) with T as List&lt;X&gt;,
    /// since inference makes that an exact match, not to Delete&lt;T&gt;(IEnumerable&lt;T&gt;);
    /// writing Delete&lt;X&gt;(list) or typing the argument as IEnumerable&lt;X&gt; selects the
    /// batch form. Insert, Save and Update behave the same way.
    /// </summary>
    public interface IContext
    {
        /// <summary>
        /// 获取数据对象
        /// </summary>
        DataContext Context { get; }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        void Delete<T>(IEnumerable<T> data);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(IEnumerable data);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete<T>(T item);
        /// <summary>
        /// 删除数据
        /// </summary>
        void Delete(object item);
        /// <summary>
        /// 批量添加数据
        /// </summary>
        void Insert<T>(IEnumerable<T> data);
        /// <summary>
        /// 添加数据
        /// </summary>
        void Insert(IEnumerable data);
        /// <summary>
        /// 添加数据
        /// </summary>
        void Insert<T>(T item);
        /// <summary>
        /// 添加数据
        /// </summary>
        void Insert(object item);
        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        bool IsExits<T>(T item);
        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        bool IsExits(object item);
        /// <summary>
        /// 批量提交修改数据
        /// </summary>
        void Save<T>(IEnumerable<T> data);
        /// <summary>
        /// 存储数据
        /// </summary>
        void Save(IEnumerable data);
        /// <summary>
        /// 存储数据
        /// </summary>
        void Save<T>(T item);
        /// <summary>
        /// 存储数据
        /// </summary>
        void Save(object item);
        /// <summary>
        /// 更新数据
        /// </summary>
        void Update<T>(T item);
        /// <summary>
        /// 更新数据
        /// </summary>
        void Update(object item);
        /// <summary>
        /// 批量提交修改数据
        /// </summary>
        void Update<T>(IEnumerable<T> data);
        /// <summary>
        /// 更新数据
        /// </summary>
        void Update(IEnumerable data);
    }
}
