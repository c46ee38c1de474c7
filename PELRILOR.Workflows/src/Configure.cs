/*
 * Holds the configuration of one workflow activity: its name, owner, kind, deadline rules,
 * operation rights, linked-approval fields, approval branches and an assignment scheme. The
 * deadline methods turn the TimeLimit settings into a concrete due time for a given moment, and
 * derive reminder lead and interval lengths from that due time. getConfigureAssigning computes the
 * due time first, then picks assignees according to the scheme's type. It takes them either
 * directly (initiator, previous assigner) or by resolving posts, organizations, levels or
 * post-hierarchy relations through the system-management layer, and wraps the result in a
 * WorkAssigning. Equality and hashing rest on name, owner and configuration type only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using System.Runtime.Serialization;
using PELRILOR.SysManager.Imp;
using PELRILOR.ExpressionValidate;
using PELRILOR.Factory;
using PELRILOR.Common;
using log4net;

namespace PELRILOR.Workflows
{
    /// <summary>
    /// 基本配置信息
    /// </summary>
    [Serializable]
    public class Configure
    {
        /// <summary>
        /// One static logger shared by all instances; the department resolution writes the
        /// organization, post and level IDs of each assembly to it.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(Configure));

        /// <summary>
        /// Creates every collection plus the TimeLimit and AssigneScheme objects, so the getters
        /// return usable objects right after construction; a setter can still replace any of them
        /// with null.
        /// </summary>
        public Configure()
        {
            _timeLimit = new TimeLimit();
            _activityScheme = new AssigneScheme();
            _cellsright = new List<CellRight>();
            _shuntReflection  = new List<TableReflection>();
            _conditionPath = new Dictionary<Guid, Conditions>();
            _WrittingFun = new List<Guid>();
        }
        /// <summary>
        /// 分派人ID
        /// </summary>
        /// <param name="owner"></param>
        public Configure(string owner) : this()
        {
            // Only the owner is set here; name, description and ShuntId stay null and the enums
            // keep their first members.
            _ownerId = owner;
        }
        /// <summary>
        /// 活动名称
        /// </summary>
        /// <param name="name"></param>
        /// <param name="owner"></param>
        public Configure(string name, string owner) : this(owner)
        {
            // Chains through the owner constructor and then the default one, so the collections
            // already exist before the name is stored.
            _name = name;
        }
        private string _name;
        /// <summary>
        /// 活动名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 编写公式功能ID
        /// </summary>
        private List<Guid> _WrittingFun;

        /// <summary>
        /// 编写公式功能ID
        /// </summary>
        public List<Guid> WrittingFun
        {
            get { return _WrittingFun; }
            set { _WrittingFun = value; }
        }
        /// <summary>
        /// 动作发起者ID
        /// </summary>
        public string OwnerId
        {
            get { return _ownerId; }
            set { _ownerId = value; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Backing fields for OwnerId, Description and ShuntId; all start as null.
        /// </summary>
        private string _ownerId, _description,_shuntId;
        /// <summary>
        /// Starts at the first enum member, Work, until assigned.
        /// </summary>
        private ConfigureType _configtype;

        /// <summary>
        /// 动作类别(审批、分派)
        /// </summary>
        public ConfigureType ConfigType
        {
            get { return _configtype; }
            set { _configtype = value; }
        }
        /// <summary>
        /// 限定时间
        /// </summary>
        public TimeLimit TimeLimit
        {
            get { return _timeLimit; }
            set { _timeLimit = value; }
        }
        /// <summary>
        /// 活动类型
        /// </summary>
        public ActivityType AcitvityType
        {
            get { return _AcitvityType; }
            set { _AcitvityType = value; }
        }
        /// <summary>
        /// 工作操作权限
        /// </summary>
        public List<CellRight> OperateRight
        {
            get { return _cellsright; }
            set { _cellsright = value; }
        }
        /// <summary>
        /// 活动分派策略
        /// </summary>
        public AssigneScheme ActivityScheme
        {
            get { return _activityScheme; }
            set { _activityScheme = value; }
        }

        /// <summary>
        ///  消息类型
        /// </summary>
        public MessageType Messager { get { return _Messager; } set { _Messager = value; } }

        /// <summary>
        /// 联动审批ID：用于节点分配的数据表中，保存上一个节点所选相对应的审批数据结构ID
        /// </summary>
        public string ShuntId { get { return _shuntId; } set { _shuntId = value; } }

        /// <summary>
        /// 联动审批表的可写字段
        /// </summary>
        public List<TableReflection> ShuntReflection { get { return _shuntReflection; } set { _shuntReflection = value; } }
        /// <summary>
        /// Backing fields for the properties above; _timeLimit, _cellsright, _activityScheme and
        /// _shuntReflection are created in the parameterless constructor, while the two enum fields
        /// start at their first members.
        /// </summary>
        private ActivityType _AcitvityType;
        private TimeLimit _timeLimit;
        private List<CellRight> _cellsright;
        private AssigneScheme _activityScheme;
        private MessageType _Messager;
        private List<TableReflection> _shuntReflection;

        #region 节点审批
        /// <summary>
        /// 审批选择项
        /// </summary>
        private Dictionary<Guid,Conditions> _conditionPath;

        /// <summary>
        /// 节点审批选择项
        /// </summary>
        public Dictionary<Guid,Conditions> ConditionPath { get { return _conditionPath; } set { _conditionPath = value; } }

        /// <summary>
        /// 审批选项
        /// </summary>
        public List<Guid> AuditOptions { 
            get 
            {
                // Copies the dictionary keys into a new list each time, so callers can change the
                // returned list without touching ConditionPath; the order is the dictionary's
                // enumeration order.
                List<Guid> list = new List<Guid>();
                list.AddRange(_conditionPath.Keys);
                return list;
            } 
        }
        #endregion

        #region 要分析处理转移的方法
        /// <summary>
        /// 配置截至时间,并返回相差时间
        /// </summary>
        /// <param name="now">判断时间</param>
        /// <returns>配置截至时间与当前时间的相关时间长度</returns>
        public TimeSpan GetLimitLength(DateTime now)
        {
            // Positive while the due time lies ahead, negative for an absolute deadline already
            // passed, and zero when no TimeLimit is set, because GetLimitAt then returns now
            // itself.
            return GetLimitAt(now) - now;
        }
        /// <summary>
        /// 获取时限时间点
        /// </summary>
        /// <param name="now"></param>
        /// <returns></returns>
        public DateTime GetLimitAt(DateTime now)
        {
            // With no time limit the due time collapses to the reference moment.
            if (_timeLimit == null) return now;

            // A limit type not matched by any case below leaves the due time equal to now.
            DateTime limitDate = now;
            switch (_timeLimit.Type)
            {
                case TimeLimit.LimitType.Absolute:
                    // An absolute deadline ignores the reference moment entirely.
                    limitDate = _timeLimit.AbsoluteTime;
                    break;
                case TimeLimit.LimitType.RelativeLength:
                    // A relative length is added to now; e.g. now 10:00 with RelativeTime 3 and
                    // unit Hour gives 13:00 the same day.
                    limitDate = getFutureTime(now, _timeLimit.RelativeTime, _timeLimit.RelativeUnit);
                    break;
                case TimeLimit.LimitType.RelativePoint:
                    // A relative point resolves to a calendar position instead: a weekday or day
                    // of month in a period shifted by RelativeZone units, at the time of day
                    // ZoneDayTime.
                    limitDate = getFutureTime(now,
                                              _timeLimit.RelativeZone,
                                              _timeLimit.RelativeZoneUnit,
                                              _timeLimit.ZoneIndex,
                                              _timeLimit.ZoneDayTime);
                    break;
            }
            return limitDate;
        }

        /// <summary>
        /// 获取提前提醒时间长度
        /// </summary>
        /// <param name="now"></param>
        /// <returns></returns>
        public TimeSpan GetForwardRemindLength(DateTime now)
        {
            // Starts at zero so the method returns an empty span when no reminder is configured.
            TimeSpan length = new TimeSpan(0);
            if (!_timeLimit.HasRemind) return length;

            Remind remind = _timeLimit.Remind;
            DateTime limitdate = GetLimitAt(now);
            // Stepping back from the due time by the forward amount and taking the difference
            // gives the lead; e.g. due 18:00 with Forward 2 and unit Hour gives 18:00 minus 16:00
            // = 2 hours. With Month units the lead depends on the calendar, since AddMonths works
            // in calendar months.
            length = limitdate - getFutureTime(limitdate, -remind.Forward, remind.ForwardUnit);
            TimeSpan minCopmare = new TimeSpan(0);
            // A zero or negative result is clamped to zero, so a negative Forward value yields no
            // lead rather than a negative span.
            if (length <= minCopmare)
                length = minCopmare;
            return length;
        }

        /// <summary>
        /// 获取间隔提醒时间长度
        /// </summary>
        /// <param name="now"></param>
        /// <returns></returns>
        public TimeSpan GetAlternationLength(DateTime now)
        {
            TimeSpan length = new TimeSpan(0);
            if (!_timeLimit.HasRemind) return length;

            Remind remind = _timeLimit.Remind;
            // Interval reminders need both HasRemind and WithAlternate; otherwise the length is
            // zero.
            if (!remind.WithAlternate) return length;

            // The first reminder point is found by moving back from the due time by the forward
            // lead, which is converted to hours before subtracting.
            DateTime limitdate = GetLimitAt(now);
            limitdate = limitdate.AddHours(-GetForwardRemindLength(now).TotalHours);
            // The interval is measured forward from that reminder point; e.g. Alternation 30 with
            // unit Minute gives 30 minutes, while Month units give a length that depends on the
            // month after the reminder point.
            length = getFutureTime(limitdate, remind.Alternation, remind.AlternationUnit) - limitdate;
            TimeSpan minCopmare = new TimeSpan(0);
            if (length <= minCopmare)
                length = minCopmare;
            return length;
        }

        #region 私有方法
        /// <summary>
        /// 获取截至时间
        /// </summary>
        /// <returns></returns>
        private DateTime getFutureTime(DateTime now, int num, TimeUnit units, int zoneIndex, TimeSpan time)
        {
            // Units other than Day, Month and Week return the reference moment unchanged.
            DateTime past = now;
            switch (units)
            {
                case TimeUnit.Day:  //直接加上时间
                    // For Day, num and zoneIndex are not used: the result is today's midnight plus
                    // the configured time, e.g. now 15:20 with time 09:00 gives 09:00 today, which
                    // can already lie in the past.
                    past = now.Date;
                    past = past.AddMinutes(time.TotalMinutes);
                    break;
                case TimeUnit.Month:    //首先设置日期
                    // Month starts from the first of the current month and shifts by num months
                    // before choosing the day, so the current day of month never carries over.
                    past = new DateTime(now.Year, now.Month, 1);
                    past = past.AddMonths(num);
                    // Clamps the day to the target month's length; e.g. zoneIndex 31 in a 30-day
                    // month becomes 30, and day 1 plus 29 days lands on the 30th. Because the test
                    // is <=, a zoneIndex equal to the month length is simply reassigned the same
                    // value.
                    if (DateTime.DaysInMonth(past.Year, past.Month) <= zoneIndex)   //当天数较少时判断是否小于当天数
                        zoneIndex = DateTime.DaysInMonth(past.Year, past.Month);
                    // zoneIndex counts from 1, hence the minus one; zoneIndex 1 stays on the first
                    // of the month.
                    past = past.AddDays(zoneIndex - 1);
                    past = past.AddMinutes(time.TotalMinutes);
                    break;
                case TimeUnit.Week:
                    int weekday = (int)now.DayOfWeek;
                    // Counting Sunday as 7 means a Sunday reference steps back a full week to the
                    // prior Sunday instead of staying on itself.
                    if (weekday == 0) weekday = 7;  //上周的周日
                    // Starting from now's date drops the clock time, so e.g. Wednesday 10:30 becomes
                    // the previous Sunday 00:00, and the configured time is added to midnight.
                    past = now.Date.AddDays(-weekday);   //转为1天
                    past = past.AddDays(7 * num);   //计算差值
                    // From that Sunday base, zoneIndex 1 is Monday and 7 the following Sunday;
                    // e.g. Wednesday the 10th with num 1, zoneIndex 5 and time 17:00 gives base
                    // Sunday the 7th, then the 14th, then Friday the 19th at 17:00.
                    past = past.AddDays(zoneIndex);   //计算差值
                    past = past.AddMinutes(time.TotalMinutes);  //时间差值
                    break;
            }
            return past;
        }

        /// <summary>
        /// 计算未来时间
        /// </summary>
        /// <param name="now"></param>
        /// <param name="num"></param>
        /// <param name="units"></param>
        /// <returns></returns>
        private DateTime getFutureTime(DateTime now, int num, TimeUnit units)
        {
            // num may be negative, which GetForwardRemindLength uses to step backwards. Month uses
            // AddMonths, which clamps to the end of a shorter month, e.g. 31 January plus one
            // month gives the last day of February.
            DateTime past = now;
            switch (units)
            {
                case TimeUnit.Day:
                    past = now.AddDays(num);
                    break;
                case TimeUnit.Hour:
                    past = now.AddHours(num);
                    break;
                case TimeUnit.Minute:
                    past = now.AddMinutes(num);
                    break;
                case TimeUnit.Month:
                    past = now.AddMonths(num);
                    break;
                case TimeUnit.Week:
                    past = now.AddDays(7 * num);
                    break;
            }
            return past;
        }
        #endregion
        #endregion

        #region 活动分派具体实现用户Guid
        /// <summary>
        /// 分派人解析为具体人数
        /// </summary>
        /// <returns></returns>
        public WorkAssigning getConfigureAssigning(Guid workflowId,Guid activityId,string assigner,string initiator,string notes,IEnumerable<string> assigedusers,params string[] workIds)
        {
            // Stays null when the scheme's type matches none of the cases below.
            WorkAssigning assigning = null;
            // The clock is read once so the assignment time and the due time share one reference
            // moment.
            DateTime now = DateTime.Now;
            DateTime limitDate = this.GetLimitAt(now);
            // A due time already in the past is replaced by null, so the assignment carries no
            // limit instead of an expired one; the comparison reads the clock again rather than
            // using now.
            DateTime? limitat = limitDate>=DateTime.Now?limitDate:(DateTime?)null;            
            // Each case supplies the candidate assignees: none for Runtime, the initiator, the
            // previous assigner, people related to the assigner's posts, or people resolved from
            // group or department assemblies.
            switch (ActivityScheme.AssignType)
            {
                case AssigneScheme.AssigneType.Runtime:
                    // Passes null as the assignee list; the assigedusers argument handled below
                    // can still add names.
                    assigning = new WorkAssigning(workflowId, activityId,initiator, this.Name, this.ConfigType.ToString(), OwnerId, now, assigner, limitat,notes,null, workIds);
                    break;
                case AssigneScheme.AssigneType.Initiator:
                    assigning = new WorkAssigning(workflowId, activityId, initiator, Name, ConfigType.ToString(), OwnerId, now, assigner, limitat, notes,new List<string>(){initiator }, workIds);
                    break;
                case AssigneScheme.AssigneType.Previous:
                    assigning = new WorkAssigning(workflowId, activityId, initiator, Name, ConfigType.ToString(), OwnerId, now, assigner, limitat, notes,new List<string>() { assigner }, workIds);
                    break;
                case AssigneScheme.AssigneType.PreviousMutuality:
                    // The assigner is both the reference person whose posts are examined and the
                    // assigning user recorded on the result.
                    assigning = GetPostLevelRelationAssigning(workflowId, activityId, initiator, ActivityScheme.PreviousLevel, assigner, assigner, now, limitat, notes, workIds);
                    break;
                case AssigneScheme.AssigneType.GroupPost:
                    // GroupAssembleds are resolved with the group flag set, so only organization
                    // and post are considered, never levels.
                    assigning = GetPostPersonAssinge(workflowId, activityId, initiator, ActivityScheme.GroupAssembleds, true, assigner, now, limitat, notes,workIds);
                    break;
                case AssigneScheme.AssigneType.DeptPostLevel:
                    // DeptAssembleds go through department resolution, which also honours post
                    // levels.
                    assigning = GetPostPersonAssinge(workflowId, activityId, initiator, ActivityScheme.DeptAssembleds, false, assigner, now, limitat, notes,workIds);
                    break;
                case AssigneScheme.AssigneType.DataDrive:
                    // The DeptAssembleds argument is passed along, but the data-driven path builds
                    // its single assembly from the scheme's DataBind instead.
                    assigning = GetDataDriveAssinge(workflowId, activityId, initiator, ActivityScheme.DeptAssembleds, assigner, now, limitat, notes,workIds);
                    break;
            }

            //加入分配人列表
            if (assigedusers != null && assigedusers.Count() > 0)
            {
                assigning.AddAssignedUser(assigedusers);
            }
            // Can be null when the scheme type matched no case.
            return assigning;
        }

        /// <summary>
        /// 数据驱动
        /// </summary>
        /// <param name="workflowId"></param>
        /// <param name="activityId"></param>
        /// <param name="initiator"></param>
        /// <param name="list"></param>
        /// <param name="assigner"></param>
        /// <param name="assignetime"></param>
        /// <param name="limitat"></param>
        /// <param name="notes"></param>
        /// <param name="workIds"></param>
        /// <returns></returns>
        private WorkAssigning GetDataDriveAssinge(Guid workflowId, Guid activityId, string initiator, List<Assembled> list, string assigner, DateTime assignetime, DateTime? limitat, string notes, string[] workIds)
        {
            // Stays null when there is no DataBind or when the binding's case assigns nothing.
            WorkAssigning assigning = null;
            DataBind bind = ActivityScheme.DataBind;
            if (bind != null)
            {
                switch (bind.Type)
                {
                    case BindingType.Person:
                        
                        break;
                    case BindingType.PersonCode:

                        break;
                    case BindingType.LoginName:

                        break;
                    // bind.Id1 and bind.Id2 go into different positions of the Assembled
                    // constructor depending on the binding type; Group, GroupAndPost and GroupPost
                    // resolve with the group flag true, the remaining cases with false, meaning
                    // department resolution.
                    case BindingType.Group:
                        Assembled group = new Assembled(bind.Id1, null, null);
                        assigning = GetPostPersonAssinge(workflowId, activityId, initiator, new List<Assembled>() {group}, true, assigner, assignetime, limitat, notes, workIds);
                        break;
                    case BindingType.GroupAndPost:
                        Assembled groupandpost = new Assembled(bind.Id1, bind.Id2, null);
                        assigning = GetPostPersonAssinge(workflowId, activityId, initiator, new List<Assembled>() { groupandpost }, true, assigner, assignetime, limitat, notes, workIds);
                        break;
                    case BindingType.GroupPost:
                        Assembled grouppost = new Assembled(null, bind.Id1, null);
                        assigning = GetPostPersonAssinge(workflowId, activityId, initiator, new List<Assembled>() { grouppost }, true, assigner, assignetime, limitat, notes, workIds);
                        break;
                    case BindingType.Level:
                        Assembled level = new Assembled(null, null, bind.Id1);
                        assigning = GetPostPersonAssinge(workflowId, activityId, initiator, new List<Assembled>() { level }, false, assigner, assignetime, limitat, notes, workIds);
                        break;
                    case BindingType.Orgination:
                        Assembled orginationpost = new Assembled(bind.Id1, null, null);
                        assigning = GetPostPersonAssinge(workflowId, activityId, initiator, new List<Assembled>() { orginationpost }, false, assigner, assignetime, limitat, notes, workIds);
                        break;
                    case BindingType.OrginationPost:
                        Assembled orginationgrouppost = new Assembled(bind.Id1, bind.Id2, null);
                        assigning = GetPostPersonAssinge(workflowId, activityId, initiator, new List<Assembled>() { orginationgrouppost }, false, assigner, assignetime, limitat, notes, workIds);
                        break;
                    case BindingType.Post:
                        Assembled post = new Assembled(null, bind.Id1, null);
                        assigning = GetPostPersonAssinge(workflowId, activityId, initiator, new List<Assembled>() { post }, false, assigner, assignetime, limitat, notes, workIds);
                        break;
                }
            }
            return assigning;
        }

        /// <summary>
        /// 上级关系/相关性人员分配
        /// </summary>
        /// <param name="applyer">申请人</param>
        /// <param name="post">岗位/行政单位/User(行政人员)</param>
        /// <returns></returns>
        private WorkAssigning GetPostLevelRelationAssigning(Guid workflowId,Guid activityId,string applyer, AssigneScheme.LevelType leveltype, string personId,string assigninguser,DateTime assignetime,DateTime? limitAt,string notes,params string[] workIds)
        {
            // personId is the person whose posts anchor the relation, here the previous assigner.
            IList<PersonInfo> persons = GetPostLevelRelationPerson(leveltype, personId);
            List<string> assigneds = new List<string>();
            foreach (PersonInfo person in persons)
            {
                // Only user IDs are kept, converted to strings, as the assignee list.
                assigneds.Add(person.Userid.ToString());
            }
            return new WorkAssigning(workflowId, activityId, applyer, Name,this.ConfigType.ToString() , OwnerId, assignetime, assigninguser, limitAt, notes, assigneds, workIds);
        }

        /// <summary>
        /// 组织相关性/上下级关系分配
        /// </summary>
        /// <param name="assembleds"></param>
        /// <param name="isgroup"></param>
        /// <returns></returns>
        private WorkAssigning GetPostPersonAssinge(Guid workflowId,Guid activityId,string applyer, IList<Assembled> assembleds, bool isgroup,string assigninguser,DateTime assignetime,DateTime? limitAt,string notes,params string[] workIds)
        {
            // isgroup selects group resolution (organization and post) or department resolution
            // (organization, post and level).
            IList<PersonInfo> persons = getOrgPostLevelPerson(assembleds, isgroup);
            List<string> assigneds = new List<string>();
            foreach (PersonInfo person in persons)
            {
                assigneds.Add(person.Userid.ToString());
            }
            // The resulting list may be empty; the WorkAssigning is created either way.
            return new WorkAssigning(workflowId, activityId, applyer, Name, this.ConfigType.ToString(), OwnerId, assignetime, assigninguser, limitAt, notes, assigneds, workIds);
        }

        #region 岗位/岗位级别相关性/上下级关系获取具体人员
        /// <summary>
        /// 获取上下级关系人
        /// </summary>
        /// <param name="leveltype">关系类别</param>
        /// <param name="personId">相对人员的ID</param>
        /// <returns></returns>
        private IList<PersonInfo> GetPostLevelRelationPerson(AssigneScheme.LevelType leveltype,string personId)
        {
            //相对人
            IPerson currentPerson = SystemFactory.Instance.CreatPerson(String.IsNullOrEmpty(personId)?Guid.Empty:new Guid(personId));
            // Posts held by the reference person; a null or empty personId creates the person from
            // Guid.Empty.
            List<PostInfo> posts = currentPerson.PostCollection.ToList();
            List<PersonInfo> persons = new List<PersonInfo>();
            foreach (PostInfo postinfo in posts)
            {
                // Looks up the post's node in the post hierarchy; posts without a node are
                // skipped.
                PELRILOR.Common.IComponent<PostInfo> parentpost = PELRILOR.SysManager.Imp.Post.PostMap.Find(postinfo);
                if (parentpost != null)
                {
                        IList<PostInfo> juniorPosts = null;
                        switch (leveltype)
                        {
                            case AssigneScheme.LevelType.Superior: //上级
                                // Superior adds only the people of the direct parent post;
                                // continue moves on to the person's next post.
                                persons.AddRange(PELRILOR.SysManager.Imp.Post.getPostPersons(parentpost.Parent.DataItem.Id));
                                continue;
                            case AssigneScheme.LevelType.AllSuperior: //所有上级
                                // Walks up to the root, adding the people of every ancestor post.
                                while (parentpost.Parent != null)
                                {
                                    parentpost = parentpost.Parent;
                                    persons.AddRange(PELRILOR.SysManager.Imp.Post.getPostPersons(parentpost.DataItem.Id));
                                }
                                break;
                            case AssigneScheme.LevelType.Equal://平级
                                // People holding the same post as the reference person.
                                List<PersonInfo> peers = PELRILOR.SysManager.Imp.Post.getPostPersons(postinfo.Id) as List<PersonInfo>;
                                // Removes the reference person, so peers never include themselves.
                                peers.Remove(currentPerson.CurrentInstanceInfo);
                                persons.AddRange(peers);
                                break;
                            case AssigneScheme.LevelType.Junior://下级
                                // Junior uses the node's ChildToList, while AllJunior below uses
                                // the node's ToList.
                                juniorPosts = parentpost.ChildToList();
                                foreach (PostInfo post in juniorPosts)
                                {
                                    persons.AddRange(PELRILOR.SysManager.Imp.Post.getPostPersons(post.Id));
                                }
                                break;
                            case AssigneScheme.LevelType.AllJunior://所有下级
                                juniorPosts = parentpost.ToList();
                                // The person's own post is removed so its holders are not counted
                                // among the juniors.
                                juniorPosts.Remove(postinfo);
                                foreach (PostInfo post in juniorPosts)
                                {
                                    persons.AddRange(PELRILOR.SysManager.Imp.Post.getPostPersons(post.Id));
                                }
                                break;
                            default:
                                // Any other level type ends the whole lookup with null, discarding
                                // people gathered so far.
                                return null;
                        }
                }
            }
            // Drops entries with an empty user ID and removes duplicates by PersonInfo's default
            // equality, since one person can be reached through several posts or ancestors.
            return persons.Where(a => a.Userid != Guid.Empty).Distinct().ToList();
        }

        /// <summary>
        /// 根据组织，岗位以及岗位级别来确定具体人员
        /// </summary>
        /// <param name="isgroup">是集团or部门配置 如果是集团，部门级别将不起作用</param>
        /// <returns></returns>
        private List<PersonInfo> getOrgPostLevelPerson(IList<Assembled> assembleds, bool isgroup)
        {
            // Group resolution ignores levels entirely; department resolution honours them.
            if (isgroup)
            {
                return getGroupPost(assembleds);
            }
            return getOrgPostLevel(assembleds);
        }

        /// <summary>
        /// 获取具体部门的具体人，部门岗位以及岗位级别
        /// </summary>
        /// <returns></returns>
        private List<PersonInfo> getOrgPostLevel(IList<Assembled> assembleds)
        {
            
            // The three flags are recomputed for every assembly; a null or empty Guid counts as
            // absent.
            bool haspost = false;
            bool hasorg = false;
            bool haslevel = false;

            List<PersonInfo> list = new List<PersonInfo>();
            PostInfo postinfo = null;
            PELRILOR.SysManager.IOrganization org = null;
            foreach (Assembled ass in assembleds)
            {
                haspost = ass.Post != null && ass.Post != Guid.Empty;
                hasorg = ass.Organization != null && ass.Organization != Guid.Empty;
                haslevel = ass.Level != null && ass.Level != Guid.Empty;
                log.Info("分配部门ID:" + ass.Organization + "分配岗位ID:" + ass.Post + "分配岗位级别ID:" + ass.Level);
                // Branches run from most to least specific, so each assembly takes exactly one;
                // e.g. organization plus post without level takes the second branch, and an
                // assembly with nothing set adds no one.
                if (hasorg && haspost && haslevel)
                {
                    //查找岗位级别
                    IList<PostInfo> postList = PELRILOR.SysManager.Imp.Post.GetOrganizationPostsById((Guid)ass.Organization);
                    // The post must belong to the organization, otherwise nothing is added.
                    postinfo = postList.Where(a => a.Id == ass.Post.Value).FirstOrDefault();
                    // With all three IDs, the post must also carry the requested level.
                    if (postinfo != null && postinfo.Levelid == ass.Level) //与岗位级别ID匹配
                        list.AddRange(PELRILOR.SysManager.Imp.Post.getPostPersons(ass.Post.Value));
                }
                else if (hasorg && haspost)
                {
                    IList<PostInfo> postList = PELRILOR.SysManager.Imp.Post.GetOrganizationPostsById((Guid)ass.Organization);
                    postinfo = postList.Where(a => a.Id == ass.Post.Value).FirstOrDefault();
                    if (postinfo != null)
                    {
                        list.AddRange(PELRILOR.SysManager.Imp.Post.getPostPersons(ass.Post.Value));
                    }

                }
                else if (hasorg && haslevel)
                {
                    // Adds the holders of every post in the organization whose level matches.
                    IList<PostInfo> postList = PELRILOR.SysManager.Imp.Post.GetOrganizationPostsById((Guid)ass.Organization);
                    foreach (PostInfo postinfo1 in postList)
                    {
                        if (postinfo1.Levelid == ass.Level)
                        {
                            list.AddRange(PELRILOR.SysManager.Imp.Post.getPostPersons(postinfo1.Id));
                        }
                    }
                }
                else if (haspost && haslevel) //某岗位且匹配岗位级别
                {
                    // Without an organization the post is loaded directly and checked only against
                    // the level.
                    postinfo = new PELRILOR.SysManager.Imp.Post().getInstance(ass.Post.Value);
                    if (postinfo != null && postinfo.Levelid == ass.Level)
                        list.AddRange(PELRILOR.SysManager.Imp.Post.getPostPersons(postinfo.Id));
                }
                else if (hasorg) //某部门人员
                {
                    // The organization is loaded as a department; its members are added only when
                    // the instance exists.
                    org = SystemFactory.Instance.CreatOrganization(OrganizationType.Departement, (Guid)ass.Organization);
                    if (org.CurrentInstanceInfo != null)
                        list.AddRange(org.PersonCollection.ToList());

                }
                else if (haspost) //某岗位人员
                {
                    list.AddRange(PELRILOR.SysManager.Imp.Post.getPostPersons((Guid)ass.Post));
                }
                else if (haslevel) //某岗位级别人员
                {
                    // Every post sharing the level, without restriction to an organization.
                    IList<PostInfo> postlevels = PELRILOR.SysManager.Imp.Post.GetSameLevelPostById((Guid)ass.Level);
                    foreach (PostInfo post in postlevels)
                    {
                        list.AddRange(PELRILOR.SysManager.Imp.Post.getPostPersons(post.Id));
                    }
                }
            }
            // Results of all assemblies are concatenated; duplicates are not removed here.
            return list;
        }

        /// <summary>
        /// 根据集团配置确定岗位人员
        /// </summary>
        /// <returns></returns>
        private List<PersonInfo> getGroupPost(IList<Assembled> assembleds)
        {
            // Group resolution looks only at organization and post; the Level of an assembly is
            // not read.
            List<PersonInfo> list = new List<PersonInfo>();
            bool haspost = false;
            bool hasorg = false;
            PostInfo postinfo = null;
            PELRILOR.SysManager.IOrganization org = null;
            foreach (Assembled ass in assembleds)
            {
                // Flags are recomputed per assembly; null or empty Guids count as absent.
                haspost = ass.Post != null && ass.Post != Guid.Empty;
                hasorg = ass.Organization != null && ass.Organization != Guid.Empty;
                if (hasorg && haspost) //同时拥有组织和岗位ID
                {
                    //查找岗位
                    IList<PostInfo> postList = PELRILOR.SysManager.Imp.Post.GetOrganizationPostsById((Guid)ass.Organization);
                    // The post must belong to the given organization before its holders are added.
                    postinfo = postList.Where(a => a.Id == ass.Post.Value).FirstOrDefault();
                    if (postinfo != null)
                        list.AddRange(PELRILOR.SysManager.Imp.Post.getPostPersons(ass.Post.Value));
                }
                else if (haspost) //只有岗位ID
                {
                    // A post alone adds its holders without any organization check.
                    list.AddRange(PELRILOR.SysManager.Imp.Post.getPostPersons(ass.Post.Value));
                }
                else if (hasorg) //某集团人员
                {
                    // The organization is loaded as a group rather than a department; members are
                    // added only when the instance exists.
                    org = SystemFactory.Instance.CreatOrganization(OrganizationType.Groups, (Guid)ass.Organization);
                    if (org.CurrentInstanceInfo != null)
                        list.AddRange(org.PersonCollection.ToList());
                }
            }
            // Results from all assemblies are concatenated without removing duplicates.
            return list;
        }

        #endregion
        #endregion

        #region 重写Equals
        public override bool Equals(object obj)
        {
            // Same reference means equal without comparing fields.
            if (this == obj) return true;
            // Requires the exact runtime type, so an instance of a derived class never equals a
            // Configure.
            if (obj == null || obj.GetType() != GetType()) return false;

            Configure conf = (Configure)obj;
            if (conf == null) return false;
            // Only name, owner and type take part; deadlines, rights and the assignment scheme are
            // ignored, and two null names count as equal.
            return (_name == conf._name) && (_ownerId == conf._ownerId) && (_configtype == conf._configtype);
        }
        public override int GetHashCode()
        {
            int result = 57;
            // Multiplies the hashes of the same three fields Equals compares, so equal objects
            // hash alike; null strings hash as the empty string.
            result = 27 * result * (_name ?? string.Empty).GetHashCode() * (_ownerId ?? string.Empty).GetHashCode() * _configtype.GetHashCode();
            return result;
        }

        #endregion

        /// <summary>
        /// 配置类别
        /// </summary>
        [DataContract]
        [System.Serializable]
        public enum ConfigureType
        {
            /// <summary>
            /// Members are exposed to data-contract serialization; values follow declaration order,
            /// Work 0, Dispense 1, ApproveFromStart 2.
            /// </summary>
            [EnumMember]
            Work, //工作配置
            [EnumMember]
            Dispense, //活动分派
            [EnumMember]
            ApproveFromStart, //从开始审批
        }

        /// <summary>
        /// 活动类型
        /// </summary>
        [DataContract]
        [System.Serializable]
        public enum ActivityType
        {
            /// <summary>
            /// 普通节点
            /// </summary>
            [EnumMember]
            None,
            /// <summary>
            /// 前置节点
            /// </summary>
            [EnumMember]
            LeadUp,
            /// <summary>
            /// 会审节点
            /// </summary>
            [EnumMember]
            Conference,
            /// <summary>
            /// 后置节点
            /// </summary>
            [EnumMember]
            Subsequent,
            /// <summary>
            /// Begin and End come after Subsequent, so their numeric values are 4 and 5.
            /// </summary>
            [EnumMember]
            Begin, //开始节点
            [EnumMember]
            End, //结束节点
        }
    }
}
