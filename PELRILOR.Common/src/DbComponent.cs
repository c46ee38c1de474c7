/*
 * Abstract base for database-backed tree nodes. It holds the node's IDoubleCommand<T> and a
 * dictionary, keyed by command, of items waiting to be deleted, and supplies empty default hooks
 * for derived nodes to override. SetOrMoveItem replaces an item found in the tree and, when the
 * item's parent id has changed, moves the node under the node whose id matches. DbComponentFactory
 * chooses a DbLeaf or a DbComposite for a new item.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Common.Exceptions;
using log4net;

namespace PELRILOR.Common
{
    [Serializable]
    public abstract class DbComponent<T> : Component<T>, ICommonDbComponent<T>
         where T :  class, IDbState, new()
    {
        protected IDoubleCommand<T> _command;
        /// <summary>
        /// Items already taken out of the tree but not yet written; each command gets its list on
        /// first use.
        /// </summary>
        protected Dictionary<IDoubleCommand<T>, List<T>> _pendingdeletes;
        /// <summary>
        /// Starts true, so a new node takes part in database writes until sync is turned off.
        /// </summary>
        protected bool _syncdatabase=true;

        /// <summary>
        /// 构建。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="context"></param>
        public DbComponent(T data, IDoubleCommand<T> context)
            :base(data)
        {
          
            _command = context;         
            _pendingdeletes = new Dictionary<IDoubleCommand<T>, List<T>>();
           
        }

        public DbComponent(T data, IDoubleCommand<T> context, bool isReadonly)
            :this(data,context)
        {
            _readonly = isReadonly;
        }

        #region IDbComponent<T> 成员

        /// <summary>
        /// Explicit interface member that returns the same command, typed as object.
        /// </summary>
        object IDbComponent<T>.Command
        {
            get { return _command; }
        }

        public IDoubleCommand<T> Command
        {

            get {
                    return _command;
                }
        }

        #endregion

        public Dictionary<IDoubleCommand<T>, List<T>> PendingDeletes
        {
            get { return _pendingdeletes; }
        }

        /// <summary>
        /// The finalizer passes false, so it only sets the disposed flag; fields are cleared only
        /// by an explicit Dispose.
        /// </summary>
        ~DbComponent()
        {
            Dispose(false);
        }

        /// <summary>
        /// Looks the item up from the root with Find, so it works only when an equal item already
        /// sits in the tree. A null parent id, or one equal to the current parent id, just swaps
        /// the item in place.
        /// </summary>
        public override void SetOrMoveItem(T item)
             
        {
            IComponent<T> root = GetRoot();
            IComponent<T> orgitem = root.Find(item);
            if (orgitem == null) return;
            object pid = Component<T>.ParentIdPicker.GetValue(item);
            if (pid == null || Object.Equals(Component<T>.ParentIdPicker.GetValue(orgitem.DataItem), pid))
            {
                orgitem.DataItem = item;
                return;
            }
            // When the parent id has changed, a blank T whose only set value is an id equal to the
            // new parent id serves as a probe. Find compares with object.Equals, so the
            // destination is found only if T's Equals matches on id. The node is unlinked from its
            // old parent before the search and stays unlinked if no destination is found.
            if (!Object.Equals(Component<T>.ParentIdPicker.GetValue(orgitem.DataItem), pid))
            {
                T tem = new T();
                Component<T>.IdPicker.SetValue(tem, Component<T>.ParentIdPicker.GetValue(item));
                orgitem.DataItem = item;
                if (orgitem.Parent != null)
                {
                    orgitem.Parent.Child.Remove(orgitem);
                }
                DbComponent<T> dest = root.Find(tem) as DbComponent<T>;
                if (dest != null)
                {
                    dest.Add(orgitem as IDbComponent<T>, false);
                }
            }
        }

        #region IDbComponent<T> 成员

        public virtual bool Syncdatabase
        {
            get
            {
                return _syncdatabase;
            }
            set
            {
                _syncdatabase = value;
            }
        }

        public virtual void Reflush(IComponentBuilder<T> builder)
        {
        }

        public virtual void Initialize(DataState state)
        {
        }

        public virtual void Add(IDbComponent<T> item, bool isNew)
        {
        }

        #endregion

        #region ICommonDbComponent<T> 成员

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers that add to it change this node's
        /// pending deletes.
        /// </summary>
        public virtual Dictionary<IDoubleCommand<T>, List<T>> ToPendingDeletes()
        {
            return _pendingdeletes;
        }

        public virtual void ClearPendingDeletes()
        {
            _pendingdeletes.Clear();
        }

        public virtual Dictionary<IDoubleCommand<T>, List<T>> ToUpdates()
        {
            return new Dictionary<IDoubleCommand<T>, List<T>>();
        }

        #endregion

       #region IDisposable Members

       protected override void Dispose(bool disposing)
       {
           if (!this.disposed)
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

       #endregion


    }

    [Serializable]
    internal class DbComponentFactory : IDbComponentFactory
    {

        #region IDbComponentFactory 成员

        /// <summary>
        /// compistor false gives a DbLeaf, and true gives a DbComposite.
        /// </summary>
        public  IDbComponent<T> CreateInstance<T>(T data, IDoubleCommand<T> command, bool compistor)
            where T : class, IDbState, new()
        {
            if (!compistor)
            {
                return new DbLeaf<T>(data, command);
            }
            return new DbComposite<T>(data, command);
        }

        #endregion



    }
}
