/*
 * Declares a designer that adds nothing to UserWorkflowDesigner beyond implementing
 * IWorkflowDesigner.
 */
using PELRILOR.Common;
using PELRILOR.Workflows;
using PELRILOR.Workflows.UserActivity;
public class WorkflowDesigner : UserWorkflowDesigner, IWorkflowDesigner
{
}
