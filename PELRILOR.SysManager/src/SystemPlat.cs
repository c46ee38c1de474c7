/*
 * Acts as the per-session platform object for a logged-in user. It lazily builds and caches the
 * parts it hands out, such as the factory, registration, certificate, dictionaries, levels, logs
 * and the menu tree, and Refresh drops or rebuilds most of those caches. Loginning first requires
 * the assembly version and the version stored in the database dictionary to compare equal. It then
 * checks the password, the user state and the registration, writes a forms-authentication cookie
 * and records the instance in Onlines under the session id. Logout reverses that registration. A
 * separate name-keyed table holds services that run outside the website.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager.Imp;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using System.Web;
using System.Configuration;
using System.Web.Security;
using PELRILOR.SysManager.DataContext;
using PELRILOR.Server;
using log4net;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// Implements ISystem; most members create their object on first use, so the order of calls
    /// decides when the factory and the database are first touched.
    /// </summary>
    [Serializable()]
    public class SystemPlat : ISystem
    {
        /// <summary>
        /// 静态日志，泛型基类
        /// </summary>
        static ILog log = LogManager.GetLogger(typeof(SystemPlat));

        //客户端工作时，记录注册信息初始为-2,用来标识证书还未检查
        private static long _ClientNum = -2;

        /// <summary>
        /// 大于1时可接受的客户端数
        /// </summary>
        public static long ClientNum
        {
            get {
                // Any value below -1 means the key has not been read yet. If the key data has
                // fewer than two warrant entries, the field stays at -2 and the key is read again
                // on the next access.
                if (_ClientNum < -1)
                {

                    ElepAPI.KEY_READONLYDATA KeyInfo;
                    KeyInfo = new ElepAPI.KEY_READONLYDATA();
                    ElepAPI.CElepKey.ReadKey(ref KeyInfo);
                    if (KeyInfo.lWarrants != null && KeyInfo.lWarrants.Length > 1)
                    {
                        // The second warrant entry becomes the cached value; later reads return it
                        // without touching the key until Loginning resets the field to -2.
                        _ClientNum = KeyInfo.lWarrants[1];
                    }
                    
                }
                return _ClientNum;
            }
        }

        /// <summary>
        /// Backing field for Factory; the constructors may set it directly, bypassing the lazy
        /// default.
        /// </summary>
        private ISystemFactory _factory;

        /// <summary>
        /// 系统工厂设置 ，指示了生成不同部件的方式
        /// </summary>
        public ISystemFactory Factory
        {
            get { 
                // With no factory supplied, a SysFactory is created once and reused; assigning
                // through the setter replaces it for all later lazy creations.
                if(_factory==null)
                {
                    _factory = new SysFactory();
                }
                return _factory; }
            set { _factory = value; }
        }    
        private IPerson _currentUser;
        /// <summary>
        /// 当前登陆的用户
        /// </summary>
        public IPerson CurrentUser { get { return _currentUser; } }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SystemPlat()
        {
            _environ = new Dictionary<string, PELRILOR.Server.IEnvironalServer>();
            _sysDict = new List<ISystemDictionary<string ,string,string>>();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="factory"></param>
        public SystemPlat(ISystemFactory factory)
            : this()
        {
            // Runs after the parameterless constructor, so the environment table and dictionary
            // cache already exist.
            _factory = factory;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Userid"></param>
        /// <param name="factory"></param>
        public SystemPlat(Guid Userid, ISystemFactory factory)
            : this(factory)
        {
            if (Userid != Guid.Empty)
            {
                // Uses the factory argument directly. With Guid.Empty no person is created and
                // CurrentUser stays null.
                _currentUser = factory.CreatPerson(Userid);
            }
            // Marked as logged in even when no user was created, and without any login record.
            hasLogin = true;
        }

        private IRegister _Register;
        /// <summary>
        /// 获对得注册产品接口
        /// </summary>
        public IRegister Register
        {
            get {
                // Created once through Register.Create and kept for the life of this instance;
                // Refresh does not reset it.
                if (_Register == null)
                {
                    _Register = Imp.Register.Create();
                }
                return _Register; }
        }

        /// <summary>
        /// 获得系统的版本号
        /// </summary>
        public Version Version
        {
            // Taken from the assembly of the runtime type, so a subclass in another assembly
            // reports its own assembly version.
            get { return this.GetType().Assembly.GetName().Version; }
        }

        public Version DataBaseVersion
        {
            get {
                string ver = "1.0.0.0";
                // Looks up the dictionary through Dictionary, so the instance is cached in
                // _sysDict after the first call.
                ISystemDictionary<string ,string ,string> db = Dictionary("系统数据库信息");
                if (db.Dictionary.ContainsKey("Version"))
                {
                    ver = db.Dictionary["Version"];
                }
                else
                {
                    db.Add("Version", "1.0.0.0");
                }
                // Version parsing throws if the stored text is not a valid version string, for
                // example "1.0.x".
                System.Version v = new Version(ver);
                return v;
            }
        }

        /// <summary>
        /// 职级类别集合
        /// </summary>
        public IEntryList<LevelInfo> LevelCollection
        {
            get {
                if (_Levels == null)
                {
                    ILevels level = Factory.CreatLevel();
                    // Built once from every level the factory's level component returns; Refresh
                    // rebuilds it.
                    _Levels = EntryList<LevelInfo>.Parse(level.GetAll(), level,false);
                }
                return _Levels; }
        }


        /// <summary>
        /// 岗位类
        /// </summary>
        public IDbComponent<PostInfo> PostMap
        {
            get { return Post.PostMap as IDbComponent<PostInfo> ; }
        }
        /// <summary>
        /// 
        /// </summary>
        public IDbComponent<OrganizationInfo> OrganizationMap
        {
            get { return Organization.OrganizationFullMap; }
        }

        private IComponent<MenuInfo> _DefineMenuMap;
        /// <summary>
        /// 自定义菜单，包括个人、组织、岗位、职级
        /// </summary>
        public IComponent<MenuInfo> DefaultMenuMap
        {
            get {
                if (_DefineMenuMap == null)
                {
                    // A null result is not cached, so the lookup runs again on each access until
                    // it yields a tree; Refresh sets the field back to null.
                    _DefineMenuMap = setDefineMenu();
                }
                return _DefineMenuMap; }
        }
        private bool _IsUserDefineMenuMap = false;
        /// <summary>
        /// 显示菜单是否为自定义，否表示自动生成的
        /// </summary>
        public bool IsUserDefineMenuMap
        {
            get { return _IsUserDefineMenuMap; }
        }

        /// <summary>
        /// 设置自有菜单
        /// </summary>
        /// <returns></returns>
        private IComponent<MenuInfo> setDefineMenu() 
        {
            // Without a logged-in user instance there is nothing to match menu owners against, so
            // no menu is produced.
            if (CurrentUser == null || CurrentUser.CurrentInstanceInfo == null)
            {
                return null;
            }

            // Assigned menus are tried in fixed precedence: personal, then organization, then
            // post, then level; the first non-empty tree wins.
            IComponent<MenuInfo> menum = getPersonDefineMap(UserDefineType.Assign);
            
            if (menum ==null || menum.Child.Count <1)
            {
                menum = getOrgDefineMap(UserDefineType.Assign);
            }
            if (menum ==null || menum.Child.Count < 1)
            {
                menum = getPostDefineMap(UserDefineType.Assign);
            }
            if (menum == null || menum.Child.Count < 1)
            {
                menum = getLevelDefineMap(UserDefineType.Assign);
            }
            if (menum != null && menum.Child.Count > 0)
            {
                // An assigned menu is returned without changing IsUserDefineMenuMap.
                return menum;
            }
            //在人员用户配置情况下加载他人定制
            MenuType mtp = (MenuType)CurrentUser.CurrentInstanceInfo.MenuShowType.Value;
            // The user's menu show type picks the fallback. UserDefine searches self-defined menus
            // in the same precedence; any other type builds a generated tree.
            if (mtp == MenuType.UserDefine)
            {
                if (menum == null || menum.Child.Count < 1)
                {
                    menum = getPersonDefineMap(UserDefineType.Self);
                }
                if (menum == null || menum.Child.Count < 1)
                {
                    menum = getOrgDefineMap(UserDefineType.Self);
                }
                if (menum == null || menum.Child.Count < 1)
                {
                    menum = getPostDefineMap(UserDefineType.Self);
                }
                if (menum == null || menum.Child.Count < 1)
                {
                    menum = getLevelDefineMap(UserDefineType.Self);
                }
                if (menum != null && menum.Child.Count > 0)
                {
                    // Set only when a self-defined tree with children was found. If none is found,
                    // the possibly null or empty result is still returned.
                    _IsUserDefineMenuMap = true;
                }
            }
            else if (menum == null || menum.Child.Count <1)
            {
                _IsUserDefineMenuMap = false;
                // The factory result for the given menu type is cast to a tree creator; the cast
                // throws if the factory returns another kind of object.
                ITreeCreator<MenuInfo> creator = (ITreeCreator<MenuInfo>)Factory.CreatMenu(mtp);
                menum = creator.BuildTree();
            }
            return menum;
        }
        private IComponent<MenuInfo> getPersonDefineMap(UserDefineType userdefine)
        {
            IComponent<MenuInfo> menu = null;
            
            using (SysPlatDataContext dc = new SysPlatDataContext())
            {
                // Picks the first active adapter of the requested menu type owned personally by
                // the current user; its MenuRoot id becomes the root of the built tree.
                MenuAdapter ma = dc.MenuAdapters.Where(a => a.MenuType == userdefine.ToString()
                    && a.OwnerId == CurrentUser.CurrentInstanceInfo.Userid
                    && a.OwnerType == DataRestrictType.Personal.ToString() && a.IsActive).FirstOrDefault();
                if (ma != null)
                {
                    menu = Menu.Create(CurrentUser.CurrentInstanceInfo, userdefine).BuildTree(new MenuInfo() { Id = ma.MenuRoot });
                }
            }
            return menu;
        }
        private IComponent<MenuInfo> getOrgDefineMap(UserDefineType userdefine)
        {
            IComponent<MenuInfo> menu = null;
            using (SysPlatDataContext dc = new SysPlatDataContext())
            {
                // Walks the user's organizations in the order returned and stops at the first one
                // with an active organization-owned adapter of the Assign type, whatever argument
                // was passed.
                foreach (OrganizationInfo org in CurrentUser.getBelongOrganization())
                {
                    MenuAdapter ma = dc.MenuAdapters.Where(a => a.MenuType == UserDefineType.Assign.ToString()
                        && a.OwnerId == org.Id
                        && a.OwnerType == DataRestrictType.Organization.ToString() && a.IsActive).FirstOrDefault();
                    if (ma != null)
                    {
                        menu = Menu.Create(org, UserDefineType.Assign).BuildTree(new MenuInfo() { Id = ma.MenuRoot });
                        break;
                    }
                }
            }
            return menu;
        }
        private IComponent<MenuInfo> getPostDefineMap(UserDefineType userdefine)
        {
            IComponent<MenuInfo> menu = null;
            using (SysPlatDataContext dc = new SysPlatDataContext())
            {
                // Same search over the user's posts, matching the requested menu type; the first
                // matching post wins.
                foreach (PostInfo post in CurrentUser.PostCollection)
                {
                    MenuAdapter ma = dc.MenuAdapters.Where(a => a.MenuType == userdefine.ToString()
                        && a.OwnerId == post.Id
                        && a.OwnerType == DataRestrictType.Post.ToString() && a.IsActive).FirstOrDefault();
                    if (ma != null)
                    {
                        menu = Menu.Create(post, userdefine).BuildTree(new MenuInfo() { Id = ma.MenuRoot });
                        break;
                    }
                }
            }
            return menu;
        }
        private IComponent<MenuInfo> getLevelDefineMap(UserDefineType userdefine)
        {
            IComponent<MenuInfo> menu = null;
            using (SysPlatDataContext dc = new SysPlatDataContext())
            {
                // Same search over the user's levels, matching the requested menu type; the first
                // matching level wins.
                foreach (LevelInfo le in CurrentUser.BelongLevel)
                {
                    MenuAdapter ma = dc.MenuAdapters.Where(a => a.MenuType == userdefine.ToString()
                        && a.OwnerId == le.Id
                        && a.OwnerType == DataRestrictType.Level.ToString() && a.IsActive).FirstOrDefault();
                    if (ma != null)
                    {
                        menu = Menu.Create(le, userdefine).BuildTree(new MenuInfo() { Id = ma.MenuRoot });
                        break;
                    }
                }
            }
            return menu;
        }


        private ICertificate _Certificate;
        /// <summary>
        /// 证书认证
        /// </summary>
        public ICertificate Certificate
        {
            get { 
                if(_Certificate == null)
                {
                    // The certificate receives this instance, so it is bound to this platform
                    // object until Refresh clears the cache.
                    _Certificate = new PELRILOR.SysManager.Imp.Certificate(this);
                }
                return _Certificate; }
        }

        private List<ISystemDictionary<string, string, string>> _sysDict;
        /// <summary>
        /// 系统的常规字典对象
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public ISystemDictionary<string, string, string> Dictionary(string name)
        {
            // Dictionaries are cached by name; on a duplicate name the first cached entry is
            // returned.
            ISystemDictionary<string, string, string> dic = _sysDict.Where(a => a.Name == name).FirstOrDefault();
            if (dic == null)
            {
                // A null from the factory is not cached, so a missing dictionary is requested from
                // the factory again on every call.
                dic = Factory.CreatDictionaries(name);
                if (dic != null)
                {
                    _sysDict.Add(dic);
                }
            }
            return dic;
        }

        private bool hasLogin = false;
        private LoginInfo _LoginInfo;
        /// <summary>
        /// 用户登陆，并初始化
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="passwd"></param>
        /// <returns></returns>
        public LoginState Loginning(string loginId, string passwd, ClientType clienttype)
        {
            LoginState ls = new LoginState();
            // Only equal versions let login continue. A positive comparison returns the first
            // message and a negative one the second; either way the returned state carries only
            // the message.
            int ver = VersionCompare.Compare(Version, DataBaseVersion);
            if (ver > 0)
            {
                ls.Message = "数据库版本低于服务器版本，请在 E-Cell系统管理工具 更新数据库，并重新启动E-Cell。";
                return ls;
            }
            else if (ver < 0)
            {
                ls.Message = "服务器版本低于数据库版本，请更新服务器版本重试。";
                return ls;
            }
            IPerson currentUser = Factory.CreatPerson();
            // A null person means the credentials did not match.
            PersonInfo insPer = currentUser.Login(loginId, passwd);
            if (insPer == null)
            {
                ls.Message = "用户名密码错误";
                return ls;
            }
            else if (insPer.State == (short)PersonState.Enable || clienttype != ClientType.Browser)
            {
                // The designer (WindowForm) admits only the login id "admin" or a user with a
                // non-empty Manages value; every other client type passes.
                if (loginId.Equals("admin") || !string.IsNullOrEmpty(insPer.Manages) || clienttype != ClientType.WindowForm)
                {
                    int remaintime = 0;
                    // The official registration is tried first. The result is used as a boolean
                    // through LoginState's own conversion.
                    ls = Register.checkOfficial(loginId, clienttype);
                    if (!ls && !ls.IsFull)
                    {
                        // The trial check runs only when the official check failed without IsFull
                        // set. Resetting _ClientNum to -2 makes ClientNum read the key again.
                        ls = Register.checkTryout(loginId, clienttype, ref remaintime);
                        _ClientNum = -2;
                    }
                    if (!ls)
                    {
                        return ls;
                    }
                    // Only one online record per login id and client type is kept, so an earlier
                    // session for the same pair is logged out first.
                    LoginInfo linfo = Onlines.OnlineUser.Where(a => a.LogId == loginId && a.ClientType == clienttype).FirstOrDefault();
                    if (linfo != null)
                    {

                        Onlines.Logout(loginId, clienttype);
                    }
                    string host = HttpContext.Current.Request.UserHostAddress;
                    // Both the ticket and the cookie expire after the configured number of
                    // minutes; with a setting of 30, a login at 09:00 expires at 09:30. Each
                    // DateTime.Now call reads the clock separately.
                    string tick = FormsAuthentication.Encrypt(new FormsAuthenticationTicket(1, loginId, System.DateTime.Now, System.DateTime.Now.AddMinutes(Convert.ToInt32(ConfigurationManager.AppSettings["AuthenticationTickeTime"])), false, "0"));
                    HttpCookie cok = new HttpCookie(FormsAuthentication.FormsCookieName, tick);
                    cok.Expires = DateTime.Now.AddMinutes(Convert.ToInt32(ConfigurationManager.AppSettings["AuthenticationTickeTime"]));
                    HttpContext.Current.Response.Cookies.Add(cok);//将FormsCookieName添加到客户端，自此在网站范围内，有效期限内使用该TICKET有效期
                    // A fresh person object is created rather than reusing the one that checked
                    // the password, and the returned person info is attached to it.
                    _currentUser = Factory.CreatPerson();
                    _currentUser.CurrentInstanceInfo = insPer;
                    
                    log.Warn(loginId+"用" + (clienttype==ClientType.Browser?"客户端":"设计器") + "成功登陆系统。");
                    hasLogin = true;
                    // Records the registration result and the trial minutes left (0 unless the
                    // trial check set it) together with the session used by Logout.
                    _LoginInfo = new LoginInfo()
                    {
                        ClientType = clienttype,
                        IpAddress = host,
                        Session = HttpContext.Current.Session,
                        LogAt = DateTime.Now,
                        LogId = loginId,
                        Ticket = tick,
                        UseState=ls,
                        RemainTimes = remaintime
                    };
                    // Registered under the ASP.NET session id, which Logout uses to remove it.
                    Onlines.AddOnline(HttpContext.Current.Session.SessionID, this);
                    log.Warn(ls.ToString());
                    return ls;
                }
                else
                {
                    ls.Message = "你没有任何管理权限,不能登陆设计器！";
                    return ls;
                }
            }
            else
            {
                // Reached only for a browser login whose user state is not Enable.
                ls.Message = "用户已被禁止登录";
            }
            return ls;
        }
        /// <summary>
        /// 退出登陆
        /// </summary>
        public void Logout()
        {
            // A system built for a user id has no login record, so it has no session either.
            System.Web.SessionState.HttpSessionState session = this.LoginInfo == null ? null : this.LoginInfo.Session;
            // Removes the online entry before clearing and abandoning the session, while the
            // session id can still be read.
            if (session != null)
            {
                Onlines.Remove(session.SessionID);
                session.Clear();
                session.Abandon();
            }
            try
            {
                // Any exception while clearing the authentication cookie is ignored so the local
                // state below is still reset.
                FormsAuthentication.SignOut();
            }
            catch (Exception)
            {
                //退出cookie清除出错
            }
            // LoginInfo is left as it was; only the flag and the user are reset.
            hasLogin = false;
            _currentUser = null;
        }
        /// <summary>
        /// 当前系统是否已经登陆
        /// </summary>
        public bool HasLogin { get { return hasLogin; } }

        /// <summary>
        /// 获得当前登陆记录
        /// </summary>
        public LoginInfo LoginInfo { get { return _LoginInfo; } }

        /// <summary>
        /// Name-keyed table of services outside the website, created empty by the parameterless
        /// constructor.
        /// </summary>
        private Dictionary<string, IEnvironalServer> _environ;
        /// <summary>
        /// 对于非网站环境的服务名称，不包括ESPlateWebServer
        /// </summary>
        public System.Collections.Generic.IList<string> ServerNames
        {
            get 
            { 
                // Returns a new list on each call, so changes to it do not affect the table.
                List<string> names = new List<string>();
                names.AddRange(_environ.Keys);
                return names;
            }
        }
        /// <summary>
        /// 添加非网站环境的服务
        /// </summary>
        /// <param name="name"></param>
        /// <param name="server"></param>
        public void AddEnvironeServer(string name,IEnvironalServer server)
        {
            // Duplicate names are rejected with a WarningException; replacing an existing service
            // has to go through SetEnvironeServer.
            if(ServerNames.Contains(name))
            {
                throw new Common.Exceptions.WarningException("已存在该名称的服务。若修改请使用SetEnvironeServer");
            }
            _environ.Add(name, server);
        }
        /// <summary>
        /// 修改非网站环境的服务
        /// </summary>
        /// <param name="name"></param>
        /// <param name="server"></param>
        public void SetEnvironeServer(string name,IEnvironalServer server)
        {
            // Only existing names can be replaced; a new name throws and must be added with
            // AddEnvironeServer.
            if(!ServerNames.Contains(name))
            {
                throw new Common.Exceptions.WarningException("不存在该名称的服务。若添加服务请使用AddEnvironeServer");
            }
            _environ[name] = server;
        }

        /// <summary>
        /// 获得非网站环境的服务
        /// </summary>
        /// <param name="name"></param>
        /// <returns>如果没有这个名称的服务则返回一个空对象</returns>
        public IEnvironalServer EnvironeServer(string name)
        {
            // An unknown name returns null rather than throwing.
            if(ServerNames.Contains(name))
            {
                return _environ[name];
            }
            return null;
        }
        /// <summary>
        /// 移除一个非网站环境的服务
        /// </summary>
        /// <param name="serverName"></param>
        public void RemoveEnvironeServer(string serverName)
        {
            // Removing an unknown name does nothing.
            if (ServerNames.Contains(serverName))
            {
                _environ.Remove(serverName);
            }
        }
        private ILogView _logs;
        /// <summary>
        /// 获得系统日志
        /// </summary>
        public ILogView LogView {
            get {
                if (_logs == null)
                {
                    // Created once from the current factory; replacing Factory later does not
                    // replace an existing log view.
                    _logs = Factory.CreatLogView();
                }
                return _logs; }
        }

        /// <summary>
        /// 获得业务日志
        /// </summary>
        private IOperateLog _OperateLog;
        public IOperateLog OperateLog {
            get {
                if (_OperateLog == null)
                {
                    // Bound to the user instance current at first access; Refresh clears it so the
                    // next access uses the refreshed user.
                    _OperateLog = Factory.CreatOperateLog(_currentUser.CurrentInstanceInfo);
                }
                return _OperateLog; }
        }

        private IEntryList<LevelInfo> _Levels;
        /// <summary>
        /// 进行组织机构操作前的更新使操作基于最新数据
        /// </summary>
        public void Refresh()
        {
            // Reloads the current user from the database by id so organization, post and level
            // data reflect the latest state.
            if (_currentUser.CurrentInstanceInfo != null)
            {
                _currentUser = Factory.CreatPerson(_currentUser.CurrentInstanceInfo.Userid);
            }
            _OperateLog = null;
            // Replacing the list discards every cached dictionary, so the next Dictionary or
            // DataBaseVersion call goes back to the factory.
            _sysDict = new List<ISystemDictionary<string, string, string>>();
            _Certificate = null;
            ILevels level = Factory.CreatLevel();
            // Levels are rebuilt immediately, whereas the menu, certificate and operate log are
            // only cleared and rebuilt on next access.
            _Levels = EntryList<LevelInfo>.Parse(level.GetAll(), level, false);
            _DefineMenuMap = null;
        }

        /// <summary>
        /// 检查初始化关键的Map是否已经加载
        /// </summary>
        /// <returns></returns>
        public static bool CheckMapHasLoaded()
        {
            // Uses the non-short-circuit &, so all three load checks run even if an earlier one
            // returns false.
            return Organization.CheckMapHasLoaded() & Post.CheckMapHasLoaded() & Right.CheckMapHasLoaded();
        }
    }
}
