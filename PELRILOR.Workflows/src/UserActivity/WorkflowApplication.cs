/*
 * Drives user-facing steps of state-machine workflow instances and answers queries over the LINQ
 * to SQL tables behind them: activities, assignments, work items and work-item tracking. The
 * current state of a flow is the newest UserActivities row by CreateAt. Most other steps read that
 * row for its NextState, stored Configure bytes or ActivityGuid. Mutating steps follow one
 * pattern: load the runtime instance, raise an event through WorkflowExternalServer, then SetState
 * moves the instance to the recorded next state, runs it on the scheduler service and unloads it.
 * Query methods open a short-lived WorkflowDataContext per call and materialize results before it
 * is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.Activities;
using PELRILOR.Workflows.DataModel;
using System.Linq.Expressions;
using System.Workflow.Runtime;
using PELRILOR.Workflows.Activities;
using PELRILOR.Common;
using PELRILOR.BusinessPackage;
using PELRILOR.Factory;
using PELRILOR.Common.Exceptions;
using System.Workflow.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using PELRILOR.Workflows.DataContext;
using System.IO;
using System.Data.Linq;
using log4net;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace PELRILOR.Workflows.UserActivity
{
    /// <summary>
    /// One shared instance, reached through Singleton. The private constructor stops callers from
    /// creating others, so all of them share the same logger and fields.
    /// </summary>
    [Serializable]
    class WorkflowApplication : IWorkflow
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(WorkflowApplication));
        /// <summary>
        /// Built during type initialization, before Singleton is first read.
        /// </summary>
        private static readonly WorkflowApplication singleton = new WorkflowApplication();

        private WorkflowApplication()
        {
        }

        /// <summary>
        /// 取当前实例。
        /// </summary>
        public static WorkflowApplication Singleton
        {
            get { return singleton; }
        }
        private WorkflowDataContext context = WorkflowDataContext.Singleton;

        /// <summary>
        /// 判断用户是否可以处理当前活动
        /// </summary>
        /// <param name="activityGuid">活动GUID</param>
        /// <param name="userGuid">人员GUID</param>
        /// <returns></returns>
        public bool CanUserWorkOnActivity(Guid activityGuid, string userGuid)
        {
            using (var wdc = new WorkflowDataContext())
            {
                // True when at least one assignment row pairs this activity with this user.
                // Neither CompleteAt nor OptionId is checked, so an assignment that is already
                // finished still counts.
                return wdc.UserActivityAssignments.Count(a => a.ActivityGuid == activityGuid && a.AssignedUser == userGuid) > 0;
            }
        }
        /// <summary>
        /// 判断活动是否处于未完成状态
        /// </summary>
        /// <param name="activityGuid">活动ID</param>
        /// <returns></returns>
        public bool ActivityIsIncomplete(Guid activityGuid)
        {
            using (var wdc = new WorkflowDataContext())
            {
                return wdc.UserActivities.Count(a => a.ActivityGuid == activityGuid && a.Status == "Closed") > 0;
            }
        }
        /// <summary>
        /// 获取当前登录人员的任务列表
        /// </summary>
        /// <param name="userGuid">用户GUID值</param>
        /// <returns></returns>
        public IList<UserActivityAssignments> GetUsersAssingemnets(string userGuid)
        {
            using (var wdc = new WorkflowDataContext())
            {
                // Keeps only the user's open assignments, meaning both OptionId and CompleteAt are
                // null, with the newest AssignedAt first. The subquery uses Single, so it expects
                // exactly one UserActivities row per ActivityGuid.
                var results = from b in wdc.UserActivityAssignments
                              where (from a in wdc.UserActivities
                                     where a.ActivityGuid == b.ActivityGuid
                                     select a).Single().ActivityGuid == b.ActivityGuid && b.AssignedUser == userGuid
                                      &&b.OptionId==null &&b.CompleteAt==null
                              orderby b.AssignedAt descending
                              select b;
                List<UserActivityAssignments> list = new List<UserActivityAssignments>();
                // An InvalidOperationException while the query runs is swallowed, and the empty
                // list built above is returned. Any other exception is logged and rethrown.
                try
                {
                    list = results.ToList();
                }
                catch (InvalidOperationException)
                {
                }
                catch (Exception ex)
                {
                    log.Error("查询失败", ex);
                    throw ex;
                }
                return list;

            }
        }
        /// <summary>
        /// 获取当前活动
        /// </summary>
        /// <param name="workflowGuid">工作流GUID</param>
        /// <returns></returns>
        public UserActivities GetCurrentStateActitvity(Guid workflowGuid)
        {
            WorkflowDataContext dc = new WorkflowDataContext();
            try
            {
                // The current state is the activity row with the latest CreateAt for this flow.
                // FirstOrDefault yields null when the flow has no rows, and callers such as
                // SetState and GetNextStateConfig test for that.
                var results = (from a in dc.UserActivities
                               where a.WorkflowGuid == workflowGuid
                               orderby a.CreateAt descending
                               select a).FirstOrDefault();
                return results;
            }
            finally
            {
                // The context is disposed even when the query throws. FirstOrDefault has already
                // executed by then, so the returned entity is fully loaded.
                if (dc != null) dc.Dispose();
            }
        }
        /// <summary>
        /// 获取当前活动
        /// </summary>
        /// <param name="activityGuid">活动GUID</param>
        /// <returns></returns>
        public UserActivities GetStateActitvity(Guid activityGuid)
        {
            WorkflowDataContext dc = new WorkflowDataContext();
            try
            {
                // No ordering is applied, so if several rows share an ActivityGuid, the query does
                // not define which one is returned.
                var results = (from a in dc.UserActivities
                               where a.ActivityGuid == activityGuid
                               select a).FirstOrDefault();
                return results;
            }
            finally
            {
                if (dc != null) dc.Dispose();
            }
        }
        /// <summary>
        /// 获取分派列表
        /// </summary>
        /// <param name="workflowGuid"></param>
        /// <param name="activityGuid"></param>
        /// <returns></returns>
        public IList<UserActivityAssignments> GetAssignments(Guid workflowGuid, Guid activityGuid)
        {
            WorkflowDataContext dc = new WorkflowDataContext();
            try
            {
                // ToList runs the query at once. Returning the deferred query instead would
                // execute it only after the finally block had disposed the context.
                var results =
                       (from a in dc.UserActivityAssignments
                        where a.WorkflowGuid == workflowGuid && a.ActivityGuid == activityGuid
                        select a).ToList();
                return results;
            }
            finally
            {
                if (dc != null) dc.Dispose();
            }
        }
        /// <summary>
        /// 获取当前登录用户指定流程下的活动ID
        /// </summary>
        /// <param name="workflowId"></param>
        /// <param name="userGuid"></param>
        /// <returns></returns>
        public UserActivityAssignments getUserAssingemnetsInWorkflows(Guid workflowId, string userGuid)
        {
            using (var wdc = new WorkflowDataContext())
            {
                UserActivityAssignments result = null;

                // Returns the first open assignment of the user in this flow, meaning OptionId and
                // CompleteAt are both null. With several open rows, the query does not define
                // which one is picked, because there is no ordering.
                result = wdc.UserActivityAssignments.Where(a => a.WorkflowGuid == workflowId && a.AssignedUser == userGuid &&a.OptionId==null &&a.CompleteAt==null).FirstOrDefault();
                return result;
            }
        }
        /// <summary>
        /// 获取指定活动的下一步骤的配置文件
        /// </summary>
        /// <param name="workflowGuid"></param>
        /// <returns></returns>
        public Configure GetNextStateConfig(Guid workflowGuid)
        {
            Configure result = null;
            // The next state's configuration is not stored on the activity. It is looked up in the
            // designer by the form type, parsed from Worktype as a Guid, and by the NextState
            // transition name. new Guid throws a FormatException if Worktype is not in Guid
            // format.
            UserActivities current = GetCurrentStateActitvity(workflowGuid);
            if (current == null)
                return null;
            string transitionName = current.NextState;
            result = WorkflowHelper.Designer.getConfiguer(new Guid(current.Worktype), transitionName);
            return result;
        }
        /// <summary>
        /// 取得当前流程的请求中的配置。
        /// </summary>
        /// <param name="workflowGuid">工作流ID</param>
        /// <returns>流程配置</returns>
        public Configure GetCurrentStateConfigure(Guid workflowGuid)
        {
            UserActivities current = GetCurrentStateActitvity(workflowGuid);
            Configure config = null;
            if (current != null)
            {
                // The configuration of the current state is kept on the activity row as serialized
                // bytes. Config.ToArray copies the LINQ to SQL Binary value into a byte array,
                // which the deserializer then reads.
                config = SerializerUtil.ObjectDeserialize<Configure>(current.Config.ToArray());
            }
            else
            {
                log.Info("当前流程配置为空");
            }

            return config;
        }
        /// <summary>
        /// 创建流程实例
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        private Guid CreateWorkflow(Guid formId)
        {
            // Returns Guid.Empty without starting anything when the form has no workflow XAML.
            // CreateWork treats that empty id as the signal for the dispense path, which has no
            // runtime instance.
            try
            {
                string xml = WorkflowHelper.Designer.GetWorkflowXaml(formId);
                if (string.IsNullOrEmpty(xml))
                    return Guid.Empty;
                StringReader strReader = new StringReader(xml);
                XmlReader xmlreader = XmlReader.Create(strReader);

                // The instance is built from the XAML, started, and then run through the scheduler
                // service so that it enters its initial state before CurrentState is inspected.
                WorkflowInstance workflowInstance = WorkflowHelper.Runtime.CreateWorkflow(xmlreader);
                workflowInstance.Start();
                WorkflowHelper.SchedulerService.RunWorkflow(workflowInstance.InstanceId);
                var stateworks = WorkflowHelper.GetStateWorkflowInstance(workflowInstance.InstanceId);
                // A missing current state is only logged. The new id is still returned, so callers
                // go on and read activity rows for it.
                if (stateworks.CurrentState == null)
                { log.Error((workflowInstance.ToString() + "工作流的当前转态为空")); }
                log.Info("创建工作流完成");
                return workflowInstance.InstanceId;
            }
            catch (Exception ex)
            {
                log.Error("创建工作流失败", ex);
                throw ex;
            }
        }
        /// <summary>
        /// 转填分派设置
        /// </summary>
        /// <param name="dispenseConfig">转填流程配置</param>
        /// <param name="formId">工作类型</param>
        /// <param name="applyerId">执行人</param>
        /// <param name="signature">签名</param>
        /// <param name="works">分派的工作</param>
        /// <param name="assinglst">分派人员</param>
        /// <returns>工作流ID</returns>
        public Guid CreateWork(Configure dispenseConfig, Guid formId, string applyerId, string signature, WorkItems[] works, IList<UserActivityAssignments> assinglst)
        {
            // Two paths share this method. With flow XAML, a real instance is created, the works
            // are saved, and the assignments are bound to the activity row that the instance
            // produced. Without XAML, workflowId stays Guid.Empty, and a standalone activity row
            // is written under the fresh GUID below. Example: a form with no XAML gives isdispense
            // = true, and the assignments get WorkflowGuid = Guid.Empty and ActivityGuid = the new
            // GUID. A dispense UserActivities row is saved with the same ids, and the method
            // returns Guid.Empty.
            Guid workflowId = this.CreateWorkflow(formId);
            Configure config=null;
            //标记流程申请级填的流程不存在
            Guid activityGuid =Guid.NewGuid();
            bool isdispense = workflowId == Guid.Empty;
            if (!isdispense)
            {
                // The works are saved before the current activity is read, so that activity row
                // belongs to the freshly started instance.
                StateActivityService.Singleton.SaveWorks(workflowId, applyerId, works);
                //修正流水的当前状态
                UserActivities current = WorkflowHelper.UserWorkflowApp.GetCurrentStateActitvity(workflowId);
                config = SerializerUtil.ObjectDeserialize<Configure>(current.Config.ToArray());
                activityGuid = current.ActivityGuid;
                // Each passed assignment is stamped with the flow id, the current activity and the
                // cause name from that activity's stored configuration. After that, the instance
                // is unloaded, and any failure to unload is ignored.
                foreach (UserActivityAssignments assing in assinglst)
                {
                    assing.CauseName = config.Name;
                    assing.WorkflowGuid = workflowId;
                    assing.ActivityGuid = activityGuid;
                }
                //尝试卸载流程实例
                try { WorkflowHelper.Runtime.GetWorkflow(workflowId).TryUnload();}catch(Exception){}
            }
            else {
                // In the dispense path there is no stored configuration to read, so only the ids
                // are stamped. CauseName is left as the caller set it.
                foreach (UserActivityAssignments assing in assinglst)
                {
                    assing.WorkflowGuid = workflowId;
                    assing.ActivityGuid = activityGuid;
                }
            }
            // The dispense activity stores dispenseConfig as its Config bytes.
            // GetCurrentStateConfigure and getConfigeAssiges can then deserialize it like any
            // state configuration, under the fixed event name "Applying" and an empty workflow id.
            if (isdispense)
            {
                //生产流程状态信息
                UserActivities activity = new UserActivities()
                {
                    ActivityGuid = activityGuid,
                    ActivityName = "转填数据",
                    Applyer = applyerId,
                    EventName = "Applying",
                    WorkflowGuid = System.Guid.Empty,
                    CauseName = "转填",
                    CreateAt = DateTime.Now,
                    Config = SerializerUtil.ObjectSerializerTobyte(dispenseConfig)
                };
                WorkflowHelper.UserStateActivityService.SaveActivity(activity);
            }
            log.Info("转填流程分配给" + assinglst.Count + "人去处理.");
            // The assignments are saved after any activity row, and the notification uses
            // dispenseConfig on both paths, together with the flow id and activity id worked out
            // above.
            WorkflowHelper.UserStateActivityService.SaveAssinges(assinglst);
            SendMessageHelper.SendMessage(dispenseConfig,assinglst,workflowId,activityGuid);
            return workflowId;
        }
        /// <summary>
        /// 申报工作
        /// </summary>
        /// <param name="workflowId">工作流ID</param>
        /// <param name="config">配置</param>
        /// <param name="applyerId">申请人账号</param>
        /// <param name="signature">签名</param>
        /// <param name="works">工作列表</param>
        public void AuditApplyedWork(Guid workflowId, Configure config, string applyerId, string signature, params WorkItems[] works)
        {
           //记录申请流程信息
            WorkflowExternalServer.Singleton.RaiseApplying(workflowId,config,applyerId,signature, works);

            // After the Applying event is recorded, the flow moves on from its current state.
            // Guid.Empty is passed as the assignment id because an application has no assignment
            // yet.
            SetState(workflowId, Guid.Empty, applyerId, signature);

            log.Info("完成申请流程工作");
        }
        /// <summary>
        /// 申报工作
        /// </summary>
        /// <param name="formId">流程对象</param>
        /// <param name="applyerId">申请人账号</param>
        /// <param name="signature">签名</param>
        /// <param name="works">工作列表</param>
        /// <returns>工作流程ID</returns>
        public Guid ApplyWork(Guid formId, Configure config, string applyerId, string signature, params WorkItems[] works)
        {
            // The id from CreateWorkflow is passed straight into AuditApplyedWork and returned to
            // the caller.
            Guid workflowId = this.CreateWorkflow(formId);
            
            //记录申请流程信息
            this.AuditApplyedWork(workflowId,config, applyerId, signature, works);
            
            return workflowId;
        }
        /// <summary>
        /// 分派工作到指定活动
        /// </summary>
        ///  <param name="isDispense">是否转填，否则视为主动分派</param>
        /// <param name="workflowId">工作流ID</param>
        /// <param name="config">配置</param>
        /// <param name="notes">流程意见</param>
        /// <param name="assigningerId">分派人员账号</param>
        /// <param name="signature">签名</param>
        /// <param name="assignedUsers">被分派人列表</param>
        /// <param name="works">相关的工作列表</param>
        public void AssigneWork(bool isDispense,Guid workflowId, Configure config, string notes,string assigningerId, string signature, IEnumerable<string> assignedUsers, params WorkItems[] works)
        {
            // The instance is loaded before the Assigning event is raised. The isDispense flag is
            // passed through to the event unchanged.
            WorkflowHelper.LoadWorkflow(workflowId);
            //分派流程
            WorkflowExternalServer.Singleton.RaiseAssigning(isDispense,workflowId, config, notes, assigningerId, signature, assignedUsers, works);
            log.Info("完成分派流程工作");
        }
        /// <summary>
        /// 分派工作到指定活动
        /// </summary>
        /// <param name="workflowId">工作流ID</param>
        /// <param name="config">配置</param>
        /// <param name="notes">流程意见</param>
        /// <param name="assigningerId">分派人员账号</param>
        /// <param name="signature">签名</param>
        /// <param name="assignedUsers">被分派人列表</param>
        /// <param name="works">相关的工作列表</param>
        public void AssigneWork(Guid workflowId, Configure config, string notes, string assigningerId, string signature, IEnumerable<string> assignedUsers, params WorkItems[] works)
        {
            // Same as the overload above, with isDispense fixed to false. withdrawalit uses this
            // form to reassign work to the earlier assigner.
            WorkflowHelper.LoadWorkflow(workflowId);
            //分派流程
            WorkflowExternalServer.Singleton.RaiseAssigning(false,workflowId, config, notes, assigningerId, signature, assignedUsers, works);
            log.Info("完成分派流程工作");
        }
        /// <summary>
        /// 审核工作
        /// </summary>
        /// <param name="workflowId">工作流ID</param>
        /// <param name="assigneId">分派ID</param>
        /// <param name="config">配置</param>
        /// <param name="auditorId">审核人员账号</param>
        /// <param name="signature">签名</param>
        /// <param name="notes">审核意见</param>
        /// <param name="assignedUsers">被分配工作人列表</param>
        /// <param name="works">审核工作列表</param>
        public void AuditWork(Guid workflowId,Guid assigneId, Configure config,  string auditorId, string signature, string notes, IEnumerable<string> assignedUsers, params WorkItems[] works)
        {
            // The DoWorking event is raised first, and then SetState moves the flow on. SetState
            // can call AuditWork again when the next state is a dispense state, so one call may
            // advance through several states in a row.
            WorkflowHelper.LoadWorkflow(workflowId);
            //审核流程工作
            WorkflowExternalServer.Singleton.RaiseDoWorking(workflowId,assigneId, config, auditorId, signature, notes, assignedUsers, works);
            //发送状态值
            SetState(workflowId, assigneId, auditorId, signature);
            log.Info("完成流程处理工作");
        }

        /// <summary>
        /// 撤消退回工作，返回到上一阶进行再处理
        /// </summary>
        /// <param name="workflowId">工作流ID</param>
        public void Withdrawal(Guid workflowId,string opertor,string sign)
        {
            //查找上一个未审核的活动
            var act = GetCurrentStateActitvity(workflowId);
            // Without a current activity there is nothing to exclude from the tracking search, so
            // the withdrawal stops with a WarningException.
            if (act == null)
                throw new WarningException("当前流程状态出错，未能撤消退回处理。");
            UserActivityWorkItemTracking track = null;
            using (var context = new WorkflowDataContext())
            {
                // The newest completed dowork row of this flow for a different activity is used, one that has
                // both an auditor and an assigning user, meaning the step that handed work into
                // the current one.
                track= context.UserActivityWorkItemTracking.Where(a => a.WorkflowGuid == workflowId && a.ActivityGuid != act.ActivityGuid && a.EventName == ResultType.dowork.ToString()
                    && a.Auditor != "" && a.AssigningUser != "" && a.CompleteAt.HasValue).OrderByDescending(a => a.TrackedAt).FirstOrDefault();
            }
            // A null track, meaning no earlier handover was found, is rejected inside
            // withdrawalit.
            withdrawalit(track,opertor,sign);
        }
        /// <summary>
        /// 撤消退回工作，返回到上一阶进行再处理
        /// </summary>
        /// <param name="workflowId">工作流ID</param>
        public void Withdrawal(Guid workflowId, string stateName,string opertor,string sign)
        {
            // The target step is chosen by state name. The checks in withdrawalit are the same as
            // in the overload above.
            log.Info("撤消退回处理中。。。");
            UserActivityWorkItemTracking track = null;
            using (var context = new WorkflowDataContext())
            {
                // This picks this flow's newest completed dowork row for the named state, rather
                // than one found from the current activity.
                track = context.UserActivityWorkItemTracking.Where(a => a.WorkflowGuid == workflowId && a.StateName == stateName && a.EventName == ResultType.dowork.ToString()
                    && a.Auditor != "" && a.AssigningUser != "" && a.CompleteAt.HasValue).OrderByDescending(a => a.TrackedAt).FirstOrDefault();
            }
            // The shared withdrawal steps run with the track found for the named state, or with
            // null if none matched.
            withdrawalit(track, opertor, sign);
        }

        /// <summary>
        /// Rewinds a flow to the state recorded in a tracking row. The runtime is forced into
        /// track.StateName and run, and the work is then reassigned only to that row's
        /// AssigningUser. The row's stored configuration is reused, with AssignType switched to
        /// Runtime so that the explicit one-user list is honoured. Next, the row is marked HasUndo
        /// and saved. Last, every work item tracked under its TrackId is un-set in the bill forms
        /// for the operator. The opertor string must parse as a Guid for CreatPerson.
        /// </summary>
        private void withdrawalit(UserActivityWorkItemTracking track, string opertor, string sign)
        {
            if (track == null)
                throw new WarningException("没有退回的步骤，未能撤消退回处理。");
            WorkflowHelper.SetState(track.WorkflowGuid, track.StateName);
            WorkflowHelper.SchedulerService.RunWorkflow(track.WorkflowGuid);
            Configure config = SerializerUtil.ObjectDeserialize<Configure>(track.Config.ToArray());
            // The stored configuration is changed only in memory. The same object is then passed
            // to AssigneWork and used below for WrittingFun.
            config.ActivityScheme.AssignType = AssigneScheme.AssigneType.Runtime;
            // null is passed as the params array, so the Assigning event receives a null works
            // array rather than an empty one.
            this.AssigneWork(track.WorkflowGuid, config, "", opertor, sign, new List<string>() {  track.AssigningUser}, null);
            // Marking the row undone keeps it out of the applying branch of getUserDoneWork, which
            // requires HasUndo not to be true.
            track.HasUndo = true;
            WorkflowHelper.UserStateActivityService.SaveWorkItemTracking(track);

            IFormList formList = BillFactory.Instance.CreateFormList();
            using (var context = new WorkflowDataContext())
            {
                var acworks = context.WorkItemsTrackings.Where(a => a.TrackId == track.TrackId);
                foreach (var aworks in acworks)
                {
                    // The person is built from the operator id once for each tracked work item.
                    // Worktype must also be a Guid string.
                    formList.UnSetBillXML(new Guid(aworks.Worktype), aworks.Conclusion, aworks.WorkName, SystemFactory.Instance.CreatPerson(new Guid(opertor)).CurrentInstanceInfo, sign, config.WrittingFun);
                }
            
            }

            log.Info(track.WorkflowGuid.ToString() + "状态已迁移到" + track.StateName);
        }

        /// <summary>
        /// 设置工作流程的状态
        /// </summary>
        /// <param name="workflowId">工作流ID</param>
        /// <param name="assingeId">分派ID</param>
        /// <param name="auditor">审核人员账号</param>
        /// <param name="signature">签名</param>
        private void SetState(Guid workflowId,Guid assingeId, string auditor, string signature)
        {
            // Moves a flow from its current activity to the activity's recorded NextState. A
            // missing activity raises a WarningException, and an empty NextState skips straight to
            // unloading.
            log.Info("状态迁移处理");
            UserActivities current = GetCurrentStateActitvity(workflowId);
            if (current == null)
                throw new WarningException("活动不存在");
            //加载工作流，
            WorkflowHelper.LoadWorkflow(workflowId);
            if (!string.IsNullOrEmpty(current.NextState))
            {
                string transitionName = current.NextState;
                log.Info(workflowId.ToString() + "状态正向" + transitionName + "迁移");
                // The current activity is cleared first. The runtime is then forced into the next
                // state and run, so that the new state's activity row exists before its
                // configuration is read.
                WorkflowHelper.UserStateActivityService.ClearActivity(current.ActivityGuid);
                WorkflowHelper.SetState(workflowId, transitionName);
                WorkflowHelper.SchedulerService.RunWorkflow(workflowId);
                log.Info(workflowId.ToString() + "状态已迁移到" + transitionName);
                // When the end state is reached, the method returns at once, and the unload at the
                // bottom is not attempted.
                if (transitionName == WorkflowHelper.EndWorkflowName)
                {
                     return;
                }
                //判断是否到达了一个分派的状态
                Configure nextConfig = GetCurrentStateConfigure(workflowId);
                // A dispense state is passed through automatically with a blank audit: null
                // configuration, users and works. That audit calls SetState again. Example: A
                // moves to B, and B is a Dispense state with AssignType Runtime, so AuditWork on B
                // runs and the flow moves on to B's NextState. With AssignType None, the flow
                // stops in the dispense state.
                if (nextConfig != null && nextConfig.ConfigType == Configure.ConfigureType.Dispense)
                {
                    //如果是转发状态，就没有方法处理了不向下下处理了
                    if (nextConfig.ActivityScheme.AssignType == AssigneScheme.AssigneType.None)
                        return;
                    this.AuditWork(workflowId,assingeId, null, auditor, signature, "", null,null);
                    return;
                }
            }

            // The instance is unloaded once the transition is over. Any error from GetWorkflow or
            // TryUnload is swallowed, so an instance that cannot be unloaded does not fail the
            // step.
            try
            {
                WorkflowHelper.Runtime.GetWorkflow(workflowId).TryUnload();
            }
            catch (Exception) { }
   
        }
        /// <summary>
        /// 获取相关的已处理工作列表
        /// </summary>
        /// <param name="userGuid">用户账号主键</param>
        /// <param name="datefrom">开始时间</param>
        /// <param name="dateto">结束时间</param>
        /// <returns>工作流跟踪记录列表</returns>
        public IList<UserActivityWorkItemTracking> getUserDoneWork(string userGuid, DateTime? datefrom, DateTime? dateto)
        {
            using (var context = new WorkflowDataContext())
            {
                // Matches rows the user audited under a dowork event, and applying rows where the
                // user was the applyer, an assigning user is set and the row is not marked
                // HasUndo. Rows undone by withdrawalit drop out of the applying branch.
                var results = from track in context.UserActivityWorkItemTracking
                             where (track.Auditor == userGuid && track.EventName == ResultType.dowork.ToString()
                        || (track.Auditor == userGuid && track.EventName == ResultType.dowork.ToString() && (track.AssigningUser != null && track.AssigningUser != ""))
                        || (track.AssigningUser != null && track.AssigningUser != "") && !track.HasUndo == true && track.Applyer == userGuid && track.EventName == ResultType.applying.ToString())
                              select track;
                // Both date bounds are inclusive, and either may be null. Example: datefrom set
                // and dateto null keeps every row tracked at or after datefrom.
                if (dateto.HasValue)
                    results = results.Where(a => a.TrackedAt <= dateto.Value);
                if (datefrom.HasValue)
                    results = results.Where(a => a.TrackedAt >= datefrom.Value );
                
                var m = results.OrderByDescending(a => a.TrackedAt);
                List<UserActivityWorkItemTracking> lst = new List<UserActivityWorkItemTracking>();
                try
                {
                    // The query runs here, inside the using block. A failure is logged and
                    // rethrown, and no partial list is returned.
                    lst = m.ToList();
                }
                catch (Exception ex)
                {
                    log.Error("查询失败", ex);
                    throw ex;
                }
                return lst;

            }
        }
        /// <summary>
        /// 获取尚未完成流程的已处理工作列表
        /// </summary>
        /// <param name="userGuid">用户账号主键</param>
        /// <param name="datefrom">开始时间</param>
        /// <param name="dateto">结束时间</param>
        /// <returns>工作流跟踪记录列表</returns>
        public IList<UserActivityWorkItemTracking> getUnendingUserDone(string userGuid, DateTime? datefrom, DateTime? dateto)
        {
            using (var context = new WorkflowDataContext())
            {
                // Tracking rows are paired with WorkflowTracking rows on WorkflowGuid through a
                // cross join filtered in the where clause, and Finished is checked in the first
                // branch.
                var results = from track in context.UserActivityWorkItemTracking
                                from wft in context.WorkflowTracking
                                where (!wft.Finished.HasValue && wft.WorkflowGuid == track.WorkflowGuid && track.EventName != ResultType.assginging.ToString() && track.Auditor== userGuid && track.EventName == ResultType.dowork.ToString()
                        || ( wft.WorkflowGuid == track.WorkflowGuid && track.Auditor == userGuid && track.EventName == ResultType.dowork.ToString() && (track.AssigningUser != null && track.AssigningUser!="") )
                        || (wft.WorkflowGuid == track.WorkflowGuid && (track.AssigningUser != null && track.AssigningUser != "")  && !track.HasUndo == true  && track.Applyer == userGuid 
                            && (track.EventName == ResultType.applying.ToString() )))
                              
                              select track;
                // The same inclusive, optional date bounds as getUserDoneWork are applied before
                // the newest-first ordering.
                if (dateto.HasValue)
                    results = results.Where(a => a.TrackedAt <= dateto.Value);
                if (datefrom.HasValue)
                    results = results.Where(a => a.TrackedAt >= datefrom.Value );

                var m = results.OrderByDescending(a => a.TrackedAt);
                List<UserActivityWorkItemTracking> lst = new List<UserActivityWorkItemTracking>();
                try
                {
                    lst = m.ToList();
                }
                catch (Exception ex)
                {
                    log.Error("查询失败", ex);
                    throw ex;
                }
                return lst;

            }
        }

        /// <summary>
        /// 获取某工作产品的最后一次跟踪记录
        /// </summary>
        /// <param name="formId">流程、对象类型</param>
        /// <param name="dataId">数据对象ID</param>
        /// <returns>最后一次操作者</returns>
        public UserActivityWorkItemTracking GetWorkItemLastTrack(string formId, string dataId)
        {
            using (var context = new WorkflowDataContext())
            {
                // A work product is identified by its form type (Worktype) and data id (WorkName).
                // Its work-item tracking rows lead, through TrackId, to the user tracking rows,
                // and the newest by TrackedAt is returned. The result is null when the product was
                // never tracked.
                var query = from work in context.WorkItemsTrackings.Where(a => a.Worktype == formId && a.WorkName == dataId)
                            from uwt in context.UserActivityWorkItemTracking
                            where work.TrackId == uwt.TrackId
                            select uwt;
                var track = query.OrderByDescending(a => a.TrackedAt).FirstOrDefault();
                return track;
            }
        }


        public IList<UserActivityWorkItemTracking> GetWorkItemTracks(string formId, string dataId)
        {
            using (var context = new WorkflowDataContext())
            {
                // The same TrackId join as GetWorkItemLastTrack, returning every match. No
                // ordering is applied.
                var query = from work in context.WorkItemsTrackings.Where(a => a.Worktype == formId && a.WorkName == dataId)
                            from uwt in context.UserActivityWorkItemTracking
                            where work.TrackId == uwt.TrackId
                            select uwt;
                return query.ToList();
            }
        }

        /// <summary>
        /// 根据工作流ID获取跟踪记录
        /// </summary>
        /// <param name="workflowGuid">工作流ID</param>
        /// <returns>工作项跟踪记录</returns>
        public IList<UserActivityWorkItemTracking> GetWorkflowTrack(Guid workflowGuid)
        {
            WorkflowDataContext db = new WorkflowDataContext();
            try
            {
                // Newest first. ToList runs before the finally block disposes the context.
                return db.UserActivityWorkItemTracking.Where(a => a.WorkflowGuid == workflowGuid).OrderByDescending(a => a.TrackedAt).ToList();
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }
        /// <summary>
        /// 根据工作流ID和活动ID获取跟踪记录
        /// </summary>
        /// <param name="workflowGuid">工作流ID</param>
        ///  <param name="activity">活动ID</param>
        /// <returns>工作项跟踪记录</returns>
        public IList<UserActivityWorkItemTracking> GetActivityTrack(Guid workflowGuid, Guid activity)
        {
            WorkflowDataContext db = new WorkflowDataContext();
            try
            {
                // The same as GetWorkflowTrack, narrowed to one activity of the flow.
                return db.UserActivityWorkItemTracking.Where(a => a.WorkflowGuid == workflowGuid && a.ActivityGuid == activity).OrderByDescending(a => a.TrackedAt).ToList();
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }
        /// <summary>
        /// 获取用户在指定活动中的分派记录
        /// </summary>
        /// <param name="workflowId">工作流ID</param>
        /// <param name="activityId">活动ID</param>
        /// <param name="userGuid">用户GUID</param>
        /// <returns>分派记录</returns>
        public UserActivityAssignments GetUserAssignWork(Guid workflowId, Guid activityId, string userGuid)
        {
            using (var wdc = new WorkflowDataContext())
            {

                // Returns the user's assignment in that activity whether or not it is complete.
                // The result is null when none exists.
                var assinge = wdc.UserActivityAssignments.Where(a => a.WorkflowGuid == workflowId && a.ActivityGuid == activityId && a.AssignedUser == userGuid).FirstOrDefault();

                return assinge;
            }
        }
        /// <summary>
        /// 是否拥有此用户是否已处理过工作信息
        /// </summary>
        /// <param name="workflowId">工作流ID</param>
        /// <param name="activityId">活动ID</param>
        /// <param name="userId">用户登录名</param>
        /// <returns></returns>
        public bool HasUserDoneWork(Guid workflowId, Guid activityId,string userId)
        {
            using (var wdc = new WorkflowDataContext())
            {
                // Only rows that carry an audit option count. A row where the user was the auditor
                // but AuditOption is null or empty does not count as done work.
                return wdc.UserActivityWorkItemTracking.Count(a => a.WorkflowGuid == workflowId && a.ActivityGuid == activityId 
                    && a.Auditor == userId 
                    && (a.AuditOption != string.Empty &&a.AuditOption !=null)) > 0;
            }
        }

        /// <summary>
        /// 根据流程ID和活动ID的处理工作项
        /// </summary>
        /// <param name="WorkflowGuid"> 工作流实例ID</param>
        /// <param name="ActivityGuid">状态活动ID</param>
        /// <returns>工作项列表</returns>
        public List<WorkItems> getWorks(Guid WorkflowGuid,Guid ActivityGuid)
        {
            // Combines the flow's primary work items with the items attached to the activity,
            // matching both on WorkName. AddRange does not remove duplicates, so an item linked
            // both ways appears twice.
            List<WorkItems> result = new List<WorkItems>();
            using (var dc = new WorkflowDataContext())
            {
                if (WorkflowGuid != null)
                {
                    var query = from item in dc.WorkItems
                                from primwks in dc.PrimaryWorks
                                where primwks.WorkflowGuid == WorkflowGuid && primwks.WorkName == item.WorkName
                                select item;
                    try
                    {
                        // An InvalidOperationException here is swallowed, and the method goes on
                        // with whatever the list already holds. Other errors are logged and
                        // rethrown.
                        result.AddRange(query.ToList());
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    catch (Exception ex)
                    {
                        log.Error("查询失败", ex);
                        throw ex;
                    }
                }
                if (ActivityGuid != null)
                {
                    var actquery = from item in dc.WorkItems
                                   from actwks in dc.UserActivitesWorkItems
                                   where actwks.ActivityGuid == ActivityGuid && actwks.WorkName == item.WorkName
                                select item;
                    try
                    {
                        // The activity items are appended after the primary items, so those come
                        // first in the result.
                        result.AddRange(actquery.ToList());
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    catch (Exception ex)
                    {
                        log.Error("查询失败", ex);
                        throw ex;
                    }
                }
            }
            return result;
        }

        public IList<WorkItemsTracking> GetTrackWorks(Guid tackId)
        {
            using (var dc = new WorkflowDataContext())
            {
                // The work items recorded under one tracking id, listed before the context is
                // disposed. withdrawalit reads the same set.
                return dc.WorkItemsTrackings.Where(a => a.TrackId == tackId).ToList();
            }
        }

        public string GetWorkApplyer(string workname)
        {
            using (var wdc = new WorkflowDataContext())
            {
                // The applyer of the first primary-work row with that name. An empty string, not
                // null, means no such row exists.
                var primarywork = wdc.PrimaryWorks.FirstOrDefault(a => a.WorkName == workname);
                if (primarywork != null)
                    return primarywork.Applyer;
                return "";
            }
        }

        public bool hasAssinge(Guid workflowId)
        {
            using (var context = new  WorkflowDataContext())
            {
                // True once any assignment row exists for the flow, whether completed or not.
                return context.UserActivityAssignments.Where(o => o.WorkflowGuid == workflowId).Count() > 0;
            }
        }

        public IList<UserActivityAssignments> getConfigeAssiges(Guid workflowId, Configure config, string assigningerId, string notes, IEnumerable<string> assignedUsers)
        {
            // Computes assignments for the flow's current activity without saving them. The work
            // settings are loaded for that activity and its applyer, and a null config falls back
            // to the configuration stored on the activity. The assigning rules then receive the
            // assigner, notes, any explicit users and the setting's work names.
            UserActivities activity = WorkflowHelper.UserWorkflowApp.GetCurrentStateActitvity(workflowId);
            WorksSetting itemsetting = WorksSetting.LoadWorksSetting(activity.WorkflowGuid, activity.ActivityGuid, activity.Applyer);
            if (config == null)
            {
                config = SerializerUtil.ObjectDeserialize<Configure>(activity.Config.ToArray());
            }
            WorkAssigning setting = config.getConfigureAssigning(workflowId, activity.ActivityGuid, assigningerId, activity.Applyer, notes, assignedUsers, itemsetting.WorkNames.ToArray());
            return setting.Assignments;
        }

    }

}
