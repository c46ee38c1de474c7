using System;
using System.Linq;
using SysPlatServiceLibrary;
using PELRILOR.Factory;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Xunit;

namespace Services.Tests
{
    /// <summary>026's older services (SysPlatServiceLibrary) on a real endpoint, hosted by the site's factory (MelveTor.ContractHostFactory).</summary>
    public class SysPlatServiceTests
    {
        public SysPlatServiceTests() { Svc.Start(); }

        [Fact]
        public void OrganizationServerLoadsTheInstanceItIsSent()
        {
            IOrganizationServer c = Svc.Client<IOrganizationServer>(typeof(OrganizationServer));
            CompanyInfo company = c.getCompanyInfo();
            c.LoadInstance(company);
            Assert.Equal(OrganizationType.Company, c.getInstanceType());
            // the posts of the current organisation: none (null) when LoadInstance left no current one
            Assert.NotNull(c.getPostCollection());
        }

        [Fact]
        public void OperationLogsOfTwoUsersAreListed()
        {
            DateTime from = DateTime.Now.AddMinutes(-1);
            string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            PersonInfo p = new PersonInfo { Userid = Guid.NewGuid(), UserLogin = login, RealName = login, Manages = "", CreateDate = DateTime.Now,
                Deptid = SystemFactory.Instance.CreatOrganization(OrganizationType.Company).CompanyInfo.Id };
            SystemFactory.Instance.CreatPerson().Add(p);
            // each signed-in user's action writes an operation log (010's OperateLog, through the designer's proxy)
            foreach (MelveTor.SystemPlatService s in new[] { Svc.SignedIn(), Svc.SignedIn(p) })
                SystemPlatServiceTests.Client(s).OperateLog("系统管理", "日志" + login);
            ISystemPlatService c = Svc.Client<ISystemPlatService>(typeof(SystemPlatService));
            Assert.Equal(new[] { "admin", login }, c.OperateLogs(from, DateTime.Now.AddMinutes(1)).Where(l => l.Message == "日志" + login).Select(l => l.Logger).OrderBy(l => l));
        }
    }
}
