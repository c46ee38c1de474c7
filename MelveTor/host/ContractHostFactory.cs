/*
 * Builds service hosts whose description covers only the one contract interface that the service
 * type marks with [ServiceContract]. The host then gets the same Prepare wiring as
 * KnownTypesHostFactory. A .svc request enters through the inherited string overload, which
 * resolves the type and lands in the Type overload here.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace MelveTor
{
    /// <summary>
    /// Mono 6.8 的 ServiceHost 读服务类型的全部协定时，在继承了非 [ServiceContract] 接口的协定上无尽递归（026 SysPlatServiceLibrary 的各协定继承 020 的接口）。
    /// 此工厂（site/SysPlatServiceLibrary/*.svc 的 Factory）的宿主只描述服务类型实现的那一个协定；其余（已知类型、每客户端实例、环境事务）同 KnownTypesHostFactory。
    /// </summary>
    public class ContractHostFactory : KnownTypesHostFactory
    {
        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            return Prepare(new ContractHost(serviceType, baseAddresses));
        }

        class ContractHost : ServiceHost
        {
            readonly Type serviceType;

            public ContractHost(Type serviceType, Uri[] baseAddresses)
            {
                // This must be set before InitializeDescription, because that call runs
                // CreateDescription, which reads serviceType.
                this.serviceType = serviceType;
                InitializeDescription(serviceType, new UriSchemeKeyedCollection(baseAddresses));
            }

            protected override ServiceDescription CreateDescription(out IDictionary<string, ContractDescription> implementedContracts)
            {
                // Only the first interface that declares [ServiceContract] itself (inherit false)
                // is described; the interfaces it inherits from are not walked.
                ContractDescription cd = ContractDescription.GetContract(Array.Find(serviceType.GetInterfaces(), i => i.IsDefined(typeof(ServiceContractAttribute), false)));
                // Keyed by ConfigurationName, so that endpoint configuration naming this contract
                // finds it.
                implementedContracts = new Dictionary<string, ContractDescription> { { cd.ConfigurationName, cd } };
                ServiceDescription sd = ServiceDescription.GetService(serviceType);
                // Gives the description a ServiceBehaviorAttribute, which ClientInstances.Apply
                // reads inside Prepare once the constructor has built the description.
                sd.Behaviors.Add(new ServiceBehaviorAttribute());
                return sd;
            }
        }
    }
}
