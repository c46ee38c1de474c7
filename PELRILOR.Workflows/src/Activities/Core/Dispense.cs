/*
 * Fans a dispatch step out into new workflows. A bill splits each work item of the activity into
 * names. Each name becomes a new work item typed with the configured shunt id, plus one copy of
 * every assignment the configuration yields for the submitting auditor. Each source item's batch
 * goes to CreateWork as its own workflow, and the activity then closes toward the state of the
 * submitter's option. SubsequenDispense refuses to run the step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.ComponentModel;
using PELRILOR.Common.Exceptions;
using PELRILOR.Factory;
using log4net;
using PELRILOR.Common;
using PELRILOR.Workflows.DataModel;
using PELRILOR.BusinessPackage;

namespace PELRILOR.Workflows.Activities.Core
{
    [Serializable]
    class Dispense : Strategy
    {
        static ILog log = LogManager.GetLogger(typeof(Dispense));
        public Dispense(UserExternalEventActivity actitity)
            : base(actitity)
        {
        }
        public override ActivityExecutionStatus Execute()
        {
            log.Info("抢先转填分发工作处理中！");

            Configure dispenseconfig = actitity.Config;
            ActivityExecutionStatus retstatus = actitity.CurrentStatus;
            UserActivityAssignments updateAssignmsgnt = actitity.UpdataAssignments;
            // Without a configuration nothing is dispatched, and the current status is returned,
            // so the activity stays open.
            if (dispenseconfig != null)
            {

                IBill bill = BillFactory.Instance.CreateBill();
                string AuditingerId=actitity.UpdataAssignments.Auditor;
                // The template assignments are built once for the submitting auditor and reused
                // for every split name.
                var assigning = dispenseconfig.getConfigureAssigning(actitity.WorkflowGuid, (Guid)actitity.ActivityGuid, AuditingerId,actitity.Applyer, "", actitity.AuditAssign, new[] { Guid.NewGuid().ToString() });
                var assignegu = assigning.Assignments;
                List<UserActivityAssignments> shuntassings=null;
                //分发窗口列填数据
                foreach (var item in actitity.Works.WorkItems)
                {
                    //循环生成分发工程
                    var wnames = bill.ShuntBill(dispenseconfig.ShuntReflection, item.Worktype, item.WorkName, dispenseconfig.ShuntId);
                    //分发窗口数据
                    var shuntworksitem = new List<WorkItems>();
                    // The list is rebuilt for each source work item, so each CreateWork call gets
                    // only the assignments of its own names. Example: 2 names and 3 template
                    // assignments give 2 work items and 6 assignments in one call.
                    shuntassings = new List<UserActivityAssignments>();
                    foreach (var w in wnames)
                    {
                        shuntworksitem.Add(new WorkItems()
                        {
                            WorkName = w.ToString(),
                            Worktype = dispenseconfig.ShuntId,  //分发数据的的种类设为窗口Guid
                            Description = dispenseconfig.Description,
                            Reason = "",
                            RequestAt = System.DateTime.Now,
                            Approved = false,
                            Conclusion = ""
                        });

                        foreach (var p in assignegu)
                        {
                            // Each copy gets a fresh AssigneID so that copies for different names
                            // stay distinct. All audit assignees of the activity are stored in it
                            // as one comma-separated string.
                            var assigne = new UserActivityAssignments()
                            {
                                WorkflowGuid = p.WorkflowGuid,
                                ActivityGuid = p.ActivityGuid,
                                Applyer = p.Applyer,
                                AssigneID = System.Guid.NewGuid(),
                                AssignedAt = p.AssignedAt,
                                AssignedUser = p.AssignedUser,
                                AuditOption = p.AuditOption,
                                Auditor = p.Auditor,
                                CauseName = "",
                                DoworkType = p.DoworkType, //分发形式
                                AssigningUser = p.AssigningUser,
                                Worktype = dispenseconfig.ShuntId,
                                WorkName = w.ToString(),
                                LimitAt = p.LimitAt,
                                AuditAssigneds = string.Join(",", actitity.AuditAssign.ToArray()),
                                Notes = p.Notes
                            };

                            shuntassings.Add(assigne);
                        }
                    }
                    // ShuntId must hold a GUID string here, or the Guid constructor throws
                    // FormatException.
                    WorkflowHelper.UserWorkflowApp.CreateWork(
                        dispenseconfig,
                        new Guid(dispenseconfig.ShuntId),
                        AuditingerId,
                        actitity._Signature,
                        shuntworksitem.ToArray(),
                        shuntassings
                    );
                }
                // The next state follows the submitter's option even when no work items were
                // dispatched.
                actitity.UserActivityData.NextState = actitity.Config.ConditionPath[updateAssignmsgnt.OptionId.Value].CommandName;
                retstatus = ActivityExecutionStatus.Closed;
                log.Info("处理结果:" + actitity.UserActivityData.NextState);
            }
            return retstatus;
        }
    }

    class SubsequenDispense : Dispense
    {
        public SubsequenDispense(UserExternalEventActivity activity)
            :base(activity)
        {

        }
        public override ActivityExecutionStatus Execute()
        {
            // This subclass always throws, so it can never close an activity.
            throw new ErrorException("错误调用工作流转填方法!");
        }
    }
}
