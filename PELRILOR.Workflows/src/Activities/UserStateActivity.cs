/*
 * Defines a user state in the state-machine workflow that carries the form id, a per-state
 * activity id and the user configuration. On execution it gives itself a new ActivityGuid when
 * none is set. For every state except the one named "EndWorkflow", it then reloads Configure from
 * the designer service using FormID and its own name before running the normal state logic. FormID
 * can be bound to the state machine's FormID through FormIDPropertyBinding. The nested validator
 * adds design-time checks on Configure on top of the standard state checks.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Runtime.InteropServices;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;

namespace PELRILOR.Workflows.Activities
{
    /// <summary>
    /// 用户工作流定义中的状态类型
    /// </summary>
    [ToolboxItem(typeof(ActivityToolboxItem))]
    [RuntimeNameProperty("Name")]
    [ComVisible(true)]
    [ActivityValidator(typeof(UserStateActivityValidator))]
    public class UserStateActivity : StateActivity
    {
        public static readonly DependencyProperty FormIDProperty = DependencyProperty.Register("FormID", typeof(Guid?), typeof(UserStateActivity));

        [Category("Parameters")]
        [Description("活动所属单据的ID")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Guid? FormID
        {
            // Returns null when no value is set; Execute skips loading the configuration in that
            // case.
            get { return GetValue(FormIDProperty) as Guid?; }
            set { SetValue(FormIDProperty, value); }
        }

        public static readonly DependencyProperty ActivityGuidProperty = DependencyProperty.Register("ActivityGuid", typeof(Guid?), typeof(UserStateActivity));

        [Category("Parameters")]
        [Browsable(true)]
        [Description("工作流实例的活动ID")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Guid? ActivityGuid
        {
            get { return GetValue(ActivityGuidProperty) as Guid?; }
            set { SetValue(ActivityGuidProperty, value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid WorkflowGuid
        {
            get { return WorkflowInstanceId; }
        }

        /// <summary>
        /// Registered under the name "Configure", which
        /// InitializationsActivity.ConfigPropertyBinding uses as its bind path.
        /// </summary>
        public static readonly DependencyProperty ConfigureProperty = DependencyProperty.Register("Configure", typeof(Configure), typeof(UserStateActivity));

        /// <summary>
        /// 用户配置
        /// </summary>
        [Category("Parameters")]
        [Description("但执行该项活动时用户设置该配置。")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Configure Configure
        {
            get { return (Configure)GetValue(ConfigureProperty); }
            set { SetValue(ConfigureProperty, value); }
        }


        public UserStateActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This overload does not call InitializeComponent, so the name passed in is kept instead
        /// of being reset to "UserStateActivity".
        /// </summary>
        public UserStateActivity(string name)
            : base(name)
        {
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // A null id and Guid.Empty both count as missing and get a new id; an id already set,
            // for example through a binding, is kept.
            if (ActivityGuid == null || ActivityGuid == Guid.Empty)
            {
                ActivityGuid = Guid.NewGuid();
            }

            // The end state is matched by name, the same "EndWorkflow" that
            // UserStateMachineWorkflowActivity.InitializeStarEndSate assigns; it keeps whatever
            // Configure it already has.
            if (Name != "EndWorkflow")
            {
                if (FormID != null)
                {
                    // The configuration is looked up by form and state name, so renaming a state
                    // changes which configuration it receives.
                    Configure = WorkflowHelper.Designer.getConfiguer(FormID.Value, Name);
                }

            }
            return base.Execute(executionContext);
        }

        public void FormIDPropertyBinding(StateMachineWorkflowActivity stateMachine)
        {
            ActivityBind actBind = new ActivityBind();
            actBind.Name = stateMachine.Name;
            actBind.Path = "FormID";
            SetBinding(UserStateActivity.FormIDProperty, actBind);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            this.Name = "UserStateActivity";
        }

        public class UserStateActivityValidator : StateActivityValidator
        {
            public UserStateActivityValidator()
            {

            }

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager,
                                                                          object obj)
            {
                // Starts from the standard state-activity errors and only adds to them.
                ValidationErrorCollection validationErrors = base.ValidateProperties(manager, obj);

                UserStateActivity activity = obj as UserStateActivity;
                if (activity != null)
                {
                    ValidateConfigProperties(validationErrors, activity);
                }
                return validationErrors;
            }

            private void ValidateConfigProperties(ValidationErrorCollection validationErrors, UserStateActivity activity)
            {
                // A state without a configuration passes these checks.
                if (activity.Configure == null)
                    return;

                if (string.IsNullOrEmpty(activity.Configure.Name))
                {
                    // The false argument marks each of these as an error rather than a warning.
                    validationErrors.Add(new ValidationError(
                         "流程事项名次不能为空",
                         1, false,
                          UserStateActivity.ConfigureProperty.Name));
                }

                // OwnerId is the value InitializationsActivity saves as Worktype; an empty one is
                // reported as error number 2.
                if (string.IsNullOrEmpty(activity.Configure.OwnerId))
                {
                    validationErrors.Add(new ValidationError(
                        "业务单据不能为空", 
                        2, 
                        false,
                         UserStateActivity.ConfigureProperty.Name));
                }

                // ConditionPath must not be null here. The end state is exempt; any other
                // configured state needs at least one entry, so a Count of 0 on a state not named
                // "EndWorkflow" yields error 3.
                if (activity.Configure.ConditionPath.Count < 1 && activity.Name !="EndWorkflow" )
                {
                    validationErrors.Add(new ValidationError(
                        "状态迁移路径未设置",
                        3, false,
                        UserStateActivity.ConfigureProperty.Name));
                }
            }
        }
    }

}
