/*
 * Tree node tied to database rows whose items carry a DataState: children are added as New or
 * Normal, Initialize sets state and sync, Reflush rebuilds the tree from the current root with a
 * builder, and Command exposes the LINQ command as a plain object.
 */
using System;
using System.Data.Linq;

namespace PELRILOR.Common
{
    /// <summary>
    /// 对应数据库的节点 
    /// </summary>
    public interface IDbComponent<T> : IComponent<T> ,IDisposable where T : class,IDbState,new()
    {
        /// <summary>
        /// 增加子节点
        /// </summary>
        /// <param name="item">要增加节点项</param>
        /// <param name="isNew">新增加的节点，true，设为new;false,设为normal</param>
        void Add(IDbComponent<T> item,bool isNew);
        bool Syncdatabase { get; set; }
        /// <summary>
        /// 重新刷新树，使用现有根重新创建构造树的结构
        /// </summary> 
        void Reflush(IComponentBuilder<T> builder);
        /// <summary>
        /// 初始化数据，包括状态和同步
        /// </summary>
        /// <param name="state">对象的状态</param>
        void Initialize(DataState state);


        /// <summary>
        /// Linq命令
        /// </summary>
        Object Command { get;}
        
    }
}
