// Stand-in for Microsoft's CCR/DSS runtime (Microsoft.Dss.ServiceModel.DsspServiceBase), which no registry serves.
// Each handler runs to its end on Post; one that throws answers its operation with a Fault.
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Directory;
using W3C.Soap;

namespace Microsoft.Dss.ServiceModel.DsspServiceBase
{
    public enum ServiceHandlerBehavior
    {
        Exclusive
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class ServiceHandlerAttribute : Attribute
    {
        /// <summary>
        /// Ignores the behavior, and every handler runs directly on Post. DSS uses Exclusive to
        /// keep the handler from running alongside any other handler of the same service.
        /// </summary>
        public ServiceHandlerAttribute(ServiceHandlerBehavior behavior) { }
    }

    public class DsspServiceCreationPort : DsspResponsePort<CreateResponse>
    {
        internal readonly ServiceDirectory Directory;

        internal DsspServiceCreationPort(ServiceDirectory directory) { Directory = directory; }
    }

    public class DsspServiceBase
    {
        readonly DsspServiceCreationPort _creationPort;
        string _address;
        internal PortSet MainPort;

        public DsspServiceBase(DsspServiceCreationPort creationPort) { _creationPort = creationPort; }

        // Puts the service in the directory under the path of its [ServicePort] field, and binds each
        // [ServiceHandler] to the port of its message type in that field's port set.
        protected virtual void Start()
        {
            Type type = GetType();
            FieldInfo field = Array.Find(type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
                candidate => candidate.IsDefined(typeof(ServicePortAttribute)));
            ServicePortAttribute servicePort = field.GetCustomAttribute<ServicePortAttribute>();
            if (!servicePort.AllowMultipleInstances && _creationPort.Directory.ContainsKey(servicePort.Path))
            {
                _creationPort.Post(new Fault("A service already runs at " + servicePort.Path));
                return;
            }
            MainPort = (PortSet)field.GetValue(this);
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!method.IsDefined(typeof(ServiceHandlerAttribute))) continue;
                Port port = Array.Find(MainPort.Ports, candidate => candidate.ItemType == method.GetParameters()[0].ParameterType);
                if (port != null) port.Receiver = operation => Run(method, (DsspOperation)operation);
            }
            _address = servicePort.Path;
            _creationPort.Directory.Add(_address, this);
            _creationPort.Post(new CreateResponse(_address));
        }

        void Run(MethodInfo handler, DsspOperation operation)
        {
            try
            {
                IEnumerator<ITask> steps = (IEnumerator<ITask>)handler.Invoke(this, BindingFlags.DoNotWrapExceptions, null, new object[] { operation }, null);
                // Steps through the iterator and discards every yielded task without running it.
                // The CCR runs each yielded task and resumes the handler only once that task
                // completes.
                while (steps.MoveNext()) { }
            }
            catch (Exception e)
            {
                operation.ResponsePortSet.PostUnknownType(Fault.FromException(e));
            }
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        protected IEnumerator<ITask> DefaultLookupHandler(DsspDefaultLookup lookup)
        {
            lookup.ResponsePort.Post(new LookupResponse(GetType().GetCustomAttribute<ContractAttribute>().Identifier, _address));
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        protected IEnumerator<ITask> DefaultDropHandler(DsspDefaultDrop drop)
        {
            _creationPort.Directory.Remove(_address);
            drop.ResponsePort.Post(new DefaultDropResponseType());
            yield break;
        }
    }
}
