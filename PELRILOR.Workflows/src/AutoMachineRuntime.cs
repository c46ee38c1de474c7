/*
 * Builds one shared WorkflowRuntime in the static constructor, on first use of the class. The
 * runtime uses SQL persistence, shared-connection batch commits and a user timer service, all over
 * the same connection string, and is then started. A start failure is only logged, so Runtime
 * still returns the created but unstarted runtime.
 */
using System;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Configuration;
using System.Workflow.Runtime.Hosting;
using log4net;
using log4net.Config;
using PELRILOR.Workflows.UserActivity;
using PELRILOR.Workflows.DataContext;
using System.Data.SqlClient;

namespace PELRILOR.Workflows
{
    internal class AutoMachineRuntime
    {
        #region 属性
        private static readonly ILog log;
        private static WorkflowRuntime runtime;
        public static WorkflowRuntime Runtime
        {
            get { return AutoMachineRuntime.runtime; }
            set { AutoMachineRuntime.runtime = value; }
        }
        #endregion


        static AutoMachineRuntime()
        {
            // The logger is keyed to StateMachineRuntime's type, so messages appear under that
            // logger's name.
            log = LogManager.GetLogger(typeof(StateMachineRuntime));
            string connectString = WorkflowDataContext.ConnectionString;
            log.Info("工作流连接字符串：" + connectString);
            // ValidateOnCreate false skips workflow validation when instances are created.
            runtime = new WorkflowRuntime(new WorkflowRuntimeSection() { ValidateOnCreate = false });
            runtime.AddService(new SqlWorkflowPersistenceService(connectString));
            runtime.AddService(new SharedConnectionWorkflowCommitWorkBatchService(connectString));
            runtime.AddService(new UserTimerService(runtime));
            try
            {
                runtime.StartRuntime();
                log.Info("创建自动工作流运行时成功");
            }
            catch (Exception er)
            {
                log.Error("创建自动工作流运行时失败：", er);
            }
        }
    }

}
