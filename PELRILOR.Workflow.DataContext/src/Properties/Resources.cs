/*
 * Supplies the database-creation script texts: both persistence scripts are always empty, and the
 * workflow-procedure script is read afresh from an embedded resource on every get.
 */
using System.IO;

namespace PELRILOR.Workflows.Properties
{
    /// <summary>
    /// 建库脚本资源(WorkflowDataContext.initalDatabase)。工作流表与UP_*存储过程的脚本为 db/40_wf.sql;
    /// 工作流实例状态保存在本产品的表中(UserActivities等), 不另建WF3持久化服务的表与过程, 故其两个脚本为空。
    /// </summary>
    internal static class Resources
    {
        internal static string SqlPersistenceService_Schema
        {
            get { return ""; }
        }

        internal static string SqlPersistenceService_Logic
        {
            get { return ""; }
        }

        internal static string Ecell_workflowProcedure
        {
            get
            {
                // The name must match the manifest resource name exactly; if the resource is
                // absent the stream is null and the StreamReader constructor throws
                // ArgumentNullException.
                using (StreamReader reader = new StreamReader(typeof(Resources).Assembly.GetManifestResourceStream("Ecell_workflowProcedure.sql")))
                    return reader.ReadToEnd();
            }
        }
    }
}
