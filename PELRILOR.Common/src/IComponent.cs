/*
 * Contract for one node of a tree of T items: it knows its parent, children and depth, can add,
 * find, replace and remove nodes, and flattens the tree to a list. Composite implements it with a
 * live Child list, depth one below the parent, pre-order search and a read-only flag that blocks
 * adds and removals.
 */
using System;
using System.Collections.Generic;

namespace PELRILOR.Common
{
    public interface IComponent<T>:IDisposable
    {
        /// <summary>
        /// 获取或设置该节点的数据项
        /// </summary>
        T DataItem { get; set; }

        void SetOrMoveItem(T item);
        /// <summary>
        /// 节点的层级
        /// </summary>
        int Depth { get; }
        int getMaxDepth();
        void UpdateDepth();//改变根结点时需要更新

        //增加子节点
        void Add(T data,bool isleaf);
        void AddList(IEnumerable<T> datalist,bool isleaf);
        void Add(IComponent<T> item);
        void AddList(IList<IComponent<T>> list);
        /// <summary>
        ///  获取父结点
        /// </summary>
        IComponent<T> Parent { get; }
        /// <summary>
        /// 返回所有子结点
        /// </summary>
        IList<IComponent<T>> Child { get; }

        //查找
        IComponent<T> Find(T data);//通过数据项对象查找节点
        /// <summary>
        /// In Composite the id is read from the data item and compared with object.Equals.
        /// </summary>
        IComponent<T> FindByDataId(object Id);//通过数据项对象ID查找节点

        //更新
        void Update();

        //是否為葉節點
        bool IsLeaf{ get; }
        //是否可讀節點，root/CurrentInstanceInfo只讀
        bool IsReadOnely { get; }
        //刪除節點
        void Remove();
        //刪除子節點
        void Remove(IComponent<T> childitem);
        void RemoveChildAt(int index);
        void RemoveDataItem(T dataItem);
        //替换
        void Replace(T oldData, T newData);

        //转换为序列化的数组
        IList<T> ToList();
        IList<T> ChildToList();

        IComponent<T> GetRoot();
        
    }
}
