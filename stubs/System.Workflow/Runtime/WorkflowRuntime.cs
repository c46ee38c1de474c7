// Stand-in for System.Workflow.Runtime.WorkflowRuntime, WorkflowInstance, WorkflowEnvironment and the runtime's event
// args (Windows Workflow Foundation 3). Instances run in this process: work (start, delivered events, SetState, queue
// items) is queued per instance and run synchronously, on the thread that calls ManualWorkflowSchedulerService.RunWorkflow
// when the runtime has that service, else at once on the calling thread. An activity that throws terminates the
// instance. An unloaded instance is loaded again through the runtime's SqlWorkflowPersistenceService.
using System.Collections.Generic;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime.Configuration;
using System.Workflow.Runtime.Hosting;
using System.Workflow.Runtime.Tracking;
using System.Xml;

namespace System.Workflow.Runtime
{
    public class WorkflowRuntime
    {
        private readonly List<object> services = new List<object>();
        internal readonly Dictionary<Guid, WorkflowInstance> loaded = new Dictionary<Guid, WorkflowInstance>();

        public WorkflowRuntime() { }

        public WorkflowRuntime(WorkflowRuntimeSection settings)
        {
            // Only Name is read from settings. ValidateOnCreate is ignored, and no services are
            // created from the configuration as WF3 does.
            Name = settings.Name;
        }

        public string Name { get; set; }
        public bool IsStarted { get; private set; }

        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;
        public event EventHandler<WorkflowTerminatedEventArgs> WorkflowTerminated;

        public void AddService(object service)
        {
            if (service == null) throw new ArgumentNullException("service");
            WorkflowRuntimeService rs = service as WorkflowRuntimeService;
            if (rs != null) rs.Runtime = this;
            services.Add(service);
        }

        public object GetService(Type serviceType)
        {
            // Returns the first service of a matching type, or null. WF3 throws
            // InvalidOperationException when more than one service matches.
            return services.FirstOrDefault(serviceType.IsInstanceOfType);
        }

        public T GetService<T>()
        {
            return (T)GetService(typeof(T));
        }

        /// <summary>
        /// Only the flag changes. Unlike WF3, services are not started or stopped, and no Started
        /// or Stopped event is raised.
        /// </summary>
        public void StartRuntime() { IsStarted = true; }

        public void StopRuntime() { IsStarted = false; }

        public WorkflowInstance CreateWorkflow(XmlReader workflowDefinitionReader)
        {
            Activity root = new WorkflowMarkupSerializer().Deserialize(workflowDefinitionReader) as Activity;
            if (root == null) throw new ArgumentException("The markup does not hold an activity.");
            return Add(root, Guid.NewGuid());
        }

        public WorkflowInstance CreateWorkflow(Type workflowType)
        {
            return Add((Activity)Activator.CreateInstance(workflowType), Guid.NewGuid());
        }

        /// <summary>A loaded instance, else one loaded by the persistence service; throws when neither knows the id.</summary>
        public WorkflowInstance GetWorkflow(Guid instanceId)
        {
            lock (loaded)
            {
                WorkflowInstance instance;
                if (loaded.TryGetValue(instanceId, out instance)) return instance;
                SqlWorkflowPersistenceService persistence = GetService<SqlWorkflowPersistenceService>();
                if (persistence != null) instance = persistence.Load(this, instanceId);
                if (instance == null)
                    throw new InvalidOperationException("Workflow with id \"" + instanceId + "\" not found in state persistence store.");
                return instance;
            }
        }

        /// <summary>Makes an instance of root (its activities initialized, tracking channels opened) and holds it as loaded.</summary>
        internal WorkflowInstance Add(Activity root, Guid instanceId)
        {
            StartRuntime();
            WorkflowInstance instance = new WorkflowInstance(this, instanceId, root);
            lock (loaded) loaded[instanceId] = instance;
            foreach (TrackingService ts in services.OfType<TrackingService>())
                instance.channels.Add(ts.GetTrackingChannel(new TrackingParameters(instanceId)));
            instance.Initialize(root);
            return instance;
        }

        internal void Finished(WorkflowInstance instance, Exception terminated)
        {
            lock (loaded) loaded.Remove(instance.InstanceId);
            foreach (TrackingChannel channel in instance.channels) channel.InstanceCompletedOrTerminated();
            if (terminated == null) { if (WorkflowCompleted != null) WorkflowCompleted(this, new WorkflowCompletedEventArgs(instance)); }
            else if (WorkflowTerminated != null) WorkflowTerminated(this, new WorkflowTerminatedEventArgs(instance, terminated));
        }
    }

    public sealed class WorkflowInstance
    {
        private readonly Queue<Action> pending = new Queue<Action>();
        private bool running, finished;
        internal readonly List<TrackingChannel> channels = new List<TrackingChannel>();
        internal readonly Dictionary<IComparable, WorkflowQueue> Queues = new Dictionary<IComparable, WorkflowQueue>();

        internal WorkflowInstance(WorkflowRuntime runtime, Guid instanceId, Activity root)
        {
            WorkflowRuntime = runtime;
            InstanceId = instanceId;
            Root = root;
            root.instance = this;
        }

        public Guid InstanceId { get; private set; }
        public WorkflowRuntime WorkflowRuntime { get; private set; }
        internal Activity Root { get; private set; }

        public Activity GetWorkflowDefinition() { return Root; }

        internal void Initialize(Activity activity)
        {
            activity.Initialize(new ActivityExecutionContext(this, activity));
            CompositeActivity composite = activity as CompositeActivity;
            if (composite != null) foreach (Activity child in composite.Activities) Initialize(child);
        }

        public void Start()
        {
            // A second Start queues the root to run again here. WF3 throws
            // InvalidOperationException when the instance has already been started.
            Schedule(() => { if (Run(Root, null) == ActivityExecutionStatus.Closed) Finish(null); });
        }

        /// <summary>Holds the instance as loaded again (after TryUnload).</summary>
        public void Load()
        {
            lock (WorkflowRuntime.loaded)
                if (!finished && !WorkflowRuntime.loaded.ContainsKey(InstanceId)) WorkflowRuntime.loaded[InstanceId] = this;
        }

        /// <summary>With a persistence service and nothing pending, drops the instance from memory (its state stays in the database).</summary>
        public bool TryUnload()
        {
            lock (this)
            {
                if (running || pending.Count > 0 || WorkflowRuntime.GetService<SqlWorkflowPersistenceService>() == null) return false;
                lock (WorkflowRuntime.loaded) WorkflowRuntime.loaded.Remove(InstanceId);
                return true;
            }
        }

        public void Unload()
        {
            if (!TryUnload()) throw new InvalidOperationException("Workflow " + InstanceId + " cannot be unloaded.");
        }

        public void Terminate(string error)
        {
            Finish(new WorkflowTerminatedException(error));
        }

        /// <summary>Puts an item on a queue that an activity of the instance created; the activity is woken when the instance runs.</summary>
        public void EnqueueItem(IComparable queueName, object item, IPendingWork pendingWork, object workItem)
        {
            lock (this)
                if (!Queues.ContainsKey(queueName))
                    throw new InvalidOperationException("Queue '" + queueName + "' does not exist in workflow " + InstanceId + ".");
            // pendingWork and workItem are ignored, and IPendingWork is empty in this stub. WF3
            // commits such work through that interface when the instance persists.
            Schedule(() => { WorkflowQueue q; if (Queues.TryGetValue(queueName, out q)) q.Enqueue(item); });
        }

        /// <summary>Delivers an external event to the EventDriven of the current state that handles it.</summary>
        internal void Deliver(Type interfaceType, string eventName, ExternalDataEventArgs e)
        {
            // Only a state machine's current state can receive events here. WF3 delivers to any
            // activity waiting on the matching queue, whatever the workflow's type.
            StateMachineWorkflowActivity machine = Root as StateMachineWorkflowActivity;
            StateActivity state = machine == null ? null : machine.CurrentState;
            EventDrivenActivity driven = state == null ? null : state.Activities.OfType<EventDrivenActivity>()
                .FirstOrDefault(d => { HandleExternalEventActivity h = d.RunnableActivities.FirstOrDefault() as HandleExternalEventActivity; return h != null && h.InterfaceType == interfaceType && h.EventName == eventName; });
            if (driven == null)
                throw new EventDeliveryFailedException("Event \"" + eventName + "\" on interface type \"" + interfaceType + "\" for instance id \"" + InstanceId + "\" cannot be delivered.");
            Schedule(() =>
            {
                ((HandleExternalEventActivity)driven.RunnableActivities.First()).args = e;
                Run(driven, null);
            });
        }

        internal void Schedule(Action work)
        {
            lock (this) pending.Enqueue(work);
            // Without the manual scheduler, work runs at once on the caller's thread. WF3's
            // default scheduler runs it on thread-pool threads.
            if (WorkflowRuntime.GetService<ManualWorkflowSchedulerService>() == null) RunPending();
        }

        /// <summary>Runs the queued work on this thread (a call made while the instance runs returns at once).</summary>
        internal void RunPending()
        {
            lock (this)
            {
                if (running) return;
                running = true;
                Guid outer = WorkflowEnvironment.current;
                WorkflowEnvironment.current = InstanceId;
                try
                {
                    while (pending.Count > 0 && !finished)
                    {
                        Action work = pending.Dequeue();
                        // A throwing activity terminates the instance at once. WF3 first faults
                        // the activity so that fault handlers can deal with the exception.
                        try { work(); }
                        catch (Exception ex) { pending.Clear(); Finish(ex); }
                    }
                }
                finally
                {
                    running = false;
                    WorkflowEnvironment.current = outer;
                }
            }
        }

        internal ActivityExecutionStatus Run(Activity activity, Action closed)
        {
            activity.ExecutionStatus = ActivityExecutionStatus.Executing;
            activity.closed = closed;
            ActivityExecutionStatus status = activity.Execute(new ActivityExecutionContext(this, activity));
            if (status == ActivityExecutionStatus.Closed) { activity.ExecutionStatus = status; activity.closed = null; }
            return status;
        }

        internal void Close(Activity activity)
        {
            activity.ExecutionStatus = ActivityExecutionStatus.Closed;
            Action closed = activity.closed;
            activity.closed = null;
            if (closed != null) closed();
            if (activity == Root) Finish(null);
        }

        internal void Track(Activity activity, object userData)
        {
            // Only user tracking records are sent, and no tracking profile filters them. WF3 also
            // sends activity and workflow records as a profile selects.
            foreach (TrackingChannel channel in channels) channel.Send(new UserTrackingRecord(activity, userData));
        }

        private void Finish(Exception terminated)
        {
            lock (this)
            {
                if (finished) return;
                finished = true;
            }
            WorkflowRuntime.Finished(this, terminated);
        }
    }

    public static class WorkflowEnvironment
    {
        [ThreadStatic]
        internal static Guid current;

        /// <summary>The instance whose work runs on this thread.</summary>
        public static Guid WorkflowInstanceId { get { return current; } }
    }

    public interface IPendingWork { }

    public class WorkflowTerminatedException : Exception
    {
        public WorkflowTerminatedException(string message) : base(message) { }
    }

    public class WorkflowEventArgs : EventArgs
    {
        internal WorkflowEventArgs(WorkflowInstance instance) { WorkflowInstance = instance; }
        public WorkflowInstance WorkflowInstance { get; private set; }
    }

    public class WorkflowCompletedEventArgs : WorkflowEventArgs
    {
        internal WorkflowCompletedEventArgs(WorkflowInstance instance) : base(instance) { }
    }

    public class WorkflowTerminatedEventArgs : WorkflowEventArgs
    {
        internal WorkflowTerminatedEventArgs(WorkflowInstance instance, Exception exception) : base(instance) { Exception = exception; }
        public Exception Exception { get; private set; }
    }
}

namespace System.Workflow.Runtime.Configuration
{
    /// <summary>Runtime settings; definitions are never validated by the stand-in.</summary>
    public class WorkflowRuntimeSection
    {
        public string Name { get; set; }
        public bool ValidateOnCreate { get; set; }
    }
}
