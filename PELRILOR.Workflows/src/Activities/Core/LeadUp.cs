/*
 * Decides the status of a user external event activity from its updated assignment. When that
 * assignment has a non-empty Auditor, a non-null OptionId and a non-empty AuditOption, it sets the
 * workflow's NextState to the CommandName of the condition path chosen by that option and returns
 * Closed. In every other case it returns the activity's CurrentStatus unchanged.
 */
using System;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities.Rules;
using System.Workflow.Activities;
using PELRILOR.Workflows.DataModel;
using log4net;

namespace PELRILOR.Workflows.Activities.Core
{
    /// <summary>
    /// 抢先处理
    /// </summary>
    [Serializable]
    class LeadUp : Strategy
    {
        public LeadUp(UserExternalEventActivity actitity) : base(actitity) { }

        static ILog log = LogManager.GetLogger(typeof(LeadUp));
        public override ActivityExecutionStatus Execute()
        {

            //完成工作状态
            log.Info("抢先工作处理中！");
            var status = actitity.CurrentStatus;
            UserActivityAssignments currentAssignment = actitity.UpdataAssignments;

            /***抢先处理：采用抢先工作将数据状态更改TASK*/
            if (!string.IsNullOrEmpty(currentAssignment.Auditor))
            {
                if (currentAssignment.OptionId != null)
                {
                    if (!string.IsNullOrEmpty(currentAssignment.AuditOption))
                    {
                        // OptionId.Value is used as the key or index into Config.ConditionPath, so
                        // it must match an existing entry there.
                        actitity.UserActivityData.NextState = actitity.Config.ConditionPath[currentAssignment.OptionId.Value].CommandName;

                        status = ActivityExecutionStatus.Closed;
                    }
                }
            }

            return status;
        }
    }
}
