/*
 * Runs the countersign step of a user activity. If the submitter's option leads to the end
 * command, the workflow closes at once. Otherwise it waits until every assignment has a completion
 * time or an option, then sends the flow on by the option chosen most often. Until then it returns
 * the activity's current status unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.ComponentModel;
using PELRILOR.Common.Exceptions;
using PELRILOR.ExpressionValidate;
using PELRILOR.Factory;
using PELRILOR.BusinessPackage;
using PELRILOR.Workflows.DataModel;
using log4net;
using PELRILOR.Common;
using PELRILOR.Server;

namespace PELRILOR.Workflows.Activities.Core
{
    [Serializable]
    class Conference : Strategy
    {
        static ILog log = LogManager.GetLogger(typeof(Conference));
        public Conference(UserExternalEventActivity actitity)
            : base(actitity)
        {

        }
        public override ActivityExecutionStatus Execute()
        {
            ActivityExecutionStatus retstatus = actitity.CurrentStatus;
            log.Info("执行会签工作处理中！");

            // One such choice closes the activity however many others are still pending. This
            // check sits outside the try, so its failures are not wrapped in ErrorException.
            if (actitity.Config.ConditionPath[actitity.UpdataAssignments.OptionId.Value].CommandName ==
                WorkflowHelper.EndWorkflowName)
            {
                log.Info("一票否决制流程准备结束。");
                actitity.UserActivityData.NextState = WorkflowHelper.EndWorkflowName;
                return ActivityExecutionStatus.Closed;
            }
            try
            {
                // An assignment counts as pending only when it has neither CompleteAt nor
                // OptionId, so either one marks it as answered.
                var hasnot = actitity.Assignes.Assignments.Where(a => !a.CompleteAt.HasValue && !a.OptionId.HasValue).Count();
                if (hasnot < 1)
                {
                    log.Info("会签处理完成，分析下一步流向。");
                    //合并当前会签数据
                    List<UserActivityAssignments> assins = actitity.Assignes.Assignments as List<UserActivityAssignments>;
                    // Removing and then re-adding the current assignment brings its latest choice
                    // into the tally.
                    assins.Remove(actitity.UpdataAssignments);
                    assins.Add(actitity.UpdataAssignments);
                    //根据流向配置分析出流向
                    var group = assins.GroupBy(audit => audit.OptionId).OrderByDescending(g => g.Key);
                    var optioned = from res in @group
                                   orderby res.Count() descending
                                   select res;
                    //选项被选择最多的赋给map
                    var map = optioned.Select(res => res.FirstOrDefault()).FirstOrDefault();
                    // map is null only when the list is empty, and then the status stays
                    // unchanged.
                    if (map != null)
                    {
                        IBill bill = BillFactory.Instance.CreateBill();
                        foreach (var item in actitity.Works.WorkItems)
                        {
                            // The conditions stored with the first assignment of the winning group
                            // are written into every work item.
                            bill.SetCellDate(item.Worktype, item.WorkName, SerializerUtil.ObjectDeserialize<Conditions>(map.Condition.ToArray()));
                        }
                        actitity.UserActivityData.NextState = actitity.Config.ConditionPath[map.OptionId.Value].CommandName;
                        log.Info(string.Format("活动状态准备迁移至:{0}", actitity.UserActivityData.NextState));
                        retstatus = ActivityExecutionStatus.Closed;
                    }
                }
                else
                {
                    log.Info("继续等待其他人执行流程");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Only InvalidOperationException is logged before it is wrapped; other exceptions
                // are wrapped without a log entry.
                log.Error("流程会签保存信息出错！", ex);
                throw new ErrorException("流程会签保存信息出错！", ex);
            }
            catch (Exception ex)
            {
                throw new ErrorException("流程会签保存信息出错！", ex);
            }
            return retstatus;
        }
    }
}
