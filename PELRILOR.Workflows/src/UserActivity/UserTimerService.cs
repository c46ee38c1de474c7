using System;
using System.Collections.Generic;
using System.Workflow.Runtime;
using System.Threading;

namespace PELRILOR.Workflows.UserActivity
{
    [Serializable]
    class UserTimerService : TimerService
    {
        WorkflowRuntime runtime;
        Dictionary<Guid, Timer> timers = new Dictionary<Guid, Timer>();
        public UserTimerService(WorkflowRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>
        /// Must be called on a workflow thread, because WorkflowEnvironment supplies the instance
        /// id there.
        /// </summary>
        public override void SetTimer(Guid timerId, TimeSpan duration)
        {
            // 1. Get the current workflow instance id
            Guid instanceId = WorkflowEnvironment.WorkflowInstanceId;

            // 2. Create a callback that will fire when the timer goes off
            TimerCallback callback = delegate(object o)
            {
                try
                {
                    WorkflowInstance instance = runtime.GetWorkflow(instanceId);
                    // When the timer fires, a null item is posted to the queue named by the timer id,
                    // which wakes an activity waiting on that queue.
                    instance.EnqueueItem(timerId, null, null, null);
                }
                catch (InvalidOperationException)
                {
                    // The instance or its queue no longer exists; nothing to wake.
                }
            };

            // 3. Create a timer with this callback
            Timer timer = new Timer(callback, timerId, duration, new TimeSpan(-1));

            // 4. Add the timer to the list of timers
            lock (timers)
            {
                timers.Add(timerId, timer);
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown or already cancelled id.
        /// </summary>
        public override void CancelTimer(Guid timerId)
        {
            lock (timers)
            {
                timers[timerId].Dispose();
                timers.Remove(timerId);
            }
        }
    }
}
