using System;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using PELRILOR.SysManager;

namespace ASP
{
    public class global_asax : System.Web.HttpApplication
    {
        protected DefaultProfile Profile
        {
            get { return ((DefaultProfile)(this.Context.Profile)); }
        }
        static log4net.ILog log = log4net.LogManager.GetLogger("Global.asax");
        
        void Application_Start(object sender, EventArgs e)
        {
            // The online list starts empty on every start, so no sign-ins survive a restart.
            Onlines.Clear();
            // Logging is configured before the first log call so the start message is written.
            log4net.Config.XmlConfigurator.Configure();
            log.Warn("系统开始运行" + DateTime.Now.ToString());
        }

        public void InitCellWeb()
        {
        }

        public void newCell()
        {
            lock (this) //锁定当前实例
            {
                // 创建一个新线程对象。
                Thread t = new Thread(new ThreadStart(InitCellWeb));
                t.Name = "ActiveX线程";
                t.IsBackground = false;

                // 设置线程的进入状态。  
                t.SetApartmentState(ApartmentState.STA);

                // 创建并启动单线程
                t.Start();
                // Join blocks the calling request until InitCellWeb returns, and the lock keeps
                // two callers from running it at once on this instance.
                t.Join();
            }
        }
        void Application_End(object sender, EventArgs e)
        {
            //  Code that runs on application shutdown
            Onlines.Clear();
        }

        void Application_Error(object sender, EventArgs e)
        {
            // Code that runs when an unhandled error occurs
            // 在出现未处理的错误时运行的代码
            System.Exception ex = Server.GetLastError().GetBaseException();
            log.Error("系统错误:" + ex.Message, ex);
            // Clearing the error stops ASP.NET from showing its own error page after the error is
            // logged.
            Server.ClearError();
        }

        void Session_Start(object sender, EventArgs e)
        {
            // Code that runs when a new session is started
            // 在新会话启动时运行的代码
        }

        void Session_End(object sender, EventArgs e)
        {
            // Session_End is raised only for in-process session state, often with no HttpContext,
            // so the ending session is read from the application instance instead.
            if (Session != null)
            {
                Onlines.Logout(Session.SessionID);
            }
        }
    }
}
