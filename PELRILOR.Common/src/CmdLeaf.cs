/*
 * A leaf node wraps a single record and turns edits on it into database work. Assigning a new
 * record queues the old one for deletion when it was flagged Deleted. Update writes the tree
 * through DbExecuteHelper. Remove flags the record and then either queues it on the parent or
 * writes it at once, before detaching the node. Reflush rebuilds the node from its record with a
 * builder and swaps in the result when the rebuilt node has children.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace PELRILOR.Common
{
    [Serializable]
    public class CmdLeaf<T> : CmdComponent<T> where T : class, IDbState, new()
    {
        #region"constructor"
        public CmdLeaf(T data, ILinqCommand<T> command)
            : base(data, command)
        {
        }
        public CmdLeaf(T data, ILinqCommand<T> command,bool isReadonly)
            : base(data, command,isReadonly)
        {
        }
        #endregion
        #region"propertys"
        public override bool IsLeaf
        {
            get
            {
                return true;
            }
        }
        public override T DataItem
        {
            get
            {
                return base.DataItem;
            }
            set
            {
                if (!_readonly)
                {
                    // Replace takes data by ref. The parent id is then copied from the stored
                    // record onto the new one, so the node keeps its place under its parent.
                    T newitem = DbExecuteHelper.Replace(ref data, value);
                    ParentIdPicker.SetValue(newitem, ParentIdPicker.GetValue(data));
                    // DataState is a flag set, so Delete is tested with a mask. A record flagged
                    // Deleted is queued under this node's command before it is replaced.
                    if ((data.DataState & DataState.Delete) > 0)
                    {
                        if (_pendingdeletes.ContainsKey(Command))
                            _pendingdeletes[Command].Add(data);
                        else
                            _pendingdeletes.Add(Command, new List<T>() { data });
                    }
                    data = newitem;
                }
            }
        }
        #endregion
        #region"override function"
        public override IComponent<T> Find(T data)
        {
            if (Equals(this.data, data))
                return this;
            return null;
        }

        /// <summary>
        /// object.Equals on boxed values also compares their types, so an int Id of 5 does not
        /// match a long 5.
        /// </summary>
        public override IComponent<T> FindByDataId(object Id)
        {
            if (Equals(IdPicker.GetValue(data), Id))
                return this;
            return null;
        }

        /// <summary>
        /// The record joins the pending-deletes map, and that map is passed with the root to
        /// DoUpdate. The map is then emptied and the record's state is reset to Normal.
        /// </summary>
        public override void Update()
        {
            if (!_syncdatabase)
                return;
            if (_pendingdeletes.ContainsKey(Command))
                _pendingdeletes[Command].Add(data);
            else
                _pendingdeletes.Add(Command, new List<T>() { data });
            DbExecuteHelper.DoUpdate(GetRoot(), _pendingdeletes);
            _pendingdeletes.Clear();
            data.DataState = DataState.Normal;
        }

        /// <summary>
        /// Queues a Deleted record under this node's command once, beside any record the setter
        /// queued there, so asking again neither throws nor lists it twice.
        /// </summary>
        public override Dictionary<ILinqCommand<T>, List<T>> ToPendingDeletes()
        {
            if ((data.DataState & DataState.Delete) > 0)
            {
                if (!_pendingdeletes.ContainsKey(Command))
                    _pendingdeletes.Add(Command, new List<T>() { data });
                else if (!_pendingdeletes[Command].Contains(data))
                    _pendingdeletes[Command].Add(data);
            }
            return _pendingdeletes;
        }
        public override Dictionary<ILinqCommand<T>, List<T>> ToUpdates()
        {
            Dictionary<ILinqCommand<T>, List<T>> ret = new Dictionary<ILinqCommand<T>, List<T>>();
            // The map always has exactly one entry: this node's command mapped to its single
            // record.
            ret.Add(Command, new List<T>() { data });
            return ret;
        }
        /// <summary>
        /// Stored (Normal) records are marked Deleted and queued on the parent, or written at once
        /// when there is no parent. A node with a parent is then detached and disposed, while a
        /// root node stays in place.
        /// </summary>
        public override void Remove()
        {
            if (_readonly)
                return;
            // Records not flagged Normal, such as new ones, get no database work here; they are
            // only detached below.
            if (_syncdatabase && (data.DataState & DataState.Normal) > 0)
            { 
                data.DataState |= DataState.Delete;
                if (Parent != null)
                {
                    // The record is queued on the parent, so it is written when the parent's
                    // pending deletes are processed, not here.
                    Dictionary<ILinqCommand<T>, List<T>> lsParentDel = ((CmdComponent<T>)Parent).PendingDeletes;
                    if (lsParentDel.ContainsKey(Command))
                        lsParentDel[Command].Add(data);
                    else
                        lsParentDel.Add(Command, new List<T>() { data });                    
                }
                else
                {
                    List<T> dels = new List<T>();
                    dels.Add(data);
                    DbExecuteHelper.DoUpdate(dels, Command);
                }
            }
            // A root node is neither detached nor disposed, so its record stays reachable with the
            // Delete flag set.
            if (Parent != null)
            {
                Parent.Child.Remove(this);
                Dispose();
            }
        }
        public override IList<T> ToList()
        {
            List<T> ls = new List<T>();
            ls.Add(data);
            return ls;
        }
        #endregion
       
        public override void Reflush(IComponentBuilder<T> builder)
        {
            if (builder == null)
                return;

            builder.BuilderRoot(DataItem);
            
            builder.AddChild(true);

            ICmdComponent<T> childnode = builder.GetComponent() as ICmdComponent<T>;
            // The swap happens only when the rebuilt node has children and this leaf has a parent.
            // The new node takes the leaf's index in the parent's Child list, and depths are
            // recomputed from the parent down.
            if (childnode.Child != null && childnode.Child.Count > 0 && Parent != null)
            {
                var childs = Parent.Child;
                childs[childs.IndexOf(this)] = childnode;
                (childnode as CmdComponent<T>).Parent = Parent;
                Parent.UpdateDepth();
                childnode.UpdateDepth();
            }

            // This runs whenever builder is not null, including after this leaf has been swapped
            // out of the parent's list.
            Initialize(DataState.Normal);
        }

        public override void Initialize(DataState state)
        {
            // The state is assigned outright, which clears any other flags such as Delete.
            data.DataState = state;
        }
    }
}
