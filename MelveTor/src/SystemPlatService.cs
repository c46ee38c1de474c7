/*
 * Exposes one WCF service object that implements the system-management contracts and the
 * business-package designer contracts, and forwards each call to a backing implementation.
 * System-management calls first read the login flag held by this instance's _system and throw a
 * WarningException when it is false. They then delegate to sub-services built in the constructor
 * and rebuilt by Refresh. Business-package calls skip that check and use static implementations
 * shared by all instances. They turn every exception into a FaultException<WarningException> that
 * carries only the message. Menu-tree grouping calls open a new data context each time.
 */
namespace MelveTor
{
    using PELRILOR.Model;
    using PELRILOR.BusinessPackage;
    using PELRILOR.SysManager;
    using PELRILOR.SysManager.DataContext;
    using PELRILOR.SysManager.Model;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Linq;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Activation;

    /// <summary>
    /// Allowed lets the service run whether or not the host turns on ASP.NET compatibility mode. No
    /// ServiceBehavior is set here. The instancing mode therefore follows the WCF defaults and the
    /// binding, and so does how long the login state inside _system lasts between calls.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode=AspNetCompatibilityRequirementsMode.Allowed)]
    public class SystemPlatService : ISystemPlatService, IPersonService, IOrganizationServer, IPostService, ILevelService, IMenuService, IRightService, IRightAssign, IDataRestrictService, IDConvert, IOperateLog, IBillPlatService, PELRILOR.BusinessPackage.IBaseBusinessPackage, PELRILOR.BusinessPackage.IBaseCodeRule, PELRILOR.BusinessPackage.IBaseDataSource, PELRILOR.BusinessPackage.IBaseFieldMap, PELRILOR.BusinessPackage.IBaseFormCell, PELRILOR.BusinessPackage.IBaseFormList, PELRILOR.BusinessPackage.IBaseTableMap, PELRILOR.BusinessPackage.IBaseBill, PELRILOR.BusinessPackage.IBaseCellFunction, PELRILOR.BusinessPackage.IBaseRefer, PELRILOR.BusinessPackage.IBaseUserFunctions, IMenuTree
    {
        /// <summary>
        /// One log4net logger for the whole type. Only the two cascade deletes write to it, at Info
        /// for each step and at Warn for failures.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(SystemPlatService));
        /// <summary>
        /// Per-instance sub-services behind the guarded calls. The constructor creates them and
        /// Refresh replaces them, so anything they cache lasts at most until the next Refresh on
        /// this instance.
        /// </summary>
        private IPersonService _personService;
        private IOrganizationServer _orgService;
        /// <summary>
        /// A concrete PostService built directly, not through WCF, so its PerCall attribute does
        /// not apply. It lives as long as this object, or until Refresh swaps it.
        /// </summary>
        private IPostService _postService;
        private ILevelService _levelService;
        /// <summary>
        /// Also answers the data-restriction calls, which cast this same field to
        /// IDataRestrictService.
        /// </summary>
        private IRightService _rightService;
        private IMenuService _menuService;
        /// <summary>
        /// Holds the login flag, current user, certificate, named dictionaries, register and
        /// operation log. Every guard reads HasLogin from it, and GetListBP passes it on to the
        /// bill logic.
        /// </summary>
        private ISystem _system;
        /// <summary>
        /// The business-package objects are static. They are built once when the type is first used
        /// and then shared by every service instance and every concurrent call. Refresh never
        /// recreates them, and none of them receives _system except through GetListBP.
        /// </summary>
        private static IBaseBusinessPackage _baseBusinessPackage = new PELRILOR.BusinessPackage.Imp.BusinessPackage();
        private static IBaseCodeRule _baseCodeRule = new PELRILOR.BusinessPackage.Imp.CodeRule();
        private static IBaseDataSource _baseDataSource = new PELRILOR.BusinessPackage.Imp.DataSource();
        private static IBaseFieldMap _baseFieldMap = new PELRILOR.BusinessPackage.Imp.FieldMap();
        private static IBaseFormCell _baseFormCell = new PELRILOR.BusinessPackage.Imp.FormCell();
        /// <summary>
        /// Declared as IFormList, not as the IBaseFormList contract the class lists. Besides the
        /// form calls, the package delete uses it to read a package's forms before removing them.
        /// </summary>
        private static IFormList _formList = new PELRILOR.BusinessPackage.Imp.FormList();
        private static IBaseTableMap _baseTableMap = new PELRILOR.BusinessPackage.Imp.TableMap();
        /// <summary>
        /// Declared as IBill. Besides the IBaseBill calls, DeleteBill uses its DeleteFormCheck to
        /// decide whether a delete may start at all.
        /// </summary>
        private static IBill _bill = new PELRILOR.BusinessPackage.Imp.Bill();
        private static IBaseCellFunction _baseCellFunction = new PELRILOR.BusinessPackage.Imp.CellFunction();
        private static IBaseRefer _baseRefer = new PELRILOR.BusinessPackage.Imp.Refer();
        private static IBaseUserFunctions _baseUserFun = new PELRILOR.BusinessPackage.Imp.UserFunctions();

        /// <summary>
        /// Builds _system from the process-wide SystemFactory.Instance cast to ISystemFactory,
        /// which throws InvalidCastException if the factory is not one. Then it builds the six
        /// sub-services. Guarded calls succeed only on an instance whose _system has recorded a
        /// successful Loginning.
        /// </summary>
        public SystemPlatService()
        {
            this._system = new PELRILOR.SysManager.SystemPlat((ISystemFactory)PELRILOR.Factory.SystemFactory.Instance);
            this._personService = new PersonService();
            this._orgService = new OrganizationServer();
            this._postService = new PostService();
            this._levelService = new LevelService();
            this._rightService = new RightService();
            this._menuService = new MenuService();
        }

        /// <summary>
        /// Views CurrentUser through IState&lt;PersonInfo&gt; and returns its CurrentInstanceInfo.
        /// When the caller is logged in but CurrentUser is null, the result is null rather than an
        /// exception.
        /// </summary>
        public PersonInfo getCurrentUser()
        {
            // This guard is shared by all system-management calls and runs before any other work.
            // A caller who has not logged in on this instance gets an exception, never an empty or
            // null result.
            if (!this.hasLogin)
            {
                // The text says the system is not logged in and asks the caller to log in first.
                // It is a plain exception, not a FaultException, so how a remote client sees it
                // depends on the host's fault settings.
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            if (this._system.CurrentUser != null)
            {
                // The cast requires the current user object to implement IState<PersonInfo>. Any
                // other type throws InvalidCastException here instead of returning null.
                return ((PELRILOR.Common.IState<PersonInfo>)this._system.CurrentUser).CurrentInstanceInfo;
            }
            return null;
        }

        /// <summary>
        /// Reads _system.HasLogin on every access instead of caching it, so a Logout is seen by the
        /// very next guarded call.
        /// </summary>
        private bool hasLogin
        {
            get
            {
                return this._system.HasLogin;
            }
        }

        /// <summary>
        /// The login id, old password and new password go to the current user's ChangePassword
        /// unchanged. This method checks none of them.
        /// </summary>
        public void ChangePassword(string loginId, string passwd, string newpasswd)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            this._system.CurrentUser.ChangePassword(loginId, passwd, newpasswd);
        }

        /// <summary>
        /// Takes no arguments, so it always acts for the user already logged in on this instance.
        /// It returns whatever string that user's FindPassword produces.
        /// </summary>
        public string FindPassword()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.CurrentUser.FindPassword();
        }

        /// <summary>
        /// Refuses the login before any credential is looked at when the server assembly version
        /// and clientVersion differ in either direction. In that case the result is a fresh
        /// LoginState with only Message set. When the versions are equal, the state from
        /// _system.Loginning is returned as it is.
        /// </summary>
        public LoginState Loginning(string loginId, string passwd, ClientType clienttype, Version clientVersion)
        {
            LoginState state = new LoginState();
            // GetType() gives the runtime type, so this is the AssemblyVersion of the assembly
            // that defines the actual service class. With the shown assembly attribute that is
            // 1.0.0.0.
            Version version = base.GetType().Assembly.GetName().Version;
            int num = PELRILOR.Common.VersionCompare.Compare(version, clientVersion);
            if (num > 0)
            {
                state.Message = "客户端版本低于服务器版本，请更新客户端版本。";
                return state;
            }
            if (num < 0)
            {
                // The reverse mismatch: the client is newer, and the message asks for the server
                // to be updated instead.
                state.Message = "客户端版本高于服务器版本，请更服务器版本。";
                return state;
            }
            // Only this step checks credentials. clienttype is passed along, and the LoginState
            // that _system returns replaces the empty one built above.
            state = this._system.Loginning(loginId, passwd, clienttype);
            return state;
        }

        /// <summary>
        /// Needs an active login, so a second Logout on the same instance throws instead of doing
        /// nothing.
        /// </summary>
        public void Logout()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            this._system.Logout();
        }

        /// <summary>
        /// Has no login guard, so a registration code can be submitted before anyone logs in. The
        /// bool from _system.Register.Regist is returned unchanged.
        /// </summary>
        public bool Regist(string regCode)
        {
            return this._system.Register.Regist(regCode);
        }

        /// <summary>
        /// Also unguarded. The serial string is read from _system.Register on every call rather
        /// than being stored on this instance.
        /// </summary>
        public string SerialNumberString()
        {
            return this._system.Register.SerialNumberString;
        }

        /// <summary>
        /// ToList copies the current user's PostCollection into a new list, so the caller gets a
        /// snapshot rather than the live collection.
        /// </summary>
        public IList<PostInfo> CurrentUserPosts()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.CurrentUser.PostCollection.ToList<PostInfo>();
        }

        /// <summary>
        /// Returns the current user's PrimOrganization object itself. Unlike the list calls around
        /// it, no copy is made.
        /// </summary>
        public OrganizationInfo CurrentUserPrimOrganization()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.CurrentUser.PrimOrganization;
        }

        /// <summary>
        /// A snapshot of the current user's PostOrganization, taken with ToList in the same way as
        /// CurrentUserPosts.
        /// </summary>
        public IList<OrganizationInfo> CurrentUserPostOrganization()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.CurrentUser.PostOrganization.ToList<OrganizationInfo>();
        }

        /// <summary>
        /// A user with no groups gets an empty list. ToList throws only if BelongGroup itself is
        /// null.
        /// </summary>
        public IList<GroupInfo> CurrentUserBelongGroup()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.CurrentUser.BelongGroup.ToList<GroupInfo>();
        }

        /// <summary>
        /// Has no login guard. _system is refreshed first, then every sub-service is replaced by a
        /// new one. That discards what the old ones held, such as the post that PostService's _post
        /// last pointed at. The static business-package objects are not touched.
        /// </summary>
        public void Refresh()
        {
            this._system.Refresh();
            this._personService = new PersonService();
            this._orgService = new OrganizationServer();
            this._postService = new PostService();
            this._levelService = new LevelService();
            this._rightService = new RightService();
            this._menuService = new MenuService();
        }

        /// <summary>
        /// Always returns true without touching _system or storage, so a successful call only shows
        /// that the endpoint answered.
        /// </summary>
        public bool testConncet()
        {
            return true;
        }

        /// <summary>
        /// The dictionary is resolved by name on every call and its Dictionary map is returned.
        /// Nothing about it is cached on this instance between calls.
        /// </summary>
        public IDictionary<string, string> getDictionary(string name)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.Dictionary(name).Dictionary;
        }

        /// <summary>
        /// Resolves the named dictionary again and adds one key/value pair. What happens on a
        /// duplicate key is decided by that dictionary's Add, not here.
        /// </summary>
        public void AddDictionary(string name, string key, string value)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            this._system.Dictionary(name).Add(key, value);
        }

        /// <summary>
        /// Replaces the value under key in the named dictionary. The caller does not need to have
        /// called getDictionary first, since the name is resolved again here.
        /// </summary>
        public void UpdateDictionary(string name, string key, string value)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            this._system.Dictionary(name).Update(key, value);
        }

        /// <summary>
        /// Removes key from the named dictionary. Like the other three dictionary calls, it
        /// requires a login on this instance.
        /// </summary>
        public void RemoveDictionary(string name, string key)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            this._system.Dictionary(name).Remove(key);
        }

        /// <summary>
        /// Checks a single Rights value against the certificate that _system holds, and returns
        /// that certificate's answer directly.
        /// </summary>
        public bool hasRight(Rights right)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.Certificate.hasRight(right);
        }

        /// <summary>
        /// The whole params array goes to the certificate in one call, and its bool list comes
        /// back. A call with no arguments at all does not compile, because three hasRights
        /// overloads take nothing but a params array and none of them is better.
        /// </summary>
        public IList<bool> hasRights(params Rights[] right)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.Certificate.hasRight(right);
        }

        /// <summary>
        /// The same check keyed by right code strings instead of Rights values. The array is
        /// forwarded unchanged to the certificate.
        /// </summary>
        public IList<bool> hasRights(params string[] rightcode)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.Certificate.hasRight(rightcode);
        }

        /// <summary>
        /// Narrows a single right check to the organization whose id is orgid. The certificate's
        /// hasOrgRight does the work.
        /// </summary>
        public bool hasOrgRight(Guid orgid, Rights right)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.Certificate.hasOrgRight(orgid, right);
        }

        /// <summary>
        /// Checks several rights for one organization id in a single certificate call, returning
        /// one list.
        /// </summary>
        public IList<bool> hasOrgRights(Guid orgid, params Rights[] right)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.Certificate.hasOrgRight(orgid, right);
        }

        /// <summary>
        /// This overload takes a Guid first, named packageId, and is routed to the certificate's
        /// hasRight that takes a Guid.
        /// </summary>
        public bool hasRight(Guid packageId, Rights right)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.Certificate.hasRight(packageId, right);
        }

        /// <summary>
        /// Several rights for one packageId at once. This Guid-first overload wins over the
        /// params-only ones whenever a Guid is the first argument.
        /// </summary>
        public IList<bool> hasRights(Guid packageId, params Rights[] right)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.Certificate.hasRight(packageId, right);
        }

        /// <summary>
        /// Form-scoped check where the form id is a string. The data-restriction calls below take
        /// form ids as Guid instead.
        /// </summary>
        public bool hasRight(string formId, Rights right)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.Certificate.hasRight(formId, right);
        }

        /// <summary>
        /// Several rights for one string formId, returned as the certificate's bool list without
        /// change.
        /// </summary>
        public IList<bool> hasRights(string formId, params Rights[] rights)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.Certificate.hasRight(formId, rights);
        }

        /// <summary>
        /// Takes a whole RightInfo. Overload resolution on the argument type selects this over the
        /// Rights and string forms.
        /// </summary>
        public bool hasRight(RightInfo right)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.Certificate.hasRight(right);
        }

        /// <summary>
        /// The RightInfo array form of hasRights, forwarded to the certificate as one array.
        /// </summary>
        public IList<bool> hasRights(params RightInfo[] rights)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return this._system.Certificate.hasRight(rights);
        }

        /// <summary>
        /// Adds an entry to _system.OperateLog under module. Because of the guard, operation
        /// logging works only on a logged-in instance.
        /// </summary>
        public void Info(string module, string operateMsg)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            this._system.OperateLog.Info(module, operateMsg);
        }

        /// <summary>
        /// A three-part log entry that also forwards a type label to OperateLog, placed between
        /// module and message.
        /// </summary>
        public void Info(string module, string type, string operateMsg)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            this._system.OperateLog.Info(module, type, operateMsg);
        }

        /// <summary>
        /// Person writes go to the per-instance PersonService. The sequence is passed by reference
        /// and not enumerated here, so a lazy sequence is first evaluated there, and a null reaches
        /// that service unchanged.
        /// </summary>
        public void Save(IEnumerable<PersonInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _personService.Save(data);
        }

        /// <summary>
        /// Adds persons through the same PersonService, after the same guard as Save.
        /// </summary>
        public void Add(IEnumerable<PersonInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _personService.Add(data);
        }

        /// <summary>
        /// Updates persons through PersonService. The data is forwarded without any check here.
        /// </summary>
        public void Update(IEnumerable<PersonInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _personService.Update(data);
        }

        /// <summary>
        /// Removes persons. The overload is picked by the element type of the sequence, so a bare
        /// null literal would be ambiguous among the one-argument Remove overloads.
        /// </summary>
        public void Remove(IEnumerable<PersonInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _personService.Remove(data);
        }

        /// <summary>
        /// Looks up any person by id, not only the logged-in one, through PersonService.
        /// </summary>
        public PersonInfo getUserById(Guid id)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _personService.getUserById(id);
        }

        /// <summary>
        /// All persons, as the list that PersonService produces.
        /// </summary>
        public IList<PersonInfo> getAllUser()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _personService.getAllUser();
        }

        /// <summary>
        /// Posts of a given person. CurrentUserPosts answers the same question only for the
        /// logged-in user, from _system.
        /// </summary>
        public IList<PostInfo> getUserPosts(PersonInfo person)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _personService.getUserPosts(person);
        }

        /// <summary>
        /// Primary organization of a given person. CurrentUserPrimOrganization answers the same for
        /// the logged-in user directly from _system.
        /// </summary>
        public OrganizationInfo getUserPrimOrganization(PersonInfo person)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _personService.getUserPrimOrganization(person);
        }

        /// <summary>
        /// The PostOrganization list for any person, answered by PersonService rather than by
        /// _system.CurrentUser.
        /// </summary>
        public IList<OrganizationInfo> getUserPostOrganization(PersonInfo person)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _personService.getUserPostOrganization(person);
        }

        /// <summary>
        /// Groups of a given person, the per-person counterpart of CurrentUserBelongGroup.
        /// </summary>
        public IList<GroupInfo> getUserBelongGroup(PersonInfo person)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _personService.getUserBelongGroup(person);
        }

        /// <summary>
        /// Links posts to a person from the person side. AddPostPersons links persons to a post
        /// from the post side.
        /// </summary>
        public void AddUserPosts(PersonInfo person, IEnumerable<PostInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _personService.AddUserPosts(person, data);
        }

        /// <summary>
        /// Unlinks posts from a person. It is the person-side counterpart of RemovePostPersons.
        /// </summary>
        public void RemoveUserPosts(PersonInfo person, IEnumerable<PostInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _personService.RemoveUserPosts(person, data);
        }

        /// <summary>
        /// Asks PersonService whether loginId is already known. The caller must be logged in to
        /// ask.
        /// </summary>
        public bool hasLoginId(string loginId)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _personService.hasLoginId(loginId);
        }

        /// <summary>
        /// Organization writes go to the per-instance OrganizationServer behind the same guard as
        /// the person calls.
        /// </summary>
        public void Save(IEnumerable<OrganizationInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _orgService.Save(data);
        }

        /// <summary>
        /// Adds organizations through OrganizationServer. No ordering or parent check is done here.
        /// </summary>
        public void Add(IEnumerable<OrganizationInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _orgService.Add(data);
        }

        /// <summary>
        /// Updates organizations through OrganizationServer, data forwarded as given.
        /// </summary>
        public void Update(IEnumerable<OrganizationInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _orgService.Update(data);
        }

        /// <summary>
        /// Removes organizations through OrganizationServer. As with persons, the element type
        /// picks this overload.
        /// </summary>
        public void Remove(IEnumerable<OrganizationInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _orgService.Remove(data);
        }

        /// <summary>
        /// The only organization call here without a guard, so company information can be read
        /// before login.
        /// </summary>
        public CompanyInfo getCompanyInfo()
        {
            return _orgService.getCompanyInfo();
        }

        /// <summary>
        /// The lookup needs both the organization type and the id. The pair is forwarded unchanged.
        /// </summary>
        public OrganizationInfo getOrganizationById(OrganizationType type, Guid id)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _orgService.getOrganizationById(type, id);
        }

        /// <summary>
        /// Every organization of the given type, as OrganizationServer lists them.
        /// </summary>
        public IList<OrganizationInfo> getAllOrganization(OrganizationType type)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _orgService.getAllOrganization(type);
        }

        /// <summary>
        /// Posts of one organization. This and the Belong variant below are separate
        /// OrganizationServer calls, named in the same plain/Belong pairing as getPostChilds and
        /// getPostBelongChilds.
        /// </summary>
        public IList<PostInfo> getOrganizationPosts(OrganizationInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _orgService.getOrganizationPosts(info);
        }

        /// <summary>
        /// The Belong form of getOrganizationPosts: a separate call with the same argument.
        /// </summary>
        public IList<PostInfo> getBelongOrganizationPosts(OrganizationInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _orgService.getBelongOrganizationPosts(info);
        }

        /// <summary>
        /// Persons of one organization, from OrganizationServer.
        /// </summary>
        public IList<PersonInfo> getOrganizationPersons(OrganizationInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _orgService.getOrganizationPersons(info);
        }

        /// <summary>
        /// The Belong form of getOrganizationPersons.
        /// </summary>
        public IList<PersonInfo> getBelongOrganizationPersons(OrganizationInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _orgService.getBelongOrganizationPersons(info);
        }

        /// <summary>
        /// Child organizations of info, from OrganizationServer.
        /// </summary>
        public IList<OrganizationInfo> getOrgChilds(OrganizationInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _orgService.getOrgChilds(info);
        }

        /// <summary>
        /// The Belong form of getOrgChilds, a separate sub-service call.
        /// </summary>
        public IList<OrganizationInfo> getOrgBelongChilds(OrganizationInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _orgService.getOrgBelongChilds(info);
        }

        /// <summary>
        /// Returns whatever OrganizationServer gives as the root. For posts, the matching
        /// CreatePostRoot only reads the existing root, so the name alone does not mean a node is
        /// created.
        /// </summary>
        public OrganizationInfo CreateOrgRoot()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _orgService.CreateOrgRoot();
        }

        /// <summary>
        /// Root lookup that starts from a given organization rather than from the whole tree.
        /// </summary>
        public OrganizationInfo CreateOrgRoot(OrganizationInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _orgService.CreateOrgRoot(info);
        }

        /// <summary>
        /// Links persons to an organization. The organization-side counterpart of person-side
        /// linking.
        /// </summary>
        public void AddOrgPersons(OrganizationInfo info, IEnumerable<PersonInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _orgService.AddOrgPersons(info, data);
        }

        /// <summary>
        /// Unlinks persons from an organization.
        /// </summary>
        public void RemoveOrgPersons(OrganizationInfo info, IEnumerable<PersonInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _orgService.RemoveOrgPersons(info, data);
        }

        /// <summary>
        /// Forwards to PostService.Save. That method updates posts already in the shared tree,
        /// attaches new ones under their parent, and persists once through PostMap.Update.
        /// </summary>
        public void Save(IEnumerable<PostInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _postService.Save(data);
        }

        /// <summary>
        /// PostService.Add attaches every item as a new child of its Parentid node without looking
        /// it up first.
        /// </summary>
        public void Add(IEnumerable<PostInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _postService.Add(data);
        }

        /// <summary>
        /// Each post is updated or moved inside the shared tree, and the tree is then persisted in
        /// one Update.
        /// </summary>
        public void Update(IEnumerable<PostInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _postService.Update(data);
        }

        /// <summary>
        /// Each post is removed from the shared tree, and one Update then persists the removals.
        /// </summary>
        public void Remove(IEnumerable<PostInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _postService.Remove(data);
        }

        /// <summary>
        /// Answered by the IPost object through getInstance(id), not by the shared tree.
        /// </summary>
        public PostInfo getPostById(Guid id)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _postService.getPostById(id);
        }

        /// <summary>
        /// All posts from IPost.GetAll, not from a walk of the tree.
        /// </summary>
        public IList<PostInfo> getAllPost()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _postService.getAllPost();
        }

        /// <summary>
        /// Returns an empty list, never null, when the post is not in the tree. Otherwise the list
        /// is built from the node's ChildToList.
        /// </summary>
        public IList<PostInfo> getPostChilds(PostInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _postService.getPostChilds(info);
        }

        /// <summary>
        /// Like getPostChilds, but filled from the node's ToList instead of ChildToList.
        /// </summary>
        public IList<PostInfo> getPostBelongChilds(PostInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _postService.getPostBelongChilds(info);
        }

        /// <summary>
        /// Returns the data item of the tree's existing root. The shown PostService code creates no
        /// node.
        /// </summary>
        public PostInfo CreatePostRoot()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _postService.CreatePostRoot();
        }

        /// <summary>
        /// Returns the PostInfo stored in the tree that matches info, or null when the tree does
        /// not hold it.
        /// </summary>
        public PostInfo CreatePostRoot(PostInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _postService.CreatePostRoot(info);
        }

        /// <summary>
        /// Posts that share a level id, answered by IPost.GetSameLevelPost.
        /// </summary>
        public IList<PostInfo> GetSameLevelPost(Guid levelId)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _postService.GetSameLevelPost(levelId);
        }

        /// <summary>
        /// The candidate posts come from the caller, and IPost.GetTopLevelPost chooses the result
        /// from them.
        /// </summary>
        public IList<PostInfo> GetTopLevelPost(IList<PostInfo> posts)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _postService.GetTopLevelPost(posts);
        }

        /// <summary>
        /// PostService first points its _post at info and then reads PersonCollection. That pointer
        /// stays on the sub-service until another post call changes it or Refresh replaces the
        /// service.
        /// </summary>
        public IList<PersonInfo> getPostPersons(PostInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _postService.getPostPersons(info);
        }

        /// <summary>
        /// Persons already linked are skipped, so a repeated call adds no duplicates. The
        /// collection is saved once after the loop, and a null data throws inside PostService.
        /// </summary>
        public void AddPostPersons(PostInfo post, IEnumerable<PersonInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _postService.AddPostPersons(post, data);
        }

        /// <summary>
        /// Only persons currently linked are removed and the rest of data is ignored. A single
        /// Update then persists the change.
        /// </summary>
        public void RemovePostPersons(PostInfo post, IEnumerable<PersonInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _postService.RemovePostPersons(post, data);
        }

        /// <summary>
        /// Level writes go to LevelService, with the same guard-then-delegate shape as persons and
        /// posts.
        /// </summary>
        public void Save(IEnumerable<LevelInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _levelService.Save(data);
        }

        /// <summary>
        /// Adds levels through LevelService, data forwarded unchanged.
        /// </summary>
        public void Add(IEnumerable<LevelInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _levelService.Add(data);
        }

        /// <summary>
        /// Updates levels through LevelService.
        /// </summary>
        public void Update(IEnumerable<LevelInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _levelService.Update(data);
        }

        /// <summary>
        /// Removes levels. The LevelInfo element type selects this Remove overload.
        /// </summary>
        public void Remove(IEnumerable<LevelInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _levelService.Remove(data);
        }

        /// <summary>
        /// One level by id, from LevelService.
        /// </summary>
        public LevelInfo getLevelById(Guid id)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _levelService.getLevelById(id);
        }

        /// <summary>
        /// All levels, as LevelService lists them.
        /// </summary>
        public IList<LevelInfo> getAllLevel()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _levelService.getAllLevel();
        }

        /// <summary>
        /// Looks up a menu by menu type and id. The getMenuById further down takes only the Guid,
        /// with no type.
        /// </summary>
        public MenuInfo getMenuById(MenuType type, Guid id)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.getMenuById(type, id);
        }

        /// <summary>
        /// All menus of one MenuType.
        /// </summary>
        public IList<MenuInfo> getAllMenu(MenuType type)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.getAllMenu(type);
        }

        /// <summary>
        /// The root of the menu tree of one MenuType, as MenuService supplies it.
        /// </summary>
        public MenuInfo CreateMenuRoot(MenuType type)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.CreateMenuRoot(type);
        }

        /// <summary>
        /// Children of a menu within one MenuType.
        /// </summary>
        public IList<MenuInfo> getMenuChilds(MenuType type, MenuInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.getMenuChilds(type, info);
        }

        /// <summary>
        /// The Belong form of getMenuChilds, for one type.
        /// </summary>
        public IList<MenuInfo> getMenuBelongChilds(MenuType type, MenuInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.getMenuBelongChilds(type, info);
        }

        /// <summary>
        /// Owner-scoped menu save. ownerType and ownerId select whose menu set changes, and type
        /// selects the UserDefineType. Further down, overloads add a root MenuInfo argument before
        /// data.
        /// </summary>
        public void Save(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IEnumerable<MenuInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _menuService.Save(ownerType, ownerId, type, data);
        }

        /// <summary>
        /// Owner-scoped add, using the same selector triple as Save.
        /// </summary>
        public void Add(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IEnumerable<MenuInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _menuService.Add(ownerType, ownerId, type, data);
        }

        /// <summary>
        /// Owner-scoped update, with the selector triple placed before the data.
        /// </summary>
        public void Update(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IEnumerable<MenuInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _menuService.Update(ownerType, ownerId, type, data);
        }

        /// <summary>
        /// Owner-scoped remove. The leading selector triple keeps it apart from the one-argument
        /// Remove overloads.
        /// </summary>
        public void Remove(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IEnumerable<MenuInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _menuService.Remove(ownerType, ownerId, type, data);
        }

        /// <summary>
        /// Root lookup for a type that starts from a given root menu.
        /// </summary>
        public MenuInfo CreateMenuRoot(MenuInfo root, MenuType type)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.CreateMenuRoot(root, type);
        }

        /// <summary>
        /// Menu by id alone, without a MenuType.
        /// </summary>
        public MenuInfo getMenuById(Guid menuId)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.getMenuById(menuId);
        }

        /// <summary>
        /// All menus of one owner and UserDefineType.
        /// </summary>
        public IList<MenuInfo> getAllMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.getAllMenu(ownerType, ownerId, type);
        }

        /// <summary>
        /// Root of one owner's menu set for one UserDefineType.
        /// </summary>
        public MenuInfo CreateMenuRoot(DataRestrictType ownerType, Guid ownerId, UserDefineType type)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.CreateMenuRoot(ownerType, ownerId, type);
        }

        /// <summary>
        /// Root of one owner's menu set, starting from a given menu.
        /// </summary>
        public MenuInfo CreateMenuRoot(MenuInfo root, DataRestrictType ownerType, Guid ownerId, UserDefineType type)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.CreateMenuRoot(root, ownerType, ownerId, type);
        }

        /// <summary>
        /// Children of info within one owner's menu set.
        /// </summary>
        public IList<MenuInfo> getMenuChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.getMenuChilds(ownerType, ownerId, type, info);
        }

        /// <summary>
        /// The Belong form of the owner-scoped child lookup.
        /// </summary>
        public IList<MenuInfo> getMenuBelongChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.getMenuBelongChilds(ownerType, ownerId, type, info);
        }

        /// <summary>
        /// Right definitions are written through the per-instance RightService.
        /// </summary>
        public void Save(IEnumerable<RightInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.Save(data);
        }

        /// <summary>
        /// Adds right definitions through RightService.
        /// </summary>
        public void Add(IEnumerable<RightInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.Add(data);
        }

        /// <summary>
        /// Updates right definitions.
        /// </summary>
        public void Update(IEnumerable<RightInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.Update(data);
        }

        /// <summary>
        /// Removes right definitions, selected by the RightInfo element type.
        /// </summary>
        public void Remove(IEnumerable<RightInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.Remove(data);
        }

        /// <summary>
        /// Child rights of info.
        /// </summary>
        public IList<RightInfo> getRightChilds(RightInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.getRightChilds(info);
        }

        /// <summary>
        /// The Belong form of getRightChilds.
        /// </summary>
        public IList<RightInfo> getRightBelongChilds(RightInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.getRightBelongChilds(info);
        }

        /// <summary>
        /// Root of the right tree, as RightService supplies it.
        /// </summary>
        public RightInfo CreateRightRoot()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.CreateRightRoot();
        }

        /// <summary>
        /// Root lookup starting from a given right.
        /// </summary>
        public RightInfo CreateRightRoot(RightInfo info)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.CreateRightRoot(info);
        }

        /// <summary>
        /// Looks a right up by its code string, the same kind of string that hasRights(params
        /// string[]) checks.
        /// </summary>
        public RightInfo getRightByCode(string code)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.getRightByCode(code);
        }

        /// <summary>
        /// All right definitions.
        /// </summary>
        public IList<RightInfo> getAllRight()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.getAllRight();
        }

        /// <summary>
        /// Rights of one person. The bool flag is passed through as it is and interpreted by
        /// RightService.
        /// </summary>
        public IList<RightInfo> GetPersonRights(PersonInfo person, bool flag)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.GetPersonRights(person, flag);
        }

        /// <summary>
        /// Rights of one organization, with the flag passed through.
        /// </summary>
        public IList<RightInfo> GetOrganizationRights(OrganizationInfo organization, bool flag)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.GetOrganizationRights(organization, flag);
        }

        /// <summary>
        /// Rights of one level, with the flag passed through.
        /// </summary>
        public IList<RightInfo> GetLevelRights(LevelInfo Level, bool flag)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.GetLevelRights(Level, flag);
        }

        /// <summary>
        /// Rights of one post, with the flag passed through.
        /// </summary>
        public IList<RightInfo> GetPostRights(PostInfo post, bool flag)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.GetPostRights(post, flag);
        }

        /// <summary>
        /// Design view of a form whose id is given as a Guid.
        /// </summary>
        public RightDesignViewInfo getRightDesignView(Guid formId)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.getRightDesignView(formId);
        }

        /// <summary>
        /// Saves a design view through RightService.
        /// </summary>
        public void SaveRightDesignView(RightDesignViewInfo view)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.SaveRightDesignView(view);
        }

        /// <summary>
        /// Deletes the design view of one form id.
        /// </summary>
        public void DeleteRightDesignView(Guid formId)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.DeleteRightDesignView(formId);
        }

        /// <summary>
        /// isAnd and the code array go to RightService unchanged. params lets a caller list the
        /// codes inline.
        /// </summary>
        public IList<PersonInfo> PersonHasRights(bool isAnd, params string[] rights)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.PersonHasRights(isAnd, rights);
        }

        /// <summary>
        /// Assigns rights on one form from a list of AsssignRightInfo entries.
        /// </summary>
        public void AssignRight(Guid formid, IEnumerable<AsssignRightInfo> assigne)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.AssignRight(formid, assigne);
        }

        /// <summary>
        /// Assigns one right on the person side, with the flag forwarded. The same four calls
        /// (assign one, assign many, remove one, remove many) follow for organizations, posts and
        /// levels. They differ only in the type of the first argument.
        /// </summary>
        public void AssignRight(PersonInfo person, RightInfo right, bool flag)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.AssignRight(person, right, flag);
        }

        /// <summary>
        /// Assigns many rights to a person in one call, with the flag forwarded.
        /// </summary>
        public void AssignRights(PersonInfo person, IEnumerable<RightInfo> data, bool flag)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.AssignRights(person, data, flag);
        }

        /// <summary>
        /// Removes one right from a person.
        /// </summary>
        public void RemoveRight(PersonInfo person, RightInfo right)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.RemoveRight(person, right);
        }

        /// <summary>
        /// Removes many rights from a person.
        /// </summary>
        public void RemoveRights(PersonInfo person, IEnumerable<RightInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.RemoveRights(person, data);
        }

        /// <summary>
        /// Assigns one right to an organization.
        /// </summary>
        public void AssignRight(OrganizationInfo org, RightInfo right, bool flag)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.AssignRight(org, right, flag);
        }

        /// <summary>
        /// Assigns many rights to an organization.
        /// </summary>
        public void AssignRights(OrganizationInfo org, IEnumerable<RightInfo> data, bool flag)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.AssignRights(org, data, flag);
        }

        /// <summary>
        /// Removes one right from an organization.
        /// </summary>
        public void RemoveRight(OrganizationInfo org, RightInfo right)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.RemoveRight(org, right);
        }

        /// <summary>
        /// Removes many rights from an organization.
        /// </summary>
        public void RemoveRights(OrganizationInfo org, IEnumerable<RightInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.RemoveRights(org, data);
        }

        /// <summary>
        /// Assigns one right to a post.
        /// </summary>
        public void AssignRight(PostInfo post, RightInfo right, bool flag)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.AssignRight(post, right, flag);
        }

        /// <summary>
        /// Assigns many rights to a post.
        /// </summary>
        public void AssignRights(PostInfo post, IEnumerable<RightInfo> data, bool flag)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.AssignRights(post, data, flag);
        }

        /// <summary>
        /// Removes one right from a post.
        /// </summary>
        public void RemoveRight(PostInfo post, RightInfo right)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.RemoveRight(post, right);
        }

        /// <summary>
        /// Removes many rights from a post.
        /// </summary>
        public void RemoveRights(PostInfo post, IEnumerable<RightInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.RemoveRights(post, data);
        }

        /// <summary>
        /// Assigns one right to a level.
        /// </summary>
        public void AssignRight(LevelInfo level, RightInfo right, bool flag)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.AssignRight(level, right, flag);
        }

        /// <summary>
        /// Assigns many rights to a level.
        /// </summary>
        public void AssignRights(LevelInfo level, IEnumerable<RightInfo> data, bool flag)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.AssignRights(level, data, flag);
        }

        /// <summary>
        /// Removes one right from a level.
        /// </summary>
        public void RemoveRight(LevelInfo level, RightInfo right)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.RemoveRight(level, right);
        }

        /// <summary>
        /// Removes many rights from a level.
        /// </summary>
        public void RemoveRights(LevelInfo level, IEnumerable<RightInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.RemoveRights(level, data);
        }

        /// <summary>
        /// Persons listed as managers for one RightCategory.
        /// </summary>
        public IList<PersonInfo> getRightManagers(RightCategory category)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.getRightManagers(category);
        }

        /// <summary>
        /// Rights that one manager holds within one category.
        /// </summary>
        public IList<RightInfo> getManagerRights(PersonInfo person, RightCategory category)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _rightService.getManagerRights(person, category);
        }

        /// <summary>
        /// Saves a manager's rights for one category, with the flag forwarded.
        /// </summary>
        public void SaveManagerRights(PersonInfo person, IEnumerable<RightInfo> data, RightCategory category, bool flag)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.SaveManagerRights(person, data, category, flag);
        }

        /// <summary>
        /// The settings map, from right code string to RightState, is handed to RightService whole.
        /// </summary>
        public void RightSwitch(Dictionary<string, RightState> settings)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _rightService.RightSwitch(settings);
        }

        /// <summary>
        /// The data-restriction calls reuse _rightService through a cast to IDataRestrictService. A
        /// sub-service that lacked that interface would make each of them throw
        /// InvalidCastException.
        /// </summary>
        public void Save(Guid formId, IEnumerable<DataRestrictInfo> restrict)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            ((IDataRestrictService)_rightService).Save(formId, restrict);
        }

        /// <summary>
        /// Removes restriction entries. The element type chooses this over the other one-argument
        /// Remove overloads.
        /// </summary>
        public void Remove(IEnumerable<DataRestrictInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            ((IDataRestrictService)_rightService).Remove(data);
        }

        /// <summary>
        /// One restriction by id, through the same cast.
        /// </summary>
        public DataRestrictInfo getDataRestrictById(Guid Id)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return ((IDataRestrictService)_rightService).getDataRestrictById(Id);
        }

        /// <summary>
        /// All restrictions, through the same cast.
        /// </summary>
        public IList<DataRestrictInfo> getAllDataRestrict()
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return ((IDataRestrictService)_rightService).getAllDataRestrict();
        }

        /// <summary>
        /// Restrictions of one form. The restriction lookups return List&lt;T&gt; rather than
        /// IList&lt;T&gt;.
        /// </summary>
        public List<DataRestrictInfo> getDataRestricts(Guid FormId)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return ((IDataRestrictService)_rightService).getDataRestricts(FormId);
        }

        /// <summary>
        /// Restrictions for organizations. A call with no arguments is ambiguous among the four
        /// params overloads and does not compile. The Guid overload always needs its argument.
        /// </summary>
        public List<DataRestrictInfo> getDataRestricts(params OrganizationInfo[] orgs)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return ((IDataRestrictService)_rightService).getDataRestricts(orgs);
        }

        /// <summary>
        /// Restrictions for the given posts.
        /// </summary>
        public List<DataRestrictInfo> getDataRestricts(params PostInfo[] posts)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return ((IDataRestrictService)_rightService).getDataRestricts(posts);
        }

        /// <summary>
        /// Restrictions for the given levels.
        /// </summary>
        public List<DataRestrictInfo> getDataRestricts(params LevelInfo[] levels)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return ((IDataRestrictService)_rightService).getDataRestricts(levels);
        }

        /// <summary>
        /// Restrictions for the given persons.
        /// </summary>
        public List<DataRestrictInfo> getDataRestricts(params PersonInfo[] persons)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return ((IDataRestrictService)_rightService).getDataRestricts(persons);
        }

        /// <summary>
        /// The form id, the right codes and one RightState travel together, so one call carries a
        /// single state for every listed code.
        /// </summary>
        public void switchDataRight(Guid formId, IEnumerable<string> rights, RightState state)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            ((IDataRestrictService)_rightService).switchDataRight(formId, rights, state);
        }

        /// <summary>
        /// Clears the switches recorded for one form.
        /// </summary>
        public void clearDataRightSwitch(Guid formId)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            ((IDataRestrictService)_rightService).clearDataRightSwitch(formId);
        }

        /// <summary>
        /// Id-to-name conversions call the static SystemIdConverts helper, not a per-instance
        /// service, so Refresh has no effect on them. Only the guard ties them to this instance.
        /// </summary>
        public string ToDeptementName(Guid deptId)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return SystemIdConverts.ToDeptementName(deptId);
        }

        /// <summary>
        /// Group name for an id, from the static helper.
        /// </summary>
        public string ToGroupName(Guid groupId)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return SystemIdConverts.ToGroupName(groupId);
        }

        /// <summary>
        /// Person name for an id, from the static helper.
        /// </summary>
        public string ToPersonName(Guid personId)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return SystemIdConverts.ToPersonName(personId);
        }

        /// <summary>
        /// Post name for an id, from the static helper.
        /// </summary>
        public string ToPostName(Guid postId)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return SystemIdConverts.ToPostName(postId);
        }

        /// <summary>
        /// Level name for an id, from the static helper.
        /// </summary>
        public string ToLevelName(Guid levelId)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return SystemIdConverts.ToLevelName(levelId);
        }

        public void testwhy(RestrictType type)
        {
        }

        /// <summary>
        /// From here on, the business-package calls have no login guard and use the static
        /// implementations. Each one turns a WarningException, or any other exception, into a
        /// FaultException&lt;WarningException&gt;. The original message goes into both the detail
        /// and the FaultReason.
        /// </summary>
        public IList<BusinessArgInfo> GetListBPArgByBpId(Guid bpid)
        {
            try
            {
                return _baseBusinessPackage.GetListBPArgByBpId(bpid);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                // Only the message survives into the new WarningException. The stack trace, inner
                // exception and original type stay on the server.
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                // Catching every other exception means clients see every failure as the one
                // declared fault type.
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// A name check that also takes the package id. The other Exist…Name calls below share this
        /// name-plus-id shape, though their argument order varies.
        /// </summary>
        public bool ExistBPName(string bpName, Guid bpId)
        {
            try
            {
                return _baseBusinessPackage.ExistBPName(bpName, bpId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Saves a package together with its argument list in a single call to the static object.
        /// </summary>
        public void Save(BusinessPackageInfo businessPackage, IList<BusinessArgInfo> businessArgList)
        {
            try
            {
                _baseBusinessPackage.Save(businessPackage, businessArgList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Explicit because IBaseDataSource and IBaseCellFunction also declare GetAll with other
        /// return types. A direct call on this class reaches the data-source GetAll, and this one
        /// needs an IBaseBusinessPackage reference.
        /// </summary>
        IList<BusinessPackageInfo> IBaseBusinessPackage.GetAll()
        {
            try
            {
                return _baseBusinessPackage.GetAll();
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Explicit for the same reason. getInstance(object) is also declared by IBaseCodeRule,
        /// IBaseFieldMap and IBaseTableMap, and the public one serves code rules.
        /// </summary>
        BusinessPackageInfo IBaseBusinessPackage.getInstance(object Id)
        {
            try
            {
                return _baseBusinessPackage.getInstance(Id);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Cascade delete of a package. It removes each form's workflow designer, clears rights on
        /// the package id and then on every form id, and deletes the package last. The form list is
        /// read while the package still exists, and every failure is logged before being converted.
        /// </summary>
        void IBaseBusinessPackage.Delete(Guid bpid)
        {
            try
            {
                // A fresh designer object for each call, separate from the one DeleteBill creates.
                PELRILOR.Workflows.IWorkflowDesigner designer = new PELRILOR.Workflows.UserActivity.UserWorkflowDesigner();
                // Read once and reused by both loops below, so both see the same set of forms.
                IList<FormListInfo> list = _formList.GetListByBpid(bpid);
                foreach (FormListInfo info in list)
                {
                    designer.DeleteDesigner(info.Id);
                }
                // The rights object is built directly rather than taken from _rightService, so
                // this path needs neither a login nor the sub-services.
                IRight right = new PELRILOR.SysManager.Imp.Right();
                log.Info("开始删除业务包权限");
                // Rights on the package id itself are cleared first, before the per-form ones.
                right.ClearRight(bpid);
                log.Info("结束删除业务包权限");
                foreach (FormListInfo info in list)
                {
                    // Each form gets a start and an end Info line, so the log shows which form a
                    // failure interrupted.
                    log.Info("开始删除表单[" + info.FormName + "]权限！");
                    right.ClearRight(info.Id);
                    log.Info("结束删除表单[" + info.FormName + "]权限！");
                }
                // The package row goes last. If an earlier step throws, this line is not reached,
                // and the steps already done stay done.
                _baseBusinessPackage.Delete(bpid);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                // Unlike most wrappers, failures here are logged at Warn with the exception before
                // being converted.
                log.Warn("删除业务包出错！", exception);
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                log.Warn("删除业务包出错！", exception2);
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Resets one code rule by id.
        /// </summary>
        public void ResetCodeRule(Guid ruleId)
        {
            try
            {
                _baseCodeRule.ResetCodeRule(ruleId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The public getInstance(object) serves IBaseCodeRule and returns a CodeRuleInfo.
        /// </summary>
        public CodeRuleInfo getInstance(object id)
        {
            try
            {
                return _baseCodeRule.getInstance(id);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Rule name check, with the rule id passed alongside.
        /// </summary>
        public bool ExistRuleName(string ruleName, Guid ruleId)
        {
            try
            {
                return _baseCodeRule.ExistRuleName(ruleName, ruleId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The code rules of one package, returned as a DataTable.
        /// </summary>
        public DataTable GetByBusinessPackage(Guid bpid)
        {
            try
            {
                DataTable byBusinessPackage = _baseCodeRule.GetByBusinessPackage(bpid);
                // The DataContractSerializer refuses a DataTable whose TableName is empty, so a
                // placeholder name is set before the table goes back over WCF. A name that is
                // already set is kept.
                if (string.IsNullOrEmpty(byBusinessPackage.TableName))
                {
                    byBusinessPackage.TableName = "WCF";
                }
                return byBusinessPackage;
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// All code rules as a DataTable, with the same placeholder rule. A null table would throw
        /// at TableName and come back as a fault.
        /// </summary>
        public DataTable GetAllList()
        {
            try
            {
                DataTable allList = _baseCodeRule.GetAllList();
                if (string.IsNullOrEmpty(allList.TableName))
                {
                    allList.TableName = "WCF";
                }
                return allList;
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Delete(Guid) is declared by several contracts, so each gets an explicit implementation
        /// routed to its own static object. This one deletes a code rule.
        /// </summary>
        void IBaseCodeRule.Delete(Guid ruleId)
        {
            try
            {
                _baseCodeRule.Delete(ruleId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Passes the rule straight to the static code-rule object.
        /// </summary>
        public void SaveCodeRule(CodeRuleInfo item)
        {
            _baseCodeRule.SaveCodeRule(item);
        }

        /// <summary>
        /// Data-source name check, with the id passed alongside.
        /// </summary>
        public bool ExistDSName(string dsName, Guid dsId)
        {
            try
            {
                return _baseDataSource.ExistDSName(dsName, dsId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The views of one data source.
        /// </summary>
        public IList<TableMapInfo> GetListViewByDs(Guid dsId)
        {
            try
            {
                return _baseDataSource.GetListViewByDs(dsId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The tables of one data source. Views and tables come from two separate calls but share
        /// the TableMapInfo type.
        /// </summary>
        public IList<TableMapInfo> GetListTableByDs(Guid dsId)
        {
            try
            {
                return _baseDataSource.GetListTableByDs(dsId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The public GetAll matches IBaseDataSource, so a direct call on this class lists data
        /// sources. Packages and cell functions need a cast to their own contracts.
        /// </summary>
        public IList<DataSourceInfo> GetAll()
        {
            try
            {
                return _baseDataSource.GetAll();
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Explicit Delete that removes one data source.
        /// </summary>
        void IBaseDataSource.Delete(Guid dsid)
        {
            try
            {
                _baseDataSource.Delete(dsid);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Saves one data source definition.
        /// </summary>
        public void SaveDataSource(DataSourceInfo item)
        {
            try
            {
                _baseDataSource.SaveDataSource(item);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Tests a connection with the settings in ds. A failure can come back either as false or
        /// as a fault, depending on whether the implementation throws.
        /// </summary>
        public bool TestDBConnect(DataSourceInfo ds)
        {
            try
            {
                return _baseDataSource.TestDBConnect(ds);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Returns plain objects, so their runtime types must be ones the WCF serializer knows, or
        /// the reply cannot be sent.
        /// </summary>
        public IList<object> GetServerComputer()
        {
            try
            {
                return _baseDataSource.GetServerComputer();
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The databases on the server described by ds.
        /// </summary>
        public IList<object> GetServerDataBase(DataSourceInfo ds)
        {
            try
            {
                return _baseDataSource.GetServerDataBase(ds);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The tables of the database described by ds.
        /// </summary>
        public IList<ExternalTableInfo> GetDataBaseTable(DataSourceInfo ds)
        {
            try
            {
                return _baseDataSource.GetDataBaseTable(ds);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The fields of one external table.
        /// </summary>
        public IList<ExternalFieldInfo> GetTableField(ExternalTableInfo et)
        {
            try
            {
                return _baseDataSource.GetTableField(et);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Saves one external field.
        /// </summary>
        public void SaveExternalField(ExternalFieldInfo ef)
        {
            try
            {
                _baseDataSource.SaveExternalField(ef);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Saves one external table.
        /// </summary>
        public void SaveExternalTable(ExternalTableInfo et)
        {
            try
            {
                _baseDataSource.SaveExternalTable(et);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The explicit field-map getInstance(object), reachable only through an IBaseFieldMap
        /// reference.
        /// </summary>
        FieldMapInfo IBaseFieldMap.getInstance(object id)
        {
            try
            {
                return _baseFieldMap.getInstance(id);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The argument order here is field then table, but ExistFieldName takes table then field.
        /// Both are Guid, so a swapped call still compiles.
        /// </summary>
        public bool DelFieldCheck(Guid fieldId, Guid tableId)
        {
            try
            {
                return _baseFieldMap.DelFieldCheck(fieldId, tableId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Takes the table, then the field, then the name to check.
        /// </summary>
        public bool ExistFieldName(Guid tableId, Guid fieldId, string name)
        {
            try
            {
                return _baseFieldMap.ExistFieldName(tableId, fieldId, name);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Field maps of one table, via GetListWithCalculate.
        /// </summary>
        public IList<FieldMapInfo> GetListWithCalculate(Guid tableId)
        {
            try
            {
                return _baseFieldMap.GetListWithCalculate(tableId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Field maps of one table, via GetListByTableId.
        /// </summary>
        public IList<FieldMapInfo> GetListByTableId(Guid tableId)
        {
            try
            {
                return _baseFieldMap.GetListByTableId(tableId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Field maps of one table, via GetCalculateListByTableId.
        /// </summary>
        public IList<FieldMapInfo> GetCalculateListByTableId(Guid tableId)
        {
            try
            {
                return _baseFieldMap.GetCalculateListByTableId(tableId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The numbered variants 2, 3 and 23 each go to the implementation method of the same name,
        /// with only the table id.
        /// </summary>
        public IList<FieldMapInfo> GetListByTableId2(Guid tableId)
        {
            try
            {
                return _baseFieldMap.GetListByTableId2(tableId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The variant numbered 3.
        /// </summary>
        public IList<FieldMapInfo> GetListByTableId3(Guid tableId)
        {
            try
            {
                return _baseFieldMap.GetListByTableId3(tableId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The variant numbered 23.
        /// </summary>
        public IList<FieldMapInfo> GetListByTableId23(Guid tableId)
        {
            try
            {
                return _baseFieldMap.GetListByTableId23(tableId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Maps a cell type string to a data type string.
        /// </summary>
        public string GetCellDataType(string cellType)
        {
            try
            {
                return _baseFieldMap.GetCellDataType(cellType);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Field length, returned as a string and taking no input.
        /// </summary>
        public string GetFieldLength()
        {
            try
            {
                return _baseFieldMap.GetFieldLength();
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Explicit field-map Delete by field id.
        /// </summary>
        void IBaseFieldMap.Delete(Guid fieldId)
        {
            try
            {
                _baseFieldMap.Delete(fieldId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The form cell data of one form.
        /// </summary>
        public FormCellInfo GetByFormId(Guid formId)
        {
            try
            {
                return _baseFormCell.GetByFormId(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Forwards to the static form-list object.
        /// </summary>
        public IList<FormListInfo> GetUsingFormlsit()
        {
            return _formList.GetUsingFormlsit();
        }

        /// <summary>
        /// OpenForm, GetFormIsOpen and DeleteFormCheck share the triple of form id, client IP
        /// string and person id, which is passed through untouched.
        /// </summary>
        public bool GetFormIsOpen(Guid formId, string strIP, Guid personId)
        {
            try
            {
                return _formList.GetFormIsOpen(formId, strIP, personId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Opens a form for the given IP and person and returns its FormListInfo.
        /// </summary>
        public FormListInfo OpenForm(Guid formId, string strIP, Guid personId)
        {
            try
            {
                return _formList.OpenForm(formId, strIP, personId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Closes a form by its id alone, without the IP or the person.
        /// </summary>
        public void CloseForm(Guid formId)
        {
            try
            {
                _formList.CloseForm(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Sets the web-use flag of a form. GetFormIsUse reads it back.
        /// </summary>
        public void FormWebUse(Guid formId, bool bUse)
        {
            try
            {
                _formList.FormWebUse(formId, bUse);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Reads the flag that FormWebUse sets.
        /// </summary>
        public bool GetFormIsUse(Guid formId)
        {
            try
            {
                return _formList.GetFormIsUse(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The form items of one form and table.
        /// </summary>
        public IList<FormItemInfo> GetListFormItem(Guid formId, Guid tableId)
        {
            try
            {
                return _formList.GetListFormItem(formId, tableId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The time is produced on the server by the form-list object, not on the client.
        /// </summary>
        public DateTime GetAplicationDateTime()
        {
            try
            {
                return _formList.GetAplicationDateTime();
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// getInstance(Guid) has a different parameter type from getInstance(object), so it can be
        /// public next to the code-rule one. It returns a FormListInfo.
        /// </summary>
        public FormListInfo getInstance(Guid Id)
        {
            try
            {
                return _formList.getInstance(Id);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The explicit table-map getInstance(object).
        /// </summary>
        TableMapInfo IBaseTableMap.getInstance(object id)
        {
            try
            {
                return _baseTableMap.getInstance(id);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Saves a table map together with its fields, joins, join conditions and columns in one
        /// call, and returns the implementation's bool.
        /// </summary>
        public bool Save(TableMapInfo tableMap, IList<FieldMapInfo> fieldMapList, IList<ViewJoinInfo> viewJoinList, IList<ViewOnInfo> viewOnList, IList<ViewColInfo> viewColList)
        {
            try
            {
                return _baseTableMap.Save(tableMap, fieldMapList, viewJoinList, viewOnList, viewColList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Explicit and bool-returning. A public Delete(Guid) that differs from the void ones only
        /// in return type could not coexist with them.
        /// </summary>
        bool IBaseTableMap.Delete(Guid viewId)
        {
            try
            {
                return _baseTableMap.Delete(viewId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The tables of one form.
        /// </summary>
        public IList<TableMapInfo> GetFormTable(Guid formId)
        {
            try
            {
                return _baseTableMap.GetFormTable(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The views of one form.
        /// </summary>
        public IList<TableMapInfo> GetFormView(Guid formId)
        {
            try
            {
                return _baseTableMap.GetFormView(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The views of one package.
        /// </summary>
        public IList<TableMapInfo> GetBusinessPackageView(Guid bpid)
        {
            try
            {
                return _baseTableMap.GetBusinessPackageView(bpid);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The joins of one view.
        /// </summary>
        public IList<ViewJoinInfo> GetViewJoinList(Guid viewId)
        {
            try
            {
                return _baseTableMap.GetViewJoinList(viewId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The columns of one view.
        /// </summary>
        public IList<ViewColInfo> GetViewColList(Guid viewId)
        {
            try
            {
                return _baseTableMap.GetViewColList(viewId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Join conditions are fetched per join (vjId), not per view.
        /// </summary>
        public IList<ViewOnInfo> GetViewOnList(Guid vjId)
        {
            try
            {
                return _baseTableMap.GetViewOnList(vjId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The single main table of a form's bill.
        /// </summary>
        public TableMapInfo GetBillMain(Guid formId)
        {
            try
            {
                return _baseTableMap.GetBillMain(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The detail tables of a form's bill, as a list.
        /// </summary>
        public IList<TableMapInfo> GetBillDetail(Guid formId)
        {
            try
            {
                return _baseTableMap.GetBillDetail(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// A table name check by name alone, with no id.
        /// </summary>
        public bool ExistTableName(string trueName)
        {
            try
            {
                return _baseTableMap.ExistTableName(trueName);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The outcome of the check comes back as a MessageInfo value.
        /// </summary>
        public PELRILOR.Model.MessageInfo CheckOnlyOrMust(IList<FieldMapInfo> fieldMapList, TableMapInfo tableMap)
        {
            try
            {
                return _bill.CheckOnlyOrMust(fieldMapList, tableMap);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// A table delete check whose outcome is a MessageInfo.
        /// </summary>
        public PELRILOR.Model.MessageInfo DeleteTableCheck(TableMapInfo tableMap)
        {
            try
            {
                return _bill.DeleteTableCheck(tableMap);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Converts the drop-down type of a user function. The result is a MessageInfo.
        /// </summary>
        public PELRILOR.Model.MessageInfo ConvertDropDownListType(UserFunctionsInfo userFun, DropDownListType ddlType)
        {
            try
            {
                return _bill.ConvertDropDownListType(userFun, ddlType);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The file name string is handed to the bill object unchanged, so it is resolved by the
        /// server process.
        /// </summary>
        public void ExpBusinessPackage(Guid bpId, string expFile)
        {
            try
            {
                _bill.ExpBusinessPackage(bpId, expFile);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Imports a package from a file name that the server resolves.
        /// </summary>
        public void ImpBusinessPackage(string impFile)
        {
            try
            {
                _bill.ImpBusinessPackage(impFile);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The list views of a package.
        /// </summary>
        public IList<TableMapInfo> GetListView(Guid bpId)
        {
            try
            {
                return _bill.GetListView(bpId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// This public form supplies this instance's _system as the ISystem argument, so the client
        /// sends only personId.
        /// </summary>
        public IList<BusinessPackageInfo> GetListBP(Guid personId)
        {
            try
            {
                return _bill.GetListBP(_system, personId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The explicit contract form, taking any ISystem. It is reachable only through an
        /// IBaseBill reference.
        /// </summary>
        IList<BusinessPackageInfo> IBaseBill.GetListBP(ISystem sys, Guid personId) { return _bill.GetListBP(sys, personId); }

        /// <summary>
        /// The bill forms of one package.
        /// </summary>
        public IList<FormListInfo> GetListBill(Guid bpId)
        {
            try
            {
                return _bill.GetListBill(bpId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The report forms of one package.
        /// </summary>
        public IList<FormListInfo> GetListReport(Guid bpId)
        {
            try
            {
                return _bill.GetListReport(bpId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The base-data forms of one package.
        /// </summary>
        public IList<FormListInfo> GetListBaseData(Guid bpId)
        {
            try
            {
                return _bill.GetListBaseData(bpId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Form name check, with the form id passed alongside.
        /// </summary>
        public bool ExistFormName(string formName, Guid formId)
        {
            try
            {
                return _bill.ExistFormName(formName, formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// A type-conversion check that returns an int. This overload also takes the table id.
        /// </summary>
        public int ConvertTypeCheck(Guid tableId, Guid fieldId, string cellType)
        {
            try
            {
                return _bill.ConvertTypeCheck(tableId, fieldId, cellType);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The same check without a table id.
        /// </summary>
        public int ConvertTypeCheck(Guid fieldId, string cellType)
        {
            try
            {
                return _bill.ConvertTypeCheck(fieldId, cellType);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Saves a base-data form together with its cell and cell types.
        /// </summary>
        public bool SaveBaseData(FormListInfo formList, FormCellInfo formCell, IList<CellTypeInfo> cellTypeList)
        {
            try
            {
                return _bill.SaveBaseData(formList, formCell, cellTypeList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Saves a bill form with its tables, fields, cell, items and cell types in one call.
        /// </summary>
        public bool SaveBill(FormListInfo formList, IList<TableMapInfo> tableMapList, IList<FieldMapInfo> fieldMapList, FormCellInfo formCell, IList<FormItemInfo> formItemList, IList<CellTypeInfo> cellTypeList)
        {
            try
            {
                return _bill.SaveBill(formList, tableMapList, fieldMapList, formCell, formItemList, cellTypeList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Deletes a form in this order: DeleteFormCheck, workflow designer, form rights, then the
        /// bill. Any non-empty text from the check stops everything before deletion begins. A
        /// completed run returns true, and no path returns false.
        /// </summary>
        public bool DeleteBill(Guid formId, string strIP, Guid personId)
        {
            try
            {
                // Null or empty means the delete may go ahead. Any text is the reason it may not.
                string strBillOwner = _bill.DeleteFormCheck(formId, strIP, personId);
                if (!string.IsNullOrEmpty(strBillOwner))
                {
                    // This is thrown inside the try, so the first catch turns it into a fault
                    // whose reason is this text. Nothing has been deleted yet at this point.
                    throw new PELRILOR.Common.Exceptions.WarningException(strBillOwner);
                }
                log.Info("开始删除工作流");
                PELRILOR.Workflows.IWorkflowDesigner designer = new PELRILOR.Workflows.UserActivity.UserWorkflowDesigner();
                // The designer is keyed by the form id.
                designer.DeleteDesigner(formId);
                log.Info("结束删除工作流");
                log.Info("开始删除表单权限！");
                IRight right = new PELRILOR.SysManager.Imp.Right();
                // Rights on the form id are cleared before the bill itself is deleted.
                right.ClearRight(formId);
                log.Info("结束删除表单权限！");
                // The bill data goes last, after the workflow and the rights.
                _bill.DeleteBill(formId);
                return true;
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                // Only non-warning failures are logged. A refusal from the check reaches the
                // client without a log entry.
                log.Warn(exception2.Message, exception2);
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Reports whether any data exists for the form.
        /// </summary>
        public bool CheckBillDataExist(Guid formId)
        {
            try
            {
                return _bill.CheckBillDataExist(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The same check that DeleteBill runs first, exposed on its own so a client can read the
        /// blocking text without attempting the delete.
        /// </summary>
        public string DeleteFormCheck(Guid formId, string strIP, Guid personId)
        {
            try
            {
                return _bill.DeleteFormCheck(formId, strIP, personId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The report settings of one form.
        /// </summary>
        public ReportSetInfo GetReportSet(Guid formId)
        {
            try
            {
                return _bill.GetReportSet(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The source table of a report form.
        /// </summary>
        public TableMapInfo GetReportSourceTable(Guid formId)
        {
            try
            {
                return _bill.GetReportSourceTable(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The report filters of one form.
        /// </summary>
        public IList<ReportFilterInfo> GetReportFilterListByFormId(Guid formId)
        {
            try
            {
                return _bill.GetReportFilterListByFormId(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The runtime filter list of one form, a separate call from the filters above.
        /// </summary>
        public IList<ReportFilterrtInfo> GetReportFilterRTListByFormId(Guid formId)
        {
            try
            {
                return _bill.GetReportFilterRTListByFormId(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The row definitions of a report form.
        /// </summary>
        public IList<ReportrcInfo> GetRowListByFormId(Guid formId)
        {
            try
            {
                return _bill.GetRowListByFormId(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The column definitions of a report form.
        /// </summary>
        public IList<ReportrcInfo> GetColListByFormId(Guid formId)
        {
            try
            {
                return _bill.GetColListByFormId(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The combined row and column list. It shares its element type with the two calls above.
        /// </summary>
        public IList<ReportrcInfo> GetRowColListByFormId(Guid formId)
        {
            try
            {
                return _bill.GetRowColListByFormId(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The value definitions of a report form.
        /// </summary>
        public IList<ReportValueInfo> GetReportValueListByFormId(Guid formId)
        {
            try
            {
                return _bill.GetReportValueListByFormId(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Takes and returns object, so the cell's runtime type must be known to the serializer in
        /// both directions.
        /// </summary>
        public object ResetCellArea(object oCell)
        {
            try
            {
                return _bill.ResetCellArea(oCell);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Sets up a general report on a cell from one row/column list, filters, settings and
        /// cells.
        /// </summary>
        public object SetGeneralReport(object oCell, IList<ReportrcInfo> reportRCList, IList<ReportFilterInfo> reportFilterList, ReportSetInfo reportSet, IList<ReportCellInfo> reportCellList)
        {
            try
            {
                return _bill.SetGeneralReport(oCell, reportRCList, reportFilterList, reportSet, reportCellList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// A complex report takes separate row and column lists plus value definitions.
        /// </summary>
        public object SetComplexReport(object oCell, IList<ReportrcInfo> reportRowList, IList<ReportrcInfo> reportColList, IList<ReportFilterInfo> reportFilterList, IList<ReportValueInfo> reportValueList, ReportSetInfo reportSet, IList<ReportCellInfo> reportCellList)
        {
            try
            {
                return _bill.SetComplexReport(oCell, reportRowList, reportColList, reportFilterList, reportValueList, reportSet, reportCellList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Saves a general report with its runtime filter list.
        /// </summary>
        public bool SaveGeneralReport(FormListInfo form, FormCellInfo formCell, IList<ReportrcInfo> reportRcList, IList<ReportFilterInfo> reportFilterList, IList<ReportFilterrtInfo> reportFilterrtList, ReportSetInfo reportSet, IList<ReportCellInfo> reportCellList)
        {
            try
            {
                return _bill.SaveGeneralReport(form, formCell, reportRcList, reportFilterList, reportFilterrtList, reportSet, reportCellList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Saves a complex report. It differs from SaveGeneralReport by the added value list.
        /// </summary>
        public bool SaveComplexReport(FormListInfo form, FormCellInfo formCell, IList<ReportrcInfo> reportRcList, IList<ReportFilterInfo> reportFilterList, IList<ReportFilterrtInfo> reportFilterrtList, IList<ReportValueInfo> reportValueList, ReportSetInfo reportSet, IList<ReportCellInfo> reportCellList)
        {
            try
            {
                return _bill.SaveComplexReport(form, formCell, reportRcList, reportFilterList, reportFilterrtList, reportValueList, reportSet, reportCellList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The settings of one field group.
        /// </summary>
        public IList<FieldGroupSetInfo> GetListFieldGroupSet(Guid fieldGroupId)
        {
            try
            {
                return _bill.GetListFieldGroupSet(fieldGroupId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The field groups of one table.
        /// </summary>
        public IList<FieldGroupInfo> GetFieldGroupListByTableId(Guid tablieId)
        {
            try
            {
                return _bill.GetFieldGroupListByTableId(tablieId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Saves a field group together with its settings.
        /// </summary>
        public void Save(FieldGroupInfo item, IList<FieldGroupSetInfo> fieldGroupSetList)
        {
            try
            {
                _bill.Save(item, fieldGroupSetList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Saves user functions with their parameters, filters, sorts and parameter ranges, keyed
        /// by form id.
        /// </summary>
        public void SaveFunByRight(Guid formId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList, IList<FunFilterInfo> funFilterList, IList<FunSortInfo> funSortList, IList<ParamRangeInfo> paramRangeList)
        {
            try
            {
                _bill.SaveFunByRight(formId, userFunList, funParamList, funFilterList, funSortList, paramRangeList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The same lists, keyed by a refer id.
        /// </summary>
        public void SaveFunByRefer(Guid referId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList, IList<FunFilterInfo> funFilterList, IList<FunSortInfo> funSortList, IList<ParamRangeInfo> paramRangeList)
        {
            try
            {
                _bill.SaveFunByRefer(referId, userFunList, funParamList, funFilterList, funSortList, paramRangeList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The same lists, for a report form.
        /// </summary>
        public void SaveFunByReport(Guid formId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList, IList<FunFilterInfo> funFilterList, IList<FunSortInfo> funSortList, IList<ParamRangeInfo> paramRangeList)
        {
            try
            {
                _bill.SaveFunByReport(formId, userFunList, funParamList, funFilterList, funSortList, paramRangeList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The shorter SaveFun, with functions, parameters and filters only.
        /// </summary>
        public void SaveFun(Guid formId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList, IList<FunFilterInfo> funFilterList)
        {
            try
            {
                _bill.SaveFun(formId, userFunList, funParamList, funFilterList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The full SaveFun, which adds fields, sorts and parameter ranges.
        /// </summary>
        public void SaveFun(Guid formId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList, IList<FunFilterInfo> funFilterList, IList<FunFieldInfo> funFieldList, IList<FunSortInfo> funSortList, IList<ParamRangeInfo> paramRangeList)
        {
            try
            {
                _bill.SaveFun(formId, userFunList, funParamList, funFilterList, funFieldList, funSortList, paramRangeList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The cell types of one form.
        /// </summary>
        public IList<CellTypeInfo> GetCellTypeList(Guid formId)
        {
            try
            {
                return _bill.GetCellTypeList(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The field names of a form, returned as a DataTable.
        /// </summary>
        public DataTable GetListFieldName(Guid formId)
        {
            try
            {
                DataTable listFieldName = _bill.GetListFieldName(formId);
                // The same serializer rule as for code rules, with a different placeholder name. A
                // table that already has a name keeps it.
                if (string.IsNullOrEmpty(listFieldName.TableName))
                {
                    listFieldName.TableName = "GZL";
                }
                return listFieldName;
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Keyed by a parameter named bpid.
        /// </summary>
        public void DeleteFieldGroup(Guid bpid)
        {
            try
            {
                _bill.DeleteFieldGroup(bpid);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The explicit GetAll for cell functions, reached only through an IBaseCellFunction
        /// reference.
        /// </summary>
        IList<CellFunctionInfo> IBaseCellFunction.GetAll()
        {
            try
            {
                return _baseCellFunction.GetAll();
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Refer name check, with the refer id passed alongside.
        /// </summary>
        public bool ExistReferName(string referName, Guid referId)
        {
            try
            {
                return _baseRefer.ExistReferName(referName, referId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The show type of a refer source, identified by an id and a short source kind.
        /// </summary>
        public int GetReferShowType(Guid ReferSourceid, short ReferSource)
        {
            try
            {
                return _baseRefer.GetReferShowType(ReferSourceid, ReferSource);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The name of a refer source, given the same id and short pair.
        /// </summary>
        public string GetReferSourceName(Guid ReferSourceid, short ReferSource)
        {
            try
            {
                return _baseRefer.GetReferSourceName(ReferSourceid, ReferSource);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The fields of a refer source, given the same pair.
        /// </summary>
        public IList<FieldMapInfo> GetReferFieldList(Guid ReferSourceid, short ReferSource)
        {
            try
            {
                return _baseRefer.GetReferFieldList(ReferSourceid, ReferSource);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The tables of one refer.
        /// </summary>
        public IList<ReferTableInfo> GetListReferTableByReferId(Guid referId)
        {
            try
            {
                return _baseRefer.GetListReferTableByReferId(referId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The filters of one refer.
        /// </summary>
        public IList<ReferFilterInfo> GetListReferFilterByReferId(Guid referId)
        {
            try
            {
                return _baseRefer.GetListReferFilterByReferId(referId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The sort settings of one refer.
        /// </summary>
        public IList<ReferSortInfo> GetListReferSortByReferId(Guid referId)
        {
            try
            {
                return _baseRefer.GetListReferSortByReferId(referId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Saves a refer together with its tables, data schema, filters, sorts and tree settings.
        /// </summary>
        public void Save(ReferInfo refer, IList<ReferTableInfo> referTableList, IList<ReferDataSchemaInfo> referDataSchemaList, IList<ReferFilterInfo> referFilterList, IList<ReferSortInfo> referSortList, IList<ReferTreeInfo> referTreeList)
        {
            try
            {
                _baseRefer.Save(refer, referTableList, referDataSchemaList, referFilterList, referSortList, referTreeList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The same save without the tree settings.
        /// </summary>
        public void Save(ReferInfo refer, IList<ReferTableInfo> referTableList, IList<ReferDataSchemaInfo> referDataSchemaList, IList<ReferFilterInfo> referFilterList, IList<ReferSortInfo> referSortList)
        {
            try
            {
                _baseRefer.Save(refer, referTableList, referDataSchemaList, referFilterList, referSortList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Saves a refer together with its value sets.
        /// </summary>
        public void Save(ReferInfo item, IList<ReferValueSetInfo> referValueSetList)
        {
            try
            {
                _baseRefer.Save(item, referValueSetList);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The refers of one package.
        /// </summary>
        public IList<ReferInfo> GetListReferByBusinessPackage(Guid businessPackageId)
        {
            try
            {
                return _baseRefer.GetListReferByBusinessPackage(businessPackageId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The refers built on one data source.
        /// </summary>
        public IList<ReferInfo> GetListByDataSource(Guid dataSourceId)
        {
            try
            {
                return _baseRefer.GetListByDataSource(dataSourceId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The value sets of one refer.
        /// </summary>
        public IList<ReferValueSetInfo> GetListReferValueSet(Guid referId)
        {
            try
            {
                return _baseRefer.GetListReferValueSet(referId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The explicit refer Delete.
        /// </summary>
        void IBaseRefer.Delete(Guid referId)
        {
            try
            {
                _baseRefer.Delete(referId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The user functions of a refer.
        /// </summary>
        public IList<UserFunctionsInfo> GetReferUserFunList(Guid referId)
        {
            try
            {
                return _baseUserFun.GetReferUserFunList(referId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The user functions tied to rights on a form.
        /// </summary>
        public IList<UserFunctionsInfo> GetRightUserFunList(Guid formId)
        {
            try
            {
                return _baseUserFun.GetRightUserFunList(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Uses the name GetRFVUserFunList as it stands, for one form.
        /// </summary>
        public IList<UserFunctionsInfo> GetRFVUserFunList(Guid formId)
        {
            try
            {
                return _baseUserFun.GetRFVUserFunList(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The user functions of a form, via GetNotFillUserFunList.
        /// </summary>
        public IList<UserFunctionsInfo> GetNotFillUserFunList(Guid formId)
        {
            try
            {
                return _baseUserFun.GetNotFillUserFunList(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The user functions of a form, via GetFillUserFunList.
        /// </summary>
        public IList<UserFunctionsInfo> GetFillUserFunList(Guid formId)
        {
            try
            {
                return _baseUserFun.GetFillUserFunList(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The query user functions of a form.
        /// </summary>
        public IList<UserFunctionsInfo> GetQueryUserFunList(Guid formId)
        {
            try
            {
                return _baseUserFun.GetQueryUserFunList(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The save user functions of a form.
        /// </summary>
        public IList<UserFunctionsInfo> GetSaveUserFunList(Guid formId)
        {
            try
            {
                return _baseUserFun.GetSaveUserFunList(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// All user functions of a form.
        /// </summary>
        public IList<UserFunctionsInfo> GetUserFunList(Guid formId)
        {
            try
            {
                return _baseUserFun.GetUserFunList(formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The parameters of one function.
        /// </summary>
        public IList<FunParameterInfo> GetFunParamList(Guid funId)
        {
            try
            {
                return _baseUserFun.GetFunParamList(funId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The filters of one function.
        /// </summary>
        public IList<FunFilterInfo> GetFunFilterList(Guid funId)
        {
            try
            {
                return _baseUserFun.GetFunFilterList(funId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The sorts of one function.
        /// </summary>
        public IList<FunSortInfo> GetFunSortList(Guid funId)
        {
            try
            {
                return _baseUserFun.GetFunSortList(funId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The fields of one function.
        /// </summary>
        public IList<FunFieldInfo> GetFunFieldList(Guid funId)
        {
            try
            {
                return _baseUserFun.GetFunFieldList(funId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The parameter ranges of one function.
        /// </summary>
        public IList<ParamRangeInfo> GetParamRangeList(Guid funId)
        {
            try
            {
                return _baseUserFun.GetParamRangeList(funId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The argument order is function id, name, then form id.
        /// </summary>
        public bool ExistFunName(Guid funId, string name, Guid formId)
        {
            try
            {
                return _baseUserFun.ExistFunName(funId, name, formId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// The explicit user-function Delete.
        /// </summary>
        void IBaseUserFunctions.Delete(Guid funId)
        {
            try
            {
                _baseUserFun.Delete(funId);
            }
            catch (PELRILOR.Common.Exceptions.WarningException exception)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception.Message), new FaultReason(exception.Message));
            }
            catch (Exception exception2)
            {
                throw new FaultException<PELRILOR.Common.Exceptions.WarningException>(new PELRILOR.Common.Exceptions.WarningException(exception2.Message), new FaultReason(exception2.Message));
            }
        }

        /// <summary>
        /// Builds a new BusinessPackageInfo on the server. There is no storage access, guard or
        /// exception wrapping.
        /// </summary>
        public BusinessPackageInfo InitBP()
        {
            return new BusinessPackageInfo();
        }

        /// <summary>
        /// The constructor arguments are passed in the order id, formId, bpId, state.
        /// </summary>
        public FormCellInfo InitFormCell(Guid id, Guid formId, Guid bpId, short state)
        {
            return new FormCellInfo(id, formId, bpId, state);
        }

        /// <summary>
        /// Builds a FormListInfo from the six values given.
        /// </summary>
        public FormListInfo InitFormList(Guid id, Guid bpid, string formName, short formType, Guid userId, short state)
        {
            return new FormListInfo(id, bpid, formName, formType, userId, state);
        }

        /// <summary>
        /// Builds a ReferInfo from the six values given.
        /// </summary>
        public ReferInfo InitRefer(Guid id, string referName, short defineType, short sourceType, Guid oId, short state)
        {
            return new ReferInfo(id, referName, defineType, sourceType, oId, state);
        }

        /// <summary>
        /// Builds a UserFunctionsInfo with only an id.
        /// </summary>
        public UserFunctionsInfo InitUserFun(Guid id)
        {
            return new UserFunctionsInfo(id);
        }

        /// <summary>
        /// Copying menus uses the static Menu helper rather than _menuService. withChild is
        /// forwarded as given.
        /// </summary>
        public MenuInfo CopyMenu(MenuAdapter forms, Guid toId, DataRestrictType totype, UserDefineType type, bool withChild)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return PELRILOR.SysManager.Menu.CopyMenu(forms, toId, totype, type, withChild);
        }

        /// <summary>
        /// Also goes to the static Menu helper.
        /// </summary>
        public void SetasActiveMenu(MenuAdapter menuadpt)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            PELRILOR.SysManager.Menu.SetasActiveMenu(menuadpt);
        }

        /// <summary>
        /// The adapters for one UserDefineType.
        /// </summary>
        public List<MenuAdapter> getMuenAdpter(UserDefineType type)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return PELRILOR.SysManager.Menu.getMuenAdpter(type);
        }

        /// <summary>
        /// The adapters for one owner.
        /// </summary>
        public List<MenuAdapter> getMuenAdpter(Guid ownerId, DataRestrictType ownertype, UserDefineType type)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return PELRILOR.SysManager.Menu.getMuenAdpter(ownerId, ownertype, type);
        }

        /// <summary>
        /// The extra root Guid turns the result from a list into a single MenuAdapter.
        /// </summary>
        public MenuAdapter getMuenAdpter(Guid ownerId, DataRestrictType ownertype, UserDefineType type, Guid root)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return PELRILOR.SysManager.Menu.getMuenAdpter(ownerId, ownertype, type, root);
        }

        /// <summary>
        /// Root-scoped save: the root MenuInfo comes before the data.
        /// </summary>
        public void Save(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, IEnumerable<MenuInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _menuService.Save(ownerType, ownerId, type, root, data);
        }

        /// <summary>
        /// Root-scoped add.
        /// </summary>
        public void Add(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, IEnumerable<MenuInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _menuService.Add(ownerType, ownerId, type, root, data);
        }

        /// <summary>
        /// Root-scoped update.
        /// </summary>
        public void Update(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, IEnumerable<MenuInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _menuService.Update(ownerType, ownerId, type, root, data);
        }

        /// <summary>
        /// Root-scoped remove.
        /// </summary>
        public void Remove(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, IEnumerable<MenuInfo> data)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            _menuService.Remove(ownerType, ownerId, type, root, data);
        }

        /// <summary>
        /// All menus under one root for one owner.
        /// </summary>
        public IList<MenuInfo> getAllMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.getAllMenu(ownerType, ownerId, type, root);
        }

        /// <summary>
        /// The children of parent under one root.
        /// </summary>
        public IList<MenuInfo> getMenuChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, MenuInfo parent)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.getMenuChilds(ownerType, ownerId, type, root, parent);
        }

        /// <summary>
        /// The Belong form of the root-scoped child lookup.
        /// </summary>
        public IList<MenuInfo> getMenuBelongChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, MenuInfo parent)
        {
            if (!this.hasLogin)
            {
                throw new PELRILOR.Common.Exceptions.WarningException("未登录系统，请先登录服务");
            }
            return _menuService.getMenuBelongChilds(ownerType, ownerId, type, root, parent);
        }

        /// <summary>
        /// The menu-tree grouping calls have no login guard and create a new SysPlatDataContext on
        /// every call.
        /// </summary>
        public void RemoveOwner(Guid OwnerID)
        {
            SysPlatDataContext context = new SysPlatDataContext();
            // A LINQ to SQL stored-procedure method runs when it is called. SubmitChanges
            // afterwards flushes anything else the context tracks.
            context.MenuTree_RemoveOwner(new Guid?(OwnerID));
            context.SubmitChanges();
        }

        /// <summary>
        /// Removes one group.
        /// </summary>
        public void RemoveGroup(Guid GroupID)
        {
            SysPlatDataContext context = new SysPlatDataContext();
            context.MenuTree_RemoveGroup(new Guid?(GroupID));
            context.SubmitChanges();
        }

        /// <summary>
        /// Every group id. .Value throws InvalidOperationException if a row has a null GroupID.
        /// </summary>
        public List<Guid> GetGroups()
        {
            SysPlatDataContext context = new SysPlatDataContext();
            return (from groups in context.MenuTree_GetGroups() select groups.GroupID.Value).ToList<Guid>();
        }

        /// <summary>
        /// The owner ids in one group.
        /// </summary>
        public List<Guid> GetOwnerByGroupID(Guid GroupID)
        {
            SysPlatDataContext context = new SysPlatDataContext();
            return (from Owner in context.MenuTree_GetOwnerByGroupID(new Guid?(GroupID))
                select Owner.OwnerID).ToList<Guid>();
        }

        /// <summary>
        /// OwnerType is passed in as a plain int.
        /// </summary>
        public void AddMenuTree(Guid OwnerID, int OwnerType, Guid GroupID)
        {
            SysPlatDataContext context = new SysPlatDataContext();
            context.MenuTree_Add(new Guid?(OwnerID), OwnerType, new Guid?(GroupID));
            context.SubmitChanges();
        }

        /// <summary>
        /// Reads only the first row. An owner with no row throws ArgumentOutOfRangeException at
        /// [0], and a null OwnerType throws InvalidOperationException.
        /// </summary>
        public int GetOwnerTypeByID(Guid OwnerID)
        {
            SysPlatDataContext context = new SysPlatDataContext();
            return (from Types in context.MenuTree_GetOwnerTypeByID(new Guid?(OwnerID)) select Types.OwnerType.Value).ToList<int>()[0];
        }
    }
}
