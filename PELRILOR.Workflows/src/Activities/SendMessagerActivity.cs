/*
 * Workflow activity that sends a message for the assignments of its state. Config and ActivityGuid
 * are dependency properties, and the two binding methods can tie them to a StateActivity's
 * Configure and ActivityGuid members. Execute first falls back to the current state's
 * configuration when Config is unset. It then loads the assignments for this workflow instance and
 * ActivityGuid and passes both to SendMessageHelper. With no assignments, or no configuration even
 * after the fallback, the activity closes without sending.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities.Rules;
using PELRILOR.Workflows.DataModel;
using System.Workflow.Activities;

namespace PELRILOR.Workflows.Activities
{
    /// <summary>
    /// 发送消息将状态修改，Configure属性用来标示某个消息
    /// </summary>
    public class SendMessagerActivity : Activity
    {
        public SendMessagerActivity()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Values go through GetValue and SetValue on registered dependency properties, so
        /// ActivityBind bindings can supply them at run time.
        /// </summary>
        public static readonly DependencyProperty MsgMachineIdProperty = DependencyProperty.Register(
            "MsgMachineId", typeof(Guid), typeof(SendMessagerActivity));

        public static readonly DependencyProperty ConfigProperty = DependencyProperty.Register(
           "Config", typeof(Configure), typeof(SendMessagerActivity));

        /// <summary>
        /// Registered as Guid? so that an unset value can be read as null; the ActivityGuid getter
        /// turns null into Guid.Empty.
        /// </summary>
        public static readonly DependencyProperty ActivityGuidProperty = DependencyProperty.Register(
            "ActivityGuid", typeof(Guid?), typeof(SendMessagerActivity));

        [Description("消息流程ID")]
        [Category("Parameters")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Guid MsgMachineId
        {
            get
            {
                return (Guid)this.GetValue(MsgMachineIdProperty);
            }
            set
            {
                this.SetValue(MsgMachineIdProperty, value);
            }
        }

        [Description("但执行该项活动时用户设置该配置。")]
        [Category("Parameters")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Configure Config
        {
            get
            {
                return (Configure)this.GetValue(ConfigProperty);
            }
            set
            {
                this.SetValue(ConfigProperty, value);
            }
        }
        [Category("Parameters")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Guid ActivityGuid
        {
            get
            {
                // The as-cast yields null when nothing has been set, so an unset ActivityGuid
                // reads as Guid.Empty instead of failing on unboxing.
                var dp=this.GetValue(ActivityGuidProperty) as Guid?;
                if (!dp.HasValue) {
                    return Guid.Empty;
                }
                return dp.Value;
            }
            set
            {
                this.SetValue(ActivityGuidProperty, value);
            }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (Config == null)
            {
                // The fallback value is written back into the Config property, so later reads
                // during this run see it.
                Config = WorkflowHelper.UserWorkflowApp.GetCurrentStateConfigure(WorkflowInstanceId);
            }
            var lst = getAssignes();
            // With nothing to notify, closing here skips both the send and base.Execute.
            if ((lst == null) || lst.Count < 1) {
                return ActivityExecutionStatus.Closed;
            }
            if (Config != null)
            {
                try
                {
                    // Any failure from the helper is rethrown as a WarningException with the
                    // original as inner exception, so callers get one exception type for message
                    // creation errors.
                    SendMessageHelper.SendMessage(Config, lst, WorkflowInstanceId,ActivityGuid);
                }
                catch (Exception ex)
                {
                    throw new Common.Exceptions.WarningException("消息流程创建失败", ex);
                }
            }
            else
            {
                return ActivityExecutionStatus.Closed;
            }
            // After a successful send, the base Activity implementation decides the returned
            // status.
            return base.Execute(executionContext);
        }

        public IList<UserActivityAssignments> getAssignes() {
            // Looks assignments up by workflow instance and ActivityGuid; when ActivityGuid is
            // unset, Guid.Empty is passed.
            return WorkflowHelper.UserWorkflowApp.GetAssignments(WorkflowInstanceId,ActivityGuid);
        }
        public void ConfigPropertyBinding(StateActivity state)
        {

            //这里是指将state中的Configure属性与本活动的Configure作绑定
            ActivityBind bind = new ActivityBind();
            // The binding resolves the activity named like the state and reads its Configure
            // member, so Config follows that state's value at run time.
            bind.Name = state.Name;
            bind.Path = "Configure";
            this.SetBinding(ConfigProperty, bind);
        }
        public void ActivityGuidPropertyBinding(StateActivity state)
        {

            //这里是指将state中的ActivityGuid属性与本活动的ActivityGuid作绑定
            ActivityBind bind = new ActivityBind();
            bind.Name = state.Name;
            // Works like ConfigPropertyBinding, but the target path is the state's ActivityGuid
            // member.
            bind.Path = "ActivityGuid";
            this.SetBinding(ActivityGuidProperty, bind);
        }
    }
}
