using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Xml;
using System.Xml.Linq;
using NHibernate.Cfg;
using NHibernate.Cfg.ConfigurationSchema;
using PELRILOR.Factory;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Services.Tests
{
    /// <summary>
    /// The services on real endpoints: each test hosts a service object in this process (ServiceHost, basicHttp, a free
    /// port on 127.0.0.1) and calls it through a client proxy. The started database (scripts/db-start.sh) and the
    /// program's settings (app.config, handed to ConfigurationManager: the runner has no application domain of its own).
    /// </summary>
    static class Svc
    {
        static Svc()
        {
            // Sign-out (forms authentication) puts ASP.NET's configuration in place of the program's: that first, so the settings below stay.
            System.Web.Configuration.WebConfigurationManager.GetSection("system.web/authentication");
            log4net.Config.XmlConfigurator.Configure(new FileInfo(global::Tests.TestConfig.Load(typeof(Svc))));
        }

        /// <summary>Settings in place before a test builds its service objects.</summary>
        public static void Start() { }

        public static readonly BasicHttpBinding Binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };

        /// <summary>
        /// Hosts the service object on a free port of 127.0.0.1 (the host stays open for the run); a service type (026's)
        /// through the site's factory for its .svc files, with one instance for the test's calls.
        /// </summary>
        public static EndpointAddress Host<TContract>(object service)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            string uri = "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port + "/" + (service as Type ?? service.GetType()).Name + ".svc";
            l.Stop();
            ServiceHost host = service is Type ? new Factory().Create((Type)service, new Uri(uri)) : new ServiceHost(service, new Uri(uri));
            host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.Single;
            MelveTor.KnownTypesBehavior.Apply(host.AddServiceEndpoint(typeof(TContract), Binding, ""));
            host.Open();
            // Mono's ServiceHost.Open leaves an ambient transaction on the thread: the test's own database work would join it and never commit
            System.Transactions.Transaction.Current = null;
            return new EndpointAddress(uri);
        }

        /// <summary>The site's factory for 026's .svc files, given the service type (as ASP.NET's build manager would find it).</summary>
        class Factory : MelveTor.ContractHostFactory { public ServiceHost Create(Type type, Uri uri) { return CreateServiceHost(type, new[] { uri }); } }

        /// <summary>A channel of the service's own contract to the hosted service object.</summary>
        public static TContract Client<TContract>(object service)
        {
            ChannelFactory<TContract> f = new ChannelFactory<TContract>(Binding, Host<TContract>(service));
            MelveTor.KnownTypesBehavior.Apply(f.Endpoint);
            return f.CreateChannel();
        }

        /// <summary>The administrator of a new system (db/10_sys.sql).</summary>
        public static readonly Guid AdminId = new Guid("3e1d5c7a-9b2f-4d6e-8a1c-0f9e8d7c6b50");

        /// <summary>
        /// The state SystemPlatService keeps after a successful sign-in (its system signed in as the person, the login
        /// record of the designer's sign-in as admin, or as the person given), set up without passing the licence check.
        /// </summary>
        public static MelveTor.SystemPlatService SignedIn(PersonInfo p = null)
        {
            MelveTor.SystemPlatService service = new MelveTor.SystemPlatService();
            SystemPlat sys = (SystemPlat)SystemFactory.Instance.CreatSystem(p == null ? AdminId : p.Userid);
            typeof(SystemPlat).GetField("_LoginInfo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sys,
                new LoginInfo { ClientType = ClientType.WindowForm, LogId = p == null ? "admin" : p.UserLogin, LogAt = DateTime.Now, IpAddress = "127.0.0.1" });
            typeof(MelveTor.SystemPlatService).GetField("_system", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, sys);
            return service;
        }
    }
}
