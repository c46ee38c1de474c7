using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using PELRILOR.Common;
using PELRILOR.Factory;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SysManager.Tests
{
    /// <summary>
    /// The program's configuration (app.config) and the signed-in state the tests start from. The runner runs
    /// without an application domain of its own, so app.config's connection string and settings are handed to
    /// ConfigurationManager here. ECELL_SQL_PORT (as scripts/db-start.sh reads it) moves the database port.
    /// </summary>
    static class Sys
    {
        static Sys()
        {
            // Sign-out (FormsAuthentication) sets up System.Web's configuration, which replaces ConfigurationManager's
            // settings: done first, so the settings below stay.
            try { System.Web.Security.FormsAuthentication.Initialize(); } catch (NullReferenceException) { }
            log4net.Config.XmlConfigurator.Configure(new FileInfo(global::Tests.TestConfig.Load(typeof(Sys))));
        }

        public static void Start() { }

        public static ISystemFactory Factory { get { return SystemFactory.Instance; } }

        public static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>A new person in the company (password stored as the login page sends it: MD5, Base64).</summary>
        public static PersonInfo NewPerson(Guid? dept = null, string manages = "")
        {
            string login = Unique("u");
            PersonInfo p = new PersonInfo { Userid = Guid.NewGuid(), UserLogin = login, RealName = login, Code = login, Password = SecurityUtil.MD5Encrypt("pw"),
                State = (short)PersonState.Normal, MenuShowType = (short)MenuType.UserDefine, Manages = manages, CreateDate = DateTime.Now,
                Deptid = dept ?? Factory.CreatOrganization(OrganizationType.Company).CompanyInfo.Id };
            Factory.CreatPerson().Add(p);
            return p;
        }

        /// <summary>
        /// The state SystemPlat keeps after a successful sign-in (current user, signed in, the login record in Onlines),
        /// set up without passing the licence check.
        /// </summary>
        public static SystemPlat SignedIn(PersonInfo p, ClientType client = ClientType.Browser)
        {
            SystemPlat sys = (SystemPlat)Factory.CreatSystem(p.Userid);
            typeof(SystemPlat).GetField("_LoginInfo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sys,
                new LoginInfo { ClientType = client, LogId = p.UserLogin, LogAt = DateTime.Now, IpAddress = "127.0.0.1" });
            return sys;
        }
    }
}
