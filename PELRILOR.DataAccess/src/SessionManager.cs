/*
 * Holds one NHibernate session factory for the whole process and hands out one session per web
 * request. The static constructor runs before any member is used: it reads the connection string
 * from the application configuration and installs WebNHSession as the per-request store. The
 * factory is built on the first use of CurrentFactory. CurrentSession returns the request's stored
 * session, or opens and stores a new one. Dispose closes the session returned most recently and
 * the factory.
 */
using System;
using NHibernate;
using NHibernate.Cfg;
using Configuration = NHibernate.Cfg.Configuration;
using System.Configuration;

namespace PELRILOR.DataAccess
{
    public class SessionManager : IDisposable
    {
        private static string _connectionstr;

        static SessionManager()
        {
            // If this connection string entry is missing, the indexer returns null and the static
            // constructor throws, which makes the type unusable for the life of the process.
            _connectionstr = ConfigurationManager.ConnectionStrings["PELRILOR.SysManager.DataContext.Properties.Settings.ECellConnectionString"].ConnectionString;
            Init();
        }
        #region Protected Methods
        protected static NHibernate.ISessionFactory m_factory;
        private static NHibernate.ISession m_session;
        private static object key = new object();

        protected static NHibernate.ISessionFactory CreateSessionFactory()
        {
            Configuration cfg = new NHibernate.Cfg.Configuration();
            cfg.Configure();
            if (cfg == null)
            {
                throw new InvalidOperationException("NHibernate configuration is null.");
            }
            // Both keys are set so that the connection string read in the static constructor
            // replaces whatever the NHibernate configuration file holds.
            cfg.SetProperty("connection.connection_string", _connectionstr);
            cfg.SetProperty("hibernate.connection.connection_string", _connectionstr);
            NHibernate.ISessionFactory factory = cfg.BuildSessionFactory();
            if (factory == null)
            {
                throw new InvalidOperationException("Call to Configuration.BuildSessionFactory() returned null.");
            }
            return factory;
        }


        public static NHibernate.ISessionFactory CurrentFactory
        {
            get
            {
                // Double-checked lock: the outer check skips locking once the factory exists, and
                // the inner check stops two racing threads from building two factories.
                if (m_factory == null)
                {
                    lock (key)
                    {
                        if (m_factory == null) { m_factory = CreateSessionFactory(); }
                    }
                }
                return m_factory;
            }
        }

        protected static NHibernate.ISession CreateSession()
        {
            NHibernate.ISessionFactory factory = CurrentFactory;
            if (factory == null)
            {
                throw new InvalidOperationException("Call to Configuration.BuildSessionFactory() returned null.");
            }

            NHibernate.ISession session = factory.OpenSession();
            if (session == null)
            {
                throw new InvalidOperationException("Call to factory.OpenSession() returned null.");
            }
            // With FlushMode.Commit, changes are flushed only when a transaction commits or Flush
            // is called explicitly, not before queries.
            session.FlushMode = NHibernate.FlushMode.Commit;

            return session;
        }

        #endregion

        private static PELRILOR.DataAccess.ISessionManage sessionManage = null;

        private static void Init()
        {
            sessionManage = new WebNHSession();
        }

        public static NHibernate.ISession CurrentSession
        {
            get
            {
                NHibernate.ISession session = sessionManage.Get();
                if (session == null)
                {
                    session = CreateSession();
                    sessionManage.Set(session);
                }
                // m_session is static and shared by all requests, so it holds whichever session
                // was returned last, and Dispose closes only that one.
                m_session = session;
                return session;
            }
        }

        public static string CurrentConnString
        {
            get
            {
                return CurrentSession.Connection.ConnectionString;
            }
        }

        #region IDisposable 成员

        public void Dispose()
        {
            if (m_session != null)
            {
                m_session.Close();
                m_session.Dispose();
            }
            if (m_factory != null)
            {
                m_factory.Close();
            }
        }

        #endregion
    }
}
