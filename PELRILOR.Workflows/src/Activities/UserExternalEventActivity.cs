/*
 * Handles an external workflow event for a user activity. OnInvoked loads the current state's
 * configuration, activity record and work items, dispatches on the event-args type to the apply,
 * assign or audit handler, lets the base class run, and then persists the outcome in doResult.
 * Per-invocation state lives in instance fields (current person, signature, assignments, work
 * items, activity data) that later steps read and that clearProperty resets after doResult.
 * Assignes and Works load lazily from that state, so they depend on LoadProperty having run first.
 * Applyer, ActivityGuid, FormID and Config are dependency properties that can be bound to members
 * of the enclosing state or state machine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Linq;
using PELRILOR.BusinessPackage;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using PELRILOR.ExpressionValidate;
using PELRILOR.Factory;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Workflows.DataContext;
using PELRILOR.Workflows.DataModel;
using log4net;

namespace PELRILOR.Workflows.Activities
{
    public class UserExternalEventActivity : HandleExternalEventActivity
    {
        
        /// <summary>
        /// Set from a Guid string by whichever of doApply, doAssigne or doWork ran, then passed to
        /// every SetBillXML call in doResult; clearProperty nulls it.
        /// </summary>
        public PersonInfo _CurrentPerson;
        private WorkAssigning _assignes;
        private UserActivityAssignments _updataAssignments;
        private WorksSetting _works;
        private List<WorkItems> _workitems;
        private UserActivities _UserActivityData;
        /// <summary>
        /// Each handler overwrites it from its event args, but clearProperty does not reset it, so
        /// it keeps the previous invocation's value until a handler assigns it again.
        /// </summary>
        public string _Signature = "";
        /// <summary>
        /// Receives each ';'-separated entry of an audit event's Asssigneds; clearProperty does not
        /// empty it, so entries from successive audit events accumulate.
        /// </summary>
        internal List<string> AuditAssign = new List<string>();
        private static readonly ILog log = LogManager.GetLogger(typeof(UserExternalEventActivity));

        public UserExternalEventActivity()
        {
            InitializeComponent();
        }
        #region 图形设计事件响应函数
        /// <summary>
        /// Order matters: SetProportyValues loads configuration and fills the fields before
        /// base.OnInvoked raises the Invoked event, so handlers see this invocation's data, and
        /// doResult runs last to persist and then clear them. An exception from SetProportyValues
        /// leaves OnInvoked before base.OnInvoked and doResult run.
        /// </summary>
        protected override void OnInvoked(EventArgs e)
        {
            log.Info("执行外部调用");
            SetProportyValues(e);
            base.OnInvoked(e);
            doResult();
            log.Info("完成流程外部调用");
        }
        #endregion

        #region 用户指派活动功能函数

        /// <summary>
        /// LoadProperty runs for every event type; each handler then runs only when the args are of
        /// its type, and args of any other type reach doResult with just the loaded data.
        /// </summary>
        private void SetProportyValues(EventArgs e)
        {
            LoadProperty();
            if (e is ApplyWorksEventArgs)
            {
                doApply((ApplyWorksEventArgs)e);
            }
            if (e is AssigneUserEventArgs)
            {
                doAssigne((AssigneUserEventArgs)e);
            }
            if (e is AuditWorkEventArgs)
            {
                doWork((AuditWorkEventArgs)e);
            }
        }

        /// <summary>
        /// Does nothing unless Strategy.Create returns a strategy. Any exception is logged and not
        /// rethrown, so the event still completes. The fields are cleared on success and on
        /// failure.
        /// </summary>
        private void doResult()
        {
            try
            {
                Strategy strategy = Strategy.Create(this);
                if (strategy != null)
                {
                    // Falls back to the state machine's current state name when the stored record
                    // has none.
                    if (string.IsNullOrEmpty(_UserActivityData.ActivityName))
                    {
                        _UserActivityData.ActivityName = WorkflowHelper.GetStateWorkflowInstance(this.WorkflowGuid).CurrentStateName;
                    }
                    // Status holds the strategy result's ToString text and is saved before the
                    // assignment and bill updates below.
                    _UserActivityData.Status = strategy.Execute().ToString();
                    WorkflowHelper.UserStateActivityService.SaveActivity(this.UserActivityData);
                    // UpdataAssignments is non-null only when doWork found a validating condition,
                    // so apply and assign events never save assignments here.
                    if (UpdataAssignments != null&& Assignes.Assignments.Count > 0)
                    {
                        WorkflowHelper.UserStateActivityService.SaveAssinges(UpdataAssignments);
                    }
                    List<WorkItems> items = this.Works.WorkItems;
                    IFormList helper = BillFactory.Instance.CreateFormList();
                    if (items != null)
                    {
                        // An empty NextState selects the SetBillXML overload without
                        // Config.WrittingFun; for example NextState "" gives the short call for
                        // every item, while any non-empty value passes WrittingFun to each.
                        bool subsequent = string.IsNullOrEmpty(this.UserActivityData.NextState);
                        foreach (WorkItems item in items)
                        {
                            if (subsequent)
                            {
                                // Worktype must parse as a Guid; a bad value throws, is caught
                                // below, and skips the remaining items.
                                helper.SetBillXML(new Guid(item.Worktype), item.Conclusion, item.WorkName, _CurrentPerson, _Signature);
                            }
                            else
                            {
                                helper.SetBillXML(new Guid(item.Worktype), item.Conclusion, item.WorkName, _CurrentPerson, _Signature, this.Config.WrittingFun);
                            }
                        }
                    }
                    
                }
                // Tracking runs whether or not a strategy was created.
                this.TrackData(this);
                clearProperty();
            }
            catch(Exception er)
            {
                log.Error("处理工作出错，" + er);
                clearProperty();
            }
        }

        private void doApply(ApplyWorksEventArgs input)
        {
            //准备申请表单
            if (_workitems == null || _workitems.Count < 1)
            {
                return;
            }
            if (this.Config == null)
            {
                return;
            }
            // Works reads Applyer when it builds its WorksSetting, so Applyer must be set before
            // doResult uses Works.
            Applyer = input.Applyer;
            _Signature = input.Signature;
            //获取当前处理人员信息
            _CurrentPerson = SystemFactory.Instance.CreatPerson().getInstance(new Guid(input.Applyer));
            //设置活动数据中的处理人员
            _UserActivityData.Applyer = Applyer;
            // Each work item's type, name and conclusion are recorded against the configured
            // condition path; no condition is evaluated here.
            IBill helper = BillFactory.Instance.CreateBill();
            foreach (WorkItems item in WorkItems)
            {
                helper.SetConditionsData(item.Worktype, item.WorkName, item.Conclusion, this.Config.ConditionPath);
            }
        }

        private void doAssigne(AssigneUserEventArgs input)
        {
            if (input == null)
            {
                return;
            }
            // Without loaded activity data Assignes would return null, so the handler stops here.
            if(this.UserActivityData==null)
            {
                return;
            }
            _Signature = input.Signature;
            //获取表单信息
            _CurrentPerson = SystemFactory.Instance.CreatPerson().getInstance(new Guid(input.AssigneUser));
            // Zero assignments throws out of OnInvoked, so doResult and clearProperty do not run
            // for this event.
            if (Assignes.Assignments.Count < 1)
            {
                throw new ErrorException("人员配置错误,为分配好下步处理人员");
            }
            // For Subsequent activities with several assignees, the first assignment stays with
            // this instance and the rest start parallel copies. With assignments A, B and C, A is
            // removed from the list, B and C are cancelled here, and then they are passed to
            // CopySubsequen. A single assignee leaves everything unchanged.
            if (Config.AcitvityType == Configure.ActivityType.Subsequent)
            {
                IList<UserActivityAssignments> newAssignList = Assignes.Assignments;
                if (newAssignList.Count > 1)
                {
                    newAssignList.Remove(newAssignList[0]);
                    //原流程结束，取消其余人员。
                    WorkflowHelper.UserStateActivityService.CancelAssigne(newAssignList);
                    log.Info("开始流程并发中……");
                    // FormID.Value cannot throw, because the getter substitutes Guid.Empty when
                    // the property is unset.
                    Activities.Core.Helper.CopySubsequen(this.WorkflowGuid, this.FormID.Value, this.Assignes.Assigninguer, this._Signature, this.Works, newAssignList, this.Assignes.Notes);
                    log.Info("开始流程并发复制完成");
                }
            }
        }

        private void doWork(AuditWorkEventArgs input)
        {
            if(input==null)
            {
                return;
            }
            if (_workitems == null || _workitems.Count < 1)
            {
                return;
            }
            // Split keeps empty entries, so "a;b;" adds "a", "b" and ""; a null Asssigneds throws
            // NullReferenceException.
            AuditAssign.AddRange(input.Asssigneds.Split(';'));
            _Signature = input.Signature;
            _CurrentPerson = SystemFactory.Instance.CreatPerson().getInstance(new Guid(input.Auditor));
            IBill helper = BillFactory.Instance.CreateBill();
            log.Info("共有" + WorkItems.Count.ToString() + "项事务需要设置处理内容状态");
            foreach (WorkItems item in WorkItems)
            {
                helper.SetConditionsData(item.Worktype, item.WorkName, item.Conclusion, this.Config.ConditionPath);
            }
            log.Info("完成" + WorkItems.Count.ToString() + "项事务处理内容设置");
            // The first condition whose Validate returns true decides the path and the loop stops;
            // if none validates, _updataAssignments stays null and doResult saves no assignment.
            foreach (Conditions con in this.Config.ConditionPath.Values)
            {
                if (con.Validate())
                {
                    // The assignment is matched by AssigneID. When none matches, a new record is
                    // created and IndexOf gives -1, so the record is not put into
                    // Assignes.Assignments but is still saved by doResult through
                    // UpdataAssignments.
                    _updataAssignments = Assignes.Assignments.Where<UserActivityAssignments>(
                        delegate(UserActivityAssignments assign) { return assign.AssigneID == input.AssigneId; }).FirstOrDefault();
                    if (_updataAssignments == null)
                        _updataAssignments = new UserActivityAssignments();
                    int index = Assignes.Assignments.IndexOf(_updataAssignments);
                    _updataAssignments.OptionId = con.ConditionID;
                    _updataAssignments.AuditOption = con.Name;
                    _updataAssignments.Notes = input.Notes;
                    // The chosen condition is stored as serialized bytes alongside its ID and
                    // name.
                    _updataAssignments.Condition = SerializerUtil.ObjectSerializerTobyte(con);
                    _updataAssignments.Auditor = input.Auditor;
                    _updataAssignments.AuditAssigneds = input.Asssigneds;
                    _updataAssignments.CompleteAt = DateTime.Now;
                    if (index >= 0)
                    {
                        Assignes.Assignments[index] = _updataAssignments;
                    }
                    log.Info("人员：" + input.Auditor + " 选择流程路径，名为:" + con.Name + ",其下步状态是" + con.CommandName);
                    break;
                }
            }
        }

        private void LoadProperty()
        {
            // Config is fetched for the current state on each invocation, replacing whatever value
            // the property held; a null result throws before any handler runs.
            Config = WorkflowHelper.UserWorkflowApp.GetCurrentStateConfigure(this.WorkflowGuid);
            if(Config==null)
            {
                throw new ErrorException("当前配置信息为空！");
            }
            log.Info("当前活动处理配置,活动类型" + this.Config.ConfigType.ToString() + ";活动处理方式类型" + this.Config.AcitvityType.ToString() + ";活动指派类型" + this.Config.ActivityScheme.AssignType.ToString());
            //获取活动数据
            _UserActivityData = WorkflowHelper.UserWorkflowApp.GetCurrentStateActitvity(this.WorkflowGuid);
            // EventName is set to this activity's event before doResult saves the record.
            _UserActivityData.EventName = this.EventName;
            // Work items are looked up by instance and activity GUID; doApply and doWork return
            // early when this yields null or an empty list.
            _workitems = WorkflowHelper.UserWorkflowApp.getWorks(this.WorkflowGuid, ActivityGuid.Value);
            log.Info("加载活动信息成功");
        }

        /// <summary>
        /// Each binding method points one dependency property at a member of the given activity by
        /// name and path; for example, ConfigPropertyBinding on a state named S binds Config to
        /// S.Configure.
        /// </summary>
        public void ConfigPropertyBinding(StateActivity state)
        {
            ActivityBind bind = new ActivityBind();
            bind.Name = state.Name;
            bind.Path = "Configure";
            this.SetBinding(ConfigProperty, bind);
        }

        public void ApplyerPropertyBinding(StateMachineWorkflowActivity stateMachine)
        {
            ActivityBind bind = new ActivityBind();
            bind.Name = stateMachine.Name;
            bind.Path = "Applyer";
            this.SetBinding(ApplyerProperty, bind);
        }

        public void ActivityGuidPropertyBinding(StateActivity state)
        {
            ActivityBind bind = new ActivityBind();
            bind.Name = state.Name;
            bind.Path = "ActivityGuid";
            this.SetBinding(ActivityGuidProperty, bind);
        }

        public void FormIDPropertyBinding(StateMachineWorkflowActivity stateMachine)
        {
            ActivityBind bind = new ActivityBind();
            bind.Name = stateMachine.Name;
            bind.Path = "FormID";
            this.SetBinding(FormIDProperty, bind);
        }

        /// <summary>
        /// Nulling these fields makes LoadProperty and the lazy Assignes and Works getters fetch
        /// fresh data on the next event; _Signature and AuditAssign are left as they are.
        /// </summary>
        private void clearProperty()
        {
            _works = null;
            _CurrentPerson = null;
            _assignes = null;
            _updataAssignments = null;
            _workitems = null;
            _UserActivityData = null;
        }

        #endregion

        #region 属性
        /// <summary>
        /// 获取当前调用人员可指派人员
        /// </summary>
        public WorkAssigning Assignes
        {
            // Loaded once per invocation and cached; returns null while _UserActivityData is null,
            // such as after clearProperty and before the next LoadProperty.
            get
            {
                if (this._assignes == null && this._UserActivityData != null)
                {
                    _assignes = WorkAssigning.LoadAssigments(this.WorkflowGuid, ActivityGuid.Value, WorkflowHelper.UserWorkflowApp.GetAssignments(this._UserActivityData.WorkflowGuid, this._UserActivityData.ActivityGuid));
                }
                return _assignes;
            }
        }
        /// <summary>
        /// 获取需要更新的用户活动指派任务
        /// </summary>
        public UserActivityAssignments UpdataAssignments
        {
            get
            {
                return _updataAssignments;
            }
        }
        /// <summary>
        /// 获取工作事务设置，包括可以处理的所有内容
        /// </summary>
        public WorksSetting Works
        {
            // Built from WorkItems and Applyer on first access and cached, so later changes to
            // either are not seen until clearProperty resets the cache.
            get
            {
                if (_works == null)
                {
                    _works = WorksSetting.LoadWorksSetting(WorkItems, this.Applyer);
                }
                return _works;
            }
        }
        /// <summary>
        /// 获取或设置需要调用的工作事项
        /// </summary>
        public List<WorkItems> WorkItems
        {
            get { return this._workitems; }
            set { this._workitems = value; }
        }
        /// <summary>
        /// 获取用户活动数据
        /// </summary>
        public UserActivities UserActivityData
        {
            get { return this._UserActivityData; }
            set { this._UserActivityData = value; }
        }
        /// <summary>
        /// Current Activity status
        /// </summary>
        [Browsable(false)]
        public ActivityExecutionStatus CurrentStatus
        {
            get { return this.ExecutionStatus; }
        }

        /// <summary>
        /// Stored in ApplyerProperty so that ApplyerPropertyBinding can bind it to the state
        /// machine's Applyer.
        /// </summary>
        [Category("Parameters")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("工作事项申请人")]
        public string Applyer
        {
            get
            {
                return (string)base.GetValue(ApplyerProperty);
            }
            set
            {
                base.SetValue(ApplyerProperty, value);
            }
        }

        [Browsable(true)]
        [Description("工作流实例的活动ID")]
        [Category("Parameters")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual Guid? ActivityGuid
        {
            // Returns Guid.Empty wrapped in the nullable when unset, so HasValue is always true
            // and .Value never throws.
            get
            {
                Guid? value = base.GetValue(ActivityGuidProperty) as Guid?;
                return value.HasValue ? value.Value : Guid.Empty;
            }
            set
            {
                base.SetValue(ActivityGuidProperty, value);
            }
        }

        [Description("活动所属单据的ID")]
        [Category("Parameters")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Guid? FormID
        {
            get
            {
                // Uses the same Guid.Empty fallback as ActivityGuid.
                Guid? value = base.GetValue(FormIDProperty) as Guid?;
                return value.HasValue ? value.Value : Guid.Empty;
            }
            set
            {
                base.SetValue(FormIDProperty, value);
            }
        }

        [Description("活动类型（用于轨迹）")]
        [Browsable(false)]
        public Configure.ActivityType ActivityType
        {
            // Reports None when no configuration is loaded.
            get
            {
                if (Config != null)
                {
                    return Config.AcitvityType;
                }
                return Configure.ActivityType.None;
            }
        }

        [Description("工作流实例ID")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Parameters")]
        public Guid WorkflowGuid
        {
            // This is the runtime instance ID rather than a stored value, so it needs no binding.
            get { return this.WorkflowInstanceId; }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("但执行该项活动时用户设置该配置。")]
        [Category("Parameters")]
        public Configure Config
        {
            get
            {
                // Read by every handler and by doResult; LoadProperty assigns it at the start of
                // each invocation.
                return (Configure)base.GetValue(ConfigProperty);
            }
            set
            {
                base.SetValue(ConfigProperty, value);
            }
        }

        #region 依赖属性
        /// <summary>
        /// 获取工作流实例中需要申请的人员
        /// </summary>
        public static readonly DependencyProperty ApplyerProperty
                            = DependencyProperty.Register("Applyer",
                                                          typeof(string),
                                                          typeof(UserExternalEventActivity));
        /// <summary>
        /// 获取工作流实例运行时的态数据
        /// </summary>
        public static readonly DependencyProperty ActivityGuidProperty
                            = DependencyProperty.Register("ActivityGuid",
                                                          typeof(Guid?),
                                                          typeof(UserExternalEventActivity));
        /// <summary>
        /// 获取工作流实例运行时的基本数据
        /// </summary>
        public static readonly DependencyProperty FormIDProperty
                            = DependencyProperty.Register("FormID",
                                                          typeof(Guid?),
                                                          typeof(UserExternalEventActivity));

        /// <summary>
        /// 获取工作流实例运行时的配置数据
        /// </summary>
        public static readonly DependencyProperty ConfigProperty
                            = DependencyProperty.Register("Config",
                                                          typeof(Configure),
                                                          typeof(UserExternalEventActivity));

        #endregion
        #endregion

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "UserExternalEventActivity";
        }
    }
}
