/*
 * Event arguments for an external data exchange event that name the user to assign and a signature
 * for the given workflow instance; the constructor's assigneuer becomes AssigneUser, and neither
 * value can change afterwards.
 */
using System;
using System.Workflow.Activities;

namespace PELRILOR.Workflows
{
    [Serializable]
    public class AssigneUserEventArgs : ExternalDataEventArgs
    {
        private string _AssigneUser;
        private string _Signature;
        public AssigneUserEventArgs(Guid workflowGuid, string assigneuer, string signature)
            : base(workflowGuid)
        {
            _AssigneUser = assigneuer;
            _Signature = signature;
        }

        public string AssigneUser
        {
            get { return _AssigneUser; }
        }

        public string Signature
        {
            get { return _Signature; }
        }
    }
}
