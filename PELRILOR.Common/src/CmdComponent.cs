/*
 * Gives database-backed tree nodes a shared base. Each node holds one record, the command that
 * writes it, and a map of records waiting to be deleted, keyed by command. Derived nodes fill that
 * map in their overrides, and the base returns it unchanged from ToPendingDeletes. SetOrMoveItem
 * keeps the tree in step when a record's parent id changes. CmdComponentFactory chooses the leaf
 * or composite node type for a new record.
 */
using System;
using System.Collections.Generic;

namespace PELRILOR.Common
{
    [Serializable]
    public abstract class CmdComponent<T> : Component<T>, ICmdComponent<T> 
        where T : class, IDbState, new()
    {
        #region"fields"
        protected ILinqCommand<T> _command;
        /// <summary>
        /// Groups the records to delete by the command that must delete them, so a write pass can
        /// run each command over its own list. ClearPendingDeletes empties it and Dispose sets it
        /// to null.
        /// </summary>
        protected Dictionary<ILinqCommand<T>, List<T>> _pendingdeletes;
        /// <summary>
        /// When false, leaf Update returns at once and leaf Remove only detaches the node, without
        /// flagging or writing anything.
        /// </summary>
        protected bool _syncdatabase = true;
        #endregion
        #region "constructor"
        public CmdComponent(T data, ILinqCommand<T> command)
            : base(data)
        {
            _command = command;
            _pendingdeletes = new Dictionary<ILinqCommand<T>, List<T>>();
        }
        public CmdComponent(T data, ILinqCommand<T> command, bool isReadonly)
            : this(data, command)
        {
            _readonly = isReadonly;
        }
        #endregion
        #region "propertys"
        object IDbComponent<T>.Command
        {
            get
            {
                return _command;
            }
        }
        public ILinqCommand<T> Command
        {
            get
            {
                return _command;
            }
        }
        /// <returns>key dbcommand,value entity</returns>
        public Dictionary<ILinqCommand<T>, List<T>> PendingDeletes
        {
            get { return _pendingdeletes; }
        }
        #endregion
        #region "functions"
        public virtual Dictionary<ILinqCommand<T>, List<T>> ToPendingDeletes()
        {
            return _pendingdeletes;
        }
        public virtual void ClearPendingDeletes()
        {
            _pendingdeletes.Clear();
        }
        /// <summary>
        /// Returns a fresh empty map on each call; leaf nodes override this to return their own
        /// record.
        /// </summary>
        public virtual Dictionary<ILinqCommand<T>, List<T>> ToUpdates()
        {
            return new Dictionary<ILinqCommand<T>, List<T>>();
        }

        #endregion
        #region"set get"
        public virtual bool Syncdatabase
        {
            get { return _syncdatabase; }
            set { _syncdatabase = value; }
        }
        #endregion
        #region"override function"
        public virtual void Reflush(IComponentBuilder<T> builder)
        {
        }

        public virtual void Initialize(DataState state) { }
        public virtual void Add(IDbComponent<T> item, bool isNew) { }
        /// <summary>
        /// Finds the node holding item anywhere under the root, then either overwrites its record
        /// in place or, when the parent id differs, moves the node under the new parent's node.
        /// </summary>
        public override void SetOrMoveItem(T item)
        {
            IComponent<T> root = GetRoot();
            IComponent<T> componenet = root.Find(item);

            if (componenet == null)
                return;
            object parentid = ParentIdPicker.GetValue(item);
            // A null parent id counts as no move. Example: the node's record has parent id 3; an
            // item with parent id 3 or null is written in place, while an item with parent id 7
            // takes the move branch.
            if (parentid == null || Equals(ParentIdPicker.GetValue(componenet.DataItem), parentid))
            {
                componenet.DataItem = item;
            }
            else if (!Equals(ParentIdPicker.GetValue(componenet.DataItem), parentid))
            {
                // A blank record with only its Id set to the new parent id is the search key, so
                // this lookup depends on how Find compares records.
                T parentitem = new T();
                IdPicker.SetValue(parentitem, ParentIdPicker.GetValue(item));
                // The node is detached before the lookup, so if no node for the new parent is
                // found, it stays outside the tree.
                if (componenet.Parent != null)
                    componenet.Parent.Child.Remove(componenet);
                componenet.DataItem = item;
                CmdComponent<T> parent = root.Find(parentitem) as CmdComponent<T>;
                if (parent != null)
                {
                    parent.Add((IDbComponent<T>)componenet, false);
                }
            }
        }

        #endregion
        #region"dispose"
        /// <summary>
        /// Only an explicit Dispose clears the references; the finalizer path just sets the
        /// disposed flag, and a second call does nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    data = null;
                    _pendingdeletes = null;
                    _parent = null;
                    _command = null;
                }
                disposed = true;
            }
        }
        ~CmdComponent()
        {
            Dispose(false);
        }
        #endregion
    }

    class CmdComponentFactory:IDbComponentFactory
    {
        #region IDbComponentFactory 成员

        /// <summary>
        /// compistor false gives a leaf and true gives a composite. The command is cast with as, so
        /// a command that is not an ILinqCommand&lt;T&gt; reaches the node as null.
        /// </summary>
        public IDbComponent<T> CreateInstance<T>(T data, IDoubleCommand<T> command, bool compistor)
            where T : class , IDbState,new()
        {
            if (!compistor)
                return new CmdLeaf<T>(data, command as ILinqCommand<T>);
            else
                return new CmdComposite<T>(data, command as ILinqCommand<T>);
        }

        #endregion
    }
}
