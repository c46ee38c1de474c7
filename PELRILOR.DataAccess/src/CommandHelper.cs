/*
 * Singleton facade for each entity type T that passes fetches, saves, inserts, updates and
 * removals to one static DataAccess<T>. It also keeps the entity most recently fetched by id in
 * CurrentInstanceInfo.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using PELRILOR.Common;

namespace PELRILOR.DataAccess
{
    [Serializable]
    public class CommandHelper<T> : ICommand<T>, ISingleCommand<T>, ISingleEdit<T>, ISingleSave<T>, IDoubleCommand<T>, IDoubleSave<T>, IDoubleEdit<T> 
        where T : class 
    {
        /// <summary>
        /// This is a static field of a generic class, so one DataAccess&lt;T&gt; exists for each
        /// closed type T and every caller for that T shares it.
        /// </summary>
        private static readonly DataAccess<T> dal = new DataAccess<T>();

        /// <summary>
        /// The constructor is private, so this is the only instance. CurrentInstanceInfo is
        /// therefore state shared by every caller for a given T.
        /// </summary>
        public static readonly CommandHelper<T> Instance = new CommandHelper<T>();

        private T _info;

        private CommandHelper() { }

        #region ISingleCommand<T> 成员

        public T CurrentInstanceInfo
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Stores the fetched entity in _info before returning it, so CurrentInstanceInfo then
        /// reflects this lookup.
        /// </summary>
        public T getInstance(object Id)
        {
            return _info = dal.Get(Id);
        }
        #endregion

        #region ISingleEdit<T> 成员

        public IList<T> GetAll()
        {
            return dal.GetAll();
        }

        public void Save(T item)
        {
            dal.Save(item);
        }

        public void Save(IEnumerable<T> data)
        {
            dal.Save(data);
        }

        /// <summary>
        /// Remove maps to the data layer's Delete, just as Add maps to AddItem.
        /// </summary>
        public void Remove(T item)
        {
            dal.Delete(item);
        }

        public void Remove(IEnumerable<T> data)
        {
            dal.Delete(data);
        }

        #endregion

        #region IDoubleCommand<T> 成员

        public void Add(T item)
        {
            dal.AddItem(item);
        }

        public void Add(IEnumerable<T> data)
        {
            dal.AddItem(data);
        }

        #endregion

        #region IDoubleSave<T> 成员

        public void Update(T item)
        {
            dal.Update(item);
        }

        public void Update(IEnumerable<T> data)
        {
            dal.Update(data);
        }

        #endregion

    }
}
