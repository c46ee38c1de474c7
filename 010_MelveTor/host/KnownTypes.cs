using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Description;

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
            return base.CreateSerializer(type, name, ns, operation.KnownTypes);
        }

        public static void Apply(ServiceEndpoint endpoint)
        {
            foreach (OperationDescription od in endpoint.Contract.Operations)
            {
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
            return CreateServiceHost(System.Web.Compilation.BuildManager.GetType(constructorString, true), baseAddresses);
        }

        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            ServiceHost host = base.CreateServiceHost(serviceType, baseAddresses);
            host.Opening += delegate { foreach (ServiceEndpoint e in host.Description.Endpoints) KnownTypesBehavior.Apply(e); };
            return host;
        }
    }
}
