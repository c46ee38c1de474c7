/*
 * Declares the shared system-management contracts: enums for operations, right codes, menu kinds,
 * right categories, right states and propagation models, organization kinds and restriction
 * scopes, plus interfaces for a factory, a system session, dictionaries and external right checks.
 * ISystem is the entry point: its Factory property returns the ISystemFactory that builds persons,
 * organizations, posts, menus, logs and dictionaries. ISystem also carries login state, the
 * current user, version data and a name-keyed set of environment servers. Most enums here use
 * implicit values, so inserting or reordering a member renumbers everything after it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using PELRILOR.Server;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// Implicit values run View = 0, Add = 1, Edit = 2, so View is also the default value of an
    /// uninitialized field.
    /// </summary>
    [DataContract]
    public enum OperateType
    {
        [EnumMember]
        View,
        [EnumMember]
        Add,
        [EnumMember]
        Edit
    }

    /// <summary>
    /// Only AllRight has an explicit value; each later member is one more than the one before it,
    /// so SystemSetting is 101 and DataBackupPlan is 155. Inserting a member in the middle shifts
    /// every later number, which breaks any stored integer code.
    /// </summary>
    [DataContract]
    public enum Rights
    {
        [EnumMember]
        AllRight = 100,

        [EnumMember]
        SystemSetting,

        [EnumMember]
        Desiging,

        [EnumMember]
        PersonSetting,

        [EnumMember]
        PersonView,

        [EnumMember]
        PersonAdd,

        [EnumMember]
        PersonModify,

        [EnumMember]
        PersonDelete,

        [EnumMember]
        OrganziationSetting,

        [EnumMember]
        OrganziationRightSetting,

        [EnumMember]
        OrganziationView,

        [EnumMember]
        OrganziationAdd,

        [EnumMember]
        OrganziationModify,

        [EnumMember]
        OrganziationDelete,

        [EnumMember]
        PackageSetting,

        [EnumMember]
        PackageView,

        [EnumMember]
        PackageDesign,

        [EnumMember]
        PackageAdd,

        [EnumMember]
        PackageDelete,

        [EnumMember]
        PackageImport,

        [EnumMember]
        PackageExport,

        [EnumMember]
        PackageBackup,

        [EnumMember]
        PackageRestore,

        [EnumMember]
        FormSetting,

        [EnumMember]
        FormQuery,

        [EnumMember]
        FormAlledit,

        [EnumMember]
        FormView,

        [EnumMember]
        FormAdd,

        [EnumMember]
        FormEdit,

        [EnumMember]
        FormDelete,

        [EnumMember]
        FormUnusable,

        [EnumMember]
        FormReusable,

        [EnumMember]
        FormPrint,

        [EnumMember]
        FormExport,

        [EnumMember]
        FormImport,

        [EnumMember]
        ReportSetting,

        [EnumMember]
        ReportView,

        [EnumMember]
        ReportPrint,

        [EnumMember]
        ReportExport,

        [EnumMember]
        ReportAdd,

        [EnumMember]
        ReportEdit,

        [EnumMember]
        ReportDelete,

        [EnumMember]
        ArchivesSetting,

        [EnumMember]
        ArchivesView,

        [EnumMember]
        ArchivesPrint,

        [EnumMember]
        ArchivesExport,

        [EnumMember]
        ArchivesAdd,

        [EnumMember]
        ArchivesEdit,

        [EnumMember]
        ArchivesDelete,

        [EnumMember]
        ArchivesImport,
        
        [EnumMember]
        DataSecuritySetting,

        [EnumMember]
        DataBackup,

        [EnumMember]
        DataRestore,

        [EnumMember]
        DataBackupBill,

        [EnumMember]
        DataRestoreBill,

        /// <summary>
        /// The members on the next line continue the same count, from Function = 156 through
        /// OffLineRun = 161.
        /// </summary>
        [EnumMember]
        DataBackupPlan,
        // 权限设置页(001)的各类模板根与离线运行另立新值。权限编码取枚举名(ToString)，所以不设同值的别名
        Function, WorkFlow, Report, EditMenu, BaseData, OffLineRun

    }

    /// <summary>
    /// Values run General = 0 through KeyName = 5. With implicit numbering, new kinds are only safe
    /// to add at the end.
    /// </summary>
    [DataContract]
    public enum MenuType
    {
        [EnumMember]
        General,

        [EnumMember]
        ByGuoup,

        [EnumMember]
        UserDefine,

        [EnumMember]
        LeftTree,

        [EnumMember]
        RefDateTreePart1,

        // 菜单按KeyName(编号)打开页面(网站TreeHelper)
        [EnumMember]
        KeyName
    }

    /// <summary>
    /// Values are distinct powers of two so categories combine with bitwise or; Form | Report is 16
    /// + 32 = 48. A new category needs the next free bit, 4096.
    /// </summary>
    [Flags]
    [DataContract]
    public enum RightCategory
    {
        /// <summary>
        /// 系统管理权限
        /// </summary>
        [EnumMember]
        System = 1,

        /// <summary>
        /// 个人管理权限
        /// </summary>
        [EnumMember]
        Person = 2,
        /// <summary>
        /// 组织机构管理权限
        /// </summary>
        [EnumMember]
        Organziation = 4,
        /// <summary>
        /// 程序包管理权限
        /// </summary>
        [EnumMember]
        Package = 8,
        /// <summary>
        /// 表单管理权限
        /// </summary>
        [EnumMember]
        Form = 16,
        /// <summary>
        /// 报表管理权限
        /// </summary>
        [EnumMember]
        Report = 32,
        /// <summary>
        /// 档案管理权限
        /// </summary>
        [EnumMember]
        Archives = 64,
        /// <summary>
        /// 数据管理权限
        /// </summary>
        [EnumMember]
        Data = 128,
        /// <summary>
        /// 服务器管理
        /// </summary>
        [EnumMember]
        Server = 256,
        /// <summary>
        /// 设计
        /// </summary>
        [EnumMember]
        Desiging = 512,
        // 设计器权限(009 DesignerPurviewDlg)的综合与报表服务两类，另占新位
        [EnumMember] Comprehensive = 1024, [EnumMember] ReportService = 2048
    }

    /// <summary>
    /// Nomanl is 0, so any RightState field that is never assigned reads as the no-requirement
    /// state, not as Open or Close.
    /// </summary>
    [DataContract]
    public enum RightState
    {
        /// <summary>
        /// 默认设置，不作任何要求
        /// </summary>
        [EnumMember]
        Nomanl,

        /// <summary>
        /// 开启
        /// </summary>
        [EnumMember]
        Open,

        /// <summary>
        /// 关闭
        /// </summary>
       [EnumMember]
        Close
    }

    /// <summary>
    /// Hight is 0, so an unset RightModel falls back to the high model. That model is described
    /// above as ignoring the parent on close and opening all children on open.
    /// </summary>
    [Serializable]
    [DataContract]
    public enum RightModel
    {
        /// <summary>
        /// 高（关闭权根父级无关，自己开启权根子权根全开启）
        /// </summary>
        [EnumMember]
        Hight,

        /// <summary>
        /// 基本（关闭权根父级有关联关闭，子权根不变，自己开启权根父级全开启，子权根不变）
        /// </summary>
        [EnumMember]
        Base,

        /// <summary>
        /// 全部关联
        /// </summary>
        [EnumMember]
        All
    }

    /// <summary>
    /// Each kind of object has two creation overloads: one takes no arguments, and one takes an
    /// identifying Guid or an info object. Menus are the exception, where the UserDefineType
    /// overloads scope a menu to a person, an organization, a post or a level.
    /// </summary>
    public interface ISystemFactory
    {

        ISystem CreatSystem();

        ISystem CreatSystem(Guid personId);

        IPerson CreatPerson();

        IPerson CreatPerson(Guid personId);

        IOrganization CreatOrganization(OrganizationType type);

        IOrganization CreatOrganization(OrganizationType type, Guid Id);
        /// <summary>
        /// This overload builds from an OrganizationInfo, not from a type and id. The caller
        /// supplies the full record instead of letting the factory look it up.
        /// </summary>
        IOrganization CreatOrganization(OrganizationInfo info);

        ILevels CreatLevel();

        IPost CreatPost();

        IPost CreatPost(Guid postId);

        /// <summary>
        /// This returns the three-argument generic ISystemDictionary, not the non-generic
        /// ISystemDictionary declared below, which works on DictionaryInfo records.
        /// </summary>
        ISystemDictionary<string, string, string> CreatDictionaries(string name);

        ILogView CreatLogView();

        IOperateLog CreatOperateLog(PersonInfo person);

        IMenu CreatMenu(MenuType type);

        IMenu CreatMenu(UserDefineType type, PersonInfo person);

        IMenu CreatMenu(UserDefineType type, OrganizationInfo org);

        IMenu CreatMenu(UserDefineType type, PostInfo post);

        IMenu CreatMenu(UserDefineType type, LevelInfo level);

        IDConvert CreatConvert();
    }

    /// <summary>
    /// Besides the list and single-item commands it inherits, this adds lookup of all entries under
    /// a dictionary name. It also adds deletion of one entry, identified by both its name and its
    /// key.
    /// </summary>
    public interface ISystemDictionary : ILinqCommand<DictionaryInfo>,ISingleCommand<DictionaryInfo>
    {
        IList<DictionaryInfo> GetDictionary(string name);

        void Delete(string Name, string key);
    }

    /// <summary>
    /// Factory is the only settable member. Everything else is read-only state or an operation, so
    /// an implementation must get its factory before it can create dependent objects.
    /// </summary>
    public interface ISystem
    {
        ISystemFactory Factory
        {
            get;
            set;
        }
        
        IPerson CurrentUser
        {
            get;
        }

        ILogView LogView
        {
            get;
        }

        IOperateLog OperateLog
        {
            get;
        }
        
        IRegister Register
        {
            get;
        }

        Version Version
        {
            get;
        }

        Version DataBaseVersion { get; }
        
        IEntryList<LevelInfo> LevelCollection
        {
            get;
        }

        IDbComponent<OrganizationInfo> OrganizationMap
        {
            get;
        }

        IDbComponent<PostInfo> PostMap
        {
            get;
        }

        ICertificate Certificate
        {
            get;
        }

        IComponent<MenuInfo> DefaultMenuMap { get; }

        bool IsUserDefineMenuMap { get; }
        
        /// <summary>
        /// 根据名称得到字典
        /// </summary>
        ISystemDictionary<string, string, string> Dictionary(string name);

        /// <summary>
        /// This returns a LoginState instead of throwing, so callers have to inspect the result.
        /// HasLogin and LoginInfo give the session state after the call.
        /// </summary>
        LoginState Loginning(string loginId, string passwd, ClientType clienttype);
        void Logout();
        bool HasLogin { get; }
        LoginInfo LoginInfo { get; }
        IList<string> ServerNames { get; }
        /// <summary>
        /// Environment servers are kept under string names. ServerNames lists the names now
        /// registered. Add, Set, lookup and Remove all address a server by that name.
        /// </summary>
        void AddEnvironeServer(string name, IEnvironalServer server);
        void SetEnvironeServer(string name, IEnvironalServer server);
        IEnvironalServer EnvironeServer(string name);
        void RemoveEnvironeServer(string serverName);
        void Refresh();
    }

    /// <summary>
    /// This describes a right check that lives outside the standard tree. It ties a form, and
    /// optionally a data record, to a right root given both as a code and as a component.
    /// </summary>
    public interface IRightExternal
    {
        Guid FormId { get; }

        /// <summary>
        /// The Guid is nullable, so a check can apply to the form as a whole with no particular
        /// record.
        /// </summary>
        Guid? DataId { get; }

        string RightRootCode { get; }

        IComponent<RightInfo> RightRoot { get; }

        /// <summary>
        /// RightCategory is a flags enum, so this value can hold more than one category bit.
        /// </summary>
        RightCategory Category { get; }

        /// <summary>
        /// This reduces a sequence of restriction entries to a single yes-or-no result.
        /// </summary>
        bool GetRestrictResult(IEnumerable<ExternalRestrictInfo> lst);

        string GetSignatureString();

        /// <summary>
        /// This turns the same kind of restriction sequence into a query string instead of a
        /// boolean.
        /// </summary>
        string getExternalQueryString(IEnumerable<ExternalRestrictInfo> exrernals);
    }

    /// <summary>
    /// Company is 0, so an unset OrganizationType reads as a company.
    /// </summary>
    [DataContract]
    public enum OrganizationType
    {
        [EnumMember]
        Company,
        [EnumMember]
        Departement,
        [EnumMember]
        Groups
    }
    /// <summary>
    /// 系统整体权限(比如：可查看我方公司所有人员） 权限类型
    /// </summary>
    [DataContract]
    public enum RestrictType
    {
        /// <summary>
        /// 全体权限
        /// </summary>
        [EnumMember]
        All,

        /// <summary>
        /// 自身权限
        /// </summary>
        [EnumMember]
        Self,

        /// <summary>
        /// 上级权限
        /// </summary>
        [EnumMember]
        Superior,

        /// <summary>
        /// 所有上级
        /// </summary>
        [EnumMember]
        AllSuperior,

        /// <summary>
        /// 同级
        /// </summary>
        [EnumMember]
        Equal,

        /// <summary>
        /// 下级权限
        /// </summary>
        [EnumMember]
        Junior,

        /// <summary>
        /// 所有下级
        /// </summary>
        [EnumMember]
        AllJunior,

        /// <summary>
        /// 自定义
        /// </summary>
        [EnumMember]
        UserDefine
    }

    /// <summary>
    /// 自定义权限 权限类型
    /// </summary>
    [DataContract]
    public enum UserDefineType
    {
        /// <summary>
        /// 本人
        /// </summary>
        [EnumMember]
        Self,

        /// <summary>
        /// 指定
        /// </summary>
        [EnumMember]
        Assign
    }

}
