/*
 * Generic NHibernate data access for entity type T: methods get a session from a new SessionManage
 * and run a Get, Load, HQL query or criteria query on it. Writes are wrapped in a transaction that
 * is committed, or rolled back on failure. Overloads without a Type argument pass typeof(T) to a
 * Type-taking overload, which can query another mapped type as long as its rows cast to T. The
 * delete-by-property methods first query the matching rows and then hand them to
 * Delete(IEnumerable). Most methods log errors at debug level and rethrow them; apart from the
 * static logger, no state is kept between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using log4net;
using NHibernate;
using NHibernate.Criterion;
namespace PELRILOR.DataAccess
{
    [Serializable]
    public class DataAccess<T>
    {

        /// <summary>
        /// The logger is named after the non-generic DataAccess class. Each closed
        /// DataAccess&lt;T&gt; has its own copy of this static field, but every copy writes under
        /// that same logger name.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(DataAccess));
        ////// <summary>
        /// Get数据,根据ID访问数据库，返回对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual T Get(object id)
        {
            // A new SessionManage is created on every call and only its CurrentSession is used.
            // Entities returned by these methods stay associated with that session for lazy
            // loading and change tracking.
            SessionManage sm = new SessionManage();
            NHibernate.ISession session = sm.CurrentSession;
            try
            {
                // Session.Get checks the session cache and then the database, and returns null
                // when no row has this id; it does not throw for a missing row.
                T obj = session.Get<T>(id);
                return obj;
            }
            catch (Exception exp)
            {
                // Failures are logged at Debug level, so they show up only when debug logging is
                // enabled for this logger; the exception is then rethrown to the caller.
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }
        /// <summary>
        /// Get数据,根据ID访问数据库，返回对象
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public T Get(Type type, object id)
        {
            SessionManage sm = new SessionManage();
            NHibernate.ISession session = sm.CurrentSession;
            try
            {
                // The non-generic Get looks up the given mapped type. The cast throws
                // InvalidCastException when the loaded object is not a T, and a missing row gives
                // null when T is a reference type.
                T obj = (T)session.Get(type, id);
                return obj;
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }
        /// <summary>
        /// Load数据,根据ID访问数据库，返回对象
        /// 抛出异常：
        /// 返回数据库中不存在的记录，会抛出NHibernate.ObjectNotFoundException异常
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual T Load(object id)
        {
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                // Load may return an uninitialised proxy without querying. When it does, a missing
                // row raises ObjectNotFoundException only when the proxy is first used, which can
                // be after this method has returned and outside this catch.
                T obj = session.Load<T>(id);
                return obj;
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        /// <summary>
        /// 插入一个项目组
        /// </summary>
        /// <param name="items"></param>
        public virtual void AddItem(IEnumerable<T> items)
        {
            ITransaction transaction = null;
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                // A null sequence is ignored: no transaction is started and nothing is saved.
                if (items != null)
                {
                    // All items are saved in one transaction, so if one Save or the commit fails,
                    // the catch rolls back the whole group.
                    transaction = session.BeginTransaction();
                    foreach (T item in items)
                    {
                        // Save inserts each item as a new entity and assigns its identifier,
                        // unlike Save(IEnumerable), which uses SaveOrUpdate and can update
                        // instead.
                        session.Save(item);
                    }
                    transaction.Commit();
                }
            }
            catch (Exception exp)
            {
                transaction.Rollback();
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        /// <summary>
        /// 插入一个项目
        /// </summary>
        /// <param name="item"></param>
        public virtual void AddItem(T item)
        {
            // Delegates to the protected, non-virtual Add, so a subclass that overrides AddItem
            // can still reach this single-item insert path.
            Add(item);
        }

        /// <summary>
        /// add a item 
        /// </summary>
        /// <param name="item"></param>
        protected void Add(T item)
        {
            ITransaction transaction = null;
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                // The transaction starts before Save so the insert is flushed by the commit. If
                // getting the session or BeginTransaction throws, transaction stays null and the
                // rollback below is skipped.
                transaction = session.BeginTransaction();
                session.Save(item);
                transaction.Commit();
            }
            catch (Exception exp)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        /// <summary>
        /// 更新一个项目
        /// </summary>
        /// <param name="item"></param>
        public void Update(T item)
        {
            ITransaction transaction = null;
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                transaction = session.BeginTransaction();
                // Update attaches the item to the session and schedules an UPDATE for the commit.
                // If the session already tracks a different instance with the same identifier,
                // NHibernate raises NonUniqueObjectException.
                session.Update(item);
                transaction.Commit();
            }
            catch (Exception exp)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                log.Debug("DataAccess", exp);
                // For NonUniqueObjectException only, the method retries instead of failing. It
                // clears the session, which evicts every tracked entity and drops their unflushed
                // changes, then updates the item again in a new transaction. Any other exception
                // is rethrown.
                if (exp is NonUniqueObjectException)
                {
                    SessionManage sm = new SessionManage();
                    NHibernate.ISession session = sm.CurrentSession;
                    session.Clear();
                    try
                    {
                        transaction = session.BeginTransaction();
                        session.Update(item);
                        transaction.Commit();
                    }
                    catch (Exception ex) { throw ex; }
                }
                else
                {
                    throw exp;
                }
            }
        }
        /// <summary>
        /// Updates every item in one transaction, with the same NonUniqueObjectException retry as
        /// Update(T). The retry enumerates items a second time, so the sequence must yield the same
        /// items when iterated again.
        /// </summary>
        public void Update(IEnumerable<T> items)
        {
            ITransaction transaction = null;
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                transaction = session.BeginTransaction();
                foreach (T item in items)
                {
                    session.Update(item);
                }
                transaction.Commit();
            }
            catch (Exception exp)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                log.Debug("DataAccess", exp);
                if (exp is NonUniqueObjectException)
                {
                    SessionManage sm = new SessionManage();
                    NHibernate.ISession session = sm.CurrentSession;
                    session.Clear();
                    // The retry has no catch of its own, so an error here propagates straight out
                    // of this catch block.
                    transaction = session.BeginTransaction();
                    foreach (T item in items)
                    {
                        session.Update(item);
                    }
                    transaction.Commit();

                }
                else
                {
                    throw exp;
                }
            }
        }
        /// <summary>
        /// 保存一个项目(新增或更新)
        /// </summary>
        /// <param name="item"></param>
        public virtual void Save(T item)
        {
            // Wraps the item in a one-element array so single and batch saves share one
            // transaction path.
            Save(new T[] { item });
        }

        /// <summary>
        /// 保存一个项目组(新增或更新),在同一事务中
        /// </summary>
        /// <param name="items"></param>
        public virtual void Save(IEnumerable<T> items)
        {
            ITransaction transaction = null;
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                transaction = session.BeginTransaction();
                foreach (T item in items)
                {
                    // For each item, NHibernate uses its identifier and the mapping's
                    // unsaved-value to choose between insert and update. All items share one
                    // transaction, so one failure rolls back the whole batch.
                    session.SaveOrUpdate(item);
                }
                transaction.Commit();
            }
            catch (Exception exp)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }
        /// <summary>
        /// 查询列表，返回列表对象
        /// </summary>
        /// <returns></returns>
        public virtual IList<T> GetAll()
        {
            // This overload has no catch of its own; GetByType already logs and rethrows.
            return GetByType(typeof(T));
        }
        /// <summary>
        /// 查询列表，返回列表对象
        /// </summary>
        /// <returns></returns>
        public IList<T> GetAll(Type type)
        {
            try
            {
                // GetByType has already logged any failure before rethrowing, so an error through
                // this overload is logged twice.
                return GetByType(type);
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        /// <summary>
        /// 根据查询语句查询记录,无Order条件
        /// </summary>
        /// <param name="type"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public virtual IList<T> GetListByQuery(string sqlstr)
        {
            SessionManage sm = new SessionManage();
            NHibernate.ISession session = sm.CurrentSession;
            // sqlstr is HQL, so it uses entity and property names rather than tables and columns.
            // Each row must be a T for List<T> to succeed; this method has no catch, so errors are
            // not logged here.
            return session.CreateQuery(sqlstr).List<T>();
        }


        /// <summary>
        /// 根据查询语句查询首个T类型属性的记录集合
        /// </summary>
        /// <param name="type"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public virtual IList<T> GetFirstListByQuery(string sqlstr)
        {
            SessionManage sm = new SessionManage();
            NHibernate.ISession session = sm.CurrentSession;
            // The untyped List() is used because a row is a single object when the HQL selects one
            // value, and an object[] when it selects several.
            IList enumerator = session.CreateQuery(sqlstr).List();
            IList<T> list = new List<T>();
            // An empty result returns a new empty list, never null.
            if (enumerator.Count < 1)
            {
                return list;
            }
            foreach (object obj in enumerator)
            {
                
                T t;
                // For select e, e.Name from Entity e, each row is object[] { e, name }. Only
                // element 0 (e) is kept and cast to T, so the first selected item must be of type
                // T.
                if (obj is Array)
                {
                    Array arrr = (Array)obj;
                    var arr = arrr.GetEnumerator();
                    arr.MoveNext();
                    t = (T)arr.Current;
                }
                else t = (T)obj;
                // Null values are skipped, so the returned list can be shorter than the number of
                // rows the query produced.
                if (t != null)
                {
                    list.Add(t);
                }
            }
            return list;
        }
        /// <summary>
        /// 根据自定义条件查询记录
        /// </summary>
        /// <param name="type"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public virtual IList<T> GetListByCustom(Type type, IList<ICriterion> criterions, params Order[] orders)
        {
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                // CreateCriteria(type) can target any mapped type, but the results are listed as
                // T, so each row must be assignable to T.
                NHibernate.ICriteria criteria = session.CreateCriteria(type);
                // criterions must not be null because it is enumerated directly. orders may be
                // null or empty, and calling with no orders passes an empty params array. Criteria
                // are ANDed together, and orders apply in array order, with the first as the
                // primary sort.
                foreach (ICriterion c in criterions)
                {
                    criteria.Add(c);
                }
                if (orders != null)
                {
                    foreach (Order or in orders)
                    {
                        criteria.AddOrder(or);
                    }
                }

                IList<T> list = criteria.List<T>();
                return list;
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }
        /// <summary>
        /// 根据自定义条件查询记录
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        public virtual IList<T> GetListByCustom(IList<ICriterion> criterions, params Order[] orders)
        {
            return GetListByCustom(typeof(T), criterions, orders);
        }

        /// <summary>
        /// 根据指定列排序的返回对象
        /// </summary>
        /// <param name="orderName"></param>
        /// <param name="isAsc"></param>
        /// <returns></returns>
        public virtual IList<T> GetListWithOrder(string orderName, bool isAsc)
        {
            return GetListWithOrder(typeof(T), orderName, isAsc);
        }

        /// <summary>
        /// 根据指定列排序的返回对象
        /// </summary>
        /// <param name="type"></param>
        /// <param name="orderName"></param>
        /// <param name="isAsc"></param>
        /// <returns></returns>
        public IList<T> GetListWithOrder(Type type, string orderName, bool isAsc)
        {
            // This check runs before the try, so a null type throws without being logged.
            if (type == null)
            {
                throw new Exception("要查询的类型为Null！");
            }
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                ICriteria criteria = session.CreateCriteria(type);
                // A null or empty orderName leaves the rows unsorted, in whatever order the
                // database returns. For example, ("Name", false) sorts by the Name property
                // descending.
                if (orderName != null && orderName.Length > 0)
                {
                    criteria.AddOrder(isAsc ? Order.Asc(orderName) : Order.Desc(orderName));
                }
                return criteria.List<T>();
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        /// <summary>
        /// 根据特定列的值返回对象
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue);
        }
        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue)
        {
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                // A single equality filter with no ordering, so when several rows match, their
                // order is up to the database.
                ICriteria criteria = session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                return criteria.List<T>();
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        /// <summary>
        /// 根据特定列的值返回rows排序的列表
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <param name="orderName"></param>
        /// <returns></returns>
        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue, string OrderName)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue, OrderName);
        }
        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue, string OrderName)
        {
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                ICriteria criteria = session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                // Sorting is always ascending. OrderName must name a mapped property, or the query
                // fails when List runs.
                criteria.AddOrder(Order.Asc(OrderName));
                return criteria.List<T>();
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }



        /// <summary>
        /// 根据两个属性的值查询返回列表
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <param name="propertyName2"></param>
        /// <param name="propertyValue2"></param>
        /// <returns></returns>
        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue, string propertyName2, object propertyValue2)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue, propertyName2, propertyValue2);
        }
        /// <summary>
        /// 根据两个特定的列值返回列表
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <param name="propertyName2"></param>
        /// <param name="propertyValue2"></param>
        /// <returns></returns>
        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue, string propertyName2, object propertyValue2)
        {
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                // Both equalities are ANDed, so a row matches only when both properties equal
                // their values.
                ICriteria criteria = session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
                return criteria.List<T>();
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue, string propertyName2, object propertyValue2, string propertyName3, object propertyValue3)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue, propertyName2, propertyValue2, propertyName3, propertyValue3);
        }

        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue, string propertyName2, object propertyValue2, string propertyName3, object propertyValue3)
        {
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                // Three ANDed equalities; a row must match all of them.
                ICriteria criteria = session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
                criteria.Add(Expression.Eq(propertyName3, propertyValue3));
                return criteria.List<T>();
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        /// <summary>
        /// 根据两个特定的列值和指定的列排序返回列表
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <param name="propertyName2"></param>
        /// <param name="propertyValue2"></param>
        /// <param name="orderName"></param>
        /// <returns></returns>
        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue, string propertyName2, object propertyValue2, string orderName)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue, propertyName2, propertyValue2, orderName);
        }
        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue, string propertyName2, object propertyValue2, string orderName)
        {
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                ICriteria criteria = session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
                // Always ascending on orderName; the overload that takes isAsc can sort
                // descending.
                criteria.AddOrder(Order.Asc(orderName));
                return criteria.List<T>();
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }
        /// <summary>
        ///  根据两个特定的列值和指定的列排序返回列表
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <param name="propertyName2"></param>
        /// <param name="propertyValue2"></param>
        /// <param name="orderName"></param>
        /// <param name="isAsc"></param>
        /// <returns></returns>
        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue, string propertyName2, object propertyValue2, string orderName, bool isAsc)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue, propertyName2, propertyValue2, orderName, isAsc);
        }
        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue, string propertyName2, object propertyValue2, string orderName, bool isAsc)
        {
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                ICriteria criteria = session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
                // isAsc picks the sort direction: true gives ascending, false gives descending.
                if (isAsc)
                {
                    criteria.AddOrder(Order.Asc(orderName));
                }
                else
                {
                    criteria.AddOrder(Order.Desc(orderName));
                }
                return criteria.List<T>();
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }


        /// <summary>
        /// A call whose fourth argument is a bool binds to this overload instead of the
        /// two-property filter, because bool converts better than object. So ("A", 1, "B", true)
        /// sorts by B and does not filter on it. Cast the value to object to filter on a boolean
        /// property.
        /// </summary>
        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue, string orderName, bool IsAsc)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue, orderName, IsAsc);
        }
        /// <summary>
        /// 根据一个属性值列指定列排序返回列表
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <param name="orderName"></param>
        /// <param name="IsAsc"></param>
        /// <returns></returns>
        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue, string orderName, bool IsAsc)
        {
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                ICriteria criteria = session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.AddOrder(IsAsc ? Order.Asc(orderName) : Order.Desc(orderName));
                return criteria.List<T>();
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        /// <summary>
        /// 根据一个属性的值查询
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public virtual T Get(string propertyName, object propertyValue)
        {
            return Get(typeof(T), propertyName, propertyValue);
        }
        public T Get(Type type, string propertyName, object propertyValue)
        {
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                ICriteria criteria = session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                IList<T> list = criteria.List<T>();
                // Returns default(T), which is null for entity classes, when nothing matches. With
                // several matches the first row is used, and since no order is added, which row
                // that is is up to the database.
                if (list == null || list.Count < 1)
                {
                    return default(T);
                }
                return list[0];
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        /// <summary>
        /// 根据两个属性的值查询,返回第一个值
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <param name="propertyName2"></param>
        /// <param name="propertyValue2"></param>
        /// <returns></returns>
        public virtual T Get(string propertyName, object propertyValue, string propertyName2, object propertyValue2)
        {
            return Get(typeof(T), propertyName, propertyValue, propertyName2, propertyValue2);
        }
        public T Get(Type type, string propertyName, object propertyValue, string propertyName2, object propertyValue2)
        {
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                ICriteria criteria = session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
                // As with the single-property Get, no order is set, so with several matches the
                // chosen row is whichever the database returns first.
                IList<T> list = criteria.List<T>();
                if (list == null || list.Count < 1)
                {
                    return default(T);
                }
                return list[0];
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }
        public virtual T Get(string propertyName, object propertyValue, string propertyName2, object propertyValue2, string propertyName3, object propertyValue3)
        {
            return Get(typeof(T), propertyName, propertyValue, propertyName2, propertyValue2,propertyName3,propertyValue3);
        }

        public T Get(Type type, string propertyName, object propertyValue, string propertyName2, object propertyValue2, string propertyName3, object propertyValue3)
        {
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                ICriteria criteria = session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
                criteria.Add(Expression.Eq(propertyName3, propertyValue3));
                // Returns default(T) when no row matches all three equalities; otherwise the first
                // row returned.
                IList<T> list = criteria.List<T>();
                if (list == null || list.Count < 1)
                {
                    return default(T);
                }
                return list[0];
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        private IList<T> GetByType(Type type)
        {
            IList<T> list = null;
            try
            {
                // acquire the session
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                // No filter and no order, so every row of the mapped type is loaded into memory at
                // once.
                ICriteria criteria = session.CreateCriteria(type);
                list = criteria.List<T>();
                return list;
            }
            catch (Exception exp)
            {
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }


        /// <summary>
        /// 根据类型删除对象
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        public virtual void DeleteGetObject(string propertyName, object propertyValue)
        {
            DeleteGetObject(typeof(T), propertyName, propertyValue);
        }
        public void DeleteGetObject(Type type, string propertyName, object propertyValue)
        {
            ITransaction transaction = null;
            try
            {
                // Matching rows are loaded first and then deleted by Delete(IEnumerable) in its
                // own transaction, so the lookup and the delete are separate steps. If nothing
                // matches, an empty transaction is committed.
                IList<T> list = GetListByPropertyValue(type, propertyName, propertyValue);
                Delete(list);
            }
            catch (Exception exp)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }

                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        /// <summary>
        /// 根据两个属性的值查询并删除
        /// </summary>
        /// <param name="propertyName1"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyName2"></param>
        /// <param name="propertyValue2"></param>
        public virtual void DeleteGetObjects(string propertyName1, object propertyValue1, string propertyName2, object propertyValue2)
        {
            DeleteGetObjects(typeof(T), propertyName1, propertyValue1, propertyName2, propertyValue2);
        }
        public void DeleteGetObjects(Type type, string propertyName1, object propertyValue1, string propertyName2, object propertyValue2)
        {
            ITransaction transaction = null;
            try
            {
                // Same query-then-delete sequence as DeleteGetObject, with both property
                // equalities ANDed.
                IList<T> list = GetListByPropertyValue(type, propertyName1, propertyValue1, propertyName2, propertyValue2);
                Delete(list);
            }
            catch (Exception exp)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }

                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        /// <summary>
        /// 根据三属性批量删除
        /// </summary>
        /// <param name="propertyName1"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyName2"></param>
        /// <param name="propertyValue2"></param>
        /// <param name="propertyName3"></param>
        /// <param name="propertyValue3"></param>
        public virtual void DeleteGetObjects(string propertyName1, object propertyValue1, string propertyName2, object propertyValue2, string propertyName3, object propertyValue3)
        {
            DeleteGetObjects(typeof(T), propertyName1, propertyValue1, propertyName2, propertyValue2, propertyName3, propertyValue3);
        }
        /// <summary>
        /// 根据三属性批量删除
        /// </summary>
        /// <param name="propertyName1"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyName2"></param>
        /// <param name="propertyValue2"></param>
        /// <param name="propertyName3"></param>
        /// <param name="propertyValue3"></param>
        public void DeleteGetObjects(Type type, string propertyName1, object propertyValue1, string propertyName2, object propertyValue2, string propertyName3, object propertyValue3)
        {
            ITransaction transaction = null;
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                // The three-property criteria is built inline rather than through
                // GetListByPropertyValue; the ANDed match is the same, and the rows then go to
                // Delete(IEnumerable).
                ICriteria criteria = session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName1, propertyValue1));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
                criteria.Add(Expression.Eq(propertyName3, propertyValue3));
                IList<T> list = criteria.List<T>();
                Delete(list);
            }
            catch (Exception exp)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }

                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        /// <summary>
        /// 删除一个项目
        /// </summary>
        /// <param name="item"></param>
        public void Delete(T item)
        {
            ITransaction transaction = null;
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                transaction = session.BeginTransaction();
                // The DELETE is sent to the database when the commit flushes the session.
                session.Delete(item);
                transaction.Commit();
            }
            catch (Exception exp)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        public void Delete(IEnumerable<T> items)
        {
            // A null sequence does nothing; an empty one opens and commits an empty transaction.
            if (items == null) return;
            ITransaction transaction = null;
            try
            {
                SessionManage sm = new SessionManage();
                NHibernate.ISession session = sm.CurrentSession;
                transaction = session.BeginTransaction();
                // All deletions share one transaction, so a failure on any item rolls back every
                // delete in the batch.
                foreach (T item in items)
                {
                    T obj = item;
                    session.Delete(obj);
                }
                transaction.Commit();
            }
            catch (Exception exp)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                log.Debug("DataAccess", exp);
                throw exp;
            }
        }

        /// <summary>
        /// 清除所有数据
        /// </summary>
        public void Clear()
        {
            SessionManage sm = new SessionManage();
            NHibernate.ISession session = sm.CurrentSession;
            // Clear evicts every entity the session tracks and drops changes not yet flushed.
            // Objects loaded earlier become detached, and later edits to them are saved only if
            // passed to Update or Save.
            session.Clear();
        }
    }
}
