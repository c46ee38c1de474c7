// Stand-in for System.Workflow.Activities' flow activities (Windows Workflow Foundation 3): CodeActivity, WhileActivity
// with ActivityCondition/CodeCondition, ReplicatorActivity (one copy of its child per item of InitialChildData),
// and the fault and cancellation handler containers (which never run here).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.ComponentModel;

namespace System.Workflow.Activities
{
    public class CodeActivity : Activity
    {
        public event EventHandler ExecuteCode;

        protected internal override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (ExecuteCode != null) ExecuteCode(this, EventArgs.Empty);
            return ActivityExecutionStatus.Closed;
        }
    }

    public class ConditionalEventArgs : EventArgs
    {
        public bool Result { get; set; }
    }

    public abstract class ActivityCondition
    {
        public abstract bool Evaluate(Activity activity, IServiceProvider provider);
    }

    public class CodeCondition : ActivityCondition
    {
        public event EventHandler<ConditionalEventArgs> Condition;

        public override bool Evaluate(Activity activity, IServiceProvider provider)
        {
            ConditionalEventArgs e = new ConditionalEventArgs();
            if (Condition != null) Condition(activity, e);
            return e.Result;
        }
    }

    /// <summary>Runs its child again and again while Condition holds.</summary>
    public class WhileActivity : CompositeActivity
    {
        public ActivityCondition Condition { get; set; }

        protected internal override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // The same body activity is run on every pass, whereas WF3 runs each iteration in a
            // new execution context with a fresh copy of the child.
            Activity body = RunnableActivities.FirstOrDefault();
            bool executing = true;
            ActivityExecutionStatus result = ActivityExecutionStatus.Executing;
            Action iterate = null;
            iterate = () =>
            {
                while (body != null && Condition != null && Condition.Evaluate(this, executionContext))
                    if (executionContext.Run(body, iterate) != ActivityExecutionStatus.Closed) return;
                if (executing) result = ActivityExecutionStatus.Closed;
                else executionContext.CloseActivity();
            };
            iterate();
            executing = false;
            return result;
        }
    }

    public enum ExecutionType { Sequence, Parallel }

    public class ReplicatorChildEventArgs : EventArgs
    {
        public ReplicatorChildEventArgs(object instanceData, Activity activity) { InstanceData = instanceData; Activity = activity; }
        public object InstanceData { get; private set; }
        public Activity Activity { get; private set; }
    }

    public class ReplicatorActivity : CompositeActivity
    {
        public static readonly DependencyProperty InitialChildDataProperty = DependencyProperty.Register("InitialChildData", typeof(IList), typeof(ReplicatorActivity));

        public IList InitialChildData
        {
            get { return (IList)GetValue(InitialChildDataProperty); }
            set { SetValue(InitialChildDataProperty, value); }
        }

        public ExecutionType ExecutionType { get; set; }

        /// <summary>
        /// Only ChildInitialized is raised here. WF3's replicator also raises Initialized,
        /// ChildCompleted and Completed and supports an UntilCondition.
        /// </summary>
        public event EventHandler<ReplicatorChildEventArgs> ChildInitialized;

        protected internal override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Activity template = RunnableActivities.FirstOrDefault();
            List<Activity> children = new List<Activity>();
            if (template != null && InitialChildData != null)
                foreach (object data in InitialChildData)
                {
                    Activity child = template.Clone();
                    child.Parent = this;
                    if (ChildInitialized != null) ChildInitialized(this, new ReplicatorChildEventArgs(data, child));
                    children.Add(child);
                }
            return executionContext.RunChildren(children, ExecutionType == ExecutionType.Parallel);
        }
    }

    /// <summary>
    /// Both containers do nothing in this stub. In WF3 a cancellation handler runs when its
    /// composite is cancelled, and fault handlers run when a child throws.
    /// </summary>
    public sealed class CancellationHandlerActivity : CompositeActivity { }
    public sealed class FaultHandlersActivity : CompositeActivity { }
}

namespace System.Workflow.Activities.Rules
{
    /// <summary>Named by using directives only.</summary>
    public class RuleSet { }
}
