/*
 * Abstract contract for starting a timer under an id and later cancelling it by that same id.
 */
using System;

namespace PELRILOR.Workflows
{
    [Serializable]
    public abstract class TimerService
    {
        protected TimerService()
        {
        }

        public abstract void SetTimer(Guid timerId, TimeSpan duration);

        public abstract void CancelTimer(Guid timerId);
    }
}
