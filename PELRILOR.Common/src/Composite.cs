/*
 * Tree node that owns an ordered list of child components holding T data. Adding a child sets its
 * Parent and places it one level below this node, and the read-only flag spreads to the whole
 * subtree and turns adds and removals into no-ops. Searches walk depth-first in pre-order, and
 * Remove tears down descendants bottom-up before detaching and disposing this node.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.Common
{
    [Serializable]
    /// <summary>
    /// T代表每一个节点包含的数据对象
    /// </summary>
    public class Composite<T> : Component<T> ,IDisposable
    {
        /// <summary>
        /// 子节点列表
        /// </summary>
        [DataMember]
        private List<IComponent<T>> _childlist;

        /// <summary>
        /// The child list starts empty, so a new node reports IsLeaf as true until its first child
        /// is added.
        /// </summary>
        public Composite(T data)
            : base(data)
        {
            _childlist = new List<IComponent<T>>();
        }
        public Composite(T data, bool isReadonly)
            : base(data, isReadonly)
        {
            _childlist = new List<IComponent<T>>();
        }

        #region  增加子节点

        /// <summary>
        /// 重写的增加节点的方法
        /// </summary>
        /// <param name="data">包含数据的对象</param>
        public override void Add(T data, bool isleaf)
        {
            if (_readonly) return;
            Component<T> item = null;

            if (isleaf)
            {
                item = new Leaf<T>(data);
            }
            else
            {
                item = new Composite<T>(data);
            }
            item.Parent = this;
            // Children sit one level below this node, so a child of a depth-0 root gets depth 1.
            item.Depth = Depth + 1;

            _childlist.Add(item);
        }


        public override void AddList(IEnumerable<T> datalist, bool isleaf)
        {

            if (_readonly) return;
            if (datalist == null)
            {
                return;
            }

            Component<T> item = null;
            foreach (var data in datalist)
            {
                if (isleaf)
                {
                    item = new Leaf<T>(data);
                }
                else
                {
                    item = new Composite<T>(data);
                }
                item.Parent = this;
                item.Depth = Depth + 1;

                _childlist.Add(item);
            }

        }

        /// <summary>
        /// 重写的增加节点的方法
        /// </summary>
        /// <param name="item">节点组件</param>
        public override void Add(IComponent<T> item)
        {
            // Only Component<T> exposes a Parent setter, so any other IComponent<T> is refused
            // with a WarningException, which logs its message when built. Parent must be set
            // before UpdateDepth, which reads Parent.Depth; an earlier parent still keeps the item
            // in its own Child list.
            if (item is Component<T>)
            {
                (item as Component<T>).Parent = this;
            }
            else
            {
                throw new WarningException("请使用Component<T>的继承类.");
            }
            item.UpdateDepth();

            _childlist.Add(item);
        }

        public override void UpdateDepth()
        {
            // A parentless node becomes depth 0 and returns at once; otherwise it takes its
            // parent's depth plus one and recurses, so a subtree moved under a depth-2 parent gets
            // 3 at its top and 4 below that.
            if (Parent == null)
            {
                _Depth = 0;
                return;
            }

            _Depth = Parent.Depth + 1;

            foreach (Component<T> item in Child)
            {
                item.UpdateDepth();
            }
        }

        /// <summary>
        /// Returns the largest of this node's depth and every value its children report, e.g. a
        /// root at 0 with a grandchild at 2 yields 2.
        /// </summary>
        public override int getMaxDepth()
        {
            int max = _Depth;
            int d;
            foreach (var child in _childlist)
            {
                d = child.getMaxDepth();
                if(max<d)
                    max = d;
            }
            return max;
        }

        public override void AddList(IList<IComponent<T>> list)
        {
            // Each item goes through Add, so a non-Component<T> item throws partway and leaves the
            // items before it attached.
            if (list == null|| list.Count<1)
                return;
            foreach (var child in list)
            {
                Add(child);
            }
        }

        #endregion  

        /// <summary>
        /// Returns the live internal list rather than a copy, so changes made through it alter the
        /// tree; Remove relies on this when a child takes itself out of Parent.Child.
        /// </summary>
        public override IList<IComponent<T>> Child
        {
            get { return _childlist; }
        }



        #region 查找

        /// <summary>
        /// 重写的查找节点的方法
        /// </summary>
        /// <param name="data"></param>
        public override IComponent<T> Find(T data)
        {

            //如果查询到的节点，返回   data是否在节点中
            if(object.Equals(this.data,data))
                return this;

            IComponent<T> item = null;
            if (_childlist == null) return null;
            for (int i = 0; i < _childlist.Count; i++)
            {
                item = _childlist[i].Find(data);
                if (item != null)
                    return item;
            }

            return item;
        }

        public override IComponent<T> FindByDataId(object Id)
        {
            // object.Equals compares boxed ids by type and value, so a boxed int 5 matches an int
            // 5 but not a long 5.
            if (object.Equals(IdPicker.GetValue(data), Id))
                return this;

            IComponent<T> item = null;
            if (_childlist == null) return null;
            for (int i = 0; i < _childlist.Count; i++)
            {
                item = _childlist[i].FindByDataId(Id);
                if (item != null)
                    return item;
            }

            return item;
        }
        #endregion

        #region IsLeaf,IsReadOnely
        public override bool IsLeaf
        {
            get { return _childlist.Count <= 0; }
        }
        public override bool IsReadOnely
        {
            get { return _readonly; }
            internal set
            {
                _readonly = value;
                // The flag is pushed to every descendant, so marking one node read-only freezes
                // its whole subtree.
                foreach (var child in Child)
                {
                    (child as Component<T>).IsReadOnely = value;
                }
            }
        }

        #endregion

        #region 删除

        public override void Remove()
        {
            if (_readonly) return;

            if (Child == null) return;
            // Each child's Remove takes it out of this same list, so walking from the last index
            // down keeps the indexes still to visit valid.
            for (int i = Child.Count - 1; i >= 0; i--)
            {
                if (Child[i] != null)
                {
                    Child[i].Remove();
                }
            }
            if (Parent != null)
            {
                Parent.Child.Remove(this);
                Dispose();
            }
        }

        public override void RemoveChildAt(int index)
        {
            if (_readonly) return;
            // Negative indexes are not checked here and fall through to the list indexer, which
            // throws ArgumentOutOfRangeException.
            if (index >= Child.Count)
                throw new WarningException("超出子节点数量范围");
            IComponent<T> item = Child[index];
            item.Remove();
        }

        #endregion

        #region ToList
        /// <summary>
        /// Pre-order flattening: for root A with children B (itself holding C) and D, the result is
        /// A, B, C, D.
        /// </summary>
        public override IList<T> ToList()
        {
            List<T> list = new List<T>();
            list.Add(data);

            foreach (Component<T> item in _childlist)
            {
                list.AddRange(item.ToList());
            }
            return list;
        }

        public override IList<T> ChildToList()
        {
            List<T> outlist = new List<T>();
            foreach (Component<T> item in _childlist)
            {
                outlist.Add(item.DataItem);
            }
            return outlist;
        }

        #endregion

        #region dispose pattern

        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    //其它列表清空
                    foreach (Component<T> item in _childlist)
                    {
                        // Children are disposed before the list is dropped; afterwards Child
                        // returns null, which Find, FindByDataId and Remove check for.
                        item.Dispose();
                    }
                    _childlist = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
