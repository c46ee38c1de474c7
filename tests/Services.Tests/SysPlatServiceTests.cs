using System;
using SysPlatServiceLibrary;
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
    }
}
