// Stand-in for the state-machine activities of System.Workflow.Activities (Windows Workflow Foundation 3):
// StateMachineWorkflowActivity, StateActivity, StateInitializationActivity, StateFinalizationActivity,
// EventDrivenActivity, SetStateActivity, StateActivityValidator and StateMachineWorkflowInstance.
// Entering a state runs the state's Execute and its StateInitialization children, then the state waits for events;
// leaving it runs its StateFinalization children; entering the CompletedStateName completes the workflow.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;

namespace System.Workflow.Activities
{
    public class SequenceActivity : CompositeActivity
    {
        public SequenceActivity() { }
        public SequenceActivity(string name) : base(name) { }

        protected internal override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return base.Execute(executionContext);
        }

        protected internal override ActivityExecutionStatus Cancel(ActivityExecutionContext executionContext)
        {
            return base.Cancel(executionContext);
        }
    }

    public class StateInitializationActivity : SequenceActivity { }
    public class StateFinalizationActivity : SequenceActivity { }

    public class EventDrivenActivity : SequenceActivity
    {
        public EventDrivenActivity() { }
        public EventDrivenActivity(string name) : base(name) { }
    }

    /// <summary>Asks the state machine to move to TargetStateName when it runs.</summary>
    public class SetStateActivity : Activity
    {
        public string TargetStateName { get; set; }

        protected internal override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            executionContext.Instance.Schedule(() => ((StateMachineWorkflowActivity)Root).SetState(executionContext.Instance, TargetStateName));
            return ActivityExecutionStatus.Closed;
        }
    }

    public class StateActivity : CompositeActivity
    {
        public StateActivity() { }
        public StateActivity(string name) : base(name) { }

        /// <summary>Runs the StateInitialization child; the state then stays executing until the machine leaves it.</summary>
        protected internal override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Activity init = Activities.OfType<StateInitializationActivity>().FirstOrDefault(a => a.Enabled);
            if (init != null) executionContext.Run(init, null);
            return ActivityExecutionStatus.Executing;
        }
    }

    /// <summary>
    /// This stub adds no checks. WF3's validator enforces state-machine structure rules and reports
    /// violations as validation errors.
    /// </summary>
    public class StateActivityValidator : ActivityValidator { }

    public class StateMachineWorkflowActivity : StateActivity
    {
        public StateMachineWorkflowActivity() { }
        public StateMachineWorkflowActivity(string name) : base(name) { }

        [DefaultValue(null)]
        public string InitialStateName { get; set; }

        [DefaultValue(null)]
        public string CompletedStateName { get; set; }

        internal StateActivity CurrentState { get; set; }

        internal StateActivity FindState(string name)
        {
            // Only direct child states are searched. WF3 state machines can nest states inside
            // states, and a transition can target such a nested leaf state.
            return Activities.OfType<StateActivity>().FirstOrDefault(s => s.Name == name);
        }

        protected internal override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            EnterState(executionContext.Instance, InitialStateName);
            return ActivityExecutionStatus.Executing;
        }

        internal void EnterState(WorkflowInstance instance, string name)
        {
            StateActivity state = FindState(name);
            if (state == null) throw new InvalidOperationException("State '" + name + "' does not exist in " + Name + ".");
            CurrentState = state;
            instance.Run(state, null);
            if (name == CompletedStateName) instance.Close(this);
        }

        /// <summary>Leaves the current state (its StateFinalization runs) and enters the named one.</summary>
        internal void SetState(WorkflowInstance instance, string name)
        {
            StateActivity current = CurrentState;
            if (current != null)
            {
                Activity final = current.Activities.OfType<StateFinalizationActivity>().FirstOrDefault(a => a.Enabled);
                if (final != null) instance.Run(final, null);
                current.ExecutionStatus = ActivityExecutionStatus.Closed;
            }
            EnterState(instance, name);
        }
    }

    /// <summary>The host's view of a running state machine.</summary>
    public sealed class StateMachineWorkflowInstance
    {
        private readonly WorkflowInstance instance;
        private readonly StateMachineWorkflowActivity machine;

        public StateMachineWorkflowInstance(WorkflowRuntime runtime, Guid instanceId)
        {
            if (runtime == null) throw new ArgumentNullException("runtime");
            instance = runtime.GetWorkflow(instanceId);
            machine = instance.Root as StateMachineWorkflowActivity;
            if (machine == null) throw new InvalidOperationException("Workflow " + instanceId + " is not a state machine.");
        }

        public WorkflowInstance WorkflowInstance { get { return instance; } }
        public Guid InstanceId { get { return instance.InstanceId; } }
        public StateMachineWorkflowActivity StateMachineWorkflow { get { return machine; } }

        public ReadOnlyCollection<StateActivity> States
        {
            get { return machine.Activities.OfType<StateActivity>().ToList().AsReadOnly(); }
        }

        public StateActivity CurrentState { get { return machine.CurrentState; } }

        public string CurrentStateName { get { return machine.CurrentState == null ? null : machine.CurrentState.Name; } }

        /// <summary>Queued: the move happens when the instance next runs (RunWorkflow under the manual scheduler).</summary>
        public void SetState(string targetStateName)
        {
            if (machine.FindState(targetStateName) == null)
                throw new ArgumentException("State '" + targetStateName + "' does not exist.", "targetStateName");
            instance.Schedule(() => machine.SetState(instance, targetStateName));
        }

        public void SetState(StateActivity targetState)
        {
            SetState(targetState.Name);
        }
    }
}
