/*
 * Defines the root state machine for user workflows. It holds the form id and applicant as
 * bindable properties that child activities read: UserStateActivity binds to FormID and
 * InitializationsActivity to Applyer. InitializeStarEndSate adds a start state and an end state
 * and points the machine's initial and completed state names at them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;

namespace PELRILOR.Workflows.Activities
{
    [ToolboxItem(false)]
    [ToolboxBitmap(typeof(StateMachineWorkflowActivity), "Resources.StateMachineWorkflowActivity.png")]
    [ComVisible(false)]
    public sealed class UserStateMachineWorkflowActivity : StateMachineWorkflowActivity
    {
        //单据ID
        public static readonly DependencyProperty FormIDProperty = DependencyProperty.Register("FormID", typeof(Guid?), typeof(UserStateMachineWorkflowActivity));
        //业务申请人
        public static readonly DependencyProperty ApplyerProperty = DependencyProperty.Register("Applyer", typeof(string), typeof(UserStateMachineWorkflowActivity));

        /// <summary>
        /// Set only by InitializeStarEndSate; null until it is called.
        /// </summary>
        private UserStateActivity EndWorkflow;
        private UserStateActivity StarWorkflow;

        [Category("Parameters")]
        [Description("活动所属单据的ID")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Guid? FormID
        {
            get { return GetValue(FormIDProperty) as Guid?; }
            set { SetValue(FormIDProperty, value); }
        }

        [Category("Parameters")]
        [Description("工作事项申请人")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
         public String Applyer
        {
            get { return (String)GetValue(ApplyerProperty); }
            set { SetValue(ApplyerProperty, value); }
        }

        public UserStateMachineWorkflowActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Skips InitializeComponent, so the given name is kept.
        /// </summary>
        public UserStateMachineWorkflowActivity(string name)
            : base(name)
        { }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            this.Name = "UserStateMachineWorkflowActivity";
        }

        //初始化这个工作流的开始和结束状态
        public void InitializeStarEndSate()
        {
            // Call once per workflow definition: each call adds two more states under the same
            // names.
            EndWorkflow = new UserStateActivity();
            StarWorkflow = new UserStateActivity();

            StarWorkflow.Name = "StarWorkflow";
            EndWorkflow.Name = "EndWorkflow";

            Activities.Add(StarWorkflow);
            Activities.Add(EndWorkflow);

            // These strings must equal the Names set above; "EndWorkflow" is also the name
            // UserStateActivity checks to skip loading a configuration and the transition-path
            // validation.
            CompletedStateName = "EndWorkflow";
            InitialStateName = "StarWorkflow";
        }
    }

}
