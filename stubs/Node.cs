// Stand-in for Microsoft's CCR/DSS runtime: the node that DssHost runs, which no registry serves.
// It loads the assemblies in the program's folder, answers Create on its ConstructorPort, and joins
// proxy ports to running services through the transforms. Each operation runs to its end on Post.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.Transforms;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.Constructor;
using Microsoft.Dss.Services.Directory;
using W3C.Soap;

namespace Microsoft.Dss.Hosting
{
    public class Node
    {
        readonly ServiceDirectory _directory = new ServiceDirectory();
        readonly List<Type> _types = new List<Type>();

        public Node()
        {
            string runtime = typeof(Node).Assembly.GetName().Name;
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                Assembly assembly = Assembly.LoadFrom(file);
                if (assembly.GetReferencedAssemblies().Any(name => name.Name == runtime)) _types.AddRange(assembly.GetTypes());
            }
            foreach (Type transforms in _types.Where(type => type.IsSubclassOf(typeof(TransformBase))))
                RuntimeHelpers.RunClassConstructor(transforms.TypeHandle);
            ConstructorPort.Receiver = create => Create((Create)create);
        }

        public ConstructorPort ConstructorPort { get; } = new ConstructorPort();

        void Create(Create create)
        {
            Type service = _types.Find(type => type.GetCustomAttribute<ContractAttribute>()?.Identifier == create.Body.Contract);
            if (service == null)
            {
                create.ResponsePort.Post(new Fault("Unknown contract " + create.Body.Contract));
                return;
            }
            DsspServiceCreationPort creationPort = new DsspServiceCreationPort(_directory);
            foreach (Port port in creationPort.Ports) port.Receiver = answer => create.ResponsePort.PostUnknownType(answer);
            object instance = Activator.CreateInstance(service, creationPort);
            typeof(DsspServiceBase).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(instance, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        // A port of a proxy's operations whose every operation goes to the service at the address.
        public T Join<T>(string address) where T : PortSet, new()
        {
            T operations = new T();
            foreach (Port port in operations.Ports) port.Receiver = operation => Forward(address, (DsspOperation)operation);
            return operations;
        }

        void Forward(string address, DsspOperation proxyOperation)
        {
            DsspServiceBase service;
            if (!_directory.TryGetValue(address, out service))
            {
                proxyOperation.ResponsePortSet.PostUnknownType(new Fault("No service runs at " + address));
                return;
            }
            Port target = Array.Find(service.MainPort.Ports, port => port.ItemType.Name == proxyOperation.GetType().Name);
            DsspOperation operation = (DsspOperation)Activator.CreateInstance(target.ItemType);
            operation.BodyObject = Apply(TransformBase.ProxyTransforms, proxyOperation.BodyObject);
            foreach (Port port in operation.ResponsePortSet.Ports)
                port.Receiver = answer => proxyOperation.ResponsePortSet.PostUnknownType(Apply(TransformBase.SourceTransforms, answer));
            target.PostUnknownType(operation);
        }

        static object Apply(Dictionary<Type, Transform> transforms, object value)
        {
            Transform transform;
            return transforms.TryGetValue(value.GetType(), out transform) ? transform(value) : value;
        }
    }
}
