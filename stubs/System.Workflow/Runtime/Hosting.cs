// Stand-in for System.Workflow.Runtime.Hosting (Windows Workflow Foundation 3): the runtime-service base class,
// ManualWorkflowSchedulerService (runs an instance's queued work on the caller's thread), the commit-batch service
// (nothing to batch here) and SqlWorkflowPersistenceService. Persistence keeps no blobs: this product keeps the state
// of its state machines in its own tables, so an unloaded instance is rebuilt from them: the markup in
// WorkflowForms.Workflow of the form named by the newest UserActivities row of the instance (Worktype), in the state
// that row names (ActivityName), with that state's ActivityGuid and the machine's Applyer. An instance without such a
// row (completed, terminated or unknown) cannot be loaded.
using System.Data.SqlClient;
using System.IO;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Xml;

namespace System.Workflow.Runtime.Hosting
{
    public abstract class WorkflowRuntimeService
    {
        protected internal WorkflowRuntime Runtime { get; internal set; }
    }

    public abstract class WorkflowSchedulerService : WorkflowRuntimeService { }

    public class ManualWorkflowSchedulerService : WorkflowSchedulerService
    {
        public ManualWorkflowSchedulerService() { }
        public ManualWorkflowSchedulerService(bool useActiveTimers) { }

        /// <summary>Runs the instance's queued work now, on this thread.</summary>
        public bool RunWorkflow(Guid workflowInstanceId)
        {
            Runtime.GetWorkflow(workflowInstanceId).RunPending();
            return true;
        }
    }

    public abstract class WorkflowCommitWorkBatchService : WorkflowRuntimeService { }

    public class SharedConnectionWorkflowCommitWorkBatchService : WorkflowCommitWorkBatchService
    {
        public SharedConnectionWorkflowCommitWorkBatchService(string connectionString) { ConnectionString = connectionString; }
        public string ConnectionString { get; private set; }
    }

    public abstract class WorkflowPersistenceService : WorkflowRuntimeService { }

    public class SqlWorkflowPersistenceService : WorkflowPersistenceService
    {
        public SqlWorkflowPersistenceService(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; private set; }

        internal WorkflowInstance Load(WorkflowRuntime runtime, Guid instanceId)
        {
            string state, applyer, xoml = null;
            Guid activityGuid;
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("SELECT TOP 1 ActivityName, ActivityGuid, Worktype, Applyer FROM UserActivities WHERE WorkflowGuid = @id ORDER BY CreateAt DESC", conn);
                cmd.Parameters.AddWithValue("@id", instanceId);
                string form;
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    if (!r.Read()) return null;
                    state = r[0] as string;
                    activityGuid = r.GetGuid(1);
                    form = r[2] as string;
                    applyer = r[3] as string;
                }
                Guid formId;
                if (Guid.TryParse(form, out formId))
                {
                    cmd = new SqlCommand("SELECT Workflow FROM WorkflowForms WHERE FormId = @form", conn);
                    cmd.Parameters.AddWithValue("@form", formId);
                    xoml = cmd.ExecuteScalar() as string;
                }
            }
            if (string.IsNullOrEmpty(xoml)) return null;
            StateMachineWorkflowActivity machine;
            using (XmlReader reader = XmlReader.Create(new StringReader(xoml)))
                machine = (StateMachineWorkflowActivity)new System.Workflow.ComponentModel.Serialization.WorkflowMarkupSerializer().Deserialize(reader);
            StateActivity current = machine.FindState(state);
            if (current == null) return null;
            Set(machine, "Applyer", applyer);
            Set(current, "ActivityGuid", (Guid?)activityGuid);
            machine.CurrentState = current;
            machine.ExecutionStatus = current.ExecutionStatus = ActivityExecutionStatus.Executing;
            return runtime.Add(machine, instanceId);
        }

        private static void Set(Activity activity, string property, object value)
        {
            DependencyProperty p = DependencyProperty.FromName(property, activity.GetType());
            if (p != null) activity.SetValue(p, value);
        }
    }
}
