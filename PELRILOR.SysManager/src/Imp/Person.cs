/*
 * Represents one user record and what hangs off it: posts, primary department, post organizations,
 * groups and levels. A user is loaded through the Guid constructor, getInstance, Login or the
 * CurrentInstanceInfo setter, and all of them pass through Initialize, which clears every cached
 * list when the user changes. The collection properties load lazily on first read, and each read
 * opens its own short-lived SysPlatDataContext. Save, Add, Update and Remove write through the
 * shared dao context instead. The nested converters turn post and group entries into UserPost and
 * GrpUser link rows for the EntryList wrappers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager.Model;
using System.Data.Linq;
using PELRILOR.SysManager.DataContext;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
namespace PELRILOR.SysManager.Imp
{
    [Serializable]
    public class Person: IPerson
    {
        /// <summary>
        /// The loaded user row. It stays null until a load succeeds, and while it is null many
        /// members return null, false or an empty list.
        /// </summary>
        private PersonInfo _person;
        /// <summary>
        /// These are lazy caches filled on the first property read and reset to null by Initialize
        /// when a different user is set; a null value means not yet loaded, not empty.
        /// </summary>
        private IEntryList<PostInfo> _userpost;
        private OrganizationInfo _userprmorg;
        private IList<OrganizationInfo> _userpostOrganziation;
        private IEntryList<GroupInfo> _belongGroup;
        private IList<LevelInfo> _BelongLevel;
        
        /// <summary>
        /// Every write method uses this shared context. It is excluded from serialization and
        /// reattached by RestoreContext.
        /// </summary>
        [NonSerialized]
        private SysPlatDataContext dao = DaoHelper.Context;

        /// <summary>
        /// This runs after deserialization because NonSerialized fields come back as null; without
        /// it Save, Add, Update and Remove would have no context on a deserialized Person.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void RestoreContext(System.Runtime.Serialization.StreamingContext context)
        {
            dao = DaoHelper.Context;
        }
        public Person()
        { 
        }

        /// <summary>
        /// The user is loaded at once; if no row matches the Guid, the instance keeps a null
        /// _person rather than throwing.
        /// </summary>
        public Person(Guid Userid)
        {
            getInstance(Userid);
        }

        /// <summary>
        /// The check uses the cached _person, not the database, and the loginId argument is not
        /// read. It returns false when no user is loaded or the old password differs, and it
        /// persists only on a match.
        /// </summary>
        public bool ChangePassword(string loginId,string passwd, string newpasswd)
        {
            if (_person == null)
            {
                return false;
            }
            if (_person.Password == passwd)
            { 
                _person.Password = newpasswd;
                Save(_person);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 取回当前用户保存的密码
        /// </summary>
        public string FindPassword()
        {
            return _person == null ? null : _person.Password;
        }

        #region properity
        /// <summary>
        /// 职务集合
        /// </summary>
        public IEntryList<PostInfo> PostCollection
        {
            get 
            {
                // The list is built once per user from Post.GetPersonPosts, and the Convertor
                // bound to the current user maps each PostInfo to a UserPost link row carrying
                // this user's id.
                if (_userpost == null)
                {
                    Post tp = new Post();
                    _userpost = EntryList<PostInfo, UserPost>.Parse(tp.GetPersonPosts(_person), CommandHelper<UserPost>.Instance, new Convertor(_person));
                }
                return _userpost;
            }
        }

        public IList<LevelInfo> BelongLevel
        {
            get {
                // An empty list from getBelongLevel is also cached, so a missing user keeps
                // yielding empty until Initialize resets it.
                if (_BelongLevel == null)
                {
                    _BelongLevel = getBelongLevel();
                }
                return _BelongLevel; 
            }
        }

        /// <summary>
        /// 部门
        /// </summary>
        public OrganizationInfo PrimOrganization
        {
            get 
            {
                // This requires a loaded user, since GetUserPrimOrganization reads user.Deptid
                // directly. A value assigned through the setter is kept until Initialize changes
                // the user.
                if (_userprmorg == null)
                { 
                    _userprmorg=GetUserPrimOrganization(_person);
                }
                return _userprmorg;
            }
            set
            {
                _userprmorg = value;
            }
        }

        public IList<OrganizationInfo> PostOrganization
        {
            get 
            {
                if (_userpostOrganziation == null)
                {
                    _userpostOrganziation = GetPostOrganization();
                }
                return _userpostOrganziation;
            }
        }


        public IEntryList<GroupInfo> BelongGroup
        {
            get{
                // Unlike the other caches, this one stays null while no user is loaded, so callers
                // must handle a null result.
                if (_belongGroup == null&&_person!=null)
                { 
                    // The UserGroupConvertor captures the user id now, so the list builds GrpUser
                    // rows for this user.
                    _belongGroup=EntryList<GroupInfo,GrpUser>.Parse(getBelongGroup(_person.Userid),CommandHelper<GrpUser>.Instance,new UserGroupConvertor(_person));
                }
                return _belongGroup; 
            }
        }
        /// <summary>
        /// The query uses the given id rather than the cached user, so it works for any user.
        /// Guid.Empty returns an empty list without querying.
        /// </summary>
        public IList<GroupInfo> getBelongGroup(Guid userId)
        {
            IList<GroupInfo> group;
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                if (userId == Guid.Empty)
                {
                    return new List<GroupInfo>();
                }
                // Group rows, narrowed with OfType to the GroupInfo subtype, are joined to this
                // user's GrpUser rows. ToList runs inside the using block because the deferred
                // query cannot execute after the context is disposed.
                var groupinfo = from item in dao.OrganizationInfo.OfType<GroupInfo>()
                                from gp in dao.GrpUser
                                where gp.Groupid == item.Id
                           && gp.Userid == userId
                                select item;
                group = groupinfo.ToList();
            }
            return group;
        }

        /// <summary>
        /// The primary organization, if any, comes first, followed by every group. This needs a
        /// loaded user, because otherwise BelongGroup is null and the loop cannot enumerate it.
        /// </summary>
        public IList<OrganizationInfo> getBelongOrganization()
        {
            List<OrganizationInfo> org = new List<OrganizationInfo>();
            if (PrimOrganization != null)
            {
                org.Add(PrimOrganization);
            }
            foreach (OrganizationInfo item in BelongGroup)
            {
                org.Add(item);
            }
            return org;
        }
        /// <summary>
        /// On a match the user is loaded through Initialize, which clears caches from any previous
        /// user, and then returned. With no match it returns null and leaves the current user
        /// unchanged.
        /// </summary>
        public PersonInfo Login(string loginId, string passwd)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                try
                {
                    PersonInfo user = dao.PersonInfo.Where(a => a.UserLogin == loginId && a.Password == passwd).FirstOrDefault();

                    // The match is repeated in memory with C# ordinal string equality, so a row
                    // the database query returned but that differs under ordinal comparison is
                    // rejected.
                    if (user != null&&user.Password==passwd&&user.UserLogin==loginId)
                    {
                        Initialize(user);
                        return _person;
                    }
                }
                catch (Exception)
                {
                    // Any query failure, including a connection error, is reported as a warning
                    // that the user does not exist.
                    throw new WarningException("查询失败，用户不存在！");
                }
                return null;
            }
        }

        /// <summary>
        /// Returns true when at least one row has this login name.
        /// </summary>
        public bool hasLoginId(string loginId)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                int count = dao.PersonInfo.Where(a => a.UserLogin == loginId).Count();
                return count>0;
            }
        }
        /// <summary>
        /// The inner query picks the posts linked to the user through UserPost, and the outer one
        /// picks each level whose id equals a post's Levelid. A user holding two posts of the same
        /// level gets that level twice, since nothing removes duplicates.
        /// </summary>
        private IList<LevelInfo> getBelongLevel()
        {
            List<LevelInfo> level = new List<LevelInfo>();
            if (_person == null)
            {
                return level;
            }
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                var levelnews = from level1 in dao.LevelInfo
                                from pos in (from post in dao.PostInfo
                                             from perpost in dao.UserPost
                                             where perpost.Userid==_person.Userid&&perpost.Postid == post.Id
                                             select post)
                                where level1.Id == pos.Levelid
                                select level1;
                level = levelnews.ToList();
            }
            return level;
        }

        /// <summary>
        /// This has the same shape as getBelongLevel but matches each post's Orgid, giving the
        /// organizations where the user holds posts. It returns an empty list when no user is
        /// loaded.
        /// </summary>
        private IList<OrganizationInfo> GetPostOrganization()
        {
            List<OrganizationInfo> org = new List<OrganizationInfo>();
            if (_person == null)
            {
                return org;
            }
            using (SysPlatDataContext dao = new SysPlatDataContext())
            { 
                var orgnews = from sorg in dao.OrganizationInfo
                            from pos in (from post in dao.PostInfo
                                         from perpost in dao.UserPost
                                         where perpost.Userid == _person.Userid && perpost.Postid == post.Id
                                         select post)
                            where sorg.Id == pos.Orgid
                            select sorg;
                org=orgnews.ToList();
            }
            return org;
        }

        /// <summary>
        /// Without a Deptid the user belongs to the company, read from a fresh Department's
        /// CompanyInfo. Otherwise the Department is loaded by that id and its current record is
        /// returned.
        /// </summary>
        private OrganizationInfo GetUserPrimOrganization(PersonInfo user)
        {
            IOrganization org=new Department();
            if (user.Deptid.HasValue == false)
            {
                return org.CompanyInfo;
            }
            org.getInstance(user.Deptid.Value);
            return org.CurrentInstanceInfo;
        }

        /// <summary>
        /// 返回关联的数据上下文
        /// </summary>
        public System.Data.Linq.DataContext Context
        {
            // This exposes the shared write context, so callers can work in the same context that
            // Save and Remove use.
            get { return dao; }
        }
        public PersonInfo CurrentInstanceInfo
        {
            get
            {
                return _person;
            }
            // Setting goes through Initialize so the cached collections stay consistent with the
            // new user.
            set
            {
                Initialize(value);
            }
        }

        /// <summary>
        /// When the new value differs from the current one under !=, every cache is cleared;
        /// assigning the same object keeps them.
        /// </summary>
        private void Initialize(PersonInfo person)
        {
            if (_person != person)
            {
                _userpost = null;
                _userprmorg = null;
                _belongGroup = null;
                _userpostOrganziation = null;
                _BelongLevel = null;
            }
            _person = person;
            
        }
        #endregion

        #region IState
        /// <summary>
        /// Single throws InvalidOperationException both when no row matches and when several do.
        /// That case is swallowed, so found stays null and Initialize(null) unloads the current
        /// user and clears the caches; other exceptions are rethrown.
        /// </summary>
        public PersonInfo getInstance(System.Guid Userid)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                PersonInfo found = null;
                try
                {
                    found = dao.PersonInfo.Where(a => a.Userid == Userid).Single();
                }
                catch (InvalidOperationException)
                {
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                Initialize(found);
                return _person;
            }
        }
        #endregion

        #region ISingleSave<PersonInfo>

        /// <summary>
        /// This writes through the shared dao, not a fresh context as the read methods use.
        /// </summary>
        public void Save(PersonInfo item)
        {
            dao.Save<PersonInfo>(item);
        }

        /// <summary>
        /// The user's post, group and rights link rows are deleted before the user row itself, so
        /// no link row is left pointing at a removed user. A null item is ignored.
        /// </summary>
        public void Remove(PersonInfo item)
        {
            if (item == null)
            { 
                return;
            }
            dao.Delete(dao.UserPost.Where(a => a.Userid == item.Userid).ToList());
            dao.Delete(dao.GrpUser.Where(a => a.Userid == item.Userid).ToList());
            dao.Delete(dao.UserRights.Where(a => a.Userid == item.Userid).ToList());
            dao.Delete(item);
        }

        public void Save(IEnumerable<PersonInfo> data)
        {
            dao.Save<PersonInfo>(data);
        }

        /// <summary>
        /// Each item gets the same cascade as the single-item Remove, in order.
        /// </summary>
        public void Remove(IEnumerable<PersonInfo> data)
        {

            foreach (PersonInfo item in data)
            {
                dao.Delete(dao.UserPost.Where(a => a.Userid == item.Userid).ToList());
                dao.Delete(dao.GrpUser.Where(a => a.Userid == item.Userid).ToList());
                dao.Delete(dao.UserRights.Where(a => a.Userid == item.Userid).ToList());
                dao.Delete(item);
            }
        }

        /// <summary>
        /// The rows are materialized before the context is disposed.
        /// </summary>
        public IList<PersonInfo> GetAll()
        {
            using ( SysPlatDataContext dao = new SysPlatDataContext())
            {
                return dao.PersonInfo.ToList();
            }
        }
        
        #endregion
        #region ISingleCommand<PersonInfo>
        /// <summary>
        /// CreateDate is set to local time only when it is unset, so a date supplied by the caller
        /// is kept.
        /// </summary>
        public void Add(PersonInfo item)
        {
            if (item.CreateDate == null)
            { 
                item.CreateDate=System.DateTime.Now;
            }
            dao.Insert<PersonInfo>(item);
        }

        /// <summary>
        /// Each unset CreateDate is stamped first, then the whole batch is inserted in one call.
        /// </summary>
        public void Add(IEnumerable<PersonInfo> data)
        {
            foreach (PersonInfo item in data)
            { 
                if (item.CreateDate == null)
                {
                    item.CreateDate = System.DateTime.Now;
                }
            }
            dao.Insert<PersonInfo>(data);
        }

        public void Update(PersonInfo item)
        {
            dao.Update<PersonInfo>(item);
        }

        public void Update(IEnumerable<PersonInfo> data)
        {
            dao.Update<PersonInfo>(data);
        }

        /// <summary>
        /// Returns users whose Deptid equals the organization's id; users with no Deptid never
        /// match. info must not be null, because its Id is read directly.
        /// </summary>
        public List<PersonInfo> GetDetpementPerson(OrganizationInfo info)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                List<PersonInfo> plist = new List<PersonInfo>();
                plist.AddRange(dao.PersonInfo.Where(a => a.Deptid == info.Id).ToList());
                return plist; 
            }
        }

        /// <summary>
        /// A null orgInfo gives an empty list. Otherwise the PersonInfo of each GrpUser row for
        /// that group is returned through its association.
        /// </summary>
        public List<PersonInfo> GetGroupPersons(OrganizationInfo orgInfo)
        {
            using (SysPlatDataContext dao=new SysPlatDataContext())
            {
                List<PersonInfo> plist = new List<PersonInfo>();
                if (orgInfo == null)
                    return plist;
                
                try
                {
                    // An InvalidOperationException during the query leaves the list empty; other
                    // failures are rethrown.
                    var persons = dao.GrpUser.Where(a => a.Groupid == orgInfo.Id).Select(grp => grp.PersonInfo);
                    plist = persons.ToList();
                }
                catch (InvalidOperationException)
                {
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return plist;
            }
        }
        #endregion

        #region IconvertorGene
        /// <summary>
        /// Maps each PostInfo to a UserPost link row for the captured user; the list overload keeps
        /// the input order.
        /// </summary>
        [Serializable]
        public class Convertor: IConvertor<PostInfo, UserPost>
        {
            private PersonInfo personinfo;
            public Convertor(PersonInfo  personinfo)
            { 
                this.personinfo=personinfo;
            }
            public UserPost Convert(PostInfo data)
            {
                return new UserPost()
                {
                    Postid = data.Id,
                    Userid = personinfo.Userid,
                };
            }

            public IList<UserPost> Convert(IList<PostInfo> datalist)
            {
                IList<UserPost> tep = new List<UserPost>();
                foreach (PostInfo item in datalist)
                {
                    tep.Add(Convert(item));
                }
                return tep;
            }
        }

        /// <summary>
        /// The user id is copied at construction, so later changes to the PersonInfo do not affect
        /// the GrpUser rows built here. Constructing it with a null person throws.
        /// </summary>
        [Serializable]
        public class UserGroupConvertor : IConvertor<GroupInfo, GrpUser>
        {
            private Guid personId;
            public UserGroupConvertor(PersonInfo person)
            {
                personId=person.Userid;
            }
            public GrpUser Convert(GroupInfo data)
            {
                return new GrpUser()
                {
                    Groupid = data.Id,
                    Userid = personId,
                };
            }

            public IList<GrpUser> Convert(IList<GroupInfo> datalist)
            {
                IList<GrpUser> tep = new List<GrpUser>();
                foreach (GroupInfo item in datalist)
                {
                    tep.Add(Convert(item));
                }
                return tep;
            }
        }
        #endregion
    }
}
