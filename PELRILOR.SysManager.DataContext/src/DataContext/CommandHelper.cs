/*
 * Forwards single-item and batch writes for entity type T to the one shared context from
 * DaoHelper.Context, with Add mapped to Insert and Remove to Delete; the class keeps no state of
 * its own.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using PELRILOR.Common;

namespace PELRILOR.SysManager.DataContext
{
    public class CommandHelper<T> : ICommand<T> where T : class
    {
        /// <summary>
        /// The private constructor makes this field the only instance for each closed type T.
        /// </summary>
        public static readonly CommandHelper<T> Instance = new CommandHelper<T>();
        private CommandHelper() { }

		public void Save(T item)
		{
			DaoHelper.Context.Save<T>(item);
		}
		
		public void Save(IEnumerable<T> data)
		{
			DaoHelper.Context.Save<T>(data);
		}

		public void Add(T item)
		{
			DaoHelper.Context.Insert<T>(item);
		}

		public void Add(IEnumerable<T> data)
		{
			DaoHelper.Context.Insert<T>(data);
		}

		public void Update(T item)
		{
			DaoHelper.Context.Update<T>(item);
		}

		public void Update(IEnumerable<T> data)
		{
			DaoHelper.Context.Update<T>(data);
		}
		
		public void Remove(T item)
		{
			DaoHelper.Context.Delete<T>(item);
		}
		
		public void Remove(IEnumerable<T> data)
		{
			DaoHelper.Context.Delete<T>(data);
		}
	}
}
