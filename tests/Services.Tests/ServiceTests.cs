/*
 * Exercises the platform's WCF services end to end: each test hosts a service object or type
 * through Svc.Host on a loopback port, then calls it through a SystemPlatServiceClient or a
 * ChannelFactory channel from Svc.Client, and checks the answers. Each class's constructor calls
 * Svc.Start so that Svc's static constructor has set up configuration and logging before any
 * service object is built. Sign-in state comes either from the real Loginning call or from
 * Svc.SignedIn, which writes the service's private system field directly. Rows are created with
 * GUID-derived names so that repeated runs against the same database do not collide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web;
using DrameTix.SystemPlatReference;
using MelveTor;
using PELRILOR.Common;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using WorkflowClient.WorkflowDesignerReferences;
using Xunit;

namespace Services.Tests
{
    public class SystemPlatServiceTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this call runs before each test, but
        /// only the first call triggers Svc's static constructor.
        /// </summary>
        public SystemPlatServiceTests() { Svc.Start(); }

        /// <summary>
        /// Builds a client for a freshly hosted endpoint that serves the given instance. Applying
        /// KnownTypesBehavior to the client endpoint matches the call Svc.Host makes on the server
        /// endpoint, so both sides are set up the same way. SysPlatServiceTests also uses this
        /// helper, which is why it is internal static.
        /// </summary>
        internal static SystemPlatServiceClient Client(MelveTor.SystemPlatService service)
        {
            SystemPlatServiceClient c = new SystemPlatServiceClient(Svc.Binding, Svc.Host<MelveTor.ISystemPlatService>(service));
            KnownTypesBehavior.Apply(c.Endpoint);
            return c;
        }

        [Fact]
        public void SignInComparesVersionsAndIsRefusedByTheLicenceCheck()
        {
            SystemPlatServiceClient c = Client(new MelveTor.SystemPlatService());
            // The password is sent already hashed with SecurityUtil.MD5Encrypt, in the same form
            // that Sys.NewPerson stores passwords.
            string pw = SecurityUtil.MD5Encrypt("admin");
            // the designer sends its client assembly's version (DrameTix); the server compares its own (MelveTor)
            Version client = typeof(SystemPlatServiceClient).Assembly.GetName().Version;
            Assert.Equal("客户端版本高于服务器版本，请更服务器版本。", c.Loginning("admin", pw, ClientType.WindowForm, new Version(2, 0, 0, 0)).Message);
            // With the client assembly's own version, the version comparison passes and sign-in
            // reaches the licence check. The test database has no trial licence, so Enable stays
            // false and the message reports the missing trial information.
            LoginState ls = c.Loginning("admin", pw, ClientType.WindowForm, client);
            Assert.False(ls.Enable);
            Assert.Equal("找不到试用授权信息！", ls.Message);
            // Sign-in failed, so the service holds no current user, and the call reaches the
            // client as a FaultException.
            Assert.ThrowsAny<FaultException>(() => c.getCurrentUser());
        }

        [Fact]
        public void WithoutSignInConnectionMenuGroupsAndBusinessPackagesAnswer()
        {
            SystemPlatServiceClient c = Client(new MelveTor.SystemPlatService());
            Assert.True(c.testConncet());
            Assert.NotNull(c.GetGroups());
            // InitBP supplies a new package object, and the test replaces its Id and name. The
            // eight-hex-digit suffix lets the name check find this run's row and not a leftover
            // one.
            BusinessPackageInfo bp = c.InitBP();
            bp.Id = Guid.NewGuid();
            bp.BusinessName = "服务" + bp.Id.ToString("N").Substring(0, 8);
            // The package is saved with no arguments, found by name, read back by id, then
            // deleted. Finally the full list must no longer contain its id.
            c.SaveBusinessPackage(bp, new List<BusinessArgInfo>());
            Assert.True(c.ExistBPName(bp.BusinessName, Guid.Empty));
            Assert.Equal(bp.BusinessName, c.GetBusinessPackage(bp.Id).BusinessName);
            c.DeleteBusinessPackage(bp.Id);
            Assert.DoesNotContain(c.GetAllBusinessPackage(), p => p.Id == bp.Id);
        }

        [Fact]
        public void SignedInServiceKnowsTheUserUntilLogout()
        {
            // Svc.SignedIn injects a system that is signed in as admin, so getCurrentUser answers
            // without the licence check.
            SystemPlatServiceClient c = Client(Svc.SignedIn());
            Assert.Equal("admin", c.getCurrentUser().UserLogin);
            // Logout drops that state, so the next getCurrentUser faults.
            c.Logout();
            Assert.ThrowsAny<FaultException>(() => c.getCurrentUser());
        }

        /// <summary>
        /// The smallest IClientProxy that PersonProxy can be built on; PersonProxy reads its
        /// SystemPlatServiceClient from SystemServer.
        /// </summary>
        class Proxy : IClientProxy { public SystemPlatServiceClient SystemServer { get; set; } }

        [Fact]
        public void PersonProxySaveSavesThePeople()
        {
            SystemPlatServiceClient c = Client(Svc.SignedIn());
            string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Deptid is the company's id, so the new person belongs to an organisation that
            // exists.
            PersonInfo p = new PersonInfo { Userid = Guid.NewGuid(), UserLogin = login, RealName = login, Manages = "", CreateDate = DateTime.Now, Deptid = c.getCompanyInfo().Id };
            c.AddPersons(new List<PersonInfo> { p });
            p.RealName = "改" + login;
            // The rename is saved through PersonProxy over the same client. Reading it back by id
            // shows the change reached storage.
            new DrameTix.PersonProxy(new Proxy { SystemServer = c }).Save(new[] { p });
            Assert.Equal(p.RealName, c.getUserById(p.Userid).RealName);
        }

        [Fact]
        public void SaveCustomReferKeepsItsTreeNodes()
        {
            SystemPlatServiceClient c = Client(new MelveTor.SystemPlatService());
            ReferInfo refer = new ReferInfo { Id = Guid.NewGuid(), Name = "参照" + Guid.NewGuid().ToString("N").Substring(0, 6) };
            // Only the third argument ties the node to the refer (refer.Id), and the node is later
            // looked up by that refer id.
            ReferTreeInfo node = new ReferTreeInfo(Guid.NewGuid(), Guid.NewGuid(), refer.Id, Guid.NewGuid(), Guid.Empty, Guid.NewGuid());
            c.SaveCustomRefer(refer, new List<ReferTableInfo>(), new List<ReferDataSchemaInfo>(), new List<ReferFilterInfo>(), new List<ReferSortInfo>(), new List<ReferTreeInfo> { node });
            // The nodes are read directly from ReferTreeDao, bypassing the service. Exactly one
            // node must exist for the refer, and it must carry the Id that was given.
            Assert.Equal(node.Id, Assert.Single(PELRILOR.BusinessPackage.Dao.ReferTreeDao.Instance.GetListByReferId(refer.Id)).Id);
        }

        [Fact]
        public void EachClientKeepsItsOwnSignIn()
        {
            // Passing the service type instead of an instance makes Svc.Host build the host
            // through its Factory. That path skips the forced InstanceContextMode.Single, so the
            // two clients can get separate service instances.
            EndpointAddress a = Svc.Host<MelveTor.ISystemPlatService>(typeof(MelveTor.SystemPlatService));
            SystemPlatServiceClient one = new SystemPlatServiceClient(Svc.Binding, a), two = new SystemPlatServiceClient(Svc.Binding, a);
            // This first call creates one's service instance. two has made no call yet, so the
            // Single() below finds exactly one SystemPlatService in the cache; it would throw if
            // there were none or more than one.
            Assert.True(one.testConncet());
            // the instance of the first client's call, signed in as a successful sign-in leaves it
            Svc.SignedIn(null, HttpRuntime.Cache.Cast<DictionaryEntry>().Select(e => e.Value).OfType<InstanceContext>().Select(i => i.GetServiceInstance()).OfType<MelveTor.SystemPlatService>().Single());
            Assert.Equal("admin", one.getCurrentUser().UserLogin);
            // two's call reaches a different instance that was never signed in, so it faults.
            // Asking one again afterwards shows its sign-in was not disturbed.
            Assert.ThrowsAny<FaultException>(() => two.getCurrentUser());
            Assert.Equal("admin", one.getCurrentUser().UserLogin);
        }
    }

    /// <summary>
    /// Each test hosts a single service object through Svc.Client and calls it over a channel of
    /// that service's own contract interface.
    /// </summary>
    public class NarrowServiceTests
    {
        public NarrowServiceTests() { Svc.Start(); }

        [Fact]
        public void PersonService()
        {
            IPersonService c = Svc.Client<IPersonService>(new PersonService());
            Assert.True(c.hasLoginId("admin"));
            Assert.Equal("admin", c.getUserById(Svc.AdminId).UserLogin);
        }

        [Fact]
        public void OrganizationServer()
        {
            IOrganizationServer c = Svc.Client<IOrganizationServer>(new OrganizationServer());
            CompanyInfo company = c.getCompanyInfo();
            // The company from getCompanyInfo must be among the organisations listed for
            // OrganizationType.Company.
            Assert.Contains(c.getAllOrganization(OrganizationType.Company), o => o.Id == company.Id);
        }

        [Fact]
        public void SaveOrganizationsSkipsOnlyAnItemWithoutParent()
        {
            IOrganizationServer c = Svc.Client<IOrganizationServer>(new OrganizationServer());
            DepartementInfo dept = new DepartementInfo { Id = Guid.NewGuid(), Name = "部" + Guid.NewGuid().ToString("N").Substring(0, 6), Parentid = c.getCompanyInfo().Id };
            // The second department has no Parentid. The save must still store the first
            // department, whose parent is the company; only that one is checked.
            c.Save(new OrganizationInfo[] { dept, new DepartementInfo { Id = Guid.NewGuid(), Name = "无上级" } });
            Assert.Contains(c.getAllOrganization(OrganizationType.Departement), o => o.Id == dept.Id);
        }

        [Fact]
        public void AddOrgPersonsMovesPeopleIntoADepartmentAndTheCompany()
        {
            IOrganizationServer c = Svc.Client<IOrganizationServer>(new OrganizationServer());
            IPersonService people = Svc.Client<IPersonService>(new PersonService());
            CompanyInfo company = c.getCompanyInfo();
            DepartementInfo dept = new DepartementInfo { Id = Guid.NewGuid(), Name = "部" + Guid.NewGuid().ToString("N").Substring(0, 6), Parentid = company.Id };
            // The department is added first so that AddOrgPersons has an existing target.
            c.Add(new[] { dept });
            string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            PersonInfo p = new PersonInfo { Userid = Guid.NewGuid(), UserLogin = login, RealName = login, Manages = "", CreateDate = DateTime.Now, Deptid = company.Id };
            people.Add(new[] { p });
            // AddOrgPersons sets the person's Deptid to the organisation it is given. Calling it
            // again with the company moves the person back, so Deptid follows the last call.
            c.AddOrgPersons(dept, new[] { p });
            Assert.Equal(dept.Id, people.getUserById(p.Userid).Deptid);
            c.AddOrgPersons(company, new[] { p });
            Assert.Equal(company.Id, people.getUserById(p.Userid).Deptid);
        }

        [Fact]
        public void PostAndLevelServices()
        {
            ILevelService levels = Svc.Client<ILevelService>(new LevelService());
            LevelInfo level = new LevelInfo { Id = Guid.NewGuid(), Name = "级" + Guid.NewGuid().ToString("N").Substring(0, 6), OrderNo = 5 };
            levels.Add(new[] { level });
            Assert.Equal(level.Name, levels.getLevelById(level.Id).Name);
            IPostService posts = Svc.Client<IPostService>(new PostService());
            // Every post that GetSameLevelPost returns must carry the new level's id.
            Assert.All(posts.GetSameLevelPost(level.Id), p => Assert.Equal(level.Id, p.Levelid));
        }

        [Fact]
        public void GetTopLevelPostGivesTheTopPostOfEachLevel()
        {
            ILevelService levels = Svc.Client<ILevelService>(new LevelService());
            // Two levels with OrderNo 1 and 2. Level a gets two posts (岗A, 岗B) and level b gets
            // one (岗C).
            LevelInfo a = new LevelInfo { Id = Guid.NewGuid(), Name = "级A", OrderNo = 1 }, b = new LevelInfo { Id = Guid.NewGuid(), Name = "级B", OrderNo = 2 };
            levels.Add(new[] { a, b });
            PostInfo[] posts = { new PostInfo { Id = Guid.NewGuid(), Name = "岗A", Levelid = a.Id }, new PostInfo { Id = Guid.NewGuid(), Name = "岗B", Levelid = a.Id },
                new PostInfo { Id = Guid.NewGuid(), Name = "岗C", Levelid = b.Id } };
            // The posts are passed in memory and are never stored. The expected result has one
            // post per level, in level order: for a, 岗B, the later of its two posts in the array,
            // and for b, its only post 岗C.
            Assert.Equal(new[] { "岗B", "岗C" }, Svc.Client<IPostService>(new PostService()).GetTopLevelPost(posts).Select(p => p.Name));
        }

        [Fact]
        public void WorkOnTheThreadThatOpenedAServiceIsCommitted()
        {
            ILevelService levels = Svc.Client<ILevelService>(new LevelService());
            LevelInfo level = new LevelInfo { Id = Guid.NewGuid(), Name = "级" + Guid.NewGuid().ToString("N").Substring(0, 6), OrderNo = 6 };
            // The level is added through a LevelService created directly on the test thread, not
            // through the hosted one. The hosted service then reads it on its own connection,
            // which finds it only if that Add was committed.
            new LevelService().Add(new[] { level });
            // read by the service on its own connection
            Assert.Equal(level.Name, levels.getLevelById(level.Id).Name);
        }

        [Fact]
        public void RightService()
        {
            IRightService c = Svc.Client<IRightService>(new RightService());
            // First throws unless getAllRight returns at least one right with a parent. That right
            // is then looked up again by its code.
            RightInfo right = c.getAllRight().First(r => r.Parentid != null);
            Assert.Equal(right.Name, c.getRightByCode(right.Code).Name);
        }

        [Fact]
        public void AddingARightWhoseParentIsMissingFails()
        {
            IRightService c = Svc.Client<IRightService>(new RightService());
            string code = "r" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The parent code is built from the new code and never created, so Add must fault and
            // leave no right with this code behind.
            Assert.ThrowsAny<FaultException>(() => c.Add(new[] { new RightInfo { Code = code, Name = code, Parentid = "p" + code } }));
            Assert.Null(c.getRightByCode(code));
        }

        [Fact]
        public void MenuServiceGroupMenus()
        {
            IMenuService c = Svc.Client<IMenuService>(new MenuService());
            // the business packages' menu (TreeInfo nodes, known types of the contract)
            Assert.Contains(c.getAllMenu(MenuType.ByGuoup), m => m is TreeInfo);
        }

        [Fact]
        public void MenuServiceGeneralMenu()
        {
            IMenuService c = Svc.Client<IMenuService>(new MenuService());
            // the root and its form types (their forms read by the key's id)
            Assert.Equal(new[] { "基础档案", "单据", "报表" }, c.getAllMenu(MenuType.General).Skip(1).Select(m => m.Name));
        }

        [Fact]
        public void SystemManagerServiceVersions()
        {
            ISystemManagerService c = Svc.Client<ISystemManagerService>(new SystemManagerService());
            // Both version strings are expected to be exactly 1.0.0.0. testConnect only has to
            // return without a fault.
            Assert.Equal("1.0.0.0", c.getServerVersion());
            Assert.Equal("1.0.0.0", c.getDataBaseVersion());
            c.testConnect();
        }

        [Fact]
        public void WorkflowDesigner()
        {
            // The workflow designer client is aimed at a UserWorkflowDesigner instance that is
            // hosted on the IWorkflowDesigner contract.
            WorkflowDesignerClient c = new WorkflowDesignerClient(Svc.Binding,
                Svc.Host<PELRILOR.Workflows.IWorkflowDesigner>(new PELRILOR.Workflows.UserActivity.UserWorkflowDesigner()));
            Assert.True(c.TestConnect());
            // A random Guid has no workflow, so hasWorkflow returns false.
            Assert.False(c.hasWorkflow(Guid.NewGuid()));
        }
    }
}
