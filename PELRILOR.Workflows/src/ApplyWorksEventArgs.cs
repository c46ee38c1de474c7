/*
 * Event arguments for an external data exchange event that carry the applyer's name and a
 * signature for the workflow instance given by workflowGuid; neither value can change after
 * construction.
 */
using System;
using System.Workflow.Activities;

namespace PELRILOR.Workflows
{
    [Serializable]
    public  class ApplyWorksEventArgs:ExternalDataEventArgs
    {
        private string _applyer;
        private string _Signature;
        public ApplyWorksEventArgs(Guid workflowGuid, string applyer, string signature)
            : base(workflowGuid)
        {
            _applyer = applyer;
            _Signature = signature;
        }

        public string Applyer
        {
            get { return _applyer; }
        }

        public string Signature
        {
            get { return _Signature; }
        }
    }
}
