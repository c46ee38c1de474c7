/*
 * Defines a workflow activity that records entry into a user state: when executed it writes one
 * UserActivities row describing the current state, then closes at once. Its inputs Applyer,
 * ActivityGuid and Config are dependency properties. The binding methods tie them by name to the
 * enclosing state machine (Applyer) and to a state activity (ActivityGuid and Configure), so those
 * bindings should be in place before Execute reads the values. WorkflowGuid comes from the runtime
 * instance.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.InteropServices;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using log4net;
using System.Data.Linq;
using PELRILOR.Common;
using PELRILOR.Workflows.DataContext;
using PELRILOR.Workflows.DataModel;
using PELRILOR.ExpressionValidate;
namespace PELRILOR.Workflows.Activities
{
    [ToolboxItem(typeof(ActivityToolboxItem))]
    [Designer(typeof(ActivityDesigner), typeof(IDesigner))]
    [Designer(typeof(ActivityDesigner), typeof(IRootDesigner))]
    [DesignerCategory("Component")]
    [RuntimeNameProperty("Name")]
    [DesignerSerializer(typeof(ActivityMarkupSerializer), typeof(WorkflowMarkupSerializer))]
    [DesignerSerializer(typeof(ActivityCodeDomSerializer), typeof(CodeDomSerializer))]
    [DesignerSerializer(typeof(ActivityTypeCodeDomSerializer), typeof(TypeCodeDomSerializer))]
    public class InitializationsActivity : Activity
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(InitializationsActivity));
        /// <summary>
        /// Registered as a dependency property so ApplyerPropertyBinding can bind it to the state
        /// machine's Applyer.
        /// </summary>
        public static readonly DependencyProperty ApplyerProperty = DependencyProperty.Register("Applyer", typeof(string), typeof(InitializationsActivity));

        [Category("Parameters")]
        [Description("工作事项申请人")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Applyer
        {
            get { return (string)GetValue(ApplyerProperty); }
            set { SetValue(ApplyerProperty, value); }
        }

        public static readonly DependencyProperty ActivityGuidProperty = DependencyProperty.Register("ActivityGuid", typeof(Guid?), typeof(InitializationsActivity));
        [Category("Parameters")]
        [Description("工作流实例的活动ID")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual Guid? ActivityGuid
        {
            // Never returns null: an unset or null value comes back as Guid.Empty, so
            // ActivityGuid.Value in Execute does not throw for a missing value.
            get { return GetValue(ActivityGuidProperty) as Guid? ?? System.Guid.Empty; }
            set { SetValue(ActivityGuidProperty, value); }
        }

        [Category("Parameters")]
        [Description("工作流实例ID")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid WorkflowGuid
        {
            // Read-only and taken from the workflow instance this activity runs in; it is stored
            // as the row's WorkflowGuid and used to look up the current state name.
            get { return WorkflowInstanceId; }
        }
        

        public static readonly DependencyProperty ConfigProperty = DependencyProperty.Register("Config", typeof(Configure), typeof(InitializationsActivity));
        [Category("Parameters")]
        [Description("但执行该项活动时用户设置该配置。")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Configure Config
        {
            get { return (Configure)GetValue(ConfigProperty); }
            set { SetValue(ConfigProperty, value); }
        }

        public InitializationsActivity()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            this.Name = "InitializationsActivity";
        }

        #region 初始化状元素属性绑定
        /// <summary>
        /// Binds Config to the state's Configure property. The bind is resolved by activity name,
        /// so state.Name must already hold its final value when this is called.
        /// </summary>
        public void ConfigPropertyBinding(StateActivity state)
        {
            ActivityBind actBind = new ActivityBind();
            actBind.Name = state.Name;
            actBind.Path = "Configure";
            SetBinding(InitializationsActivity.ConfigProperty, actBind);
        }

        public void ActivityGuidPropertyBinding(StateActivity state)
        {
            ActivityBind actBind = new ActivityBind();
            actBind.Name = state.Name;
            actBind.Path = "ActivityGuid";
            SetBinding(InitializationsActivity.ActivityGuidProperty, actBind);
        }


        /// <summary>
        /// Binds Applyer to the state machine's own Applyer property, so the applicant set on the
        /// workflow root flows into the saved row.
        /// </summary>
        public void ApplyerPropertyBinding(StateMachineWorkflowActivity stateMachine)
        {
            ActivityBind actBind = new ActivityBind();
            actBind.Name = stateMachine.Name;
            actBind.Path = "Applyer";
            SetBinding(InitializationsActivity.ApplyerProperty, actBind);

        }
        #endregion

        /// <summary>
        /// 初始化用户状态机活动的状态,用于输出当前
        /// </summary>
        /// <param name="executionContext"></param>
        /// <returns></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {

            // Config is read without a null check here and below, so it must be set or bound
            // before Execute runs.
            log.Info(ActivityGuid.Value.ToString() + Config.Name + ",流程状态初始化中……");

            WorkflowHelper.UserStateActivityService.SaveActivity(
                new PELRILOR.Workflows.DataModel.UserActivities
                {
                    ActivityGuid = ActivityGuid.Value,
                    WorkflowGuid = WorkflowGuid,
                    ActivityName = WorkflowHelper.GetStateWorkflowInstance(WorkflowGuid).CurrentStateName,
                    ActivityTypeName = Config.AcitvityType.ToString(),
                    CauseName = Config.Name,
                    ActivityDescription = Config.Description,
                    Status = this.ExecutionStatus.ToString(),
                    Config = SerializerUtil.ObjectSerializerTobyte(Config),
                    CreateAt = DateTime.Now,
                    EventName = "",
                    Applyer = Applyer,
                    Worktype = Config.OwnerId
                });

            log.Info(ActivityGuid.Value.ToString() + Config.Name + ",流程状态初始化成功");

            // Returning Closed finishes the activity synchronously; nothing further is scheduled
            // after the row is saved.
            return ActivityExecutionStatus.Closed;
        }

    }
}
