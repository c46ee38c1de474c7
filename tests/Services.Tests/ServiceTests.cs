using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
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
        public SystemPlatServiceTests() { Svc.Start(); }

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
            string pw = SecurityUtil.MD5Encrypt("admin");
            // the designer sends its client assembly's version (DrameTix); the server compares its own (MelveTor)
            Version client = typeof(SystemPlatServiceClient).Assembly.GetName().Version;
            Assert.Equal("客户端版本高于服务器版本，请更服务器版本。", c.Loginning("admin", pw, ClientType.WindowForm, new Version(2, 0, 0, 0)).Message);
            LoginState ls = c.Loginning("admin", pw, ClientType.WindowForm, client);
            Assert.False(ls.Enable);
            Assert.Equal("找不到试用授权信息！", ls.Message);
            Assert.ThrowsAny<FaultException>(() => c.getCurrentUser());
        }

        [Fact]
        public void WithoutSignInConnectionMenuGroupsAndBusinessPackagesAnswer()
        {
            SystemPlatServiceClient c = Client(new MelveTor.SystemPlatService());
            Assert.True(c.testConncet());
            Assert.NotNull(c.GetGroups());
            BusinessPackageInfo bp = c.InitBP();
            bp.Id = Guid.NewGuid();
            bp.BusinessName = "服务" + bp.Id.ToString("N").Substring(0, 8);
            c.SaveBusinessPackage(bp, new List<BusinessArgInfo>());
            Assert.True(c.ExistBPName(bp.BusinessName, Guid.Empty));
            Assert.Equal(bp.BusinessName, c.GetBusinessPackage(bp.Id).BusinessName);
            c.DeleteBusinessPackage(bp.Id);
            Assert.DoesNotContain(c.GetAllBusinessPackage(), p => p.Id == bp.Id);
        }

        [Fact]
        public void SignedInServiceKnowsTheUserUntilLogout()
        {
            SystemPlatServiceClient c = Client(Svc.SignedIn());
            Assert.Equal("admin", c.getCurrentUser().UserLogin);
            c.Logout();
            Assert.ThrowsAny<FaultException>(() => c.getCurrentUser());
        }
    }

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
            Assert.Contains(c.getAllOrganization(OrganizationType.Company), o => o.Id == company.Id);
        }

        [Fact]
        public void PostAndLevelServices()
        {
            ILevelService levels = Svc.Client<ILevelService>(new LevelService());
            LevelInfo level = new LevelInfo { Id = Guid.NewGuid(), Name = "级" + Guid.NewGuid().ToString("N").Substring(0, 6), OrderNo = 5 };
            levels.Add(new[] { level });
            Assert.Equal(level.Name, levels.getLevelById(level.Id).Name);
            IPostService posts = Svc.Client<IPostService>(new PostService());
            Assert.All(posts.GetSameLevelPost(level.Id), p => Assert.Equal(level.Id, p.Levelid));
        }

        [Fact]
        public void RightService()
        {
            IRightService c = Svc.Client<IRightService>(new RightService());
            RightInfo right = c.getAllRight().First(r => r.Parentid != null);
            Assert.Equal(right.Name, c.getRightByCode(right.Code).Name);
        }

        [Fact]
        public void MenuServiceGroupMenus()
        {
            IMenuService c = Svc.Client<IMenuService>(new MenuService());
            // the business packages' menu (TreeInfo nodes, known types of the contract)
            Assert.Contains(c.getAllMenu(MenuType.ByGuoup), m => m is TreeInfo);
        }

        [Fact]
        public void SystemManagerServiceVersions()
        {
            ISystemManagerService c = Svc.Client<ISystemManagerService>(new SystemManagerService());
            Assert.Equal("1.0.0.0", c.getServerVersion());
            Assert.Equal("1.0.0.0", c.getDataBaseVersion());
            c.testConnect();
        }

        [Fact]
        public void WorkflowDesigner()
        {
            WorkflowDesignerClient c = new WorkflowDesignerClient(Svc.Binding,
                Svc.Host<PELRILOR.Workflows.IWorkflowDesigner>(new PELRILOR.Workflows.UserActivity.UserWorkflowDesigner()));
            Assert.True(c.TestConnect());
            Assert.False(c.hasWorkflow(Guid.NewGuid()));
        }
    }
}
