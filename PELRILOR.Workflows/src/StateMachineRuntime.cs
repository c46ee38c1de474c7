/*
 * Builds, configures and starts one shared workflow runtime the first time the class is used, and
 * exposes it through the static Runtime property. The runtime combines SQL persistence, tracking,
 * a manual scheduler and an external data exchange service. Workflow completion and termination
 * are handed to StateActivityService.
 */
using System;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Runtime.Hosting;
using System.Workflow.Runtime.Tracking;
using System.Workflow.Runtime.Configuration;
using System.Data.SqlClient;
using PELRILOR.Workflows.Tracking;
using PELRILOR.Workflows.UserActivity;
using log4net;
using PELRILOR.Workflows.DataContext;

namespace PELRILOR.Workflows
{
    /// <summary>
    /// 工作流运行时
    /// </summary>
    [Serializable]
    class StateMachineRuntime
    {
        #region 私有变量

        /// <summary>
        /// 记录日志
        /// </summary>
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(StateMachineRuntime));

        /// <summary>
        /// 记录状态机运行时
        /// </summary>
        static WorkflowRuntime runtime;
        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置状态机运行时
        /// </summary>
        public static WorkflowRuntime Runtime
        {
            get { return runtime; }
            // Assigning a new runtime does not stop the one created by the static constructor.
            set { runtime = value; }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        static StateMachineRuntime()
        {
            string connectionString = WorkflowDataContext.ConnectionString;
            log.Info("工作流连接字符串已读取");
            WorkflowRuntimeSection options =
                new WorkflowRuntimeSection();
            // Workflow definitions are not validated when instances are created.
            options.ValidateOnCreate = false;
            runtime = new WorkflowRuntime(options);

            runtime.Name = "ZalmelorStateMachine";             
            //注入HB.Workflows追踪服务
            runtime.AddService(new UserTrackingServer());
            //注入SqlWorkflowPersistenceService持久化服务
            runtime.AddService(new SqlWorkflowPersistenceService(connectionString));

            // The commit batch service uses the same connection string as persistence, so work
            // batches and persisted state go to one database.
            runtime.AddService(new SharedConnectionWorkflowCommitWorkBatchService(connectionString));

            // With active timers on, the manual scheduler runs instances whose timers expire
            // without the host calling RunWorkflow; all other work runs only when the host calls
            // it.
            runtime.AddService(new ManualWorkflowSchedulerService(true));

            runtime.WorkflowTerminated += StateActivityService.Singleton.Runtime_WorkflowTerminated;
            runtime.WorkflowCompleted += StateActivityService.Singleton.Runtime_WorkflowCompleted;
            ExternalDataExchangeService dataExchangeService = new ExternalDataExchangeService();
            runtime.AddService(dataExchangeService);
            // The exchange service is registered with the runtime before the event-raising service
            // is added to it.
            dataExchangeService.AddService(PELRILOR.Workflows.UserActivity.WorkflowExternalServer.Singleton);
            try
            {
                runtime.StartRuntime();
                log.Info("创建同步工作流运行时成功");
            }
            catch(Exception ex)
            {
                // A failed start is only logged. The runtime object stays assigned, so callers
                // still receive it even though it did not start.
                log.Error("创建同步工作流运行时失败：",ex);
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="connectionString">数据库连接字符</param>
        /// <returns>是否</returns>
        private static void ClearDataBase(string connectionString)
        {
            // Removes every row of UserActivityAssignments; the using block closes the connection
            // even if the command throws.
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                SqlCommand cmd = new SqlCommand("DELETE FROM UserActivityAssignments", conn);
                cmd.ExecuteNonQuery();
                conn.Close();
            }
        }
        #endregion
    }
}
