/*
 * Creates, removes, starts and stops IIS sites and adjusts application pools through
 * Microsoft.Web.Administration. Each method opens its own ServerManager, makes its change, and
 * commits before the manager is disposed. Nothing is shared between calls except the server
 * configuration itself. Failures are caught and logged through main.S_AddLog, which writes under
 * the directory set by main.ccc. Callers then get a plain result instead of an exception: -100 for
 * the site id, or false.
 */
using System;
using System.Collections.Generic;

namespace CheckSysInfoFrom
{
    class ControlIIS7
    {
        /// <summary>
        /// 增加站点
        /// </summary>
        /// <param name="Name">站点名称</param>
        /// <param name="physicalpath">站点服务器的物理路径</param>
        /// <param name="port">绑定端口</param>
        /// <returns></returns>
        public static int Addwebseit(string Name, string physicalpath, int port)
        {
            // -100 is the failure value, returned again from the catch below; main.ccc treats a
            // WebID of "-100" as no site.
            int id = -100;
            try
            {
                using (Microsoft.Web.Administration.ServerManager serverMgr = new Microsoft.Web.Administration.ServerManager())
                {
                    //首先要删除ECellWeb站点
                    try
                    {
                        // Any existing ecellweb site is removed first, and any failure here, such
                        // as there being no such site, is swallowed so the add still runs. The
                        // removal takes effect only in the same CommitChanges as the new site.
                        serverMgr.Sites.Remove(serverMgr.Sites["ecellweb"]);
                    }
                    catch { }

                    //新建一个站点
                    id = Convert.ToInt32((serverMgr.Sites.Add(Name, physicalpath, port).Id - 1));
                    // Commits the removal and the new site together. The id kept above is the
                    // site's Id minus one, so a site whose Id is 3 yields 2.
                    serverMgr.CommitChanges();
                    //修改DefaultAppPool的配置模式为经典模式
                    ChangeDefoultApplicationPool();
                    return id;
                }
            }
            catch (Exception e)
            {
                // Any exception from opening the manager, adding the site or committing is logged
                // at level 2 and yields -100.
                main.S_AddLog(2, e.Message);
                return -100;
            }
        }

        /// <summary>
        /// 删除ECellWeb站点
        /// </summary>
        /// <returns></returns>
        public bool DelWebseit()
        {
            try
            {
                using (Microsoft.Web.Administration.ServerManager serverMgr = new Microsoft.Web.Administration.ServerManager())
                {
                    Microsoft.Web.Administration.Site site = serverMgr.Sites["ecellweb"];
                    serverMgr.Sites.Remove(site);
                    serverMgr.CommitChanges();
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception, including a lookup or removal that fails, is logged at level 2
                // and reported as false.
                main.S_AddLog(2, e.Message);
                return false;
            }
        }

        /// <summary>
        /// 新建ECellWeb站点
        /// </summary>
        /// <param name="webpath"></param>
        /// <returns></returns>
        public bool Addwebseit(string webpath, int port)
        {
            try
            {
                using (Microsoft.Web.Administration.ServerManager serverMgr = new Microsoft.Web.Administration.ServerManager())
                {
                    //新建一个默认的ECellWeb站点
                    Microsoft.Web.Administration.Site site = serverMgr.Sites.Add("ecellweb",webpath, port);
                    // Unlike the static overload, an existing ecellweb site is not removed before
                    // this add.
                    serverMgr.CommitChanges();
                }
            }
            catch (Exception e)
            {
                main.S_AddLog(2, e.Message);
                return false;
            }
            // Reached only after the commit has succeeded.
            return true;
        }

        /// <summary>
        /// 启动站点
        /// </summary>
        /// <param name="Name"></param>
        public static bool StartWebseit(string Name)
        {
            try
            {
                using (Microsoft.Web.Administration.ServerManager serverMgr = new Microsoft.Web.Administration.ServerManager())
                {
                    // Start acts on the running server directly, so no CommitChanges is made. A
                    // name with no matching site leaves nothing to start, and the resulting
                    // exception is caught below.
                    serverMgr.Sites[Name].Start();
                }
                return true;
            }
            catch (Exception e)
            {
                // Failures here are logged at level 1, not level 2 as in the other methods.
                main.S_AddLog(1, e.Message);
                return false;
            }
        }

        /// <summary>
        /// 停止站点
        /// </summary>
        /// <param name="ID"></param>
        public static bool StopWebseit(int ID)
        {
            try
            {
                using (Microsoft.Web.Administration.ServerManager serverMgr = new Microsoft.Web.Administration.ServerManager())
                {
                    // The int indexer picks the site by its zero-based position in the collection,
                    // not by its Id value.
                    serverMgr.Sites[ID].Stop();
                }
                return true;
            }
            catch (Exception e)
            {
                main.S_AddLog(2, e.Message);
                return false;
            }
        }

        /// <summary>
        /// 判断端口是否被占用
        /// </summary>
        /// <param name="ID"></param>
        /// <returns>false:被占用；true:没被占用</returns>
        public static bool PortIsOccupy(int ID)
        {
            try
            {
                using (Microsoft.Web.Administration.ServerManager manager = new Microsoft.Web.Administration.ServerManager())
                {
                    Microsoft.Web.Administration.SiteCollection siteCollection = manager.Sites;
                    main.S_AddLog(1, "PortIsOccupy()");
                    foreach (Microsoft.Web.Administration.Site site in siteCollection)
                    {
                        foreach (Microsoft.Web.Administration.Binding bind in site.Bindings)
                        {
                            // Only http bindings are compared; https and other protocols never
                            // count as occupying the port.
                            if (bind.Protocol == "http")
                            {
                                // BindingInformation has the form IP:port:host, so "*:8080:"
                                // splits into "*", "8080" and "", and port[1] is the port.
                                string[] port = bind.BindingInformation.Split(':');
                                if (port[1] == ID.ToString())
                                {
                                    main.S_AddLog(1, "port[1] == " + ID.ToString());
                                    // false means the port is already bound, as the summary
                                    // states.
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged and control falls through to true, so a failed
                // check reports the port as free.
                main.S_AddLog(1, ex.Message);
            }
            return true;
        }

        /// <summary>
        /// 增加应用程序池（默认池：ECell）
        /// </summary>
        private static bool AddApplicationPool()
        {
            // CheckApplicationPool succeeds only when a pool named ECELL can be read and
            // committed, so the pool is added only when that check fails.
            if (!CheckApplicationPool())
            {
                try
                {
                    using (Microsoft.Web.Administration.ServerManager serverMgr = new Microsoft.Web.Administration.ServerManager())
                    {
                        Microsoft.Web.Administration.ApplicationPool appPool = serverMgr.ApplicationPools.Add("ECELL");
                        appPool.AutoStart = true;
                        // The new pool runs the v2.0 managed runtime and starts automatically.
                        appPool.ManagedRuntimeVersion = "v2.0";
                        serverMgr.CommitChanges();
                    }
                }
                catch (Exception e)
                {
                    main.S_AddLog(2, e.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查默认应用程序池
        /// </summary>
        /// <returns></returns>
        private static bool CheckApplicationPool()
        {
            try
            {
                using (Microsoft.Web.Administration.ServerManager serverMgr = new Microsoft.Web.Administration.ServerManager())
                {
                    // This check also writes: it sets AutoStart on an existing ECELL pool and
                    // commits. A missing pool makes this line throw, which is logged at level 2
                    // and reported as false.
                    serverMgr.ApplicationPools["ECELL"].AutoStart = true;
                    serverMgr.CommitChanges();
                }
            }
            catch (Exception e)
            {
                main.S_AddLog(2, e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将DefaultAppPool默认模式改为经典模式
        /// </summary>
        /// <returns></returns>
        private static void ChangeDefoultApplicationPool()
        {
            try
            {
                using (Microsoft.Web.Administration.ServerManager serverMgr = new Microsoft.Web.Administration.ServerManager())
                {
                    Microsoft.Web.Administration.ApplicationPool appPool = serverMgr.ApplicationPools["DefaultAppPool"];
                    // Switches DefaultAppPool to the Classic pipeline mode. If that pool cannot be
                    // found the access throws, and the error is only logged.
                    appPool.ManagedPipelineMode = Microsoft.Web.Administration.ManagedPipelineMode.Classic;
                    serverMgr.CommitChanges();
                }
            }
            catch (Exception e)
            {
                main.S_AddLog(2, e.Message);
            }
        }
    }
}
