/*
 * Wraps one named WorkflowQueue for a custom activity and also launches follow-on workflows. An
 * instance holds the queue name: ChangeToSubscribedState creates the queue if needed and registers
 * a listener, TryGetInput removes one item when the listener fires, and Close unregisters, deletes
 * the queue and can close the activity. The static members copy a work set once per assignee,
 * start a new workflow for each copy, save per-work assignments for its current state and pass
 * them to SendMessageHelper. That run can be synchronous or go through the RunSub delegate's
 * BeginInvoke/EndInvoke pair. Two SaveChangeState overloads pick or store the next state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.Runtime;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime.Hosting;
using System.Workflow.Activities;
using PELRILOR.Guids;
using System.Threading;
using PELRILOR.Common;
using PELRILOR.Factory;
using PELRILOR.Workflows.DataModel;
using System.Xml.Serialization;
using PELRILOR.ExpressionValidate;
using PELRILOR.Common.Exceptions;
using log4net;

namespace PELRILOR.Workflows.Activities.Core
{
    [Serializable]
    class Helper
    {
        /// <summary>
        /// Key of the workflow queue that every instance method looks up, creates or deletes; it is
        /// set once by the constructor.
        /// </summary>
        private IComparable QueueName;




        /// <summary>
        /// Queues RunSubsequens on a thread-pool thread through the delegate's BeginInvoke and
        /// returns at once. No callback or state is passed, so the caller must keep the result and
        /// hand it to EndRunSubsequen.
        /// </summary>
        public static IAsyncResult BeginRunSubsequen(string statename,Guid formId, string applyer, string signature, WorkItems[] works, IList<UserActivityAssignments> assigneds, string remarks)
        {
            return RunSub.BeginInvoke(statename, formId, applyer, signature, works, assigneds, remarks, null, null);
        }

        /// <summary>
        /// Blocks until the asynchronous RunSubsequens finishes; an exception thrown there is
        /// rethrown here by EndInvoke.
        /// </summary>
        public static void EndRunSubsequen(IAsyncResult ar)
        {
            RunSub.EndInvoke(ar);
        }


        public Helper(IComparable queueName)
        {
            this.QueueName = queueName;
        }

        /// <summary>
        /// Returns null when the context is null, the queue does not exist or the queue is empty;
        /// otherwise it removes exactly one item. The cast throws InvalidCastException if that item
        /// is not a T.
        /// </summary>
        public T TryGetInput<T>(ActivityExecutionContext context)
            where T : EventArgs
        {
            if (context == null)
            {
                return null;
            }

            WorkflowQueuingService qService =
                context.GetService<WorkflowQueuingService>();
            if (!qService.Exists(QueueName))
            {
                return null;
            }

            WorkflowQueue queue = qService.GetWorkflowQueue(QueueName);
            if (queue.Count == 0)
            {
                return null;
            }
            T value = (T)queue.Dequeue();
            if (value == null)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Deleting the queue when present means a later GetOrCreateQueue starts from a new, empty
        /// queue.
        /// </summary>
        public void EnsureQueueDoesNotExist(ActivityExecutionContext context)
        {
            WorkflowQueuingService qService =
                context.GetService<WorkflowQueuingService>();
            if (qService.Exists(QueueName))
            {
                qService.DeleteWorkflowQueue(QueueName);
            }
        }

        /// <summary>
        /// The queue is created when needed before registering, so a listener can subscribe before
        /// any item has been enqueued.
        /// </summary>
        public void ChangeToSubscribedState(ActivityExecutionContext context, IActivityEventListener<QueueEventArgs> listener)
        {
            WorkflowQueue queue = GetOrCreateQueue(context);
            queue.RegisterForQueueItemAvailable(listener);
        }

        /// <summary>
        /// Does nothing if the queue is already gone, so this step is harmless on a second Close.
        /// </summary>
        public void ChangeToUnsubscribedState(ActivityExecutionContext context, IActivityEventListener<QueueEventArgs> listener)
        {
            WorkflowQueuingService qService =
                context.GetService<WorkflowQueuingService>();
            if (qService.Exists(QueueName))
            {
                WorkflowQueue queue = qService.GetWorkflowQueue(QueueName);
                queue.UnregisterForQueueItemAvailable(listener);
            }
        }

        public WorkflowQueue GetOrCreateQueue(ActivityExecutionContext context)
        {
            WorkflowQueuingService qService =
                context.GetService<WorkflowQueuingService>();
            if (qService.Exists(QueueName))
            {
                return qService.GetWorkflowQueue(QueueName);
            }
            return qService.CreateWorkflowQueue(QueueName, true);
        }

        public void Close(IActivityEventListener<QueueEventArgs> listener, ActivityExecutionContext context, bool withTrace, bool closeActivity)
        {
            // Unsubscribing comes first because ChangeToUnsubscribedState only unregisters while
            // the queue exists; deleting first would skip the unregistration.
            ChangeToUnsubscribedState(context, listener);
            EnsureQueueDoesNotExist(context);
            if (withTrace)
            {
                context.TrackData(listener);
            }
            if (closeActivity)
            {
                // Closing comes last, so queue cleanup and tracking happen while the activity is
                // still executing.
                context.CloseActivity();
            }
           
        }

        /// <summary>
        /// Asks the bill layer for num copies, keyed by the first template item's Worktype, so
        /// setting.WorkItems is expected to hold at least one entry. Each returned list of new ids
        /// becomes one WorksSetting: the i-th id is paired with the i-th template item, and ids
        /// beyond the template count are ignored. Example: 2 template items, num 3 and three 2-id
        /// lists give three settings of 2 items each, with WorkName set to the new id. Fewer
        /// settings than num come back if fewer lists are returned.
        /// </summary>
        public static IList<WorksSetting> Copy(WorksSetting setting, int num)
        {
            log.Info("需要复制" + num + "份工作");
            IList<IList<Guid>> guids = BillFactory.Instance.CreateBill().CopyData(setting.WorkItems[0].Worktype, setting.WorkNames, num);
            log.Info("调用实际复制了" + guids.Count + "份");
            var list = new List<WorksSetting>();
            WorksSetting newSetting = null;
            foreach (var gs in guids)
            {
                // Index into the template items; it restarts at 0 for each copy.
                var i = 0;
                newSetting = new WorksSetting(setting.Applyer);
                foreach (var g in gs)
                {
                    log.Info("复制的工作ID为："+g.ToString());
                    if (setting.WorkItems != null && setting.WorkItems.Count >= 1 && i < setting.WorkItems.Count)
                    {
                        var wk = setting.WorkItems[i];
                        newSetting.Add(new WorkItems()
                        {
                            Description = wk.Description,
                            Reason = wk.Reason,
                            RequestAt = wk.RequestAt,
                            WorkName = g.ToString(),
                            Worktype = wk.Worktype,
                            Conclusion=wk.Conclusion,
                        });
                        i++;
                    }
                }
                list.Add(newSetting);
            }
            return list;
        }

        public static void CopySubsequen(Guid workflowId, Guid formId, string applyer, string signature, WorksSetting works, IList<UserActivityAssignments> assigneds, string remarks)
        {
            // One copy is requested per assignee, and copies are paired with assignees by index
            // below.
            var worklist = Copy(works, assigneds.Count);
            // Also rejects zero copies, so an empty assignee list throws instead of doing nothing.
            if (assigneds.Count != worklist.Count || worklist.Count<1)
            {
                throw new PELRILOR.Common.Exceptions.ErrorException("需要复制" + assigneds.Count + "份工作，但只复制了"+worklist.Count+"份，复制工作失败！");
            }
            var i = 0;
            // Every new workflow is moved into the state the source workflow is in now.
            var statename = WorkflowHelper.GetStateWorkflowInstance(workflowId).CurrentStateName;
            foreach (var assign in assigneds)
            {
                // Runs synchronously; each new workflow gets exactly one assignee and its own
                // copied work items. Example: 3 assignees give 3 copies and 3 new workflows.
                RunSubsequens(statename, formId, applyer, signature, worklist[i].WorkItems.ToArray(), new List<UserActivityAssignments>() { assign }, remarks);
                i++;
            }
        }

        public static void RunSubsequens(string statename, Guid formId, string applyer, string signature, WorkItems[] works, IList<UserActivityAssignments> assigneds, string remarks)
        {
            log.Info("执行新流程,当前线程ID为" + Thread.CurrentThread.GetHashCode());
            // Starts a new workflow for formId with the given works; g is its instance id and ties
            // all later steps to it.
            Guid g = WorkflowHelper.UserWorkflowApp.ApplyWork(formId, null, applyer, signature, works);

            // With no state name, the workflow stays where ApplyWork left it. Otherwise it is
            // forced into that state and run by the scheduler before its current state activity is
            // read.
            if (!string.IsNullOrEmpty(statename))
            {
                WorkflowHelper.SetState(g, statename);
                WorkflowHelper.SchedulerService.RunWorkflow(g);
            }

            // If no current state activity is found, no assignments are saved and no message is
            // sent.
            var act = WorkflowHelper.UserWorkflowApp.GetCurrentStateActitvity(g);
            if (act != null)
            {
                var config = SerializerUtil.ObjectDeserialize<Configure>(act.Config.ToArray());
                IList<UserActivityAssignments> list = new List<UserActivityAssignments>();

                // Builds the cross product of works and assignees, each with a new AssigneID and
                // bound to the new workflow and activity. Example: 2 works and 1 assignee give 2
                // rows that differ only in Worktype and WorkName.
                foreach (var work in works)
                {
                    foreach (var a in assigneds)
                    {
                        var ass = new UserActivityAssignments()
                        {
                            WorkflowGuid = g,
                            ActivityGuid = act.ActivityGuid,
                            Applyer = a.Applyer,
                            AssigneID = Guid.NewGuid(),
                            AssignedAt = a.AssignedAt,
                            AssignedUser = a.AssignedUser,
                            AuditOption = a.AuditOption,
                            Auditor = a.Auditor,
                            CauseName = a.CauseName,
                            DoworkType = a.DoworkType,
                            AssigningUser = a.AssigningUser,
                            Worktype = work.Worktype,
                            WorkName = work.WorkName,
                            LimitAt = a.LimitAt,
                            AuditAssigneds = a.AuditAssigneds,
                            Notes = a.Notes
                        };
                        list.Add(ass);
                    }
                }
                WorkflowHelper.UserStateActivityService.SaveAssinges(list);

                SendMessageHelper.SendMessage(config, list, g, act.ActivityGuid);
            }
        }

        /// <summary>
        /// Takes the first condition path whose Validate returns true, in the dictionary's
        /// enumeration order; if none validates, NextState is left unchanged.
        /// </summary>
        public static void SaveChangeState(UserActivities usedata, Configure config)
        {
            foreach (var item in config.ConditionPath.Values)
            {
                if (item.Validate())
                {
                    usedata.NextState = item.CommandName;
                    break;
                }
            }
        }

        /// <summary>
        /// Saves nextState only if the state machine has a state of that name; an unknown name
        /// saves nothing and raises no error.
        /// </summary>
        public static void SaveChangeState(Guid workflowGuid, string nextState)
        {
            try
            {
                StateMachineWorkflowInstance instance = WorkflowHelper.GetStateWorkflowInstance(workflowGuid);
                foreach (StateActivity state in instance.States)
                {
                    if (state.Name != nextState)
                    {
                        continue;
                    }
                    saveChange(workflowGuid, nextState);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static void saveChange(Guid workflowGuid, string nextState)
        {
            WorkflowHelper.UserStateActivityService.SaveChangeState(workflowGuid, nextState);
        }

        private static ILog log = LogManager.GetLogger(typeof(Helper));

        private delegate void RunSubsequen(string statename, Guid formId, string applyer, string signature, WorkItems[] works, IList<UserActivityAssignments> assigneds, string remarks);

        /// <summary>
        /// Static delegate used by both BeginRunSubsequen and EndRunSubsequen, so the pair always
        /// goes through the same instance.
        /// </summary>
        private static RunSubsequen RunSub = new RunSubsequen(RunSubsequens);
    }
}
