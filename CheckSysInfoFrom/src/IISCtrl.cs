/*
 * Deletes an IIS site and everything under it through ADSI, addressed by the id appended to the
 * W3SVC path.
 */
using System;
using System.DirectoryServices;

namespace CheckSysInfoFrom
{
    /// <summary>
    /// IIS6站点管理（ADSI：IIS://localhost/W3SVC）
    /// </summary>
    class IISCtrl
    {
        /// <summary>
        /// 删除Web站点
        /// </summary>
        /// <param name="id">站点ID</param>
        public static void RemoveWebSite(string id)
        {
            try
            {
                using (DirectoryEntry site = new DirectoryEntry("IIS://localhost/W3SVC/" + id))
                {
                    site.DeleteTree();
                }
            }
            catch (Exception e)
            {
                // Failures are only logged, not rethrown, so callers cannot tell whether the site
                // was removed.
                main.S_AddLog(2, e.Message);
            }
        }
    }
}
