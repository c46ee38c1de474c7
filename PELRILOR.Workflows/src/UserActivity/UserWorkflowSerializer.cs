/*
 * Serializes workflow markup exactly as WorkflowMarkupSerializer does, adding only a constructor
 * that calls the base.
 */
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
namespace PELRILOR.Workflows.UserActivity
{
    public class UserWorkflowSerializer : WorkflowMarkupSerializer
    {
        public UserWorkflowSerializer()
            : base()
        {

        }
    }
}
