/*
 * Persists and removes the user-activity data of running workflows through one shared
 * WorkflowDataContext: activities, their work items and link rows, assignments, primary works,
 * tracking rows and runtime configuration. A single lazily created instance serves all callers.
 * ClearActivity deletes everything keyed by an activity guid and is also reached from the
 * terminated handler. The completed handler instead marks the workflow's primary work items as
 * approved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.Workflows.DataModel;
using PELRILOR.Workflows.DataContext;
using System.Workflow.Runtime;
using PELRILOR.Server.Messager;
using System.Workflow.Activities;
using System.ServiceModel;

namespace PELRILOR.Workflows.UserActivity
{
    [Serializable]
    public class StateActivityService:IStateActivityService
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(StateActivityService));
        private static StateActivityService singleton;
        private static object key=new object();
        private WorkflowDataContext context = WorkflowDataContext.Singleton;
        private StateActivityService()
        {
        }
        public static StateActivityService Singleton
        {
            get
            {
                // The null check is repeated inside the lock on key so a caller that waited for
                // the lock reuses the instance the first caller created instead of building
                // another.
                if (singleton == null)
                {
                    lock (key)
                    {
                        if (singleton == null)
                        {
                            singleton = new StateActivityService();
                        }
                    }
                }
                return singleton;
            }
        }

        public PELRILOR.Common.IContext Context
        {
            get { return context; }
        }

        #region IStateActivityService Members

        /// <summary>
        /// Saves the activity first, then its work items with one link row per item, then the
        /// assignments; a null or empty workItems or assignes sequence is skipped.
        /// </summary>
        public void SaveActivity(UserActivities activity, IEnumerable<WorkItems> workItems, IEnumerable<UserActivityAssignments> assignes)
        {
                context.Save<UserActivities>(activity);
                if (workItems != null && workItems.Count() > 0)
                {
                    context.Save<WorkItems>(workItems);
                    context.Save<UserActivitesWorkItems>(getAssignments(workItems, activity.ActivityGuid, activity.ActivityTypeName));
                }
                if (assignes != null && assignes.Count() > 0)
                {
                    context.Save<UserActivityAssignments>(assignes);
                }
                log.Info(activity.ActivityGuid.ToString() + activity.ActivityName + "保存活动信息成功！");
        }

        /// <summary>
        /// Builds one link row per work item pairing the activity guid with the item's WorkName;
        /// items named A and B give two rows sharing the same ActivityGuid.
        /// </summary>
        private IList<UserActivitesWorkItems> getAssignments(IEnumerable<WorkItems> workItems, Guid activityGuid, string doworktype)
        {
            List<UserActivitesWorkItems> aslist = new List<UserActivitesWorkItems>();
            foreach (WorkItems workitem in workItems)
            {
                aslist.Add(new UserActivitesWorkItems()
                {
                    ActivityGuid = activityGuid,
                    WorkName = workitem.WorkName
                });
            }
            return aslist;
        }

        /// <summary>
        /// Shaped as a handler for the runtime's terminated event: it logs the exception and, if
        /// the instance still has a current state activity, clears that activity's stored data.
        /// </summary>
        public void Runtime_WorkflowTerminated(object sender, WorkflowTerminatedEventArgs e)
        {
            log.Warn(e.WorkflowInstance.ToString() + "工作流中断！", e.Exception);
            UserActivities useractivity = WorkflowApplication.Singleton.GetCurrentStateActitvity(e.WorkflowInstance.InstanceId);
            if (useractivity != null)
            {
                log.Info("开始清理废弃活动！");
                this.ClearActivity(useractivity.ActivityGuid);
                log.Info("清理完成");
            }
        }

        public void Runtime_WorkflowCompleted(object sender, WorkflowCompletedEventArgs e)
        {

            log.Info("试图成功完成流程" + e.WorkflowInstance.InstanceId.ToString());
            Guid instanceId = e.WorkflowInstance.InstanceId;
            try
            {
                // Joins work items to this instance's primary works by WorkName, so only items
                // recorded as primary works of the workflow are marked approved.
                var works = (from item in context.WorkItems
                             from primwks in context.PrimaryWorks
                             where (primwks.WorkflowGuid==instanceId) && (item.WorkName==primwks.WorkName)
                             select item).ToList();
                foreach (var item in works)
                {
                    item.Approved = true;
                }
                context.Save<WorkItems>(works);
            }
            catch (System.InvalidOperationException ie)
            {
                // On InvalidOperationException the handler returns at once, skipping the
                // completion log line.
                return;
            }
            catch (Exception ex)
            {
                // Any other failure is logged with the instance id and thrown again to the caller.
                log.Error("试图成功完成流程" + instanceId.ToString() + "后台处理失败", ex);
                throw ex;                                
            }            
            log.Info("流程" + instanceId.ToString() + "成功执行完成。");        
        }

        /// <summary>
        /// 保存一个已存在的活动
        /// </summary>
        /// <param name="useractivitydata"></param>
        public void SaveActivity(UserActivities useractivitydata)
        {
            // Saves the activity record as given, without touching its work items or assignments.
            context.Save<UserActivities>(useractivitydata);
            log.Info(useractivitydata.ActivityGuid.ToString() + useractivitydata.ActivityName + "保存活动信息成功！");
        }

        /// <summary>
        /// Deletes the assignments, then the work-item link rows, then the activity rows sharing
        /// activityGuid, each only when its query found any. It then clears the message data stored
        /// under the fixed notification prefix followed by the guid. An unknown guid just runs
        /// empty queries and the message clear.
        /// </summary>
        public void ClearActivity(Guid activityGuid)
        {
            List<UserActivityAssignments> assignments = (from ass in context.UserActivityAssignments
                                                          where ass.ActivityGuid == activityGuid
                                                          select ass).ToList();
            if (assignments.Count > 0)
            {
                context.Delete<UserActivityAssignments>(assignments);
            }
            List<UserActivitesWorkItems> activityworkitems = (from ass in context.UserActivitesWorkItems
                                                              where ass.ActivityGuid == activityGuid
                                                              select ass).ToList();
            if (activityworkitems.Count > 0)
            {
                context.Delete<UserActivitesWorkItems>(activityworkitems);
            }
            IList<UserActivities> activitylist = (from ass in context.UserActivities
                                                  where ass.ActivityGuid == activityGuid
                                                  select ass).ToList();
            if (activitylist.Count > 0)
            {
                context.Delete<UserActivities>(activitylist);
            }
            MessageFactory.Singleton.CreateMessagedata().Clear("系统通知:" + activityGuid);
            log.Info(activityGuid.ToString() + "活动信息清理成功！");
        }

        public void CancelAssigne(Guid assignId)
        {
            var us = this.context.UserActivityAssignments.Where(a => a.AssigneID == assignId).FirstOrDefault();
            // An unknown assignment id returns without changing anything.
            if (us == null)
            {
                return;
            }
            this.context.Delete(us);
            // When the query then finds no assignment left for the same activity, the activity
            // record is deleted as well, so cancelling the last assignment removes its activity.
            if (this.context.UserActivityAssignments.Where(a => a.ActivityGuid == us.ActivityGuid).Count() < 1)
            {
                this.context.Delete(this.context.UserActivities.Where(a => a.ActivityGuid == us.ActivityGuid).FirstOrDefault());
            }
            log.Info("撤消分派工作成功");
        }

        /// <summary>
        /// Deletes only the given assignments; unlike the single-id overload it never removes the
        /// activity they belonged to.
        /// </summary>
        public void CancelAssigne(IEnumerable<UserActivityAssignments> list)
        {
            this.context.Delete(list);
            log.Info("撤消分派工作成功");
        }

        /// <summary>
        /// Saves all work items, then records each work name as a primary work of the workflow with
        /// the given applyer unless that name is already present. With A already recorded and works
        /// A and B, only B is inserted. A null array returns before anything is saved.
        /// </summary>
        public void SaveWorks(Guid workflowId, string applyer, WorkItems[] works)
        {
            if (works == null)
            {
                return;
            }
            List<PrimaryWorks> primarylist = (from a in context.PrimaryWorks
                                              where a.WorkflowGuid == workflowId
                                              select a).ToList();
            context.Save<WorkItems>(works);
            foreach (WorkItems item in works)
            {
               
                if(primarylist.Where(a=>a.WorkName==item.WorkName).Count()<1)
                {
                    context.Insert(new PrimaryWorks()
                    {
                        WorkName = item.WorkName,
                        WorkflowGuid = workflowId,
                        Applyer=applyer
                    });
                }
            }
            log.Info("保存工作信息成功");
        }

        public void SaveAssinges(IEnumerable<UserActivityAssignments> assigne)
        {
            // Repeated entries are dropped by Distinct with the type's default equality before
            // saving.
            context.Save<UserActivityAssignments>(assigne.Distinct<UserActivityAssignments>());
            log.Info("保存分派数据成功");
        }

        public void SaveTracking(WorkflowTracking tracking)
        {
            context.Save<WorkflowTracking>(tracking);
        }

        /// <summary>
        /// Stamps finishAt as Finished on every tracking row of the workflow and saves them
        /// together; a workflow with no rows saves an empty list.
        /// </summary>
        public void TrackingFinish(Guid workflowId,DateTime finishAt)
        {
            var list = (from a in context.WorkflowTracking
                        where a.WorkflowGuid == workflowId
                        select a).ToList();
            foreach (var item in list)
            {
                item.Finished = finishAt;
            }
            context.Save<WorkflowTracking>(list); 
        }

        public void SaveWorkItemTracking(DataModel.UserActivityWorkItemTracking workItemTracking)
        {
            context.Save<UserActivityWorkItemTracking>(workItemTracking);
        }

        /// <summary>
        /// Records the next state name on the workflow's current state activity, as found through
        /// the workflow application.
        /// </summary>
        public void SaveChangeState(Guid WorkflowGuid, string nextState)
        {
            UserActivities activity = WorkflowHelper.UserWorkflowApp.GetCurrentStateActitvity(WorkflowGuid);
            activity.NextState = nextState;
            context.Save<UserActivities>(activity);
        }

        public void SaveAssinges(UserActivityAssignments assigne)
        {
            context.Save<UserActivityAssignments>(assigne);
        }



        #endregion

        #region IStateActivityService Members


        public void UpdateCurrentConfigure(Guid workflowId, PELRILOR.Workflows.Configure config)
        {
            UserActivities activity = WorkflowHelper.UserWorkflowApp.GetCurrentStateActitvity(workflowId);
            // The configuration is kept on the current state activity as the byte array
            // SerializerUtil produces.
            activity.Config = SerializerUtil.ObjectSerializerTobyte(config);
            context.Save<UserActivities>(activity);
            log.Info("运行时流程设置信息保存成功");
        }

        #endregion
    }
}
