// Stand-in for System.Workflow.Runtime.Tracking (Windows Workflow Foundation 3): a TrackingService added to the runtime
// gets asked for one TrackingChannel per instance when the instance is created or loaded; the channel receives a
// UserTrackingRecord for each Activity.TrackData call and is told when the instance completes or terminates.
// Profiles are not modelled: every user record goes to every channel.
using System.Workflow.ComponentModel;
using System.Workflow.Runtime.Hosting;

namespace System.Workflow.Runtime.Tracking
{
    public abstract class TrackingService : WorkflowRuntimeService
    {
        protected internal abstract TrackingChannel GetTrackingChannel(TrackingParameters parameters);
    }

    public abstract class TrackingChannel
    {
        protected internal abstract void Send(TrackingRecord record);
        protected internal abstract void InstanceCompletedOrTerminated();
    }

    public class TrackingParameters
    {
        internal TrackingParameters(Guid instanceId) { InstanceId = instanceId; }
        public Guid InstanceId { get; private set; }
    }

    public abstract class TrackingRecord
    {
        public DateTime EventDateTime { get; protected set; }
    }

    public class UserTrackingRecord : TrackingRecord
    {
        internal UserTrackingRecord(Activity activity, object userData)
        {
            EventDateTime = DateTime.Now;
            QualifiedName = activity.Name;
            ActivityType = activity.GetType();
            UserData = userData;
        }

        public string QualifiedName { get; private set; }
        public Type ActivityType { get; private set; }
        public object UserData { get; private set; }
    }
}
