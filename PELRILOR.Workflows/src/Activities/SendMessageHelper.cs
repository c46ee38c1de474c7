/*
 * Turns saved assignments into notification envelopes and hands them to a separate messaging
 * workflow. SendMessage computes two durations from the configuration and builds one envelope per
 * assignment, with an XML-serialized WfMessage as its body. It then starts a MessagerActivity
 * workflow on AutoRuntime and enqueues the lot on that instance's "Initilizations" queue. Failures
 * are rethrown wrapped in a WarningException.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Workflows.DataModel;
using PELRILOR.Common;
using PELRILOR.Workflows.UserActivity;

using System.Workflow.Runtime;
using PELRILOR.SysManager.Model;
using PELRILOR.Common.Client;

using PELRILOR.SysManager;
using PELRILOR.Server.Messager;
using System.Workflow.Runtime.Hosting;
using PELRILOR.Common.Exceptions;
using PELRILOR.Security;

namespace PELRILOR.Workflows.Activities
{
    class SendMessageHelper
    {
        /// <summary>
        /// Returns without sending when Config is null or there are no assignments. The durations
        /// are computed before the assignment check, so errors there still surface as
        /// WarningException.
        /// </summary>
        public static void SendMessage(Configure Config, IList<UserActivityAssignments> assings, Guid WorkflowInstanceId, Guid ActivityGuid)
        {
            if (Config == null)
            {
                return;
            }
            try
            {


                TimeSpan waitlen = getWaitLength(Config);
                TimeSpan altlen = getAlternateLength(Config);

                if (assings == null || assings.Count < 1)
                {
                    return;
                }

                var envelops = getEnvelopes(Config, assings, WorkflowInstanceId, ActivityGuid);

                // Each call creates its own messaging workflow instance.
                WorkflowInstance instance = WorkflowHelper.AutoRuntime.CreateWorkflow(typeof(MessagerActivity));
                Guid workflowId = instance.InstanceId;
                instance.Start();

                // The payload carries the originating workflow and activity ids, the envelopes and
                // both durations; the last two arguments pass no pending-work item.
                instance.EnqueueItem("Initilizations",
                    new MessageEventArgs(WorkflowInstanceId, ActivityGuid, envelops, waitlen, altlen),
                    null,
                    null);
            }
            catch (Exception ex)
            {
                throw new WarningException("消息流程创建失败", ex);
            }
        }

        /// <summary>
        /// Time from now until the forward reminder: limit length minus reminder lead, clamped to
        /// zero. Example: a 2 h limit and a 30 min lead give 1.5 h; a 20 min limit and a 30 min
        /// lead give zero.
        /// </summary>
        private static TimeSpan getWaitLength(Configure Config)
        {
            var waitlen = Config.GetLimitLength(DateTime.Now) - Config.GetForwardRemindLength(DateTime.Now);
            if (waitlen < new TimeSpan(0))
            {
                waitlen = new TimeSpan(0);
            }
            return waitlen;
        }

        /// <summary>
        /// Alternation interval from the configuration, clamped so it is never negative.
        /// </summary>
        private static TimeSpan getAlternateLength(Configure Config)
        {
            var altlen = Config.GetAlternationLength(DateTime.Now);
            if (altlen < new TimeSpan(0))
            {
                altlen = new TimeSpan(0);
            }
            return altlen;
        }

        /// <summary>
        /// One envelope per assignment, sent from the assigning user to the assigned user; each
        /// gets a new MessagerId and takes CreateAt from the assignment time.
        /// </summary>
        private static List<Envelope> getEnvelopes
            (Configure Config, IList<UserActivityAssignments> assings, Guid WorkflowInstanceId, Guid ActivityGuid)
        {
            List<Envelope> envelops = new List<Envelope>();
            foreach (var ass in assings)
            {
                envelops.Add(new Envelope()
                {
                    From = ass.AssigningUser,
                    To = ass.AssignedUser,
                    Message = new MessagerInfo()
                    {
                        MessagerId = Guid.NewGuid(),
                        Title = "系统通知:" + ActivityGuid,
                        Information = messageMaker(),
                        HtmlBody = getWfMsg(ass, WorkflowInstanceId, ActivityGuid),
                        CreateAt = ass.AssignedAt,
                        MessageType = (int)Config.Messager,
                    },
                    Accessories = null
                });
            }
            return envelops;
        }

        /// <summary>
        /// The body names the work (WorkName as DataId, Worktype as FormId), the assignment, the
        /// applicant and both workflow and activity ids.
        /// </summary>
        private static string getWfMsg(UserActivityAssignments assign, Guid WorkflowInstanceId, Guid ActivityGuid)
        {
            string body = "";
            body = SerializerUtil.XmlSerializerToString(new WfMessage()
            {
                DataId = assign.WorkName,
                WorkflowInstanceId = WorkflowInstanceId.ToString(),
                FormId = assign.Worktype,
                AssigneId = assign.AssigneID.ToString(),
                Applyer = assign.Applyer,
                ActivityGuid = ActivityGuid.ToString()
            });
            return body;
        }

        private static MessageBox getMessageBox(string userId, Configure Config)
        {
            MessageBox box = MessageFactory.Singleton.CreateMessageBox(userId, Config.Messager);
            return box;
        }

        private static string messageMaker()
        {
            string format = ("你有一条{0}待办事项");
            string items = "";
            return string.Format(format, items);
        }

    }



}
