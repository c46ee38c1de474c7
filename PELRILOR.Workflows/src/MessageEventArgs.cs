/*
 * Event arguments for an external data exchange event that carry message envelopes for a workflow
 * instance, with the id of the activity they belong to and two time spans read as WaitLength and
 * AlternateLength.
 */
using System;
using System.Collections.Generic;
using System.Workflow.Activities;
using PELRILOR.Server.Messager;

namespace PELRILOR.Workflows
{
    [Serializable]
    public class MessageEventArgs : ExternalDataEventArgs
    {
        private List<Envelope> _envelopes;
        private TimeSpan _waitat;
        private TimeSpan _alter;
        private Guid _ActivityId;
        /// <summary>
        /// This constructor starts with an empty envelope list, an empty ActivityId and zero time
        /// spans; ActivityId can be filled in later through its setter.
        /// </summary>
        internal MessageEventArgs(Guid workflowid)
            : base(workflowid)
        {
            _envelopes = new List<Envelope>();
        }

        public MessageEventArgs(Guid workflowid, Guid activityId, List<Envelope> envelopes, TimeSpan waitat, TimeSpan alter)
            : base(workflowid)
        {
            _ActivityId = activityId;
            // The caller's list itself is kept, so later changes to it show through Envelopes.
            _envelopes = envelopes;
            _waitat = waitat;
            _alter = alter;
        }

        public Guid ActivityId
        {
            get { return _ActivityId; }
            set { _ActivityId = value; }
        }

        public TimeSpan WaitLength
        {
            get { return _waitat; }
        }

        public TimeSpan AlternateLength
        {
            get { return _alter; }
        }

        public List<Envelope> Envelopes
        {
            get { return _envelopes; }
        }
    }
}
