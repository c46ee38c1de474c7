/*
 * Builds and holds the work assignments of one workflow activity. It keeps one
 * UserActivityAssignments record per distinct assigned user and work id pair. All records share
 * the applicant, cause, work types, times, assigner and notes given at construction. A new
 * instance creates records on demand through Assignments, getAssignments or AddAssignedUser, and
 * setAssignment skips pairs already present. The static LoadAssigments overloads instead rebuild
 * an instance from existing records and take the shared fields from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Workflows.DataModel;
using log4net;
using PELRILOR.Common;

namespace PELRILOR.Workflows
{
    [Serializable]
    public class WorkAssigning
    {
        private static ILog log = LogManager.GetLogger(typeof(WorkAssigning));
        List<string> _assigneduser;
        DateTime _attime;
        string _assigninguer;
        /// <summary>
        /// _limitAt stays null when no deadline is given; the loaders fill it from the first record
        /// that has one.
        /// </summary>
        DateTime? _limitAt;
        string _notes;

        //分配理由
        string _causeName;
        string _Doworktype;
        string _Worktype;
        Guid _WorkflowGuid;
        Guid _activityGuid;
        string _applyer;
        List<string> _WorkIds;  //工作名称
        List<WorkItems> WorkItems; //工作描述，起因，要求...

        List<UserActivityAssignments> _assignments;
        /// <summary>
        /// Used by the public constructor and the loaders; all three lists start empty, so later
        /// Add calls never meet a null list.
        /// </summary>
        private WorkAssigning()
        {
            _assigneduser = new List<string>();
            _WorkIds = new List<string>();
            _assignments = new List<UserActivityAssignments>();
        }

        /// <summary>
        /// 工作分配构造方法
        /// </summary>
        /// <param name="workflowGuid"></param>
        /// <param name="activityGuid"></param>
        /// <param name="applyer"></param>
        /// <param name="causeName"></param>
        /// <param name="doworktype"></param>
        /// <param name="worktype"></param>
        /// <param name="attime"></param>
        /// <param name="assigninguer"></param>
        /// <param name="limitAt"></param>
        /// <param name="notes"></param>
        /// <param name="assignedusers"></param>
        /// <param name="workIds">至少一个WorkIds.</param>
        public WorkAssigning(Guid workflowGuid, Guid activityGuid,
                                string applyer,
                                string causeName,
                                string doworktype,
                                string worktype,
                                DateTime attime,
                                string assigninguer,
                                DateTime? limitAt,
                                string notes,
                                IEnumerable<String> assignedusers,params string[] workIds):this() 
        {
            _WorkflowGuid=workflowGuid;
            _activityGuid=activityGuid;
            _applyer=applyer;
            _causeName=causeName;
            _Doworktype=doworktype;
            _Worktype=worktype;
            // Null or empty user ids are dropped here; duplicates are kept and only removed later,
            // when records are built.
            if (assignedusers != null)
            {
                foreach (var i in assignedusers)
                {
                    if (!string.IsNullOrEmpty(i))
                    {
                        _assigneduser.Add(i);
                    }
                }
            }
            _attime=attime;
            _assigninguer=assigninguer;
            _limitAt=limitAt;
            _notes=notes;
            // Work ids are filtered the same way. Each record needs one work id, so with none left
            // no assignment records can be created.
            if (workIds != null)
            {
                foreach (var i in workIds)
                {
                    if (!string.IsNullOrEmpty(i))
                    {
                        _WorkIds.Add(i);
                    }
                }
            }
        }

        /// <summary>
        /// 被指派方
        /// </summary>
        public List<string> Assigneduser {
            get {
                return _assigneduser;
            }
        }
        /// <summary>
        /// 指派人
        /// </summary>
        public string Assigninguer {
            get {
                return _assigninguer;
            }
        }
        /// <summary>
        /// 办理时限
        /// </summary>
        public DateTime? LimitAt {
            get {
                return _limitAt;
            }
        }
        /// <summary>
        /// 指派时间
        /// </summary>
        public DateTime Attime {
            get {
                return _attime;
            }
        }
        /// <summary>
        /// 注释
        /// </summary>
        public string Notes {
            get {
                return _notes;
            }
        }

        public IList<UserActivityAssignments> Assignments {
            
            get {
                // On the first read with no records and a set activity id, the records are built
                // lazily; for example, two users and three work ids give six records.
                if (_assignments.Count < 1 && _activityGuid != Guid.Empty) {
                    getAssignments();
                }
                return _assignments;
            }
            // A value that is not a List<UserActivityAssignments> is copied into a new list here.
            // A null value leaves the field null until setAssignment or getAssignments creates a
            // new list again.
            set { _assignments = value as List<UserActivityAssignments> ?? (value != null ? value.ToList() : null); }
        }

        /// <summary>
        /// 执行此方法后，应该同时更新_assignments。
        /// </summary>
        /// <param name="userId"></param>
        public void AddAssignedUser(string userId)
        {
            _assigneduser.Add(userId);
            // Only this user's missing records are built; records for other users are left as they
            // are.
            setAssignment(userId);
        }
        public void AddAssignedUser(IEnumerable<string> userIds)
        {
            // Null input is ignored. The whole user list is passed on after empties and duplicates
            // are dropped, not just the new ids, and pairs that already have records are skipped.
            if (userIds == null) return;
            _assigneduser.AddRange(userIds);
            setAssignment((from a in _assigneduser
                          where !string.IsNullOrEmpty(a)
                          select a).Distinct().ToArray());
        }


        /// <summary>
        /// 将assignedUser和WorkIds对应成集合对象
        /// </summary>
        private void setAssignment(params string[] assuers) {
            // The list is recreated when null was assigned through the Assignments setter.
            if (_assignments == null)
            {
                _assignments = new List<UserActivityAssignments>();
            }
            // New records collect in lst and are appended only after the loops, so the existence
            // check sees only records present at the start of this call. Distinct first keeps a
            // repeated user from producing two records for the same pair.
            List<UserActivityAssignments> lst = new List<UserActivityAssignments>();
            if (assuers == null) return;
            assuers =  assuers.Distinct().ToArray();
            foreach (var assuer in assuers) {
                foreach (var workId in _WorkIds) {
                    // The match uses only the user and the work name; activity and workflow ids
                    // are not compared.
                    var currentuser=_assignments.Where(a => a.AssignedUser == assuer && a.WorkName == workId);
                    
                    if (currentuser.Count() < 1) {
                        // Each record gets a fresh AssigneID and a null CompleteAt. For example,
                        // users A and B with work ids W1 and W2, plus an existing A/W1 record, add
                        // A/W2, B/W1 and B/W2.
                        lst.Add(new UserActivityAssignments() {
                        AssigneID=Guid.NewGuid(),
                        ActivityGuid=_activityGuid,
                        WorkflowGuid=_WorkflowGuid,
                        Applyer=_applyer,
                        AssignedAt=_attime,
                        AssignedUser=assuer,
                        AssigningUser=_assigninguer,                 
                        CauseName = _causeName,
                        DoworkType=_Doworktype,
                        LimitAt=_limitAt,
                        Notes=_notes,
                        WorkName=workId,
                        Worktype = _Worktype,
                        CompleteAt = null
                        });
                    }
                }
            }
            _assignments.AddRange(lst);
        }

        public IList<UserActivityAssignments> getAssignments() {
            // With no users, no records are built and the current list is returned, after being
            // created if it is null. With an unset activity id, the current list is returned as it
            // is.
            if (_assigneduser.Count > 0)
            {
                if (_activityGuid == Guid.Empty || _assigneduser == null)
                {
                    return _assignments;
                }
                setAssignment(_assigneduser.Distinct().ToArray());
            }
            if (_assignments == null)
            {
                _assignments = new List<UserActivityAssignments>();
            }
            return _assignments;
        }

        
        /// <summary>
        /// 加载指派对象
        /// </summary>
        /// <param name="workflowGuid"></param>
        /// <param name="activityGuid"></param>
        /// <returns></returns>
        public static WorkAssigning LoadAssigments(Guid workflowGuid, Guid activityGuid) {
            WorkAssigning wa = new WorkAssigning();
            wa._WorkflowGuid = workflowGuid;
            wa._activityGuid = activityGuid;
            // The result is used without a null check, so a null list would throw at the Count
            // test.
            var lst = WorkflowHelper.UserWorkflowApp.GetAssignments(workflowGuid, activityGuid);
            if (lst.Count > 0)
            {
                wa._assignments.AddRange(lst);
            }

            wa._assigneduser = new List<string>();
            // For each shared field, the first record with a value sets it, and every record adds
            // its user. For example, if the first record has no notes and the second has some, the
            // second's notes are used. Users are not deduplicated here.
            foreach (var i in wa._assignments) {

                if (string.IsNullOrEmpty(wa._assigninguer))
                {
                    wa._assigninguer = i.AssigningUser;
                }
                if (string.IsNullOrEmpty(wa._notes))
                {
                    wa._notes = i.Notes;
                }
                if (wa._attime == default(DateTime))
                {
                    wa._attime = i.AssignedAt;
                }
                if (!wa._limitAt.HasValue)
                {
                    wa._limitAt = i.LimitAt;
                }
                wa._assigneduser.Add(i.AssignedUser);
            }
            return wa;
        }
        /// <summary>
        /// Rebuilds the instance from a supplied list instead of the store; lst must not be null.
        /// The list is copied, so later changes to lst do not affect the instance.
        /// </summary>
        public static WorkAssigning LoadAssigments(Guid workflowGuid, Guid activityGuid, System.Collections.Generic.IList<UserActivityAssignments> lst)
        {
            WorkAssigning wa = new WorkAssigning();
            wa._WorkflowGuid = workflowGuid;
            wa._activityGuid = activityGuid;
            if (lst.Count > 0)
            {
                wa._assignments = lst.ToList();
            }
            wa._assigneduser = new List<string>();
            // Reading through Assignments means that an empty list with a set activity id calls
            // getAssignments; with no users yet, that just returns the empty list.
            foreach (var i in wa.Assignments)
            {

                if (string.IsNullOrEmpty(wa._assigninguer))
                {
                    wa._assigninguer = i.AssigningUser;
                }
                if (string.IsNullOrEmpty(wa._notes))
                {
                    wa._notes = i.Notes;
                }
                if (wa._attime == default(DateTime))
                {
                    wa._attime = i.AssignedAt;
                }
                if (!wa._limitAt.HasValue)
                {
                    wa._limitAt = i.LimitAt;
                }
                wa._assigneduser.Add(i.AssignedUser);
            }
            return wa;
        }

    }
}
