/*
 * Closes a concurrent step once an auditor has entered an opinion. When more than one assignee
 * exists, it removes the first from the shared list, cancels the rest and copies them into a
 * concurrent branch. It then saves the step state and reports the activity closed. If either check
 * fails, the current status comes back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Workflow.ComponentModel;
using PELRILOR.Workflows.DataModel;
using PELRILOR.Workflows.Server;
using PELRILOR.Workflows.DataContext;
using PELRILOR.Server;
using System.Xml.Serialization;
using System.Collections;
using log4net;
using System.Workflow.Activities.Rules;
using System.Workflow.Activities;

namespace PELRILOR.Workflows.Activities.Core
{
    /// <summary>
    /// 并发环节的,任务处理
    /// 该类型只用于并发环节,不能与会签节点同用。
    /// 在会签节点与主办节点同时存在时,亦不能使用此类型做控制
    /// (原因在于,会签节点中关闭业务,需要用抢先处理的方式,而那种方式要求要原始的名单没有被修改,而此处会修改名单)
    /// 工作处理方式的涉及是基于以下考虑的(如下为优先序列):
    /// 1.会签
    /// 2.并发
    /// </summary>
    [Serializable]
    internal class Subsequen : Strategy
    {
        static log4net.ILog log = log4net.LogManager.GetLogger(typeof(Subsequen));

        public Subsequen(PELRILOR.Workflows.Activities.UserExternalEventActivity actitity)
            : base(actitity)
		{
		}

        public override ActivityExecutionStatus Execute()
        {
            log.Info("并发工作处理！(一般不会运行到，分配时已经处理,分派数等于1时做抢先工作处理)");
            
            UserActivityAssignments theSelectUser = actitity.UpdataAssignments;
            // Starts from the current status, so a failed check leaves the activity as it was.
            ActivityExecutionStatus result = actitity.CurrentStatus;
            if (!string.IsNullOrEmpty(theSelectUser.Auditor))
            {
                if (theSelectUser.OptionId != null && theSelectUser.AuditOption != null && theSelectUser.AuditOption!="")
                {
                    IList<UserActivityAssignments> assignments = actitity.Assignes.Assignments;
                    if (assignments.Count > 1)
                    {
                        // The list is changed in place, so the first assignee's entry stays open
                        // while the others are cancelled and copied; with three assignees, two are
                        // handed on.
                        assignments.Remove(assignments[0]);
                        WorkflowHelper.UserStateActivityService.CancelAssigne(assignments);//清除其他人环节
                        log.Info("开始流程并发中……");
                        Helper.CopySubsequen(actitity.WorkflowGuid, actitity.FormID.Value, actitity.Assignes.Assigninguer, actitity._Signature, actitity.Works, assignments, actitity.Assignes.Notes);
                        log.Info("开始流程并发复制完成");
                    }
                    // Also runs with a single assignee, so a lone handler still closes the step.
                    Helper.SaveChangeState(actitity.UserActivityData, actitity.Config);
                    result = ActivityExecutionStatus.Closed;
                }
            }
            return result;
        }


    }
}
