/*
 * Writes tracking data for one workflow instance. Creating the channel saves a start row for the
 * instance, and completion or termination records its finish time. Of the records sent, only user
 * tracking records whose UserData is a UserExternalEventActivity are kept. Each is flattened into
 * a UserActivityWorkItemTracking row, taking state details from the activity's user data and, when
 * present, the configuration name, applicant, assignment and audit details. One WorkItemsTracking
 * row is added per requested work item, linked by a shared TrackId.
 */
using System;
using System.Collections.Generic;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Tracking;
using PELRILOR.Workflows.DataModel;
using System.Workflow.Activities;
using PELRILOR.Workflows.Activities;
using PELRILOR.Workflows.DataContext;


namespace PELRILOR.Workflows.Tracking
{
    [Serializable]
    class UserTrackingChannel : TrackingChannel
    {
        /// <summary>
        /// The instance id captured at construction; every row this channel writes is keyed by it.
        /// </summary>
        private Guid workflowGuid;

        public UserTrackingChannel(TrackingParameters parameters)
        {
            workflowGuid = parameters.InstanceId;
            WorkflowHelper.UserStateActivityService.SaveTracking(new WorkflowTracking()
            {
                WorkflowGuid = workflowGuid,
                Started = DateTime.Now
            });

        }

        protected override void InstanceCompletedOrTerminated()
        {
            WorkflowHelper.UserStateActivityService.TrackingFinish(workflowGuid, DateTime.Now);
        }

        protected override void Send(TrackingRecord record)
        {
            // Any other record type becomes null through the cast and is ignored.
            SendUserTrackingRecord(record as UserTrackingRecord);
        }

        private void SendUserTrackingRecord(UserTrackingRecord userTrackingRecord)
        {
            if (userTrackingRecord == null)
                return;

            // Only external-event activities carry the fields read below; any other user data is
            // skipped.
            if (userTrackingRecord.UserData is UserExternalEventActivity)
            {
                AddTrackingRecords(userTrackingRecord.UserData as UserExternalEventActivity);
            }
        }


        private void AddTrackingRecords(UserExternalEventActivity exterlActivity)
        {
            if (exterlActivity == null)
                return;
            // ActivityGuid.Value requires the activity's id to be set.
            AddTrackingRecord(
                exterlActivity.WorkflowGuid,
                exterlActivity.ActivityGuid.Value,
                exterlActivity.Name,
                exterlActivity.CurrentStatus.ToString(),
                exterlActivity.Config,
                exterlActivity.Works,
                exterlActivity.Assignes,
                exterlActivity.UpdataAssignments,
                exterlActivity.UserActivityData);
        }

        private void AddTrackingRecord(
            Guid workflowid,
            Guid activityGuid,
            string activityName,
            string status,
            Configure config,
            WorksSetting works,
            WorkAssigning assigne,
            UserActivityAssignments uaasgmt,
            UserActivities userActivityData)
        {
            // userActivityData must be non-null, since the state fields are copied from it without
            // a check.
            var tracking = new UserActivityWorkItemTracking()
            {
                TrackId = Guid.NewGuid(),
                TrackedAt = DateTime.Now,
                WorkflowGuid = workflowid,
                ActivityGuid = activityGuid,
                //当前所处的状态
                StateName = userActivityData.ActivityName,
                //事件名称
                ActivityName = activityName,
                ActivityDescription = userActivityData.ActivityDescription,
                ActivityTypeName = userActivityData.ActivityTypeName,
                Status = userActivityData.Status,
                EventName = userActivityData.EventName,
                NextState = userActivityData.NextState,
                Config = userActivityData.Config
            };

            var tasks = new List<WorkItemsTracking>();
            if (config != null)
            {
                tracking.CauseName = config.Name;
            }
            //工作申请信息
            if (works != null)
            {
                tracking.Applyer = works.Applyer;

                if (works.WorkItems != null)
                {
                    foreach (var wi in works.WorkItems)
                    {
                        // Each work item row reuses the parent's TrackId, which is the only link
                        // between them.
                        tasks.Add(
                            new WorkItemsTracking()
                            {
                                TrackId = tracking.TrackId,
                                WorkName = wi.WorkName,
                                Worktype = wi.Worktype,
                                RequestAt = wi.RequestAt,
                                Description = wi.Description,
                                Reason = wi.Reason,
                                Conclusion = wi.Conclusion,
                                Approved = wi.Approved
                            });
                    }
                }
            }

            string userids;

            if ((assigne != null) && (assigne.Assignments.Count > 0))
            {
                userids = "";
                // Joins user ids with commas, then drops the trailing one: ["u1", "u2"] gives
                // "u1,u2,", LastIndexOf(",") is 5, and Remove(5) leaves "u1,u2".
                foreach (string s in assigne.Assigneduser)
                {
                    userids = userids + s + ",";
                }
                // With no ids the string stays empty and AssignedUsers is left unset.
                if (!string.IsNullOrEmpty(userids))
                {
                    tracking.AssignedUsers = userids.Remove(userids.LastIndexOf(","));
                }

                //指派人ID
                tracking.AssigningUser = assigne.Assigninguer;
                //任务指派时间  
                tracking.AssignedAt = assigne.Attime;
                //任务最后时间
                tracking.LimitAt = assigne.LimitAt;
                tracking.Notes = assigne.Notes;

            }


            // Audit details are applied after the assignment details, so when both exist the audit
            // Notes replace the assignment Notes.
            if (uaasgmt != null)
            {
                //审批人
                tracking.Auditor = uaasgmt.Auditor;
                //任务完成的时间
                tracking.CompleteAt = uaasgmt.CompleteAt;
                //审批人ID  
                tracking.AuditAssigneds = uaasgmt.AuditAssigneds;
                //审批意见
                tracking.AuditOption = uaasgmt.AuditOption;
                //审核意见
                tracking.Notes = uaasgmt.Notes;
            }
            // The main row is saved before its work items; tasks may be an empty list when there
            // are no work settings or items.
            WorkflowHelper.UserStateActivityService.SaveWorkItemTracking(tracking);
            WorkflowDataContext.Singleton.Save<WorkItemsTracking>(tasks);
        }
    }
}
