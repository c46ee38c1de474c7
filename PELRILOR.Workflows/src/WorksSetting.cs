/*
 * Holds the work items an applicant requests and turns them into PrimaryWorks records for a
 * workflow and UserActivitesWorkItems records for an activity. An instance is either built fresh,
 * from work names or added items, or loaded from stored items through LoadWorksSetting, which sets
 * isLoad. Loaded instances return the records already attached to each item. Fresh ones create new
 * records from each item's WorkName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Workflows.DataModel;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.Workflows
{
    /// <summary>
    /// 指派工作
    /// </summary>
    [Serializable]
    public class WorksSetting
    {
        List<WorkItems> _works;
        string _applyer;
        bool isLoad = false;
        public WorksSetting(string applyer) {
            _works = new List<WorkItems>();
            _applyer = applyer;
        }

        /// <summary>
        /// 按工作名称创建工作集合
        /// </summary>
        /// <param name="worktype"></param>
        /// <param name="description"></param>
        /// <param name="reason"></param>
        /// <param name="result"></param>
        /// <param name="applyer"></param>
        /// <param name="workIds"></param>
        public WorksSetting(string worktype, string description, string reason, string result, string applyer, params string[] workIds) {
            _works = new List<WorkItems>();
            // Creates one item per work id, all sharing the given type, description, reason and
            // conclusion, with RequestAt from the local clock and Approved false. Null or empty
            // workIds leave the list empty, and duplicate or empty names are not filtered.
            if (workIds != null && workIds.Count() > 0) {
                foreach (var i in workIds) {
                    _works.Add(new WorkItems() {
                        WorkName = i,
                        Worktype = worktype,
                        Description = description,
                        Reason = reason,
                        RequestAt = DateTime.Now,
                        Approved = false,
                        Conclusion = result
                    });
                }
            }
            _applyer = applyer;
        }

        /// <summary>
        /// 增加工作
        /// </summary>
        /// <param name="info"></param>
        public void Add(WorkItems info) {
            _works.Add(info);
        }
        public string Applyer {
            get {
                return _applyer;
            }
        }
        public void Add(IEnumerable<WorkItems> works) {
            // A null sequence makes List.AddRange throw.
            _works.AddRange(works);
        }

        /// <summary>
        /// 工作集合
        /// </summary>
        public List<WorkItems> WorkItems{
            get {
                return _works;
            }
        }

        /// <summary>
        /// The list is built anew on each read, so changing it does not touch the items; order and
        /// duplicates follow the items.
        /// </summary>
        public List<string> WorkNames {
            get {
                List<string> lst = new List<string>();
                foreach (var i in _works) {
                    lst.Add(i.WorkName);
                }
                return lst;
            }
        }

        /// <summary>
        /// 得到工作流程工作集合
        /// </summary>
        /// <param name="workflowGuid"></param>
        /// <returns></returns>
        public List<PrimaryWorks> getWorkflowWorks(Guid workflowGuid) {
            List<PrimaryWorks> lst = new List<PrimaryWorks>();
            // Loaded items already carry their PrimaryWorks, so those are returned and
            // workflowGuid is ignored.
            if (isLoad) {
                foreach (var i in WorkItems) {
                    lst.AddRange(i.PrimaryWorks);
                }
                return lst;
            }
            // For example, items W1 and W2 give two PrimaryWorks for workflowGuid, each with this
            // applicant; the records are only built here, not saved.
            foreach (var i in _works) {
                lst.Add(new PrimaryWorks()
                {
                    WorkflowGuid = workflowGuid,
                    WorkName = i.WorkName,
                    Applyer = _applyer
                });
            }
            return lst;
        }

        /// <summary>
        /// 得到活动工作集合
        /// </summary>
        /// <param name="activityGuid"></param>
        /// <returns></returns>
        public List<UserActivitesWorkItems> getActivityWorks(Guid activityGuid)
        {
            List<UserActivitesWorkItems> lst = new List<UserActivitesWorkItems>();
            // Loaded items return their stored activity records, and activityGuid is ignored.
            if (isLoad)
            {
                foreach (var i in WorkItems)
                {
                    lst.AddRange(i.UserActivitesWorkItems);
                }
                return lst;
            }
            foreach (var i in _works)
            {
                lst.Add(new UserActivitesWorkItems()
                {
                    ActivityGuid = activityGuid,
                    WorkName = i.WorkName
                });
            }
            return lst;
        }

        internal static WorksSetting LoadWorksSetting(List<WorkItems> WorkItems, string applyer)
        {
            // The given list itself is kept rather than a copy, so later changes to it show in the
            // setting.
            return new WorksSetting( applyer) { 
                _works=WorkItems,
                isLoad=true
            };
        }
        internal static WorksSetting LoadWorksSetting(Guid workflowId, Guid activityId, string applyer) {
            // Fetches the items stored for the workflow and activity and marks the setting as
            // loaded.
            return new WorksSetting(applyer)
            {
                _works = WorkflowHelper.UserWorkflowApp.getWorks(workflowId, activityId),
                isLoad = true
            };

        }
    }
}
