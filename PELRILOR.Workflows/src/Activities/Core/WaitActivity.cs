/*
 * Suspends a workflow for the time span in Duration. Execute opens a workflow queue and a timer
 * that share one new id. The activity then stays executing until an item arrives on that queue, at
 * which point ContinueAt deletes the queue and closes the activity. Cancel removes the timer and
 * the queue if they still exist.
 */
using System;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;

namespace PELRILOR.Workflows.Activities.Core
{
    public class WaitActivity: Activity
    {
        static log4net.ILog log = log4net.LogManager.GetLogger(typeof(WaitActivity));

        public static readonly DependencyProperty DurationProperty = DependencyProperty.Register("Duration", typeof(TimeSpan), typeof(WaitActivity));

        /// <summary>
        /// Id shared by the queue and the timer. Cancel and ContinueAt find both through it, so
        /// Execute must have set it first.
        /// </summary>
        private Guid timeId;

        public WaitActivity()
        {
            InitializeComponent();
        }

        public TimeSpan Duration
        {
            get { return (TimeSpan)GetValue(WaitActivity.DurationProperty); }
            set { SetValue(WaitActivity.DurationProperty, value); }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            WorkflowQueuingService queuingService = executionContext.GetService<WorkflowQueuingService>();
            timeId = Guid.NewGuid();
           WorkflowQueue wq= queuingService.CreateWorkflowQueue(timeId, true);
           wq.QueueItemAvailable += new EventHandler<QueueEventArgs>(ContinueAt);

            TimerService timerService = executionContext.GetService<TimerService>();
            timerService.SetTimer(timeId,Duration);

            log.Info("开始" + Duration + "长时间的等待中……");
            // Returning Executing keeps the activity open; only ContinueAt or Cancel ends it.
            return ActivityExecutionStatus.Executing;
        }

        protected override ActivityExecutionStatus Cancel(ActivityExecutionContext executionContext)
        {
            WorkflowQueuingService queuingService = executionContext.GetService<WorkflowQueuingService>();
            // Once the timer has fired, ContinueAt has already deleted the queue, so there is
            // nothing to cancel and the activity simply closes.
            if (queuingService.Exists(timeId))
            {
                TimerService timerService = executionContext.GetService<TimerService>();
                timerService.CancelTimer(timeId);
                queuingService.DeleteWorkflowQueue(timeId);
            }
            return ActivityExecutionStatus.Closed;
        }

        void ContinueAt(object sender, QueueEventArgs e)
        {
            // The runtime passes the activity's execution context as the sender, which is what
            // allows the activity to be closed here.
            ActivityExecutionContext context = sender as ActivityExecutionContext;
            WorkflowQueuingService queuingService = context.GetService<WorkflowQueuingService>();
            WorkflowQueue queue = queuingService.GetWorkflowQueue(timeId);
            queuingService.DeleteWorkflowQueue(timeId);
            context.CloseActivity();
            log.Info("完成" + Duration + "长时间的等待");
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "WaitActivity";
        }
    }
}
