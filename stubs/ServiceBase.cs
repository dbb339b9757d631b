// Stand-in for Microsoft's CCR/DSS runtime (Microsoft.Dss.ServiceModel.DsspServiceBase), which no registry serves.
using System;
using Microsoft.Dss.ServiceModel.Dssp;

namespace Microsoft.Dss.ServiceModel.DsspServiceBase
{
    public enum ServiceHandlerBehavior
    {
        Exclusive
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class ServiceHandlerAttribute : Attribute
    {
        public ServiceHandlerAttribute(ServiceHandlerBehavior behavior) { Behavior = behavior; }

        public ServiceHandlerBehavior Behavior { get; }
    }

    public class DsspServiceCreationPort : DsspResponsePort<CreateResponse>
    {
    }

    public class DsspServiceBase
    {
        readonly DsspServiceCreationPort _creationPort;

        public DsspServiceBase(DsspServiceCreationPort creationPort) { _creationPort = creationPort; }

        protected virtual void Start()
        {
        }
    }
}
