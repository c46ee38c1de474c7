/*
 * Adjusts WCF hosting and clients in three ways. KnownTypesBehavior swaps each operation's
 * serializer behavior so that serializers receive the operation's declared known types.
 * KnownTypesHostFactory resolves the .svc service type, and its Prepare step adds the swap when
 * the host opens, ClientInstances for PerSession services, and clearing of the ambient transaction
 * once the host has opened. ClientInstances keeps one InstanceContext per client, keyed by a
 * cookie it issues and stored in the ASP.NET cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text.RegularExpressions;
using System.Web;

namespace MelveTor
{
    /// <summary>
    /// Mono 6.8 的 WCF 不把 [ServiceKnownType] 声明的已知类型交给同步操作的序列化器（菜单列表里的 TreeInfo 等因此无法收发）。
    /// 此序列化行为把操作的已知类型交给序列化器：服务端由 KnownTypesHostFactory（各 .svc 的 Factory）加上，客户端以 Apply(client.Endpoint) 加上。
    /// </summary>
    public class KnownTypesBehavior : DataContractSerializerOperationBehavior
    {
        readonly OperationDescription operation;

        public KnownTypesBehavior(OperationDescription operation) : base(operation) { this.operation = operation; }

        public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
        {
            // The knownTypes argument is ignored; the operation's own KnownTypes list is passed on
            // instead.
            return base.CreateSerializer(type, name, ns, operation.KnownTypes);
        }

        public static void Apply(ServiceEndpoint endpoint)
        {
            foreach (OperationDescription od in endpoint.Contract.Operations)
            {
                // The collection is keyed by type and the subclass has a different key, so the
                // stock behavior is removed first to leave only this one creating serializers.
                // When none is present, Remove simply returns.
                od.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                od.Behaviors.Add(new KnownTypesBehavior(od));
            }
        }
    }

    public class KnownTypesHostFactory : ServiceHostFactory
    {
        // Mono 的 .svc 处理程序调用此重载（其基类实现未实现）
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            // throwOnError is true, so an unknown type name throws here. The Type overload is
            // virtual, so ContractHostFactory's override is the one reached for its .svc files.
            return CreateServiceHost(System.Web.Compilation.BuildManager.GetType(constructorString, true), baseAddresses);
        }

        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            // The base builds a stock ServiceHost; Prepare then adds the behaviors.
            return Prepare(base.CreateServiceHost(serviceType, baseAddresses));
        }

        /// <summary>已知类型、每个客户端一个实例、不留环境事务：.svc 的各工厂给宿主加上。</summary>
        protected static ServiceHost Prepare(ServiceHost host)
        {
            // Deferred to Opening, so every endpoint in the description when the host opens is
            // covered, including endpoints added after Prepare returns.
            host.Opening += delegate { foreach (ServiceEndpoint e in host.Description.Endpoints) KnownTypesBehavior.Apply(e); };
            ClientInstances.Apply(host);
            NoAmbientTransaction(host);
            return host;
        }

        /// <summary>
        /// Mono 的帮助页与元数据（?wsdl）监听器打开时建一个 TransactionScope 且从不释放：打开服务的线程（网站的请求线程）从此带着这个
        /// 永不提交的环境事务，之后在该线程上的数据库操作都登记进去（未提交、锁不放，再开连接即要求 DTC）。服务打开后去掉它。
        /// </summary>
        public static void NoAmbientTransaction(ServiceHostBase host)
        {
            // Opened is raised on the thread that opened the host, so clearing Transaction.Current
            // there clears it for that request thread.
            host.Opened += delegate { System.Transactions.Transaction.Current = null; };
        }
    }

    /// <summary>
    /// 每个客户端一个服务实例（原先 wsHttp 会话下的 PerSession）。basicHttp 没有通道会话，Mono 的 PerSession 便以空会话号让所有客户端
    /// 共用一个实例；.svc 的操作里也没有 HttpContext（没有 ASP.NET 会话）。此提供者按客户端带回的 Cookie（allowCookies="true"）
    /// 保存实例上下文，闲置超过 ASP.NET 会话的超时（20 分钟）即丢弃。
    /// </summary>
    public class ClientInstances : IServiceBehavior, IInstanceContextProvider
    {
        const string Cookie = "ECellClient";
        /// <summary>
        /// A random prefix per ClientInstances object, so that hosts sharing the one
        /// HttpRuntime.Cache never read each other's entries.
        /// </summary>
        readonly string prefix = Guid.NewGuid().ToString("N");

        /// <summary>给未声明实例模式（PerSession）的服务加上。</summary>
        public static void Apply(ServiceHostBase host)
        {
            // Services that declare another mode, such as MenuService with PerCall, are left
            // alone.
            if (host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode == InstanceContextMode.PerSession)
                host.Description.Behaviors.Add(new ClientInstances());
        }

        static string Key(Message message)
        {
            object p;
            message.Properties.TryGetValue(HttpRequestMessageProperty.Name, out p);
            // Takes the first "ECellClient=" value from the request's Cookie header. For example,
            // "a=1; ECellClient=9c1e…" gives "9c1e…". A message with no HTTP property, no Cookie
            // header or no match yields null.
            Match m = Regex.Match(p == null ? "" : ((HttpRequestMessageProperty)p).Headers["Cookie"] ?? "", Cookie + "=(\\w+)");
            return m.Success ? m.Groups[1].Value : null;
        }

        public InstanceContext GetExistingInstanceContext(Message message, IContextChannel channel)
        {
            string key = Key(message);
            // Returning null, for a client without a cookie or an entry that has expired, makes
            // WCF create a new InstanceContext and pass it to InitializeInstanceContext.
            return key == null ? null : HttpRuntime.Cache[prefix + key] as InstanceContext;
        }

        public void InitializeInstanceContext(InstanceContext instanceContext, Message message, IContextChannel channel)
        {
            string key = Key(message);
            if (key == null)
            {
                // A first-time client gets a fresh key, sent back in a Set-Cookie on this response
                // so that its next request carries it. A client whose entry expired keeps its old
                // key and receives no new cookie.
                key = Guid.NewGuid().ToString("N");
                HttpResponseMessageProperty response = new HttpResponseMessageProperty();
                response.Headers["Set-Cookie"] = Cookie + "=" + key + "; path=/";
                OperationContext.Current.OutgoingMessageProperties[HttpResponseMessageProperty.Name] = response;
            }
            // Sliding expiration: each cache read in GetExistingInstanceContext restarts the 20
            // minutes.
            HttpRuntime.Cache.Insert(prefix + key, instanceContext, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
        }

        /// <summary>
        /// A context is never reported idle, so WCF does not release it after a call; the cache
        /// expiry alone ends its life.
        /// </summary>
        public bool IsIdle(InstanceContext instanceContext) { return false; }

        public void NotifyIdle(InstanceContextIdleCallback callback, InstanceContext instanceContext) { }

        public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, System.Collections.ObjectModel.Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters) { }

        public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
        {
            // Only endpoint dispatchers whose contract appears among the description's endpoints
            // get this provider.
            foreach (ChannelDispatcher cd in host.ChannelDispatchers)
                foreach (EndpointDispatcher ed in cd.Endpoints)
                    if (description.Endpoints.Any(e => e.Contract.Name == ed.ContractName)) // not the metadata (?wsdl) endpoint
                        ed.DispatchRuntime.InstanceContextProvider = this;
        }

        public void Validate(ServiceDescription description, ServiceHostBase host) { }
    }
}
