/*
 * Defines a composite workflow activity that sends an envelope on a schedule and raises events
 * around each send. Unless Execute closes it early, it waits WaitLength, then loops, running
 * DoSend and a wait of AlternateLength in each pass. Before each pass OnWhileCondition raises
 * Condition, so a handler can stop the loop through EndSend. When AlternateLength is zero, the
 * loop also stops once HasSended is true. HasSended is the state that DoSend writes and the loop
 * condition reads, and the delegates declared first give the types of the three events.
 */
using System;
using System.ComponentModel;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using PELRILOR.Server.Messager;
using PELRILOR.Workflows.Activities.Core;
using log4net;

namespace PELRILOR.Workflows.Activities
{
    #region 事件代理
    /// <summary>
    /// 自动发送信件之前事件定义
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SendedingHandler(object sender, AutoSendingEventArgs e);
    /// <summary>
    /// 自动发送信件之后事件定义
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SendedHandler(object sender, EventArgs e);
    /// <summary>
    /// 自动发送结束条件事件定义
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void AutoSenderCondition(object sender, AutoSenderEventArgs e);
    #endregion
}

namespace PELRILOR.Workflows.Activities.Core
{
    /// <summary>
    /// 定义自动发送信件或消息行为
    /// </summary>
    public class AutoSenderActivity : SequenceActivity
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AutoSenderActivity));

        /// <summary>
        /// Registered as a dependency property so that the Duration binding on waitStarActive can
        /// resolve it by the path "WaitLength".
        /// </summary>
        public static readonly DependencyProperty WaitLengthProperty
                    = DependencyProperty.Register("WaitLength",
                                                  typeof(TimeSpan),
                                                  typeof(AutoSenderActivity));

        /// <summary>
        /// Bound to the Duration of alternateAwokeActive. A zero value also puts OnWhileCondition
        /// into its one-shot mode.
        /// </summary>
        public static readonly DependencyProperty AlternateLengthProperty
                    = DependencyProperty.Register("AlternateLength",
                                                  typeof(TimeSpan),
                                                  typeof(AutoSenderActivity));

        /// <summary>
        /// When this is unset it reads as null, and Execute then closes the activity at once.
        /// </summary>
        public static readonly DependencyProperty EnvelopeProperty
                    = DependencyProperty.Register("Envelope",
                                                  typeof(Envelope),
                                                  typeof(AutoSenderActivity));

        /// <summary>
        /// These child activities are created and linked only in InitializeComponent. SendMessage
        /// runs DoSend, and the handler activities are given names but no children.
        /// </summary>
        private CodeActivity SendMessage;
        private CancellationHandlerActivity cancellationHandlerActivity3;
        private FaultHandlersActivity faultHandlersActivity2;
        private CancellationHandlerActivity cancellationHandlerActivity2;
        private WaitActivity waitStarActive;
        private WaitActivity alternateAwokeActive;
        private FaultHandlersActivity faultHandlersActivity1;
        private CancellationHandlerActivity cancellationHandlerActivity1;
        private SequenceActivity sendMessageActive;
        private WhileActivity whileAlternateActive;

        /// <summary>
        /// 信件发送完成之后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Description("消息发送后事件处理")]
        public event SendedHandler Sended;

        /// <summary>
        /// 信件发送之前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Description("消息发送后事件处理")]
        public event SendedingHandler Sending;
        /// <summary>
        /// 自动发送信件结束条件
        /// </summary>
        [Description("自动发送结束情况")]
        public event AutoSenderCondition Condition;

        /// <summary>
        /// InitializeComponent has to build the child tree here, because Execute hands control to
        /// base.Execute, which runs those children.
        /// </summary>
        public AutoSenderActivity()
        {
            InitializeComponent();
        }
        #region 用户函数
        
        /// <summary>
        /// With no envelope the activity closes at once, and neither wait nor send runs. HasSended
        /// is reset so that state from a previous execution cannot end the loop early.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (this.Envelope == null)
            {
                return ActivityExecutionStatus.Closed;
            }
            HasSended = false;
            return base.Execute(executionContext);
        }

        /// <summary>
        /// Cancellation adds nothing of its own. Stopping a running wait or loop is left to the
        /// base sequence.
        /// </summary>
        protected override ActivityExecutionStatus Cancel(ActivityExecutionContext executionContext)
        {
            return base.Cancel(executionContext);
        }
        /// <summary>
        /// 判断条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWhileCondition(object sender, ConditionalEventArgs e)
        {
            // A new args object is built at each evaluation, so an EndSend set by a handler in one
            // pass does not carry into the next.
            AutoSenderEventArgs send = new AutoSenderEventArgs() { Envelope = this.Envelope };
            if (Condition != null)
            {
                Condition(this, send);
            }
            bool endSend = send.EndSend;
            // Worked case: AlternateLength is zero and EndSend comes back false. Before the first
            // send HasSended is false, so the result is true and one pass runs. If Sending then
            // sets HasSended to true, the next result is false and the loop ends. With a non-zero
            // AlternateLength, HasSended is ignored here.
            if (AlternateLength == new TimeSpan(0, 0, 0))
            {
                if (!endSend)
                {
                    endSend = HasSended;
                }
            }
            //如果表示只发送一次的话方法可以直接Idle
            e.Result = !endSend;
        }

        private void DoSend(object sender, EventArgs e)
        {
            // The envelope is read again at each send. If it is null, neither event is raised, but
            // the loop still moves on to the alternate wait.
            if (this.Envelope == null)
            {
                log.Info("信件为空！");
                return;
            }
            log.Info("开始发送信息。");
            if (Sending != null)
            {
                // Sending receives the same Envelope instance as the activity, so any change a
                // handler makes to it is seen by later sends.
                AutoSendingEventArgs send = new AutoSendingEventArgs() { Envelope = this.Envelope };
                Sending(this, send);
                // Only a Sending handler can set HasSended. With no handler it stays false, so a
                // one-shot sender keeps looping until Condition ends it.
                HasSended = send.HasSended;
            }
            // Sended is raised after every send that gets past the null check, whatever Sending
            // set HasSended to.
            if (Sended != null)
            {
                EventArgs s = new EventArgs();
                Sended(this, s);
            }
            log.Info("结束本次信息发送");
        }
        #endregion

        #region  属性
        /// <summary>
        /// This flag is shared by DoSend, which writes it, and OnWhileCondition, which reads it in
        /// one-shot mode. Execute clears it at the start of each run.
        /// </summary>
        protected bool HasSended
        {
            get { return _HasSended; }
            set { _HasSended = value; }
        }
        private bool _HasSended;
        [Description("等待时间")]
        [Category("Parameters")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public TimeSpan WaitLength
        {
            get
            {
                // The cast unboxes the stored value, so the value kept under this property must be
                // a TimeSpan.
                return (TimeSpan)base.GetValue(WaitLengthProperty);
            }
            set
            {
                base.SetValue(WaitLengthProperty, value);
            }
        }
        [Description("重复发送等待时间")]
        [Category("Parameters")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public TimeSpan AlternateLength
        {
            get
            {
                // AlternateLength is compared with a zero TimeSpan in OnWhileCondition, so only an
                // exact zero turns on the HasSended check.
                return (TimeSpan)base.GetValue(AlternateLengthProperty);
            }
            set
            {
                base.SetValue(AlternateLengthProperty, value);
            }
        }
        [Description("信件")]
        [Category("Data")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Envelope Envelope
        {
            get
            {
                // This getter is read by Execute, by DoSend and by OnWhileCondition at different
                // times, so each of them sees the value current at that moment.
                return (Envelope)base.GetValue(EnvelopeProperty);
            }
            set
            {
                base.SetValue(EnvelopeProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// The sequence is: wait WaitLength, then loop { send, wait AlternateLength } while
        /// OnWhileCondition holds. The bindings reference the name "AutoSenderActivity", so
        /// renaming this activity breaks them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind alternateBind = new ActivityBind();
            CodeCondition whileCondition = new CodeCondition();
            ActivityBind waitBind = new ActivityBind();
            this.faultHandlersActivity1 = new FaultHandlersActivity();
            this.cancellationHandlerActivity1 = new CancellationHandlerActivity();
            this.alternateAwokeActive = new WaitActivity();
            this.SendMessage = new CodeActivity();
            this.faultHandlersActivity2 = new FaultHandlersActivity();
            this.cancellationHandlerActivity2 = new CancellationHandlerActivity();
            this.sendMessageActive = new SequenceActivity();
            this.cancellationHandlerActivity3 = new CancellationHandlerActivity();
            this.whileAlternateActive = new WhileActivity();
            this.waitStarActive = new WaitActivity();
            // 
            // faultHandlersActivity1
            // 
            this.faultHandlersActivity1.Name = "faultHandlersActivity1";
            // 
            // cancellationHandlerActivity1
            // 
            this.cancellationHandlerActivity1.Name = "cancellationHandlerActivity1";
            // 
            // alternateAwokeActive
            // 
            this.alternateAwokeActive.Description = "反复提醒时间间隔";
            alternateBind.Name = "AutoSenderActivity";
            alternateBind.Path = "AlternateLength";
            this.alternateAwokeActive.Name = "alternateAwokeActive";
            this.alternateAwokeActive.SetBinding(WaitActivity.DurationProperty, alternateBind);
            // 
            // SendMessage
            // 
            this.SendMessage.Name = "SendMessage";
            this.SendMessage.ExecuteCode += new EventHandler(this.DoSend);
            // 
            // faultHandlersActivity2
            // 
            this.faultHandlersActivity2.Name = "faultHandlersActivity2";
            // 
            // cancellationHandlerActivity2
            // 
            this.cancellationHandlerActivity2.Name = "cancellationHandlerActivity2";
            // 
            // sendMessageActive
            // 
            this.sendMessageActive.Activities.Add(this.SendMessage);
            this.sendMessageActive.Activities.Add(this.alternateAwokeActive);
            this.sendMessageActive.Activities.Add(this.cancellationHandlerActivity1);
            this.sendMessageActive.Activities.Add(this.faultHandlersActivity1);
            this.sendMessageActive.Name = "sendMessageActive";
            // 
            // cancellationHandlerActivity3
            // 
            this.cancellationHandlerActivity3.Name = "cancellationHandlerActivity3";
            // 
            // whileAlternateActive
            // 
            this.whileAlternateActive.Activities.Add(this.sendMessageActive);
            this.whileAlternateActive.Activities.Add(this.cancellationHandlerActivity2);
            this.whileAlternateActive.Activities.Add(this.faultHandlersActivity2);
            whileCondition.Condition += new EventHandler<ConditionalEventArgs>(this.OnWhileCondition);
            this.whileAlternateActive.Condition = whileCondition;
            this.whileAlternateActive.Name = "whileAlternateActive";
            // 
            // waitStarActive
            // 
            this.waitStarActive.Description = "等待至提醒开始时间";
            waitBind.Name = "AutoSenderActivity";
            waitBind.Path = "WaitLength";
            this.waitStarActive.Name = "waitStarActive";
            this.waitStarActive.SetBinding(WaitActivity.DurationProperty, waitBind);
            // 
            // AutoSenderActivity
            // 
            this.Activities.Add(this.waitStarActive);
            this.Activities.Add(this.whileAlternateActive);
            this.Activities.Add(this.cancellationHandlerActivity3);
            this.Name = "AutoSenderActivity";
            this.CanModifyActivities = false;
        }
    }
}
