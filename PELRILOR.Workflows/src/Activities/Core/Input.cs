/*
 * A workflow activity that finishes as soon as data arrives on the queue named by Queue. Execute
 * first checks for data already waiting; if some is found, it stores it in Data, calls
 * EnsureQueueDoesNotExist and closes at once. Otherwise it subscribes itself as the queue listener
 * and stays Executing. Each later queue event runs OnEvent, which reads again and, once data is
 * there, stores it and closes the activity through the helper.
 */
using System;
using System.ComponentModel;
using System.Workflow.ComponentModel;

namespace PELRILOR.Workflows.Activities.Core
{
    /// <summary>
    /// 输入活动：等待名为Queue的工作流队列送来的数据，收到后写入Data(可绑定)并完成
    /// </summary>
    public class Input : Activity, IActivityEventListener<QueueEventArgs>
    {
        public static readonly DependencyProperty DataProperty = DependencyProperty.Register("Data", typeof(EventArgs), typeof(Input));

        [Category("Parameters")]
        [Description("队列送来的数据")]
        public EventArgs Data
        {
            get { return (EventArgs)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        [Category("Parameters")]
        [Description("等待的队列名称")]
        public string Queue { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Helper helper = new Helper(Queue);
            EventArgs data = helper.TryGetInput<EventArgs>(executionContext);
            if (data != null)
            {
                Data = data;
                helper.EnsureQueueDoesNotExist(executionContext);
                return ActivityExecutionStatus.Closed;
            }
            helper.ChangeToSubscribedState(executionContext, this);
            return ActivityExecutionStatus.Executing;
        }

        public void OnEvent(object sender, QueueEventArgs e)
        {
            ActivityExecutionContext context = sender as ActivityExecutionContext;
            Helper helper = new Helper(Queue);
            EventArgs data = helper.TryGetInput<EventArgs>(context);
            // An event without usable data leaves the activity subscribed and Executing until the
            // next event arrives.
            if (data == null)
                return;
            Data = data;
            helper.Close(this, context, false, true);
        }
    }
}
