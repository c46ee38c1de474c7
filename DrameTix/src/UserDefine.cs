/*
 * Wraps calls to a remote system server, reached through IClientProxy.SystemServer, for
 * user-defined menu trees and organization data. MenuTree translates DataRestrictType owner kinds
 * to and from the integer codes the server stores for owner groups. UserDefineMenu binds a menu to
 * one owner and one UserDefineType, and acts as both the query source and the tree source for a
 * DbComponentBuilder. Its nested command sends save, add, update and remove either to whole-menu
 * server calls or to calls scoped by a root menu, depending on whether a root was supplied.
 * OrganizationProxy plays the same roles for organizations; it holds a current OrganizationInfo
 * and lazily caches the posts and persons fetched for it, and Initialize clears those caches
 * whenever the current organization changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;

namespace DrameTix
{
    /// <summary>
    /// Groups owners (organizations, posts, levels) under a group id on the server; every method
    /// forwards directly to SystemServer, adding only the owner-type translation.
    /// </summary>
    public class MenuTree
    {
        /// <summary>
        /// Each method dereferences _client.SystemServer with no null check, so a null client fails
        /// on the first call rather than in the constructor.
        /// </summary>
        private IClientProxy _client;
        public MenuTree (IClientProxy client)
        {
            _client = client;
        }
        public void AddMenuTree(Guid OwnerID, DataRestrictType OwnerType, Guid GroupID)
        {
            // Owner kind becomes the server's integer code: Organization→1, Post→2, Level→3. Any
            // other value, Personal included, leaves 0, and that 0 is still sent.
            int type = 0;
            switch (OwnerType)
            {
                case DataRestrictType.Organization:
                    type = 1;
                    break;
                case DataRestrictType.Post:
                    type = 2;
                    break;
                case DataRestrictType.Level:
                    type = 3;
                    break;
                default:
                    break;
            }
            _client.SystemServer.AddMenuTree(OwnerID, type, GroupID);           
        }
        public List<Guid> GetOwnerByGroupID(Guid GroupID)
        {
           return _client.SystemServer.GetOwnerByGroupID(GroupID);
        }
        public List<Guid> GetGroups()
        {
          return  _client.SystemServer.GetGroups();
        }
        public void RemoveGroup(Guid GroupID)
        {
            _client.SystemServer.RemoveGroup(GroupID);
        }
        public void RemoveOwner(Guid OwnerID)
        {
            _client.SystemServer.RemoveOwner(OwnerID);
        }
        /// <summary>
        /// Inverse of the mapping in AddMenuTree. Any code outside 1–3 comes back as Personal, so
        /// the 0 stored for a Personal owner round-trips to Personal. For example, server code 7
        /// also yields Personal.
        /// </summary>
        public DataRestrictType GetOwnerTypeByID(Guid OwnerID)
        {
            int type = _client.SystemServer.GetOwnerTypeByID(OwnerID);
            switch (type)
            {
                case 1:
                    return DataRestrictType.Organization;
                case 2:
                    return DataRestrictType.Post;
                case 3:
                    return DataRestrictType.Level;
                default:
                    return DataRestrictType.Personal;
            }
        }
    }
    /// <summary>
    /// Abstract base for a menu owned by one post, organization, level or person. Root decides the
    /// scope of every query: when Root is null, calls address the owner's whole menu set; otherwise
    /// they use the "UOne" variants limited to that root.
    /// </summary>
    public abstract class UserDefineMenu : ITreeCreator<MenuInfo>, IDbQuery<MenuInfo, Guid>
    {
        /// <summary>
        /// Persistence command given to the builder. Owner, menu type and root are captured at
        /// construction, so a later BuildTree(root) that changes the outer Root does not change
        /// which server calls this command makes.
        /// </summary>
        internal class UserDefineCommand : IDoubleCommand<MenuInfo>, IDoubleSave<MenuInfo>, IDoubleEdit<MenuInfo>
        {
            private IClientProxy _client;
            private UserDefineType _type;
            private DataRestrictType _ownerType;
            private Guid _ownerId;
            private MenuInfo _root;

            public UserDefineCommand(IClientProxy client, UserDefineType type, DataRestrictType ownerType, Guid ownerId, MenuInfo root)
            {
                _root = root;
                _client = client;
                _ownerId = ownerId;
                _ownerType = ownerType;
                _type = type;
            }

            #region IDoubleSave Members

            /// <summary>
            /// Null data is ignored. Otherwise the sequence is materialized with ToList, so it is
            /// enumerated exactly once, and sent to SaveMenus, or to SaveUOneMenu together with the
            /// root when one was captured.
            /// </summary>
            public void Save(IEnumerable<MenuInfo> data)
            {
                if (data != null)
                {
                    if (_root==null)
                    _client.SystemServer.SaveMenus(_ownerType, _ownerId, _type, data.ToList());
                    else
                        _client.SystemServer.SaveUOneMenu(_ownerType, _ownerId, _type, _root, data.ToList());
                }
            }

            #endregion

            #region IDoubleSave<MenuInfo> Members

            /// <summary>
            /// Same null rule and the same root-based choice of server call as Save, applied to
            /// inserting menus.
            /// </summary>
            public void Add(IEnumerable<MenuInfo> data)
            {
                if (data != null)
                {
                    if (_root==null)
                    _client.SystemServer.AddMenus(_ownerType, _ownerId, _type, data.ToList());
                    else
                    _client.SystemServer.AddUOneMenu(_ownerType, _ownerId, _type, _root, data.ToList());
                }
            }

            #endregion

            #region IDoubleEdit<MenuInfo> Members

            /// <summary>
            /// Same pattern for updates: root-less commands call UpdateMenus, rooted ones call
            /// UpdateUOneMenu.
            /// </summary>
            public void Update(IEnumerable<MenuInfo> data)
            {
                if (data != null)
                {
                    if (_root==null)
                    _client.SystemServer.UpdateMenus(_ownerType, _ownerId, _type, data.ToList());
                    else
                        _client.SystemServer.UpdateUOneMenu(_ownerType, _ownerId, _type, _root,data.ToList());
                }
            }

            #endregion

            /// <summary>
            /// Same pattern for deletion; a null sequence is silently skipped rather than raising
            /// an error.
            /// </summary>
            public void Remove(IEnumerable<MenuInfo> data)
            {
                if (data != null)
                {
                    if (_root==null)
                    _client.SystemServer.RemoveMenus(_ownerType, _ownerId, _type, data.ToList());
                    else
                        _client.SystemServer.RemoveUOneMenu(_ownerType, _ownerId, _type, _root, data.ToList());
                }
            }

            /// <summary>
            /// Two commands are equal when owner id, owner kind, menu type and root (compared with
            /// ==) all match; the client is not part of the comparison.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (this == obj)
                    return true;
                // The exact GetType comparison means an instance of a derived class never equals a
                // base instance, even when every field matches.
                if (obj == null || obj.GetType() != this.GetType())
                    return false;
                UserDefineCommand item = obj as UserDefineCommand;
                return item != null &&
                            item._ownerId == _ownerId &&
                            item._ownerType == _ownerType &&
                            item._root == _root &&
                            item._type == _type;
            }
            public override int GetHashCode()
            {
                // Sums the component hashes, with a null root contributing 0, and multiplies by
                // 1539 (27 × 57). In the default unchecked context, int overflow wraps instead of
                // throwing.
                return 27 * 57 * (_client.GetHashCode() + _type.GetHashCode() + _ownerType.GetHashCode() + _ownerId.GetHashCode() + (_root == null ? 0 : _root.GetHashCode()));
            }
        }

        /// <summary>
        /// These duplicate the command's captured values so that queries and root creation can
        /// address the same owner and menu type.
        /// </summary>
        private IClientProxy _client;
        private UserDefineType _type;
        private DataRestrictType _ownerType;
        private Guid _ownerId;
        /// <summary>
        /// Starts as a DbComponentBuilder over the nested command and this instance; SetBuilder can
        /// replace it, after which BuildTree uses the replacement.
        /// </summary>
        private IComponentBuilder<MenuInfo> _builder;
        protected UserDefineMenu(IClientProxy client, UserDefineType type, DataRestrictType ownerType, Guid ownerId, MenuInfo root)
        {
            _ownerId = ownerId;
            _ownerType = ownerType;
            _client = client;
            _type = type;
            // The builder and Root receive the same root argument here, so command scope and query
            // scope agree until BuildTree(root) changes Root.
            _builder = new DbComponentBuilder<MenuInfo>(new UserDefineCommand(client, type, ownerType, ownerId, root), this);
            Root = root;
        }

        /// <summary>
        /// Null means the owner's complete menu set; a non-null value scopes GetAll and GetChilds
        /// to that root.
        /// </summary>
        public MenuInfo Root { get; protected set; }

        #region IDbQuery<MenuInfo, Guid> Members

        public MenuInfo getInstance(Guid Id)
        {
            return _client.SystemServer.getUserDefineMenuById(Id);
        }

        /// <summary>
        /// Picks the root-less or root-scoped listing the same way the command picks its write
        /// calls.
        /// </summary>
        public IList<MenuInfo> GetAll()
        {
            if (Root == null)
            {
                return _client.SystemServer.getAllUserDefineMenu(_ownerType, _ownerId, _type);
            }
            else
            {
                return _client.SystemServer.getAllinUOneMenu(_ownerType, _ownerId, _type, Root);
            }
        }

        #endregion

        #region ITreeCreator<MenuInfo> Members

        /// <summary>
        /// Root is assigned before building, so the GetChilds calls the builder makes while
        /// building already use the new root.
        /// </summary>
        public IComponent<MenuInfo> BuildTree(MenuInfo root)
        {
            Root = root;
            return _builder.DefaultTree(root);
        }

        public IComponent<MenuInfo> BuildTree()
        {
            return _builder.DefaultTree();
        }

        public void SetBuilder(IComponentBuilder<MenuInfo> builder)
        {
            _builder = builder;
        }

        /// <summary>
        /// CreateRoot asks the server for the owner's top menu node without any root, whereas
        /// GetRoot below passes an existing menu for the server to derive a root from.
        /// </summary>
        public MenuInfo CreateRoot()
        {
          return  _client.SystemServer.CreateUserDefineMenuRoot(_ownerType, _ownerId, _type);
        }

        public MenuInfo GetRoot(MenuInfo root)
        {
           return _client.SystemServer.CreateUOneMenuRoot(root, _ownerType, _ownerId, _type);
        }

        /// <summary>
        /// Called by the builder for each parent node; the branch on Root keeps child lookups
        /// inside the root-scoped menu when one is set.
        /// </summary>
        public IList<MenuInfo> GetChilds(MenuInfo parent)
        {
            if (Root == null)
            {
                return _client.SystemServer.getUserDefineMenuChilds(_ownerType, _ownerId, _type, parent);
            }
            else
            {
                return _client.SystemServer.getUOneMenuChilds(_ownerType, _ownerId, _type, Root, parent);
            }
        }

        #endregion

        /// <summary>
        /// Factory overloads select the subclass from the owner's static type. The root-less forms
        /// pass a null root, giving a whole-menu instance.
        /// </summary>
        public static UserDefineMenu Create(IClientProxy proxy, UserDefineType type, PostInfo post)
        {
            return new PostMenu(proxy, post, type);
        }

        public static UserDefineMenu Create(IClientProxy proxy, UserDefineType type, OrganizationInfo org)
        {
            return new OrganizationMenu(proxy, org, type);
        }

        public static UserDefineMenu Create(IClientProxy proxy, UserDefineType type, LevelInfo level)
        {
            return new LevelMenu(proxy, level, type);
        }

        public static UserDefineMenu Create(IClientProxy proxy, UserDefineType type, PersonInfo person)
        {
            return new PersonMenu(proxy, person, type);
        }

        public static UserDefineMenu Create(IClientProxy proxy, UserDefineType type, PostInfo post, MenuInfo root)
        {
            return new PostMenu(proxy, post, type, root);
        }

        public static UserDefineMenu Create(IClientProxy proxy, UserDefineType type, OrganizationInfo org, MenuInfo root)
        {
            return new OrganizationMenu(proxy, org, type, root);
        }

        public static UserDefineMenu Create(IClientProxy proxy, UserDefineType type, LevelInfo level, MenuInfo root)
        {
            return new LevelMenu(proxy, level, type, root);
        }

        public static UserDefineMenu Create(IClientProxy proxy, UserDefineType type, PersonInfo person, MenuInfo root)
        {
            return new PersonMenu(proxy, person, type, root);
        }
        /// <summary>
        /// 复制当前系统菜单作为单位特有菜单
        /// </summary>
        public MenuInfo CopyMenu(MenuAdapter forms,bool withChild)
        {
            // Sends the caller's adapter and withChild flag together with this instance's owner
            // and menu type, and returns whatever MenuInfo the server produces.
            return _client.SystemServer.CopyMenu(forms,_ownerId, _ownerType, _type, withChild);
        }
        /// <summary>
        /// 设置单位菜单为当前菜单
        /// </summary>
        public void SetasActiveMenu(MenuAdapter menuadpt)
        {
            _client.SystemServer.SetasActiveMenu(menuadpt);
        }
        /// <summary>
        /// 设置当前菜单为生效菜单
        /// </summary>
        public void SetActiveMenu(MenuInfo root)
        {
            // Looks up the adapter by root.Id, so a null root throws NullReferenceException. If no
            // adapter exists, ErrorException is thrown before any activation call is made.
            MenuAdapter meadpt = getMuenAdpter(_ownerId, _ownerType, _type, root.Id);
            if (meadpt==null)
            {
                throw new ErrorException("没有对应的配置信息！");
            }
            _client.SystemServer.SetasActiveMenu(meadpt);
        }

        /// <summary>
        /// Uses the argument type rather than _type and applies no owner filter, so it can list
        /// adapters across all owners.
        /// </summary>
        public List<MenuAdapter> getAllMuenAdpter(UserDefineType type)
        {
            return _client.SystemServer.getMuenAdpter(type);
        }
        public List<MenuAdapter> getMuenAdpter()
        {
            return _client.SystemServer.getUserDefineMuenAdpter(_ownerId, _ownerType, _type);
        }
        /// <summary>
        /// All key parts are explicit parameters, so this can query an owner other than this
        /// instance's; SetActiveMenu passes this instance's own values.
        /// </summary>
        public MenuAdapter getMuenAdpter(Guid ownerId,DataRestrictType ownertype,UserDefineType type,Guid root)
        {
            return _client.SystemServer.getUOneMuenAdpter(ownerId, ownertype, type, root);
        }
    }

    /// <summary>
    /// Owner id comes from post.Id while the base-constructor arguments are evaluated, so a null
    /// post throws NullReferenceException before the base body runs.
    /// </summary>
    class PostMenu : UserDefineMenu
    {
        PostInfo _post;
        public PostMenu(IClientProxy proxy, PostInfo post, UserDefineType type):
            base(proxy, type, DataRestrictType.Post, post.Id, null)
        {
            _post = post;
        }
        public PostMenu(IClientProxy proxy, PostInfo post, UserDefineType type,MenuInfo root)
            : base(proxy, type, DataRestrictType.Post, post.Id, root)
        {
            _post = post;
        }
        public PostInfo PostInfo
        {
            get { return _post; }
        }
    }

    class OrganizationMenu : UserDefineMenu
    {
        OrganizationInfo _org;
        public OrganizationMenu(IClientProxy proxy, OrganizationInfo org, UserDefineType type) :
            base(proxy, type, DataRestrictType.Organization, org.Id, null)
        {
            _org = org;
        }
        public OrganizationMenu(IClientProxy proxy, OrganizationInfo org, UserDefineType type,MenuInfo root)
            : base(proxy, type, DataRestrictType.Organization, org.Id, root)
        {
            _org = org;
        }
        public OrganizationInfo OrganizationInfo
        {
            get { return _org; }
        }
    }

    class LevelMenu : UserDefineMenu
    {

        LevelInfo _Level;
        public LevelMenu(IClientProxy proxy, LevelInfo Level, UserDefineType type) :
            base(proxy, type, DataRestrictType.Level, Level.Id, null)
        {
            _Level = Level;
        }
        public LevelMenu(IClientProxy proxy, LevelInfo Level, UserDefineType type,MenuInfo root)
            : base(proxy, type, DataRestrictType.Level, Level.Id, root)
        {
            _Level = Level;
        }
        public LevelInfo LevelInfo
        {
            get { return _Level; }
        }
    }
    /// <summary>
    /// Uses DataRestrictType.Personal, which is also the value MenuTree.GetOwnerTypeByID returns
    /// for any unrecognized owner code.
    /// </summary>
    class PersonMenu : UserDefineMenu
    {
        PersonInfo _person;
        /// <summary>
        /// A personal menu: the person's Userid is used as the owner id.
        /// </summary>
        public PersonMenu(IClientProxy proxy, PersonInfo person, UserDefineType type,MenuInfo root):
            base(proxy, type, DataRestrictType.Personal, person.Userid, root)
        {
            _person = person;
        }
        public PersonMenu(IClientProxy proxy, PersonInfo person, UserDefineType type) :
            base(proxy, type, DataRestrictType.Personal, person.Userid,null)
        {
            _person = person;
        }
        public PersonInfo PersonInfo
        {
            get { return _person; }
        }

    }
    /// <summary>
    /// 单位服务代理
    /// </summary>
    public class OrganizationProxy : IDoubleCommand<OrganizationInfo>, IDoubleSave<OrganizationInfo>, IDoubleEdit<OrganizationInfo>, IState<OrganizationInfo>, IDbQuery<OrganizationInfo, Guid>, ITreeCreator<OrganizationInfo>
    {
        /// <summary>
        /// Assigned in each constructor with this instance as both command and tree source;
        /// SetBuilder replaces it.
        /// </summary>
        protected IComponentBuilder<OrganizationInfo> builder;

        #region Fields

        /// <summary>
        /// Built once by OrganizationMap and never reset by Initialize, so the cached tree survives
        /// changes of the current organization.
        /// </summary>
        private IComponent<OrganizationInfo> _orgtree;

        /// <summary>
        /// Selects which organizations GetAll and getInstance query. Initialize overwrites it from
        /// the runtime class of the organization it receives.
        /// </summary>
        private OrganizationType _type;
        private OrganizationInfo _info;
        private IClientProxy _client;

        /// <summary>
        /// Fetched once per proxy by CompanyInfo; it is independent of the current organization and
        /// is not cleared by Initialize.
        /// </summary>
        private CompanyInfo _company;
        private IList<PostInfo> _postCollection;
        private IList<PostInfo> _BelongPost;

        private IEntryList<PersonInfo> _personCollection;
        private IList<PersonInfo> _belongperson;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// 初始化<see cref="OrganizationProxy"/> 类的新实例。
        /// </summary>
        public OrganizationProxy(IClientProxy client, OrganizationType type)
        {
            _client = client;
            _type = type;
            builder = new DbComponentBuilder<OrganizationInfo>(this, this);
        }

        /// <summary>
        /// 初始化<see cref="OrganizationProxy"/> 类的新实例。
        /// </summary>
        public OrganizationProxy(IClientProxy client, OrganizationType type, Guid id)
            : this(client, type)
        {
            // Called for its side effect of loading and installing the current organization; the
            // returned value is discarded.
            getInstance(id);
        }

        /// <summary>
        /// 初始化<see cref="OrganizationProxy"/> 类的新实例。
        /// </summary>
        public OrganizationProxy(IClientProxy client, OrganizationInfo info)
        {
            // No type is passed here, so _type starts at the enum default and Initialize then
            // derives it from info; a null info yields Company.
            _client = client;
            Initialize(info);
            builder = new DbComponentBuilder<OrganizationInfo>(this, this);
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// 获取单    位基本信息。
        /// </summary>
        /// <value>
        /// 单位基本信息。
        /// </value>
        public CompanyInfo CompanyInfo
        {
            get
            {
                // Fetched lazily on first access. A null server result is not cached, so every
                // access then calls the server again.
                if (_company == null)
                {
                    _company = _client.SystemServer.getCompanyInfo();
                }
                return _company;
            }
        }

        /// <summary>
        /// 获取组织机构树。
        /// </summary>
        /// <value>
        /// 组织机构树。
        /// </value>
        public IComponent<OrganizationInfo> OrganizationMap
        {
            get
            {
                // Built lazily through the current builder. Calling SetBuilder after the first
                // access does not rebuild the cached tree.
                if (_orgtree == null)
                {
                    _orgtree = BuildTree();
                }
                return _orgtree;
            }
        }

        /// <summary>
        /// 获取单位实例
        /// </summary>
        public OrganizationInfo getInstance(Guid Id)
        {
            // The lookup uses the current _type. Initialize may then change _type to match the
            // class of the returned object.
            Initialize(_client.SystemServer.getOrganizationById(_type, Id));
            return _info;
        }

        /// <summary>
        /// 获取或设置当前单位信息。
        /// </summary>
        /// <value>
        /// 当前单位信息。
        /// </value>
        public OrganizationInfo CurrentInstanceInfo
        {
            get
            {
                return _info;
            }
            set
            {
                Initialize(value);
            }
        }

        #endregion Properties
        #region IDoubleCommand<OrganizationInfo> Members
        /// <summary>
        /// 保存单位集合
        /// </summary>
        public void Save(IEnumerable<OrganizationInfo> infos)
        {
            // Null is ignored; any other sequence is materialized once with ToList and sent in a
            // single server call. Add, Update and Remove below follow the same rule.
            if (infos != null)
            {
                _client.SystemServer.SaveOrganizations(infos.ToList());
            }
        }
        #endregion

        #region IDoubleSave<OrganizationInfo> Members
        /// <summary>
        /// 增加单位集合
        /// </summary>
        public void Add(IEnumerable<OrganizationInfo> infos)
        {
            if (infos != null)
                _client.SystemServer.AddOrganizations(infos.ToList());
        }
        #endregion

        #region IDoubleEdit<OrganizationInfo> Members
        /// <summary>
        /// 更新单位集合
        /// </summary>
        public void Update(IEnumerable<OrganizationInfo> infos)
        {
            if (infos != null)
                _client.SystemServer.UpdateOrganizations(infos.ToList());
        }
        #endregion

        /// <summary>
        /// 删除单位集合
        /// </summary>
        public void Remove(IEnumerable<OrganizationInfo> infos)
        {
            if (infos != null)
                _client.SystemServer.RemoveOrganizations(infos.ToList());
        }
        #region ITreeCreator<OrganizationInfo> Members
        /// <summary>
        /// Both overloads delegate to the current builder; OrganizationMap caches only the result
        /// of this parameterless form.
        /// </summary>
        public IComponent<OrganizationInfo> BuildTree()
        {
            return builder.DefaultTree();
        }
        public IComponent<OrganizationInfo> BuildTree(OrganizationInfo root)
        {
            return builder.DefaultTree(root);
        }


        public void SetBuilder(IComponentBuilder<OrganizationInfo> builder)
        {
            this.builder = builder;
        }

        public OrganizationInfo CreateRoot()
        {
            return _client.SystemServer.CreateOrgRoot();
        }

        /// <summary>
        /// Passes an existing organization for the server to derive a tree root from, whereas
        /// CreateRoot asks for the default root.
        /// </summary>
        public OrganizationInfo GetRoot(OrganizationInfo root)
        {
            return _client.SystemServer.CreateOneOrgRoot(root);
        }
        public IList<OrganizationInfo> GetChilds(OrganizationInfo parent)
        {
            return _client.SystemServer.getOrgChilds(parent);
        }
        #endregion

        #region Methods

        #region Initialize()
        /// <summary>
        /// 初始化当前单位信息
        /// </summary>
        protected virtual void Initialize(OrganizationInfo organization)
        {
            // Does anything only when the organization actually changes. The runtime class is
            // tested in order—DepartementInfo, then GroupInfo, then CompanyInfo—and the first
            // match wins; null or any other class leaves Company. For example, passing a GroupInfo
            // while _type is Company sets _type to Groups, so a later GetAll lists groups.
            if (_info != organization)
            {
                OrganizationType t = OrganizationType.Company;
                if (organization != null)
                {
                    if (organization is DepartementInfo)
                    {
                        t = OrganizationType.Departement;
                    }
                    else if (organization is GroupInfo)
                    {
                        t = OrganizationType.Groups;
                    }
                    else if (organization is CompanyInfo)
                    {
                        t = OrganizationType.Company;
                    }
                }
                if (t != _type)
                {
                    _type = t;
                }
                _info = organization;

                // Clearing the caches makes the lazy properties fetch again for the new
                // organization instead of returning the previous organization's posts and persons.
                _postCollection = null;
                _belongperson = null;
                _personCollection = null;
                _postCollection = null;
                _BelongPost = null;
            }
            _info = organization;
        }
        #endregion Initialize()
        /// <summary>
        /// 获取单位下属的职位列表。
        /// </summary>
        public IList<PostInfo> PostCollection
        {
            get
            {
                // Loaded on first access for the current _info and kept until Initialize installs
                // a different organization.
                if (_postCollection == null)
                {
                    _postCollection = _client.SystemServer.getOrganizationPosts(_info);
                }
                return _postCollection;
            }
        }
        /// <summary>
        /// 获取单位所属的职位列表。
        /// </summary>
        public IList<PostInfo> BelongPost
        {
            get
            {
                if (_BelongPost == null)
                {
                    // Same lazy pattern as PostCollection, but it fetches the posts the
                    // organization belongs to rather than the posts under it.
                    _BelongPost = _client.SystemServer.getBelongOrganizationPosts(_info);
                }
                return _BelongPost;
            }
        }

        /// <summary>
        /// 获取职员列表。
        /// </summary>
        public IEntryList<PersonInfo> PersonCollection
        {
            get
            {
                // With no current organization, a new list backed by PersonProxy is returned on
                // every access and is never cached.
                if (_info == null)
                {
                    return new EntryList<PersonInfo>(new PersonProxy(_client));
                }
                if (_personCollection == null)
                {
                    // Wraps the server's person list with an OrganizationUserProxy bound to the
                    // current organization, so edits made through the list are tied to that
                    // organization.
                    _personCollection = EntryList<PersonInfo>.Parse(_client.SystemServer.getOrganizationPersons(_info), new OrganizationUserProxy(_client, _info), false);
                }
                return _personCollection;
            }
        }
        /// <summary>
        /// 获取职员列表。
        /// </summary>
        public IList<PersonInfo> BelongPerson
        {
            get
            {
                // Unlike PersonCollection, there is no null check on _info here; a null current
                // organization is passed to the server as is.
                if (_belongperson == null)
                {
                    _belongperson = _client.SystemServer.getBelongOrganizationPersons(_info);
                }
                return _belongperson;
            }
        }

        /// <summary>
        /// 获得指定类型的组织机构树。
        /// </summary>
        public IComponent<OrganizationInfo> getMap()
        {
            // Starts a composite rooted at CompanyInfo. For Company or unrecognized types it
            // returns the cached OrganizationMap itself, cast to IDbComponent. For Departement or
            // Groups it examines only the direct children of the map's root and adds those of the
            // matching class to the new composite.
            IDbComponent<OrganizationInfo> tree = new DbComposite<OrganizationInfo>(CompanyInfo, this);
            switch (_type)
            {
                case OrganizationType.Company:
                    tree = (IDbComponent<OrganizationInfo>)OrganizationMap;
                    break;
                case OrganizationType.Departement:
                    foreach (var item in OrganizationMap.Child)
                    {
                        if (item.DataItem != null && item.DataItem is DepartementInfo)
                        {
                            ((IComponent<OrganizationInfo>)tree).Add(item);
                        }
                    }
                    // Sets the filtered composite's state to Modify once its children are in
                    // place; the Groups branch below does the same.
                    tree.Initialize(DataState.Modify);
                    break;
                case OrganizationType.Groups:
                    foreach (var item in OrganizationMap.Child)
                    {
                        if (item.DataItem != null && item.DataItem is GroupInfo)
                        {
                            ((IComponent<OrganizationInfo>)tree).Add(item);
                        }
                    }
                    tree.Initialize(DataState.Modify);
                    break;
                default:
                    tree = (IDbComponent<OrganizationInfo>)OrganizationMap;
                    break;
            }
            return tree;
        }

        #region IDbQuery<OrganizationInfo,Guid> Members

        /// <summary>
        /// 获取所有者为指定类型的单位列表。
        /// </summary>
        public IList<OrganizationInfo> GetAll()
        {
            // Result depends on _type, which Initialize may have changed from the constructor's
            // value.
            return _client.SystemServer.getAllOrganization(_type);
        }

        #endregion

        /// <summary>
        /// Equal when the exact class matches and the client, type and current organization are
        /// equal under object.Equals, which also treats two nulls as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            if (obj == null || obj.GetType() != this.GetType())
                return false;
            OrganizationProxy item = obj as OrganizationProxy;
            return item != null && object.Equals(_client, item._client) && _type == item._type && object.Equals(_info, item._info);

        }
        public override int GetHashCode()
        {
            // Hashes only the client, so proxies that are equal under Equals share a hash as long
            // as the client's own Equals and GetHashCode agree. A null client throws here.
            return 27 * 57 * _client.GetHashCode();
        }
        
        #endregion Methods
    }
}
