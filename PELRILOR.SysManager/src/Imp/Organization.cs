/*
 * Manages organization records (a company, departments and groups) and the cached data hung off
 * the one currently selected. A factory creates the concrete subclass, and setting
 * CurrentInstanceInfo selects the organization. The posts, persons and tree built for it are then
 * loaded lazily and kept until a different organization is selected. A static full map joins the
 * company, department and group trees into one tree, built once under a lock and dropped by
 * RefreshMap. Rights for the current organization are stored as OrgRight rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;

using log4net;

using PELRILOR.Common;

using PELRILOR.SysManager.Model;
using PELRILOR.SysManager.DataContext;

namespace PELRILOR.SysManager.Imp
{
    [Serializable]
    public abstract class Organization : IOrganization, IDbQuery<OrganizationInfo, Guid>, IState<OrganizationInfo>, ITreeCreator<OrganizationInfo>
    {
        #region members
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(Organization));

        /// <summary>
        /// Lock object guarding creation and clearing of the static full organization map.
        /// </summary>
        private static object key = new Object();  

        /// <summary>
        /// The currently selected organization; every per-organization cache below is tied to it
        /// and reset by Initialize.
        /// </summary>
        protected PELRILOR.SysManager.Model.OrganizationInfo _orgInfo;
        protected IComponentBuilder<OrganizationInfo> builder;         //组树的方法
        protected IComponent<OrganizationInfo> _orgtree;               //部门树
        protected IList<PostInfo> _posts;                              //部门岗位
        protected IList<PostInfo> _belongpost;                         //部门所属岗位，非直属岗位
        protected IEntryList<PersonInfo> _personCollection;
        protected IList<PersonInfo> _belongperson;                     //附属人员

        protected OrganizationInfo _companyinfo;
        protected ILinqCommand<OrganizationInfo> _Command;
        #endregion

        #region constructor
        public Organization()
        {
            // Command is virtual, so a subclass override runs here, before the subclass
            // constructor body; for Company this makes the builder use a CompanyCommand.
            builder = new CmdComponentBuilder<OrganizationInfo>(Command, this);
            // If no company row can be found, a root company is inserted so the tree always has a
            // top node; the CompanyInfo cache stays empty, so the next read queries again.
            if (CompanyInfo == null || CompanyInfo.Id == Guid.Empty)
            {
                ///新建一个组织根
                DaoHelper.Context.Insert(new CompanyInfo() { Id = Guid.NewGuid(), Name = "公司" });
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// Created on first use and reused afterwards; subclasses replace it with their own command
        /// type.
        /// </summary>
        public virtual ILinqCommand<OrganizationInfo> Command
        {
            get
            {
                if (_Command == null)
                {
                    _Command = new OrganizationCommand();
                }
                return _Command;
            }
        }   //执行命令

        public OrganizationInfo CompanyInfo
        {
            get{
                // A null result is not cached, so each read queries the database again until a
                // company row exists.
                if (_companyinfo == null)   ///根据构造函数，这个有可能为空
                {
                    using (SysPlatDataContext context = new SysPlatDataContext())
                        _companyinfo = context.OrganizationInfo.OfType<CompanyInfo>().FirstOrDefault();
                }
                return _companyinfo;
            }
        }

        public virtual IComponent<OrganizationInfo> OrganizationMap
        {
            get
            {
                // A failed build leaves the field null, so the next read tries to build again
                // after logging the error.
                if (_orgtree == null)
                {
                    _orgtree = BuildTree();
                    if (_orgtree == null)
                    {
                        log.Error("构建部门树失败");
                    }
                }
                return _orgtree;
            }
        }

        public virtual IList<PostInfo> Posts
        {
            get
            {
                // Returns null, not an empty list, when no organization is selected, unlike
                // BelongPost and BelongPerson.
                if (_orgInfo == null) return null;
                if (_posts == null)
                {
                    Post dao = new Post();
                    _posts = dao.GetOrganizationPosts(_orgInfo);
                }
                return _posts;
            }
        }
        /// <summary>
        /// Loaded once per selected organization; PersonConvertor stamps each person's Deptid with
        /// that organization's Id.
        /// </summary>
        public virtual IEntryList<PersonInfo> PersonCollection
        {
            // 公司的人员：部门为公司的人员（部门、组各有其人员集合）
            get { return _orgInfo == null ? null : _personCollection ?? (_personCollection = EntryList<PersonInfo, PersonInfo>.Parse(new Person().GetDetpementPerson(_orgInfo), new Person(), new PersonConvertor(_orgInfo), false)); }
        }

        #endregion
        #region private public method

        public virtual IComponent<OrganizationInfo> BuildTree(OrganizationInfo root)
        {
            return builder.DefaultTree(root);
        }

        public virtual IComponent<OrganizationInfo> BuildTree()
        {
            return builder.DefaultTree();
        }

        /// <summary>
        /// Clearing the cached tree makes the next OrganizationMap read rebuild it with the new
        /// builder.
        /// </summary>
        public void SetBuilder(IComponentBuilder<OrganizationInfo> builder)
        {
            _orgtree = null;
            this.builder = builder;
        }

        #endregion

        #region methods

        /// <summary>
        /// These three tree hooks throw unless a subclass overrides them; Company supplies all
        /// three.
        /// </summary>
        public virtual OrganizationInfo CreateRoot()
        {
            throw new NotImplementedException("this is a abstract class");
        }
        public virtual OrganizationInfo GetRoot(OrganizationInfo root)
        {
            throw new NotImplementedException("this is a abstract class");
        }
        public virtual IList<OrganizationInfo> GetChilds(OrganizationInfo parent)
        {
            throw new NotImplementedException("this is a abstract class");
        }

        /// <summary>
        /// 返回本部门包含的所有岗位集合
        /// </summary>
        public virtual IList<PostInfo> BelongPost
        {
            get
            {
                // Finds the current organization's node in the tree and gathers the posts of every
                // organization in that node's list into one cached list.
                if (_belongpost == null)
                {
                    _belongpost = new List<PostInfo>();
                    IList<OrganizationInfo> list = getBelongOrganization();   //找出部门的子部门
                    Post dao = new Post();
                    foreach (OrganizationInfo org in list)
                    {
                        ((List<PostInfo>)_belongpost).AddRange(dao.GetOrganizationPosts(org));
                    }
                }
                if (_belongpost != null)
                {
                    return _belongpost;
                }
                return new List<PostInfo>();
            }
        }
        
        protected IList<OrganizationInfo> getBelongOrganization()
        {
            // With no selection, or when the organization is absent from the tree, the result is
            // an empty list, so BelongPost stays empty rather than failing.
            if (_orgInfo == null) return new List<OrganizationInfo>();
            IComponent<OrganizationInfo> node = OrganizationMap.GetRoot().Find(_orgInfo);
            if (node == null) return new List<OrganizationInfo>();
            return node.ToList();
        }       

        /// <summary>
        /// 返回本部门所有所属的人员
        /// </summary>
        public virtual IList<PersonInfo> BelongPerson
        {
            get
            {
                // The base class only clears this field, so it yields an empty list unless a
                // subclass such as Company fills it.
                if (_belongperson != null)
                {
                    return _belongperson;
                }
                return new List<PersonInfo>();
            }
        }
       
        private static ISystemFactory _factory = null;
        /// <summary>
        /// The setter lets callers swap the factory; the getter falls back to a SysFactory on first
        /// use.
        /// </summary>
        public static ISystemFactory Factory
        {
            set{
                _factory = value;
            }
            get
            {
                if (_factory == null)
                {
                    _factory = new SysFactory();
                }
                return _factory;
            }
        }

        /// <summary>
        /// 根据对象创建一个部门管理对象
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static Organization Create(PELRILOR.SysManager.Model.OrganizationInfo info)
        {
            // Because of the "as" cast, this returns null when the factory builds an object that
            // is not an Organization.
            return Factory.CreatOrganization(info) as Organization;
        }
        /// <summary>
        /// 根据type值类型创建一个部门管理对象
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Organization Create(OrganizationType type)
        {
            return Factory.CreatOrganization(type) as Organization;
        }
        #endregion

        #region operate right
        /// <summary>
        /// 为部门增加权限
        /// </summary>
        /// <param name="rights"></param>
        public void AddRight(IEnumerable<RightInfo> rights, bool flag)
        {
            // AddRight and RemoveRight share Converts, so both act on rows keyed by right Code,
            // the current organization's Id and the flag.
            DaoHelper.Context.Insert<OrgRight>(Converts(rights, flag));
        }

        /// <summary>
        /// 为部门移除权限
        /// </summary>
        /// <param name="rights"></param>
        public void RemoveRight(IEnumerable<RightInfo> rights, bool flag)
        {
            DaoHelper.Context.Delete<OrgRight>(Converts(rights, flag));
        }
        
        /// <summary>
        /// 将RightInfo权限转换为OrgRight对象
        /// </summary>
        /// <param name="rights"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private List<OrgRight> Converts(IEnumerable<RightInfo> rights, bool flag)
        {
            List<OrgRight> items = new List<OrgRight>();
            // With no organization selected, an empty list is returned and the insert or delete
            // receives nothing.
            if (_orgInfo == null) return items;
            OrgRight right;
            // One row per right, duplicates included: rights with codes A and B and flag true give
            // two rows (A, orgId, true) and (B, orgId, true).
            foreach (RightInfo item in rights)
            {
                right = new OrgRight() { Code = item.Code, OrgId = _orgInfo.Id, Flags = flag };
                items.Add(right);
            }
            return items;
        }
 
        #endregion

        #region private methods
        protected virtual void Initialize(OrganizationInfo organization)
        {
            // The caches are reset only when the value differs by !=, so selecting the same
            // organization again keeps loaded posts and persons.
            if (_orgInfo != organization)    //部门发生切换时才重置部门的相关信息，比如重置该组织的人员信息和岗位信息
            {
                _posts = null;
                _belongperson = null;
                _personCollection = null;
                _belongpost = null;
            }
            _orgInfo = organization;
        }
        /// <summary>
        /// 通过Id查找组织的基本信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual OrganizationInfo getInstance(Guid id)
        {
            // The base version ignores the id and returns the current selection; Company overrides
            // it to load by id.
            return _orgInfo;
        }

        /// <summary>
        /// 设置和返回 CurrentInstanceInfo
        /// </summary>
        public OrganizationInfo CurrentInstanceInfo
        {
            get { return _orgInfo; }
            // Assigning goes through Initialize, so changing the selection also clears the cached
            // posts and persons.
            set { Initialize(value); }
        }
        #endregion

        #region implement interface method 对接口实现的方法

        #region interface ITreeCreator方法AS

        #endregion ITreeCreator方法AE

        #region interface IDbQuery方法AS
        ///^选取
        public abstract IList<OrganizationInfo> GetAll();

        #endregion

        #region interface IState<OrganizationInfo>实现AS
        /// <summary>
        /// 组织全图的单例
        /// </summary>
        private static IDbComponent<OrganizationInfo> _OrganizationMap = null;
        public static IDbComponent<OrganizationInfo> OrganizationFullMap
        {   get{
                // Double-checked locking: the outer test skips the lock once the map exists, and
                // the inner test stops two threads that both saw null from building it twice.
                if (_OrganizationMap == null)
                {   lock (key)
                    {   if (_OrganizationMap == null)  //处理并发问题
                        {   _OrganizationMap = builderorganization();
                        }}}
                return _OrganizationMap as IDbComponent<OrganizationInfo>;}}

        /// <summary>
        /// Reads the field directly so the check does not trigger a build.
        /// </summary>
        public static bool CheckMapHasLoaded()
        {
            return _OrganizationMap != null;
        }

        /// <summary>
        /// 获取某个组织的组树
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static IDbComponent<OrganizationInfo> getNode(Guid orgId)
        {
            // Reading OrganizationFullMap builds the full map if needed; a node that is not an
            // IDbComponent comes back as null.
            IComponent<OrganizationInfo> result = OrganizationFullMap.FindByDataId(orgId);
            return result as IDbComponent<OrganizationInfo>;
        }

        private static IDbComponent<OrganizationInfo> builderorganization()
        {
            IDbComponent<OrganizationInfo> root = Factory.CreatOrganization(OrganizationType.Company).OrganizationMap as IDbComponent<OrganizationInfo>;
            // Syncdatabase stays false while the department and group subtrees are attached and
            // the states are reset, and goes back to true only after the whole tree is marked
            // Normal.
            root.Syncdatabase = false;
            IDbComponent<OrganizationInfo> dept = Factory.CreatOrganization(OrganizationType.Departement).OrganizationMap as IDbComponent<OrganizationInfo>;
            if (dept != null)
            {
                // Only the children are moved under the company root, so the department and group
                // tree roots themselves do not appear in the full map.
                root.AddList(dept.Child);
            }
            IDbComponent<OrganizationInfo> groups = Factory.CreatOrganization(OrganizationType.Groups).OrganizationMap as IDbComponent<OrganizationInfo>;
            if (groups != null)
            {
                root.AddList(groups.Child);
            }
            root.Initialize(DataState.Normal);
            root.Syncdatabase = true;
            return root;
        }

        /// <summary>
        /// Only clears the cache; the next OrganizationFullMap read rebuilds it from the factory.
        /// </summary>
        public static void RefreshMap()
        {
            if (_OrganizationMap != null)   //lock _OrganizationMap;不太合适
            {   lock (key)
                {   _OrganizationMap = null;}}
        }
        #endregion

        #endregion

        #region PersonConvertor
        /// <summary>
        /// Sets Deptid on the objects it receives to the given organization's Id and returns those
        /// same objects.
        /// </summary>
        public class PersonConvertor : IConvertor<PersonInfo, PersonInfo>
        {
            private OrganizationInfo organization;

            public PersonConvertor(OrganizationInfo organization)
            {
                this.organization = organization;
            }

            public PersonInfo Convert(PersonInfo data)
            {
                data.Deptid = organization.Id;
                return data;
            }

            public IList<PersonInfo> Convert(IList<PersonInfo> datalist)
            {
                foreach (PersonInfo item in datalist)
                {
                    item.Deptid = organization.Id;
                }
                return datalist;
            }
        }
        #endregion
    }
    #region Class Company
    [Serializable]
    public class Company : Organization
    {
        #region constructor
        /// <summary>
        /// Used by the factory; no organization is selected until CurrentInstanceInfo or
        /// getInstance sets one.
        /// </summary>
        public Company() : base() { }
        
        
        /// <summary>
        /// Create a CompanyManager by organization id
        /// </summary>
        /// <param name="Id">id of Company type of organization</param>

        public Company(Guid Id)
        {
            // Runs after the base constructor, which has already set up the builder and the root
            // company; an unknown id leaves the selection null.
            this.getInstance(Id);
        }

        #region property

        public override ILinqCommand<OrganizationInfo> Command
        {
            get
            {
                if (_Command == null)
                {
                    // Company trees are built through a CompanyCommand instead of the base
                    // OrganizationCommand.
                    _Command = new CompanyCommand();
                }
                return _Command;
            }
        }
        #endregion

        #endregion

        #region method

        /// <summary>
        /// 通过Id查找组织的基本信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override OrganizationInfo getInstance(Guid id)
        {
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                try
                {
                    // Single throws InvalidOperationException when zero or several companies
                    // match; that is swallowed, so the previous selection stays and is returned.
                    OrganizationInfo info = context.OrganizationInfo.OfType<CompanyInfo>().Single(a => a.Id == id);
                    Initialize(info);
                }
                catch (InvalidOperationException)
                {
                }
                catch (Exception e)
                {
                    throw e;
                }

                // Returns whatever is selected after the lookup, which may be an earlier
                // organization or null.
                return _orgInfo;
            }
        }

        /// <summary>
        /// The company root is the company row cached by CompanyInfo.
        /// </summary>
        public override OrganizationInfo CreateRoot()
        {
            return CompanyInfo;
        }

        private static readonly Guid? rootFlags = Guid.Empty;

        public override OrganizationInfo GetRoot(OrganizationInfo root)
        {
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                // A root whose Id has no company row is marked New; one that already exists keeps
                // its current DataState.
                if (context.OrganizationInfo.OfType<CompanyInfo>().Where(a => a.Id == root.Id).Count() < 1)
                {
                    root.DataState = DataState.New;
                }
                return root;
            }
        }

        /// <summary>
        /// A company has no children of its own here; departments and groups are joined to it only
        /// in the static full map.
        /// </summary>
        public override IList<OrganizationInfo> GetChilds(OrganizationInfo parent)
        {
            return new List<OrganizationInfo>();
        }  

        public override IList<OrganizationInfo> GetAll()
        {
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                List<OrganizationInfo> result = new List<OrganizationInfo>();

                // Companies come back sorted by Name, copied into a list of the base type.
                var items = from a in context.OrganizationInfo.OfType<CompanyInfo>()
                            orderby a.Name
                            select a;

                foreach (CompanyInfo item in items.ToList<CompanyInfo>())
                {
                    result.Add(item as OrganizationInfo);
                }
                return result;
            }
        }

        public override IList<PostInfo> BelongPost
        {
            get
            {
                // With a company selected, the cache holds every post from Post.GetAll instead of
                // walking the tree, and is kept until the selection changes.
                if (_orgInfo == null) return new List<PostInfo>();
                if (_belongpost == null)
                {
                    _belongpost = new Post().GetAll();  //通过抽象查找所有的岗位
                }
                return _belongpost;
            }
        }
        public override IList<PersonInfo> BelongPerson
        {
            get
            {
                if (_orgInfo == null) return new List<PersonInfo>();
                if (_belongperson == null)
                {
                    // Every person except those whose RealName is "admin" is loaded once and
                    // cached until Initialize clears it.
                    using (SysPlatDataContext context = new SysPlatDataContext())
                        _belongperson = context.PersonInfo.Where(a => a.RealName != "admin").ToList();
                }
                return _belongperson;
            }
        }
        #endregion
    }
    #endregion
}
