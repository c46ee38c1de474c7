/*
 * Handles the work-application step of an external-event activity. When the activity carries work
 * settings (Works), it saves the state change from the activity's user data and configuration and
 * reports the activity Closed. With no work settings it returns the activity's current status
 * unchanged and saves nothing.
 */
using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using log4net;

namespace PELRILOR.Workflows.Activities.Core
{
    [Serializable]
    class ApplyWork : Strategy
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ApplyWork));


        public ApplyWork(UserExternalEventActivity actitity)
            : base(actitity)
        { }

        public override ActivityExecutionStatus Execute()
        {
            log.Info("申请工作处理中！");

            ActivityExecutionStatus state = actitity.CurrentStatus;

            if (actitity.Works != null)
            {
                Helper.SaveChangeState(actitity.UserActivityData, actitity.Config);
                state = ActivityExecutionStatus.Closed;
            }

            return state;
        }
    }
}
