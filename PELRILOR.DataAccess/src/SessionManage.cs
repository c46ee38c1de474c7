/*
 * Builds one NHibernate session factory for the whole process and hands out one session per
 * SessionManage instance. The factory is created on first access to CurrentFactory from the
 * NHibernate configuration, using the connection string from the application's connection strings,
 * and is kept in a static field. Sessions come from it lazily through CurrentSession. Both lazy
 * creations use double-checked locking on the same static lock object. Dispose closes the
 * instance's session and also closes and clears the shared factory, so the next access from
 * anywhere rebuilds it.
 */
using System;
using System.Configuration;
using NHibernate;
using NHibernate.Cfg;
using Configuration = NHibernate.Cfg.Configuration;

namespace PELRILOR.DataAccess
{
    public interface ISessionManage
    {
        ISession Get();
        void Set(ISession session);
    }

    public class SessionManage : IDisposable
    {
        protected static ISessionFactory m_factory;
        private ISession m_session;
        /// <summary>
        /// Read once when the type initialises; if that connection string entry is absent the
        /// indexer yields null and the type fails to initialise.
        /// </summary>
        private static string _connectionstr = ConfigurationManager.ConnectionStrings["PELRILOR.SysManager.DataContext.Properties.Settings.ECellConnectionString"].ConnectionString;
        public SessionManage()
        {
            
        }

        protected static ISessionFactory CreateSessionFactory()
        {
            Configuration config = new Configuration();
            config.Configure();
            if (config == null)
            {
                throw new InvalidOperationException("NHibernate configuration is null.");
            }
            // The same string is set under both property names, so it replaces whatever connection
            // string the configuration held.
            config.SetProperty("connection.connection_string", _connectionstr);
            config.SetProperty("hibernate.connection.connection_string", _connectionstr);
            ISessionFactory factory = config.BuildSessionFactory();
            if (factory == null)
            {
                throw new InvalidOperationException("Call to Configuration.BuildSessionFactory() returned null.");
            }
            return factory;
        }

        /// <summary>
        /// 当前数据库连接工厂
        /// </summary>
        public static ISessionFactory CurrentFactory
        {
            get
            {
                if (m_factory == null)
                {
                    lock (key)
                    {
                        if (m_factory == null)
                        {
                            m_factory = CreateSessionFactory();
                        }
                    }
                }
                return m_factory;
            }
        }

        protected ISession CreateSession()
        {
            ISessionFactory sessionFactory = CurrentFactory;
            if (sessionFactory == null)
            {
                throw new InvalidOperationException("Call to Configuration.BuildSessionFactory() returned null.");
            }
            ISession session = sessionFactory.OpenSession();
            if (session == null)
            {
                throw new InvalidOperationException("Call to factory.OpenSession() returned null.");
            }
            // With Commit flush mode, pending changes are written only when a transaction commits,
            // not before each query.
            session.FlushMode = FlushMode.Commit;
            return session;
        }
        /// <summary>
        /// 当前会话
        /// </summary>
        public ISession CurrentSession
        {
            get
            {
                if (m_session == null)
                {

                    lock (key)
                    {
                        if (m_session == null)
                        {
                            m_session = CreateSession();
                        }
                    }
                }
                return m_session;
            }
        }
        /// <summary>
        /// 当前数据库连接字符串
        /// </summary>
        public static string CurrentConnString
        {
            get { return _connectionstr; }
        }
        /// <summary>
        /// 资源释放
        /// </summary>
        public void Dispose()
        {
            if (m_session != null)
            {
                m_session.Close();
                m_session.Dispose();
            }
            // m_factory is static, so this closes the factory for every other SessionManage
            // instance too; the next CurrentFactory call builds a new one.
            if (m_factory != null)
            {
                m_factory.Close();
                m_factory = null;
            }
        }

        private static object key = new object();
    }
}
