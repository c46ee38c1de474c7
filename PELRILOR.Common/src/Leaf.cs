/*
 * A concrete leaf node. Lookups compare only its own data item, and ToList returns a one-item
 * list. Remove detaches the node from its parent's Child list and disposes it. Child operations
 * keep Component's defaults, which throw.
 */
using System;
using System.Collections.Generic;

namespace PELRILOR.Common
{
    /// <summary>
    /// 叶子节点：只有数据项，没有子节点
    /// </summary>
    [Serializable]
    public class Leaf<T> : Component<T>
    {
        public Leaf(T data)
            : base(data)
        {
        }
        public Leaf(T data, bool isReadonly)
            : base(data, isReadonly)
        {
        }

        public override bool IsLeaf
        {
            get { return true; }
        }

        public override IComponent<T> Find(T data)
        {
            // object.Equals treats two nulls as equal, so Find(null) matches a leaf whose data is
            // null.
            return object.Equals(this.data, data) ? this : null;
        }

        public override IComponent<T> FindByDataId(object Id)
        {
            // An item with none of the ID properties gives a null ID, so FindByDataId(null)
            // matches it.
            return object.Equals(IdPicker.GetValue(data), Id) ? this : null;
        }

        public override void Remove()
        {
            if (_readonly) return;
            // A leaf with no parent is neither detached nor disposed.
            if (Parent != null)
            {
                Parent.Child.Remove(this);
                // Disposing clears the node's data and parent, so the node should not be used
                // after this.
                Dispose();
            }
        }

        public override IList<T> ToList()
        {
            return new List<T>() { data };
        }
    }
}
