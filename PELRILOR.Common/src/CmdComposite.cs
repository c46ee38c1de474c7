/*
 * Holds one data item plus an ordered list of child components, forming a tree whose nodes carry
 * ILinqCommand<T> keys used to group database work. Adding a child stamps its parent id from this
 * node's id and sets its depth. Removing nodes flags their items for deletion and hands them up
 * the tree as pending deletes keyed by command, until Update or a root-level Remove passes the
 * root and the merged batches to DbExecuteHelper.DoUpdate. ToUpdates and ToPendingDeletes walk the
 * subtree recursively and merge per-command lists, and Initialize then resets every item's
 * DataState.
 */
using System;
using System.Collections.Generic;
using System.Data;
using log4net;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.Common
{
    [Serializable]
    public class CmdComposite<T> : CmdComponent<T> ,IDisposable
        where T : class, IDbState, new()
    {
        /// <summary>
        /// The logger is registered under the CmdComponent&lt;T&gt; type, so messages from
        /// composites appear under that type's name.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(CmdComponent<T>));

        /// <summary>
        /// Child nodes in insertion order; every recursive walk below visits them in this order,
        /// and Dispose sets the field to null.
        /// </summary>
        private List<IComponent<T>> _childlist;
        //构造函数
        public CmdComposite(T data, ILinqCommand<T> command)
            : base(data, command)
        {
            _childlist = new List<IComponent<T>>();
        }

        public CmdComposite(T data, ILinqCommand<T> command,bool isReadonly)
            : base(data, command, isReadonly)
        {
            _childlist = new List<IComponent<T>>();
        }

        /// <summary>
        /// Getting always returns the held item; setting does nothing, without error, on a
        /// read-only node.
        /// </summary>
        public override T DataItem
        {

            get { return data; }
            set {
                if (_readonly)
                {
                    return;
                }
                // Replace receives the field by reference, and its return value is held back until
                // the last step, so the steps below still read data as Replace left it.
                T NewParentId = DbExecuteHelper.Replace(ref data, value);
                // The item Replace returned takes over the current item's parent id, so the node
                // keeps its place under the same parent.
                Component<T>.ParentIdPicker.SetValue(NewParentId, Component<T>.ParentIdPicker.GetValue(data));

                // Only direct children are re-pointed at this node's id; grandchildren keep their
                // parent ids.
                foreach (ICmdComponent<T> icComponent in _childlist)
                {
                    Component<T>.ParentIdPicker.SetValue(icComponent.DataItem, Component<T>.IdPicker.GetValue(data));
                }

                // A current item flagged Delete is queued under this node's Command, creating the
                // list on first use, so a later Update still writes the deletion.
                if((data.DataState &DataState.Delete)>0)
                {
                    if (_pendingdeletes.ContainsKey(this.Command))
                    {
                        _pendingdeletes[this.Command].Add(data);
                    }
                    else
                    {
                        _pendingdeletes.Add(this.Command, new List<T>() { data });
                    }
                }
               
                data = NewParentId;
            } 
        }

        /// <summary>
        /// Wraps a raw item as a new child. The item's state gains the New flag with its other
        /// flags kept, its parent id is set to this node's id, and it shares this node's command.
        /// isleaf chooses a CmdLeaf or an empty CmdComposite, both built without this node's
        /// read-only flag. Does nothing on a read-only node.
        /// </summary>
        public override void Add(T data, bool isleaf)
        {
            if (_readonly)
            {
                return;
            }
            CmdComponent<T> child = null;
            data.DataState |= DataState.New;
            Component<T>.ParentIdPicker.SetValue(data, Component<T>.IdPicker.GetValue(DataItem));
            if (isleaf)
            {
                child = new CmdLeaf<T>(data, _command);
            }
            else
            {
                child= new CmdComposite<T>(data, _command);
            }
            child.Parent = this;
            child.Depth = Depth + 1; 
            _childlist.Add(child);
        }
        /// <summary>
        /// Applies the same steps as Add(T, bool) to each item in order, with one leaf choice for
        /// all. A null sequence or a read-only node adds nothing; an exception partway leaves the
        /// earlier items attached.
        /// </summary>
        public override void AddList(IEnumerable<T> datalist, bool isleaf)
        {
            if (_readonly)
            {
                return;
            }
            if (datalist == null)
            {
                return;
            }
          
            CmdComponent<T> child = null;
            foreach (T data in datalist)
            {
                data.DataState |= DataState.New;
                Component<T>.ParentIdPicker.SetValue(data, Component<T>.IdPicker.GetValue(DataItem));
                if (isleaf)
                {
                    child = new CmdLeaf<T>(data, _command);
                }
                else
                {
                    child = new CmdComposite<T>(data, _command);
                }
                child.Parent = this;
                child.Depth = Depth + 1;
                _childlist.Add(child);
            }
        }

        /// <summary>
        /// Attaches an existing component. With isNew, Initialize(New) overwrites the state of the
        /// item and its whole subtree; otherwise only the item's own state gains the Modify flag,
        /// which is the path SetOrMoveItem takes when moving a node. This overload does not check
        /// the read-only flag.
        /// </summary>
        public override void Add(IDbComponent<T> item, bool isNew)
        {
            if (isNew)
            {
                item.Initialize(DataState.New);
            }
            else
            {
                T data = item.DataItem;
                data.DataState |= DataState.Modify;
            }
            this.Add(item as IComponent<T>);
        }

        /// <summary>
        /// Only CmdComponent&lt;T&gt; instances are accepted; anything else raises WarningException
        /// before the tree changes. Parent is set first because UpdateDepth derives the depth from
        /// it. The child's parent id is then rewritten to this node's id, so a moved node points at
        /// its new parent.
        /// </summary>
        public override void Add(IComponent<T> item)
        {
            if (!(item is CmdComponent<T>))
            {
                throw new WarningException("请使用Component<T>的继承类.");
            }
           
            (item as CmdComponent<T>).Parent = this;
            item.UpdateDepth();
            Component<T>.ParentIdPicker.SetValue(item.DataItem, Component<T>.IdPicker.GetValue(DataItem));
            _childlist.Add(item as CmdComponent<T>);
        }

        /// <summary>
        /// A node without a parent becomes depth 0 and returns without visiting its children.
        /// Otherwise it takes its parent's depth plus one and re-derives depths down its subtree:
        /// under a depth-1 parent this node becomes 2 and its children 3.
        /// </summary>
        public override void UpdateDepth()
        {
            if (this.Parent == null)
            {
                 _Depth = 0;
                 return;
            }
            _Depth = this.Parent.Depth + 1;
            foreach (CmdComponent<T> icComponent in this.Child)
            {
                icComponent.UpdateDepth();
            }
        }

        /// <summary>
        /// Returns the largest stored depth in this subtree without recounting. A node at 0 with
        /// children at 1 and a grandchild at 2 returns 2; a childless node returns its own depth.
        /// </summary>
        public override int getMaxDepth()
        {
            int depth = this._Depth;
            int cDepth;
            foreach (IComponent<T> item in _childlist)
            {
                cDepth = item.getMaxDepth();
                if (depth < cDepth)
                {
                    depth = cDepth;
                }
            }
            return depth;
        }

        /// <summary>
        /// Null or empty input does nothing. The foreach casts each element to
        /// ICmdComponent&lt;T&gt;, so an element of another type throws InvalidCastException and
        /// leaves the earlier elements attached.
        /// </summary>
        public override void AddList(IList<IComponent<T>> list)
        {
            if (list == null || list.Count < 1) return;
            foreach (ICmdComponent<T> data in list)
            {
                Add(data);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy; Remove and Reflush change the tree through it.
        /// </summary>
        public override IList<IComponent<T>> Child
        {
            get { return _childlist; }
        }

        /// <summary>
        /// Searches depth-first, this node first and then the children in list order, and the first
        /// hit wins; null means no match. object.Equals compares references unless T overrides
        /// Equals.
        /// </summary>
        public override IComponent<T> Find(T data)
        {
            if (object.Equals(this.data, data))
            {
                log.Info("已经找到包含数据id为" + Convert.ToString(Component<T>.IdPicker.GetValue(data)) + "的节点。");
                return this;
            }
            IComponent<T> item = null;
            if (_childlist == null) return null;
            for (int i = 0; i < _childlist.Count; i++)
            {
                item = _childlist[i].Find(data);
                if (item != null)
                    break;
            }
            return item;
        }

        /// <summary>
        /// Uses the same traversal as Find, but compares the id IdPicker reads from each item with
        /// Id through object.Equals, so a boxed id must match in type as well as value: an int 5
        /// does not equal a long 5.
        /// </summary>
        public override IComponent<T> FindByDataId(object Id)
        {
            if (object.Equals(Component<T>.IdPicker.GetValue(data), Id))
                return this;
            IComponent<T> item = null;
            if (_childlist == null ) return null;
            for (int i = 0; i < _childlist.Count; i++)
            {
                item = _childlist[i].FindByDataId(Id);
                if (item != null)
                    break;
            }
            return item;
      }

        /// <summary>
        /// Writes the tree's changes in one call and does nothing when sync is off. The per-command
        /// lists from ToUpdates are merged with the pending deletes and passed to DoUpdate together
        /// with the root. Pending deletes are cleared and every state is reset to Normal only after
        /// that call, so DoUpdate still sees the New, Modify and Delete flags.
        /// </summary>
        public override void  Update()
        {
            if (!_syncdatabase)
            {
                return;
            }
            Dictionary<ILinqCommand<T>, List<T>> ListGui = ToUpdates();
            
            Dictionary<ILinqCommand<T>, List<T>> pendingdeletes = ToPendingDeletes();
            // Deleted items are appended after the regular items of the same command; a command
            // that has only deletes gets its own copied list.
            foreach (ILinqCommand<T> key in pendingdeletes.Keys )
            {
                if (ListGui.ContainsKey(key))
                {
                    ListGui[key].AddRange(pendingdeletes[key]);
                }
                else
                {
                    ListGui.Add(key, new List<T>(pendingdeletes[key]));
                }
            }

            log.Info("准备更新" + ListGui.Count + "条数据。");

            DbExecuteHelper.DoUpdate<T>(GetRoot(), ListGui);

            ListGui.Clear();
            ClearPendingDeletes();
            Initialize(DataState.Normal);
        }

        /// <summary>
        /// True whenever the list is empty, so a composite without children reports itself as a
        /// leaf.
        /// </summary>
        public override bool IsLeaf
        {
            get
            {
                return (_childlist.Count <= 0);
            }
        }

        public override bool IsReadOnely
        {
            get
            {
                return _readonly;
            }
            // Pushes the same value down to every descendant; the cast expects each child to be a
            // CmdComponent<T>.
            internal set
            {
                _readonly = value;
                foreach (ICmdComponent<T> child in Child)
                {
                    (child as CmdComponent<T>).IsReadOnely=value;
                }
            }
        }

        public override bool Syncdatabase
        {
            get { return _syncdatabase; }
            // Propagates to all descendants, so turning sync off at the root stops both Update and
            // the delete hand-off in Remove across the tree.
            set 
            { 
                _syncdatabase = value;
                foreach (ICmdComponent<T> child in Child)
                {
                    child.Syncdatabase=value;
                }
            }
        }

        /// <summary>
        /// Detaches this node and schedules its data for deletion; does nothing when read-only.
        /// Children are removed first, walking from the end, because each child's Remove takes
        /// itself out of this list; going backwards keeps the remaining indexes valid. The
        /// children's deleted items arrive in this node's pending deletes.
        /// </summary>
        public override void Remove()
        {
            if (_readonly)
            {
                return;
            }
            if (this.Child == null) return ;
            for (int i = this.Child.Count - 1; i >= 0; i--)
            {
                if (this.Child[i] != null)
                {
                    this.Child[i].Remove();
                }
            }
            // The delete bookkeeping runs only when sync is on and the item has the Normal flag.
            // Every item from ToUpdates gains the Delete flag and is then merged with the
            // subtree's pending deletes.
            if (_syncdatabase && ((this.data.DataState & DataState.Normal) == DataState.Normal))
            {
                Dictionary<ILinqCommand<T>, List<T>> ListGui = ToUpdates();
                foreach (ILinqCommand<T> key in ListGui.Keys)
                {
                   foreach(T item in ListGui[key])
                   {
                       item.DataState |= DataState.Delete;
                   }
                }
                Dictionary<ILinqCommand<T>, List<T>> pendingdeletes = ToPendingDeletes();
                foreach (ILinqCommand<T> key in pendingdeletes.Keys)
                {
                    if (ListGui.ContainsKey(key))
                    {
                        ListGui[key].AddRange(pendingdeletes[key]);
                    }
                    else
                    {
                        ListGui.Add(key, new List<T>(pendingdeletes[key]));
                    }
                }
                // A non-root node hands the batch to its parent's PendingDeletes for a later
                // Update; the root writes it at once, then clears pending deletes and resets
                // states.
                if (this.Parent != null)
                {
                    Dictionary<ILinqCommand<T>, List<T>> parentpenindeletes = (Parent as CmdComponent<T>).PendingDeletes;
                    foreach (ILinqCommand<T> key in ListGui.Keys)
                    {
                        if (parentpenindeletes.ContainsKey(key))
                        {
                            parentpenindeletes[key].AddRange(ListGui[key]);
                        }
                        else
                        {
                            parentpenindeletes.Add(key, new List<T>(ListGui[key]));
                        }
                        log.Info(ListGui[key].Count + "备删除数据加入到父节点上");
                    }
                }
                else
                {
                    DbExecuteHelper.DoUpdate<T>(GetRoot(), ListGui);
                    ClearPendingDeletes();
                    Initialize(DataState.Normal);
                }

            }

            // Only a non-root node is unlinked from its parent and disposed; a root stays alive
            // and keeps its item.
            if (this.Parent != null)
            {
                Parent.Child.Remove(this);
                Dispose();
            }
           
          log.Info("节点删除成功，待调用Updata()更新至数据库");
        }

        /// <summary>
        /// Throws WarningException for an index at or past the count. The chosen child's own Remove
        /// then unlinks it from this list.
        /// </summary>
        public override void RemoveChildAt(int index)
        {
            if (_readonly)
            {
                return;
            }
            if (index >= Child.Count)
            {
                throw new WarningException("超出子节点数量范围");
            }
            IComponent<T> child = Child[index];
            child.Remove();
        }

        /// <summary>
        /// Flattens the subtree in pre-order, this item first and then each child's subtree: root R
        /// with children A (holding A1) and B gives R, A, A1, B.
        /// </summary>
        public override IList<T> ToList()
        {
            List<T> result = new List<T>();
            result.Add(data);
            foreach (CmdComponent<T> child in _childlist)
            {
                result.AddRange(child.ToList());
            }
            return result;
        }

        /// <summary>
        /// Returns only the direct children's items, without this node's item or any grandchildren.
        /// </summary>
        public override IList<T> ChildToList()
        {
            List<T> result = new List<T>();
            foreach (CmdComponent<T> child in _childlist)
            {
                result.Add(child.DataItem);
                
            }         
            return result;
        }

        /// <summary>
        /// Groups this node's item and its subtree's items by command, one entry per node whatever
        /// its state. With a null Command the result is empty and the children are not visited. A
        /// child's list is copied the first time its key appears, so later AddRange calls on the
        /// result do not change that child's returned lists.
        /// </summary>
        public override Dictionary<ILinqCommand<T>, List<T>> ToUpdates()
        {
            Dictionary<ILinqCommand<T>, List<T>> result = new Dictionary<ILinqCommand<T>, List<T>>();
            if (Command == null) return result;
            if (result.ContainsKey(Command))
            {
                result[Command].Add(DataItem);
            }
            else
            {
                result.Add(Command, new List<T>() { DataItem });
            }
           if (_childlist == null) return result;
            foreach (CmdComponent<T> child in _childlist)
            {
                Dictionary<ILinqCommand<T>, List<T>> childData = child.ToUpdates();

                foreach (ILinqCommand<T> key in childData.Keys )
                {
                    if (result.ContainsKey(key))
                    {
                        result[key].AddRange(childData[key]);
                    }
                    else
                    {
                        result.Add(key, new List<T>(childData[key]));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Copies this node's pending-delete lists and then merges each child's, so callers can
        /// append to the result without changing the stored lists.
        /// </summary>
        public override Dictionary<ILinqCommand<T>, List<T>> ToPendingDeletes()
        {
            Dictionary<ILinqCommand<T>, List<T>> result = new Dictionary<ILinqCommand<T>, List<T>>();
            foreach (ILinqCommand<T> key in this._pendingdeletes.Keys)
            {
                if (result.ContainsKey(key))
                {
                    result[key].AddRange(_pendingdeletes[key]);
                }
                else
                {
                    result.Add(key, new List<T>(_pendingdeletes[key]));
                }
            }
            if (_childlist==null) return result;
            foreach (CmdComponent<T> child in _childlist)
            {
                Dictionary<ILinqCommand<T>, List<T>> childpendingdeletes = child.ToPendingDeletes();
                foreach (ILinqCommand<T> key in childpendingdeletes.Keys)
                {
                    if (result.ContainsKey(key))
                    {
                        result[key].AddRange(childpendingdeletes[key]);
                    }
                    else
                    {
                        result.Add(key, new List<T>(childpendingdeletes[key]));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Clears pending deletes in this node and its whole subtree; Update and a root-level
        /// Remove call it after writing.
        /// </summary>
        public override void ClearPendingDeletes()
        {
            _pendingdeletes.Clear();
            foreach (CmdComponent<T> child in _childlist)
            {
                child.ClearPendingDeletes();

            }
        }

        /// <summary>
        /// Rebuilds this node's subtree through the builder, rooted at the current item; if the
        /// built component has no children, nothing is replaced. At the root, the child list is
        /// replaced and each new child is attached through Add, which re-parents it and resets its
        /// depth and parent id. Elsewhere the new component takes this node's slot in the parent's
        /// list, depths are recomputed and its states reset, and this node is left detached.
        /// </summary>
        public override void Reflush(IComponentBuilder<T> builder)
        {
            if (builder == null) return;
            builder.BuilderRoot(DataItem);
            builder.AddChild(true);
            ICmdComponent<T> newcomp =  builder.GetComponent() as ICmdComponent<T>;
            if (newcomp == null) return;
            if (newcomp.Child != null && newcomp.Child.Count > 0)
            {
                if (Parent == null)
                {
                    _childlist = new List<IComponent<T>>();
                    foreach (ICmdComponent<T> item in newcomp.Child)
                    {
                        Add(item as IComponent<T>);
                    }
                }
                else
                {
                    IList<IComponent<T>> comps = Parent.Child;

                    comps[comps.IndexOf(this)] = newcomp;//得到新的一套组件
                    (newcomp as CmdComponent<T>).Parent = Parent;
                    Parent.UpdateDepth();
                    newcomp.UpdateDepth();
                    newcomp.Initialize(DataState.Normal);
                }
                
            }
            //新得到的树还是处于修改状态，将状态恢复
            Initialize(DataState.Normal);
        }

        /// <summary>
        /// Overwrites the state of this item and of every descendant's item; it does not combine
        /// flags.
        /// </summary>
        public override void Initialize(DataState state)
        {
            this.data.DataState = state;
            foreach (ICmdComponent<T> child in Child)
            {
                child.Initialize(state);
            }
        }

     

        #region IDisposable Members

        /// <summary>
        /// Disposes each child before dropping the list and then lets the base class finish; the
        /// disposed flag prevents a second pass.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            
            if (!this.disposed)
            {
                if (disposing)
                {
                    foreach (IComponent<T> child in _childlist)
                    {
                        child.Dispose();
                    }
                    _childlist = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
