/*
 * Default ISystemFactory that builds the platform's system, person, organization, level, post,
 * dictionary, log, ID-converter and menu objects. Most creation methods are virtual, so a derived
 * factory can replace individual products. Instance is one static slot shared by the whole
 * process. When the slot is empty, its getter looks up a factory type by assembly-qualified name
 * and runs that type's static constructor, which is expected to fill the slot, and then returns
 * whatever the slot holds, possibly null. The system objects receive this factory, so later object
 * creation goes through whichever factory built them.
 */
using System;
using PELRILOR.SysManager.Model;

using PELRILOR.SysManager.Imp;



namespace PELRILOR.SysManager
{
    /// <summary>
    /// 系统对象附属
    /// </summary>
    [Serializable]
    public class SysFactory :ISystemFactory
    {
        /// <summary>
        /// A single static slot, shared by every SysFactory and every derived type.
        /// </summary>
        private static ISystemFactory _instance;
        /// <summary>
        /// 全局的系统工厂，由继承它的工厂（PELRILOR.Factory.SystemFactory）在其静态构造中设置；
        /// 经派生类名读取时派生类的静态构造并不运行，所以第一次读取时先运行它
        /// </summary>
        public static ISystemFactory Instance
        {
            get
            {
                // Type.GetType returns null when the type or assembly cannot be found, and then
                // null is returned. A static constructor runs at most once, so if it does not
                // assign the slot, later reads keep returning null.
                if (_instance == null)
                {
                    Type factory = Type.GetType("PELRILOR.Factory.SystemFactory, PELRILOR.Factory");
                    if (factory != null)
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(factory.TypeHandle);
                }
                return _instance;
            }
            // Assigning the slot replaces the factory for all later readers.
            set { _instance = value; }
        }

        /// <summary>
        /// 无用户关联的系统对象
        /// </summary>
        /// <returns>系统</returns>
        public virtual ISystem CreatSystem()
        {
            // Passes this factory to SystemPlat, so a derived factory's overrides are what the
            // system object receives.
            return new SystemPlat(this);
        }
        /// <summary>
        /// 有用户关联的系统对象，以便用户登陆自动初始化
        /// </summary>
        /// <param name="Userid">用户关联</param>
        /// <returns></returns>
        public virtual ISystem CreatSystem(Guid Userid)
        {
            return new SystemPlat(Userid, this);
        }
        /// <summary>
        ///  用户实现
        /// </summary>
        /// <returns>返回相应平台的用户实现</returns>
        public virtual IPerson CreatPerson()
        {
            return new Person();
        }

        public virtual IPerson CreatPerson(Guid personId)
        {
            return new Person( personId);
        }

        /// <summary>
        /// 组织对象
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public virtual IOrganization CreatOrganization(OrganizationInfo info)
        {
            // Matching is on the exact runtime type: a subclass of CompanyInfo, GroupInfo or
            // DepartementInfo, or any other info type, yields null. A null info throws when
            // GetType is called on it.
            IOrganization org = null;
           
            if (info.GetType() == typeof(CompanyInfo))
            {
                org = new Company();
            }
            else if (info.GetType() == typeof(GroupInfo))
            {
                org = new Group();
            }
            else if (info.GetType() == typeof(DepartementInfo))
            {
                org = new Department();
            }

            // The info is attached only when an organization was built.
            if (org != null)
                org.CurrentInstanceInfo = info;
            return org;
        }
        /// <summary>
        /// 级别
        /// </summary>
        /// <returns></returns>
        public virtual ILevels CreatLevel()
        {
            return new  Level();
        }
        /// <summary>
        /// 职务
        /// </summary>
        /// <returns></returns>
        public virtual IPost CreatPost()
        {
            return new Post();          
        }

        public virtual IPost CreatPost(Guid postId)
        {
            return new Post(postId);
        }
        /// <summary>
        /// 字典
        /// </summary>
        /// <returns></returns>
        public virtual PELRILOR.Common.ISystemDictionary<string, string, string> CreatDictionaries(string name)
        {
            return new Dictionaries(name);
        }
        /// <summary>
        /// 日志
        /// </summary>
        /// <returns></returns>
        public virtual ILogView CreatLogView()
        {
            return LogsImp.Singelton;
        }
        /// <summary>
        /// 日志
        /// </summary>
        /// <returns></returns>
        public virtual IOperateLog CreatOperateLog(PersonInfo person)
        {
            return new OperateLog(person);
        }
        /// <summary>
        /// Id转化器
        /// </summary>
        /// <returns></returns>
        public virtual IDConvert CreatConvert()
        {
            return new IDConvertHelper();
        }
        /// <summary>
        /// 菜单权限
        /// </summary>
        /// <param name="type">菜单类型,自定义类型不要在此定义</param>
        /// <returns></returns>
        public virtual IMenu CreatMenu(MenuType type)
        {
            // The base factory has no menu for a plain MenuType, so this overload works only when
            // a derived factory overrides it.
            throw new NotImplementedException("基类没有实现菜单构造，请继承实现之");
        }
        /// <summary>
        /// 默认菜单权限
        /// </summary>
        /// <param name="person">根据用户进行的权限信息</param>
        /// <returns></returns>
        public virtual IMenu CreatMenu(UserDefineType type, PersonInfo person)
        {
            // All four user-defined overloads forward to Menu.Create with the info object first
            // and the type second, and differ only in the info type.
            return Menu.Create(person, type);
        }
        /// <summary>
        /// 默认菜单权限
        /// </summary>
        /// <param name="org">根据机构进行的权限信息</param>
        /// <returns></returns>
        public virtual IMenu CreatMenu(UserDefineType type, OrganizationInfo org)
        {
            return Menu.Create(org, type);
        }
        /// <summary>
        /// 默认菜单权限
        /// </summary>
        /// <param name="post">根据职务进行获取权限信息</param>
        /// <returns></returns>
        public virtual IMenu CreatMenu(UserDefineType type, PostInfo post)
        {
            return Menu.Create(post, type);
        }

        public virtual IMenu CreatMenu(UserDefineType type, LevelInfo level)
        {
            return Menu.Create(level, type);
        }
        
        /// <summary>
        /// 机构
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public IOrganization CreatOrganization(OrganizationType type)
        {
            IOrganization org = null;
            // An OrganizationType value with no case leaves org null. Unlike the info-based
            // overload, this one is not virtual.
            switch (type)
            { 
                case OrganizationType.Company:
                    org = new Company();
                    break;
                case OrganizationType.Departement:
                    org = new Department();
                    break;
                case OrganizationType.Groups:
                    org = new Group();
                    break;
            }
            return org;
        }

        public  IOrganization CreatOrganization(OrganizationType type,Guid Id)
        {
            // getInstance is called only when the type produced an organization; otherwise null is
            // returned.
            IOrganization org =CreatOrganization(type);
            if (org != null)
            {
                org.getInstance(Id);
            }
            return org;
        }

    }
}
