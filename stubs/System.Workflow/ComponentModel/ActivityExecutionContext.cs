// Stand-in for System.Workflow.ComponentModel.ActivityExecutionContext, WorkflowQueuingService, WorkflowQueue,
// QueueEventArgs and IActivityEventListener (Windows Workflow Foundation 3).
// The context is what an activity's Execute gets from the stand-in runtime: services of the runtime, the instance's
// named queues, closing the activity (which continues its parent) and tracking.
using System.Collections.Generic;
using System.Workflow.Runtime;

namespace System.Workflow.ComponentModel
{
    public sealed class ActivityExecutionContext : IServiceProvider
    {
        internal ActivityExecutionContext(WorkflowInstance instance, Activity activity)
        {
            Instance = instance;
            Activity = activity;
        }

        internal WorkflowInstance Instance { get; private set; }

        public Activity Activity { get; private set; }

        public T GetService<T>()
        {
            return (T)GetService(typeof(T));
        }

        /// <summary>The instance's queues (queues created here wake this activity), else a service added to the runtime.</summary>
        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(WorkflowQueuingService)) return new WorkflowQueuingService(this);
            return Instance.WorkflowRuntime.GetService(serviceType);
        }

        /// <summary>Closes an activity that returned Executing; its parent goes on.</summary>
        public void CloseActivity()
        {
            Instance.Close(Activity);
        }

        public void TrackData(object userData)
        {
            Instance.Track(Activity, userData);
        }

        /// <summary>Runs a child; it returns Closed, or Executing and closes later, then calls closed.</summary>
        internal ActivityExecutionStatus Run(Activity child, Action closed)
        {
            return Instance.Run(child, closed);
        }

        /// <summary>Runs the children one after another (parallel: all started at once); Closed when all closed at once, else this activity closes when the last does.</summary>
        internal ActivityExecutionStatus RunChildren(IList<Activity> children, bool parallel)
        {
            int next = 0, open = children.Count;
            bool executing = true, done = open == 0;
            Action startNext = null, closed = null;
            closed = () =>
            {
                if (--open == 0) { if (executing) done = true; else CloseActivity(); }
                else if (!parallel) startNext();
            };
            startNext = () =>
            {
                if (Run(children[next++], closed) == ActivityExecutionStatus.Closed) closed();
            };
            if (!done)
                if (parallel) while (next < children.Count) startNext();
                else startNext();
            executing = false;
            return done ? ActivityExecutionStatus.Closed : ActivityExecutionStatus.Executing;
        }
    }

    public interface IActivityEventListener<T> where T : EventArgs
    {
        void OnEvent(object sender, T e);
    }

    public class QueueEventArgs : EventArgs
    {
        internal QueueEventArgs(IComparable queueName) { QueueName = queueName; }
        public IComparable QueueName { get; private set; }
    }

    /// <summary>A named queue of an instance; an item arriving raises QueueItemAvailable with the creating activity's context as sender.</summary>
    public class WorkflowQueue
    {
        private readonly Queue<object> items = new Queue<object>();
        private readonly List<IActivityEventListener<QueueEventArgs>> listeners = new List<IActivityEventListener<QueueEventArgs>>();
        private readonly ActivityExecutionContext context;

        internal WorkflowQueue(IComparable name, ActivityExecutionContext context)
        {
            QueueName = name;
            this.context = context;
        }

        public IComparable QueueName { get; private set; }
        public int Count { get { return items.Count; } }
        public event EventHandler<QueueEventArgs> QueueItemAvailable;

        public object Dequeue()
        {
            if (items.Count == 0) throw new InvalidOperationException("Queue '" + QueueName + "' is empty.");
            return items.Dequeue();
        }

        public void RegisterForQueueItemAvailable(IActivityEventListener<QueueEventArgs> eventListener) { listeners.Add(eventListener); }
        public void UnregisterForQueueItemAvailable(IActivityEventListener<QueueEventArgs> eventListener) { listeners.Remove(eventListener); }

        internal void Enqueue(object item)
        {
            items.Enqueue(item);
            QueueEventArgs e = new QueueEventArgs(QueueName);
            if (QueueItemAvailable != null) QueueItemAvailable(context, e);
            foreach (IActivityEventListener<QueueEventArgs> l in listeners.ToArray()) l.OnEvent(context, e);
        }
    }

    public class WorkflowQueuingService
    {
        private readonly ActivityExecutionContext context;

        internal WorkflowQueuingService(ActivityExecutionContext context) { this.context = context; }

        private Dictionary<IComparable, WorkflowQueue> Queues { get { return context.Instance.Queues; } }

        public bool Exists(IComparable queueName) { return Queues.ContainsKey(queueName); }

        public WorkflowQueue CreateWorkflowQueue(IComparable queueName, bool transactional)
        {
            if (Exists(queueName)) throw new InvalidOperationException("Queue '" + queueName + "' already exists.");
            return Queues[queueName] = new WorkflowQueue(queueName, context);
        }

        public WorkflowQueue GetWorkflowQueue(IComparable queueName)
        {
            WorkflowQueue q;
            if (!Queues.TryGetValue(queueName, out q)) throw new InvalidOperationException("Queue '" + queueName + "' does not exist.");
            return q;
        }

        public void DeleteWorkflowQueue(IComparable queueName) { Queues.Remove(queueName); }
    }
}
