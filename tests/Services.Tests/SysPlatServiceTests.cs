using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using SysPlatServiceLibrary;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Xunit;

namespace Services.Tests
{
    /// <summary>026's older services (SysPlatServiceLibrary) on a real endpoint, as the 010 services are.</summary>
    public class SysPlatServiceTests
    {
        public SysPlatServiceTests() { Svc.Start(); }

        /// <summary>
        /// Mono 6.8's ServiceHost reads the contracts of the service type and recurses without end over a contract that
        /// inherits interfaces without [ServiceContract] (every 026 contract inherits 020's); this host reads the one contract alone.
        /// </summary>
        class Host : ServiceHost
        {
            public Host(Uri uri) { InitializeDescription(typeof(OrganizationServer), new UriSchemeKeyedCollection(uri)); }

            protected override ServiceDescription CreateDescription(out IDictionary<string, ContractDescription> implementedContracts)
            {
                ContractDescription cd = ContractDescription.GetContract(typeof(IOrganizationServer));
                implementedContracts = new Dictionary<string, ContractDescription> { { cd.ConfigurationName, cd } };
                ServiceDescription sd = ServiceDescription.GetService(typeof(OrganizationServer));
                sd.Behaviors.Add(new ServiceBehaviorAttribute { InstanceContextMode = InstanceContextMode.Single });
                return sd;
            }
        }

        [Fact]
        public void OrganizationServerLoadsTheInstanceItIsSent()
        {
            System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            Uri uri = new Uri("http://127.0.0.1:" + ((System.Net.IPEndPoint)l.LocalEndpoint).Port + "/OrganizationServer.svc");
            l.Stop();
            Host host = new Host(uri);
            MelveTor.KnownTypesBehavior.Apply(host.AddServiceEndpoint(typeof(IOrganizationServer), Svc.Binding, ""));
            host.Open();
            ChannelFactory<IOrganizationServer> f = new ChannelFactory<IOrganizationServer>(Svc.Binding, new EndpointAddress(uri));
            MelveTor.KnownTypesBehavior.Apply(f.Endpoint);
            IOrganizationServer c = f.CreateChannel();
            CompanyInfo company = c.getCompanyInfo();
            c.LoadInstance(company);
            Assert.Equal(OrganizationType.Company, c.getInstanceType());
            // the posts of the current organisation: none (null) when LoadInstance left no current one
            Assert.NotNull(c.getPostCollection());
        }
    }
}
