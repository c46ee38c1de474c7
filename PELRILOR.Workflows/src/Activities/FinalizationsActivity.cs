/*
 * A workflow activity that, when it runs, clears the stored data of one user state activity
 * identified by ActivityGuid and then closes at once. ActivityGuidPropertyBinding ties that guid
 * to the ActivityGuid property of a given state activity. That binding has to be in place before
 * Execute runs for the guid to come from the state; otherwise the getter yields Guid.Empty.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using PELRILOR.Workflows.Activities;
namespace PELRILOR.Workflows.Activities
{
    #region Designer generated code


    [ToolboxItem(typeof(ActivityToolboxItem))]
    [Designer(typeof(ActivityDesigner), typeof(IDesigner))]
    [DesignerSerializer(typeof(ActivityMarkupSerializer), typeof(WorkflowMarkupSerializer))]
    [DesignerSerializer(typeof(ActivityCodeDomSerializer), typeof(CodeDomSerializer))]
    [Designer(typeof(ActivityDesigner), typeof(IRootDesigner))]
    [RuntimeNameProperty("Name")]
    [DesignerCategory("Component")]
    [DesignerSerializer(typeof(ActivityTypeCodeDomSerializer), typeof(TypeCodeDomSerializer))]
    public class FinalizationsActivity : Activity
    {
        static log4net.ILog log = log4net.LogManager.GetLogger(typeof(FinalizationsActivity));

        #region Designer generated code
        /// <summary>
        /// Registering ActivityGuid as a dependency property is what allows SetBinding in
        /// ActivityGuidPropertyBinding to attach an ActivityBind to it.
        /// </summary>
        public static readonly DependencyProperty ActivityGuidProperty = DependencyProperty.Register("ActivityGuid", typeof(Guid?), typeof(FinalizationsActivity));
        
        /// <summary>
        /// 工作流实例的活动ID
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("工作流实例的活动ID"), Category("Parameters"), Browsable(true)]
        public virtual Guid? ActivityGuid
        {
            get
            {
                Guid? oa = (Guid?)GetValue(FinalizationsActivity.ActivityGuidProperty);
                // An unset or null value is read back as Guid.Empty, so the getter never returns
                // null and the cast to Guid in Execute does not fail.
                return (oa == null) ? Guid.Empty : oa;
            }
            set
            {
                this.SetValue(FinalizationsActivity.ActivityGuidProperty, value);
            }
        }
      

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            #region Activity Member Variable Initialization
            this.Name = "FinalizationsActivity";
            #endregion
        }

        
        public FinalizationsActivity()
        {
            InitializeComponent();
        }

        public void ActivityGuidPropertyBinding(StateActivity state)
        {
            // The bind resolves by activity name plus property path: for a state named S it reads
            // S.ActivityGuid at run time.
            ActivityBind ab = new ActivityBind();
            ab.Name = state.Name;
            ab.Path = "ActivityGuid";
            this.SetBinding(FinalizationsActivity.ActivityGuidProperty, ab);
        }
        #endregion

        /// <summary>
        /// 覆盖activity状态完成
        /// </summary>
        /// <param name="executionContext"></param>
        /// <returns></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            log.Info(this.Name + "完成状态处理中……");
            // Hands the guid to the helper's state activity service so that activity's stored data
            // is cleared.
            PELRILOR.Workflows.WorkflowHelper.UserStateActivityService.ClearActivity((Guid)ActivityGuid);
            log.Info(this.Name + "状态完成");
            // Returning Closed straight after the clear means the activity finishes within this
            // single Execute call and does not wait on any queue.
            return ActivityExecutionStatus.Closed;
        }
    }
}
#endregion
