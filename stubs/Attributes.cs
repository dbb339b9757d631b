// Stand-in for Microsoft's CCR/DSS runtime (Microsoft.Dss.Core.Attributes, Microsoft.Dss.Core), which no registry serves.
using System;
using System.IO;

namespace Microsoft.Dss.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DataContractAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class DataMemberAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public class ServicePortAttribute : Attribute
    {
        public ServicePortAttribute() { }
        public ServicePortAttribute(string path) { Path = path; }

        public string Path { get; }
        public bool AllowMultipleInstances { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ContractAttribute : Attribute
    {
        public ContractAttribute(string identifier) { Identifier = identifier; }

        public string Identifier { get; }
    }

    public delegate object Transform(object transformFrom);
}

namespace Microsoft.Dss.Core
{
    public interface IDssSerializable
    {
        void CopyTo(IDssSerializable target);
        void Serialize(BinaryWriter writer);
        object Deserialize(BinaryReader reader);
    }
}
