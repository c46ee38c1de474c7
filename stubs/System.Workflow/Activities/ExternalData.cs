// Stand-in for System.Workflow.Activities' local service communication (Windows Workflow Foundation 3):
// ExternalDataExchangeAttribute, ExternalDataEventArgs, ExternalDataExchangeService, HandleExternalEventActivity
// and EventDeliveryFailedException. A service added to the exchange has its [ExternalDataExchange] interfaces' events
// subscribed; raising one delivers the event to the instance named by the args, whose current state must hold an
// EventDriven that starts with a HandleExternalEventActivity for that interface and event.
using System.ComponentModel;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Hosting;

namespace System.Workflow.Activities
{
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExternalDataExchangeAttribute : Attribute { }

    [Serializable]
    public class ExternalDataEventArgs : EventArgs
    {
        public ExternalDataEventArgs(Guid instanceId) { InstanceId = instanceId; }
        public Guid InstanceId { get; set; }
        public bool WaitForIdle { get; set; }
        public string Identity { get; set; }
    }

    public class EventDeliveryFailedException : SystemException
    {
        public EventDeliveryFailedException(string message) : base(message) { }
    }

    public class ExternalDataExchangeService : WorkflowRuntimeService
    {
        public void AddService(object service)
        {
            if (service == null) throw new ArgumentNullException("service");
            if (Runtime == null) throw new InvalidOperationException("The ExternalDataExchangeService must be added to a WorkflowRuntime first.");
            foreach (Type itf in service.GetType().GetInterfaces())
                if (itf.IsDefined(typeof(ExternalDataExchangeAttribute), false))
                    foreach (EventInfo ev in itf.GetEvents())
                    {
                        Route route = new Route { runtime = Runtime, itf = itf, eventName = ev.Name };
                        ev.AddEventHandler(service, Delegate.CreateDelegate(ev.EventHandlerType, route, typeof(Route).GetMethod("Raise")));
                    }
        }

        private sealed class Route
        {
            internal WorkflowRuntime runtime;
            internal Type itf;
            internal string eventName;

            public void Raise(object sender, ExternalDataEventArgs e)
            {
                runtime.GetWorkflow(e.InstanceId).Deliver(itf, eventName, e);
            }
        }
    }

    /// <summary>Waits for an external event; when it runs on a delivered event it calls OnInvoked with the event's args.</summary>
    public class HandleExternalEventActivity : Activity
    {
        internal ExternalDataEventArgs args;

        public HandleExternalEventActivity() { }
        public HandleExternalEventActivity(string name) : base(name) { }

        [DefaultValue(null)]
        public Type InterfaceType { get; set; }

        [DefaultValue(null)]
        public string EventName { get; set; }

        protected internal override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            ExternalDataEventArgs e = args;
            args = null;
            OnInvoked(e);
            return ActivityExecutionStatus.Closed;
        }

        protected virtual void OnInvoked(EventArgs e) { }
    }
}
