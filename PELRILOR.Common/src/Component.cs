/*
 * A base tree node that holds a data item, a parent link and a depth. By default it behaves as a
 * leaf: adding a child throws WarningException and Child is null until a subclass supplies a list.
 * IdPicker and ParentIdPicker read an item's ID and parent ID by reflection. SetOrMoveItem
 * combines them with GetRoot to replace a node's item anywhere in the tree and move the node under
 * a new parent.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.Common
{
    /// <summary>
    /// 树节点的抽象基类：保存数据项、父节点、层级；子节点操作默认按叶子处理，由复合节点重写
    /// </summary>
    [Serializable]
    public abstract class Component<T> : IComponent<T>
    {
        /// <summary>
        /// 取/设数据项的ID与父ID（按属性名依次尝试；权限以Code为ID）
        /// </summary>
        public static readonly EntryHelper IdPicker = new EntryHelper("Id|ID|id|Userid|Code");
        public static readonly EntryHelper ParentIdPicker = new EntryHelper("Parentid|ParentId|ParentID|Pid");

        protected T data;
        /// <summary>
        /// When true, the DataItem setter, Remove(childitem) and Leaf.Remove all return without
        /// doing anything.
        /// </summary>
        protected bool _readonly;
        protected IComponent<T> _parent;
        protected int _Depth;
        protected bool disposed;

        public Component(T data)
        {
            this.data = data;
        }
        public Component(T data, bool isReadonly)
            : this(data)
        {
            _readonly = isReadonly;
        }

        public virtual T DataItem
        {
            get { return data; }
            // A read-only node drops the assignment without raising an error, so the caller cannot
            // tell the write was ignored.
            set { if (!_readonly) data = value; }
        }

        public IComponent<T> Parent
        {
            get { return _parent; }
            // Setting Parent does not recompute Depth. UpdateDepth must be called afterwards, once
            // the new parent's own depth is current.
            internal set { _parent = value; }
        }

        public int Depth
        {
            get { return _Depth; }
            internal set { _Depth = value; }
        }

        /// <summary>
        /// 按ID找到节点并替换数据项；父ID改变时移到新父节点下
        /// </summary>
        public virtual void SetOrMoveItem(T item)
        {
            IComponent<T> root = GetRoot();
            // The search starts at the root so the item is found anywhere in the tree. If no node
            // has this ID, the call does nothing.
            IComponent<T> node = root.FindByDataId(IdPicker.GetValue(item));
            if (node == null) return;
            node.DataItem = item;
            // If the parent ID matches no node, for example on a top-level item, the node stays
            // where it is. A node that has no Parent is never moved.
            IComponent<T> parent = root.FindByDataId(ParentIdPicker.GetValue(item));
            if (parent != null && node.Parent != null && parent != node.Parent)
            {
                // The node is taken out of the old parent's Child list before being added, so it
                // does not end up listed under two parents.
                node.Parent.Child.Remove(node);
                parent.Add(node);
            }
        }

        #region 子节点（叶子默认）
        public virtual void Add(T data, bool isleaf)
        {
            throw new WarningException("叶子节点不能添加子节点");
        }
        public virtual void AddList(IEnumerable<T> datalist, bool isleaf)
        {
            throw new WarningException("叶子节点不能添加子节点");
        }
        public virtual void Add(IComponent<T> item)
        {
            throw new WarningException("叶子节点不能添加子节点");
        }
        public virtual void AddList(IList<IComponent<T>> list)
        {
            throw new WarningException("叶子节点不能添加子节点");
        }
        public virtual IList<IComponent<T>> Child
        {
            get { return null; }
        }
        public virtual IList<T> ChildToList()
        {
            return new List<T>();
        }
        public virtual void RemoveChildAt(int index)
        {
            throw new WarningException("超出子节点数量范围");
        }
        public virtual void UpdateDepth()
        {
            // A node's depth is one more than its parent's stored depth: a root is 0, its child 1
            // and a grandchild 2. The result is only right if the parent was updated first.
            _Depth = Parent == null ? 0 : Parent.Depth + 1;
        }
        public virtual int getMaxDepth()
        {
            return _Depth;
        }
        #endregion

        public abstract IComponent<T> Find(T data);
        public abstract IComponent<T> FindByDataId(object Id);
        public abstract bool IsLeaf { get; }
        public abstract void Remove();
        public abstract IList<T> ToList();

        /// <summary>
        /// 内存树无需更新，数据库节点重写
        /// </summary>
        public virtual void Update()
        {
        }

        public virtual bool IsReadOnely
        {
            get { return _readonly; }
            internal set { _readonly = value; }
        }

        public virtual void Remove(IComponent<T> childitem)
        {
            // Only a direct child of this node is removed, and the child's own Remove() does the
            // detaching.
            if (_readonly || Child == null || !Child.Contains(childitem)) return;
            childitem.Remove();
        }

        public virtual void RemoveDataItem(T dataItem)
        {
            // Items are matched with Equals, so for a reference type that does not override
            // Equals, only the same instance is found.
            IComponent<T> item = Find(dataItem);
            if (item != null) item.Remove();
        }

        public virtual void Replace(T oldData, T newData)
        {
            IComponent<T> item = Find(oldData);
            if (item != null) item.DataItem = newData;
        }

        public IComponent<T> GetRoot()
        {
            IComponent<T> root = this;
            while (root.Parent != null)
                root = root.Parent;
            return root;
        }

        #region dispose pattern
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes a second call to Dispose do nothing.
            if (!disposed)
            {
                if (disposing)
                {
                    // This drops the node's references to its item and its parent, so a disposed
                    // node no longer reaches the rest of the tree.
                    data = default(T);
                    _parent = null;
                }
                disposed = true;
            }
        }
        #endregion
    }
}
