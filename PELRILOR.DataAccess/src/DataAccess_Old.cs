/*
 * Generic NHibernate repository for entity type T, built on one ISession held in a static field.
 * Every instance for the same T shares that session, and each constructor call replaces it with
 * SessionManager.CurrentSession. Reads build ICriteria or HQL queries on that session, AND
 * together equality restrictions with optional orderings, and return a list or the first match.
 * Writes wrap the session's Save, Update or Delete in a transaction that is opened and committed
 * per call, and on failure they roll back before rethrowing. The property, ordering, criteria and
 * delete overloads that take no Type forward to a twin that takes typeof(T); the Type form queries
 * another mapped type whose results are read as T.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using log4net;

namespace PELRILOR.DataAccess
{
    [Serializable]
    public class DataAccess_Old<T>
    {
        /// <summary>
        /// Static, so one session per closed type T is shared by all instances. The constructor
        /// overwrites it, so each new construction changes the session that every existing instance
        /// for that T uses.
        /// </summary>
        protected static NHibernate.ISession m_session;
        /// <summary>
        /// Exposes the same static session the methods use. Work a caller does on it shares that
        /// session's tracked entities and transaction state.
        /// </summary>
        public static NHibernate.ISession Session
        {
            get { return m_session; }
        }

        public DataAccess_Old()
        {
            m_session = SessionManager.CurrentSession;
        }

        public virtual void Save(T item)
        {
            throw new NotImplementedException("未处理");
        }

        public virtual void Save(IEnumerable<T> items)
        {
            throw new NotImplementedException("未处理");
        }

        /// <summary>
        /// Uses ISession.Get, which returns null when no row has this id. Load below behaves
        /// differently.
        /// </summary>
        public virtual T Get(object id)
        {
            try
            {
                return (T)(m_session.Get<T>(id));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
         
        /// <summary>
        /// Looks the id up as the given mapped type and casts the result to T. A found object that
        /// is not a T throws InvalidCastException, while a missing row casts to null.
        /// </summary>
        public T Get(Type type, object id)
        {
            try
            {
                return (T)m_session.Get(type, id);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// ISession.Load may return an uninitialized proxy without touching the database. A missing
        /// row then shows up as an exception only when the proxy is first used.
        /// </summary>
        public virtual T Load(object id)
        {
            try
            {
                return (T)(m_session.Load<T>(id));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Saves every item inside one transaction that is committed after the loop, so a failing
        /// Save rolls back the whole batch. A null sequence does nothing and opens no transaction.
        /// An empty sequence opens and commits an empty transaction.
        /// </summary>
        public virtual void AddItem(IEnumerable<T> items)
        {
            ITransaction trans = null;
            try
            {
                if (items != null)
                {
                    trans = m_session.BeginTransaction();
                    foreach (T item in items)
                    {
                        m_session.Save(item);
                    }
                    trans.Commit();
                }
            }
            catch(Exception e)
            {
                trans.Rollback();
                throw e;
            }
        }

        /// <summary>
        /// A single-item insert goes through the protected Add, which runs one Save in its own
        /// transaction.
        /// </summary>
        public virtual void AddItem(T item)
        {
            Add(item);
        }

        /// <summary>
        /// trans is checked for null before rollback because BeginTransaction itself may be the
        /// call that threw.
        /// </summary>
        protected void Add(T item)
        {
            ITransaction trans = null;
            try
            {
                trans = m_session.BeginTransaction();
                m_session.Save(item);
                trans.Commit();
            }
            catch (Exception e)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw e;
            }
        }

        /// <summary>
        /// Updates one entity in its own transaction. NonUniqueObjectException means the session
        /// already tracks a different instance with the same identifier. In that case the handler
        /// rolls back, clears the session and retries the update exactly once in a fresh
        /// transaction.
        /// </summary>
        public void Update(T item)
        {
            ITransaction trans = null;
            try
            {
                trans = m_session.BeginTransaction();
                m_session.Update(item);
                trans.Commit();
            }
            catch (Exception e)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                if (e is NonUniqueObjectException)
                {
                    // Clear detaches every entity the shared session tracks, not only the
                    // conflicting one. Unflushed changes to other objects are discarded, and
                    // objects loaded earlier become detached for every user of this session.
                    m_session.Clear();
                    try
                    {
                        trans = m_session.BeginTransaction();
                        m_session.Update(item);
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }

                }
                else
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Updates every item in one transaction, with the same clear-and-retry handling as the
        /// single-item Update. A null sequence throws inside the try after the transaction opens;
        /// that transaction is rolled back and the exception rethrown.
        /// </summary>
        public void Update(IEnumerable<T> items)
        {
            ITransaction trans = null;
            try
            {
                trans = m_session.BeginTransaction();
                foreach (T item in items)
                {
                    m_session.Update(item);
                }
                trans.Commit();
            }
            catch (Exception e)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                if (e is NonUniqueObjectException)
                {
                    // The retry enumerates items a second time from the start, so the sequence
                    // must yield the same elements again. Items updated before the conflict are
                    // updated again, because the rollback undid them.
                    m_session.Clear();
                    trans = m_session.BeginTransaction();
                    foreach (T item in items)
                    {
                        m_session.Update(item);
                    }
                    trans.Commit();
                }
                else
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Returns every row of T's mapping through a criteria with no restrictions or ordering.
        /// </summary>
        public virtual IList<T> GetAll()
        {
            return GetByType(typeof(T));
        }

        /// <summary>
        /// Lists all rows of another mapped type and reads them as T. The rows must be convertible
        /// to T, or the list call fails.
        /// </summary>
        public IList<T> GetAll(Type type)
        {
            try
            {
                return GetByType(type);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Runs sqlstr as HQL through CreateQuery, not as SQL, so it names mapped classes and
        /// properties. Each row must be a T. Rows that come back as object arrays from a
        /// multi-column select cannot be read this way; GetFirstListByQuery handles those.
        /// </summary>
        public virtual IList<T> GetListByQuery(string sqlstr)
        {
            return m_session.CreateQuery(sqlstr).List<T>();
            
        }

        /// <summary>
        /// Keeps one T per result row. A multi-column row arrives as an object array, and only its
        /// first element is taken. A single-value row is used as is. Null results are dropped. For
        /// "select i, i.Name from Item i", each row is [i, name] and only i is kept.
        /// </summary>
        public virtual IList<T> GetFirstListByQuery(string sqlstr)
        {
            IList list = m_session.CreateQuery(sqlstr).List();
            IList<T> returnList = new List<T>();
            // An empty result returns a new empty list, so the caller never receives null.
            if (list.Count < 1)
            {
                return returnList;
            }
            IEnumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                T item;
                object obj = enumerator.Current;
                if (obj is Array)
                {
                    System.Array array = (obj as System.Array);
                    IEnumerator o = array.GetEnumerator();
                    o.MoveNext();
                    item = (T)o.Current;
                }
                else
                {
                    item = (T)obj;
                }
                if (item != null)
                {
                    returnList.Add(item);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Every criterion is ANDed onto one criteria for type. Orders apply in array sequence, so
        /// the first Order is the primary sort. A null orders array is skipped and an omitted
        /// params list is empty. A null criterions list throws when the loop starts.
        /// </summary>
        public virtual IList<T> GetListByCustom(Type type, IList<ICriterion> criterions, params Order[] orders)
        {
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                foreach (ICriterion item in criterions)
                {
                    criteria.Add(item);
                }
                if (orders != null)
                {
                    foreach (Order order in orders)
                    {
                        criteria.AddOrder(order);
                    }
                }
                return criteria.List<T>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public virtual IList<T> GetListByCustom(IList<ICriterion> criterions, params Order[] orders)
        {
            return GetListByCustom(typeof(T), criterions, orders);
        }

        public virtual IList<T> GetListWithOrder(string orderName, bool isAsc)
        {
            return GetListWithOrder(typeof(T), orderName, isAsc);
        }

        /// <summary>
        /// A null type is rejected up front with a plain Exception. A null or empty orderName
        /// leaves the list unordered. Otherwise one ascending or descending order on that property
        /// is added, chosen by isAsc.
        /// </summary>
        public IList<T> GetListWithOrder(Type type, string orderName, bool isAsc)
        {
            if (type == null)
            {
                throw new Exception("要查询的类型为Null！");
            }
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                if (orderName != null && orderName.Length > 0)
                {
                    criteria.AddOrder(isAsc ? Order.Asc(orderName) : Order.Desc(orderName));
                }
                return criteria.List<T>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue); 
        }

        /// <summary>
        /// Matches rows whose propertyName equals propertyValue through Expression.Eq, with no
        /// ordering.
        /// </summary>
        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue)
        {
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                return criteria.List<T>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue, string OrderName)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue, OrderName); 
        }

        /// <summary>
        /// Uses the same single equality but always sorts ascending by OrderName. The overload
        /// taking IsAsc offers a descending sort.
        /// </summary>
        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue, string OrderName)
        {
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.AddOrder(Order.Asc(OrderName));
                return criteria.List<T>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue, string propertyName2, object propertyValue2)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue, propertyName2, propertyValue2); 
        }

        /// <summary>
        /// Both equalities are ANDed, so a row must match both name/value pairs.
        /// </summary>
        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue, string propertyName2, object propertyValue2)
        {
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
                return criteria.List<T>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue, string propertyName2, object propertyValue2, string propertyName3, object propertyValue3)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue, propertyName2, propertyValue2, propertyName3, propertyValue3); 
        }

        /// <summary>
        /// All three equalities are ANDed, and the result is unordered.
        /// </summary>
        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue, string propertyName2, object propertyValue2, string propertyName3, object propertyValue3)
        {
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
                criteria.Add(Expression.Eq(propertyName3, propertyValue3));
                return criteria.List<T>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue, string propertyName2, object propertyValue2, string orderName)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue, propertyName2, propertyValue2, orderName); 
        }

        /// <summary>
        /// Two ANDed equalities, always sorted ascending by orderName.
        /// </summary>
        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue, string propertyName2, object propertyValue2, string orderName)
        {
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
                criteria.AddOrder(Order.Asc(orderName));
                return criteria.List<T>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue, string propertyName2, object propertyValue2, string orderName, bool isAsc)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue, propertyName2, propertyValue2, orderName, isAsc); 
        }

        /// <summary>
        /// Two ANDed equalities, with isAsc choosing an ascending or descending sort on orderName.
        /// </summary>
        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue, string propertyName2, object propertyValue2, string orderName, bool isAsc)
        {
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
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
            catch (Exception e)
            {
                throw e;
            }
        }

        public virtual IList<T> GetListByPropertyValue(string propertyName, object propertyValue, string orderName, bool IsAsc)
        {
            return GetListByPropertyValue(typeof(T), propertyName, propertyValue, orderName, IsAsc); 
        }

        /// <summary>
        /// One equality, with IsAsc choosing the sort direction on orderName.
        /// </summary>
        public IList<T> GetListByPropertyValue(Type type, string propertyName, object propertyValue, string orderName, bool IsAsc)
        {
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.AddOrder(IsAsc ? Order.Asc(orderName) : Order.Desc(orderName));
                return criteria.List<T>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public virtual T Get(string propertyName, object propertyValue)
        {
            return Get(typeof(T), propertyName, propertyValue); 
        }

        /// <summary>
        /// Returns the first row matching the equality, or default(T) when nothing matches. No
        /// order is set, so when several rows match, the database decides which one comes first.
        /// </summary>
        public T Get(Type type, string propertyName, object propertyValue)
        {
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                IList<T> items = criteria.List<T>();

                if (items == null || items.Count < 1)
                {
                    return default(T);
                }
                return items[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public virtual T Get(string propertyName, object propertyValue, string propertyName2, object propertyValue2)
        {
            return Get(typeof(T), propertyName, propertyValue, propertyName2, propertyValue2); 
        }

        /// <summary>
        /// Same first-or-default lookup with two ANDed pairs. When several rows match, the first
        /// returned is not defined by any ordering.
        /// </summary>
        public T Get(Type type, string propertyName, object propertyValue, string propertyName2, object propertyValue2)
        {
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
                IList<T> items = criteria.List<T>();

                if (items == null || items.Count < 1)
                {
                    return default(T);
                }
                return items[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public virtual T Get(string propertyName, object propertyValue, string propertyName2, object propertyValue2, string propertyName3, object propertyValue3)
        {
            return Get(typeof(T), propertyName, propertyValue, propertyName2, propertyValue2, propertyName3, propertyValue3); 
        }

        /// <summary>
        /// Same first-or-default lookup with three ANDed pairs.
        /// </summary>
        public T Get(Type type, string propertyName, object propertyValue, string propertyName2, object propertyValue2, string propertyName3, object propertyValue3)
        {
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName, propertyValue));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
                criteria.Add(Expression.Eq(propertyName3, propertyValue3));
                IList<T> items = criteria.List<T>();

                if (items == null || items.Count < 1)
                {
                    return default(T);
                }
                return items[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Shared body of both GetAll overloads: an unrestricted, unordered criteria over type.
        /// </summary>
        private IList<T> GetByType(Type type)
        {
            IList<T> returnValue = null;
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                returnValue = criteria.List<T>();
                return returnValue;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

       
        public virtual void DeleteGetObject(string propertyName, object propertyValue)
        {
            DeleteGetObject(typeof(T), propertyName, propertyValue); 
        }


        /// <summary>
        /// Loads all rows matching the equality, then deletes them through Delete(IEnumerable). The
        /// deletes share one transaction, while the lookup runs before that transaction opens. With
        /// no match, the list is empty and an empty transaction is committed.
        /// </summary>
        public void DeleteGetObject(Type type, string propertyName, object propertyValue)
        {
            ITransaction trans = null;
            try
            {
                IList<T> items = GetListByPropertyValue(type, propertyName, propertyValue);
                Delete(items);
            }
            catch (Exception e)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw e;
            }
        }

        public virtual void DeleteGetObjects(string propertyName1, object propertyValue1, string propertyName2, object propertyValue2)
        {
            DeleteGetObjects(typeof(T), propertyName1, propertyValue1, propertyName2, propertyValue2); 
        }

        /// <summary>
        /// Two-pair variant: rows must match both equalities, and they are then deleted together in
        /// one transaction.
        /// </summary>
        public void DeleteGetObjects(Type type, string propertyName1, object propertyValue1, string propertyName2, object propertyValue2)
        {
            ITransaction trans = null;
            try
            {
                IList<T> items = GetListByPropertyValue(type, propertyName1, propertyValue1, propertyName2, propertyValue2);
                Delete(items);
            }
            catch (Exception e)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw e;
            }
        }

        public virtual void DeleteGetObjects(string propertyName1, object propertyValue1, string propertyName2, object propertyValue2, string propertyName3, object propertyValue3)
        {
            DeleteGetObjects(typeof(T), propertyName1, propertyValue1, propertyName2, propertyValue2, propertyName3, propertyValue3); 
        }

        /// <summary>
        /// Builds the three-equality criteria inline rather than through a GetListByPropertyValue
        /// overload, then deletes all matches in one transaction.
        /// </summary>
        public void DeleteGetObjects(Type type, string propertyName1, object propertyValue1, string propertyName2, object propertyValue2, string propertyName3, object propertyValue3)
        {
            ITransaction trans = null;
            try
            {
                ICriteria criteria = m_session.CreateCriteria(type);
                criteria.Add(Expression.Eq(propertyName1, propertyValue1));
                criteria.Add(Expression.Eq(propertyName2, propertyValue2));
                criteria.Add(Expression.Eq(propertyName3, propertyValue3));
                IList<T> items = criteria.List<T>();

                Delete(items);
            }
            catch (Exception e)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw e;
            }
        }

        /// <summary>
        /// Deletes one entity in its own transaction, rolling back and rethrowing on failure.
        /// </summary>
        public void Delete(T item)
        {
            ITransaction trans = null;
            try
            {
                trans = m_session.BeginTransaction();
                m_session.Delete(item);
                trans.Commit();
            }
            catch (Exception e)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw e;
            }
        }

        /// <summary>
        /// A null sequence returns at once without a transaction. Otherwise every item is deleted
        /// inside one transaction, so one failure rolls back every delete in the batch.
        /// </summary>
        public void Delete(IEnumerable<T> items)
        {
            if (items == null) return;
            ITransaction trans = null;
            try
            {
                trans = m_session.BeginTransaction();
                object item;
                foreach (T t in items)
                {
                    item = t;
                    m_session.Delete(item);
                }
                trans.Commit();
            }
            catch (Exception e)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw e;
            }
        }

        /// <summary>
        /// Evicts every entity from the static session shared by all instances for this T. Changes
        /// not yet flushed are discarded.
        /// </summary>
        public void Clear()
        {
            m_session.Clear();
        }

    }

}
