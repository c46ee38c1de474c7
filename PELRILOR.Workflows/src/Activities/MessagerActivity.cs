/*
 * Sends reminder messages to every recipient in parallel. An Input step first takes a
 * MessageEventArgs from the "Initilizations" queue into Messages; a replicator then runs one
 * AutoSenderActivity per entry of Messages.Envelopes. ChildInitializer hands each child its
 * envelope. OnSending delivers it through a message box chosen by sender and message type, and
 * OnEndSend decides per envelope whether resending should stop. The wait and interval lengths of
 * every sender are bound to Messages, so all recipients share the same timing.
 */
using System;
using System.ComponentModel.Design;
using System.Collections;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using PELRILOR.Workflows.Activities.Core;
using PELRILOR.Server.Messager;
using System.Workflow.Runtime.Hosting;
using log4net;

namespace PELRILOR.Workflows.Activities
{
    /// <summary>
    /// 消息活动
    /// </summary>
    public class MessagerActivity : SequenceActivity
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(MessagerActivity));
        public static readonly DependencyProperty MessagesProperty = DependencyProperty.Register("Messages", typeof(MessageEventArgs), typeof(MessagerActivity));

        public MessageEventArgs Messages
        {
            get { return (MessageEventArgs)GetValue(MessagesProperty); }
            set { SetValue(MessagesProperty, value); }
        }


        private AutoSenderActivity autoSenderActive;
        private ReplicatorActivity replicateEveryone;
        private Input Initilize;

        public MessagerActivity()
        {
            InitializeComponent();
        }

        //对所有的用户发送消息
        private void ChildInitializer(object sender, ReplicatorChildEventArgs e)
        {
            log.Info("初始化子自己发送活动数据");

            // Each replicated child is a copy of autoSenderActive, and InstanceData is one element
            // of Messages.Envelopes, so each child gets its own envelope; a non-Envelope entry
            // leaves the child's Envelope null.
            AutoSenderActivity senderActivity = e.Activity as AutoSenderActivity;
            senderActivity.Envelope = (e.InstanceData as Envelope);
        }

        void OnEndSend(object sender, AutoSenderEventArgs e)
        {
            log.Info("判断是否结束自动发送流程。");

            Envelope envelope = e.Envelope;
            // A missing envelope returns without setting EndSend.
            if (envelope == null)
                return;

            // The check is per recipient (envelope.To) and per step (Messages.ActivityId) of the approval
            // flow (Messages.InstanceId, not this reminder's own). EndSend follows it, so resending
            // stops once that user has done the work.
            bool isdone = WorkflowHelper.UserWorkflowApp.HasUserDoneWork(Messages.InstanceId, Messages.ActivityId, envelope.To);

            e.EndSend = isdone;

            if (!isdone)
            {
                log.Info("结束自动发送");
            }
        }

        void OnSending(object sender, AutoSendingEventArgs e)
        {

            Envelope envelope = e.Envelope;
            if (envelope == null)
                return;

            IMessageBox mbox = MessageFactory.Singleton.CreateMessageBox(envelope.From, (MessageType)envelope.Message.MessageType);
            mbox.Send(envelope);
            // HasSended is taken from the message box's own record for this message id, not from
            // the Send call itself.
            e.HasSended = mbox.HasSended(envelope.Message.MessagerId);

        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            this.autoSenderActive = new PELRILOR.Workflows.Activities.Core.AutoSenderActivity();
            this.replicateEveryone = new System.Workflow.Activities.ReplicatorActivity();
            this.Initilize = new PELRILOR.Workflows.Activities.Core.Input();
            // 
            // autoSenderActive
            // 
            activitybind1.Name = "MessagerActivity";
            activitybind1.Path = "Messages.AlternateLength";
            this.autoSenderActive.Envelope = null;
            this.autoSenderActive.Name = "autoSenderActive";
            activitybind2.Name = "MessagerActivity";
            activitybind2.Path = "Messages.WaitLength";
            this.autoSenderActive.Sending += new PELRILOR.Workflows.Activities.Core.SendedingHandler(this.OnSending);
            this.autoSenderActive.Condition += new PELRILOR.Workflows.Activities.Core.AutoSenderCondition(this.OnEndSend);
            this.autoSenderActive.SetBinding(PELRILOR.Workflows.Activities.Core.AutoSenderActivity.WaitLengthProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.autoSenderActive.SetBinding(PELRILOR.Workflows.Activities.Core.AutoSenderActivity.AlternateLengthProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // replicateEveryone
            // 
            activitybind3.Name = "MessagerActivity";
            activitybind3.Path = "Messages.Envelopes";
            this.replicateEveryone.Activities.Add(this.autoSenderActive);
            this.replicateEveryone.ExecutionType = System.Workflow.Activities.ExecutionType.Parallel;
            this.replicateEveryone.Name = "replicateEveryone";
            this.replicateEveryone.ChildInitialized += new System.EventHandler<System.Workflow.Activities.ReplicatorChildEventArgs>(this.ChildInitializer);
            this.replicateEveryone.SetBinding(System.Workflow.Activities.ReplicatorActivity.InitialChildDataProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // Initilize
            // 
            activitybind4.Name = "MessagerActivity";
            activitybind4.Path = "Messages";
            this.Initilize.Name = "Initilize";
            this.Initilize.Queue = "Initilizations";
            this.Initilize.SetBinding(PELRILOR.Workflows.Activities.Core.Input.DataProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // MessagerActivity
            // 
            this.Activities.Add(this.Initilize);
            this.Activities.Add(this.replicateEveryone);
            this.Name = "MessagerActivity";
            this.CanModifyActivities = false;

        }
    }
}
