/*
 * Lazily builds one process-wide SysPlatDataContext on first access to Context and returns that
 * same object to every later caller, including CommandHelper.
 */
using System;
using System.Data.SqlClient;
using PELRILOR.SysManager.DataContext.Properties;
using PELRILOR.Common.Exceptions;
using System.Linq.Expressions;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager.DataContext
{
    [Serializable]
    public class DaoHelper
    {
        private static object key = new object();
        private static SysPlatDataContext context;

        private DaoHelper() { }


        public static SysPlatDataContext Context
        {
            get
            {
                if (context == null)
                {
                    lock (key)
                    {
                        // Checked again inside the lock because another thread may have built the
                        // context while this one waited.
                        if (context == null)
                            try
                            {
                                context = new SysPlatDataContext();
                            }
                            catch (Exception ex)
                            {
                                // The failure is rethrown as ErrorException with the original as
                                // inner exception; context stays null, so the next access tries
                                // again.
                                throw new ErrorException("数据库访问连接失败:" + ex.Message, ex);
                            }
                    }
                }
                return context;
            }
        }
    }
}
