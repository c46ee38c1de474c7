/*
 * Exposes one shared DataAccess<T> per entity type through Instance; the private constructor
 * blocks other instances.
 */
using NHibernate;
using NHibernate.Criterion;
using log4net;
using PELRILOR.DataAccess;

namespace PELRILOR.DataAccess
{
    public class DaoHelper<T> : DataAccess<T>
    {
        private DaoHelper()
        {
        }

        public static readonly DaoHelper<T> Instance = new DaoHelper<T>();
    }
}
