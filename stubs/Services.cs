// Stand-in for Microsoft's CCR/DSS runtime (its constructor port, directory and contract manager), which no registry serves.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.ContractModel;

namespace Microsoft.Dss.Services.Constructor
{
    public class ConstructorPort : Port<Create>
    {
    }
}

namespace Microsoft.Dss.Services.Directory
{
    // The running services, by address.
    class ServiceDirectory : Dictionary<string, DsspServiceBase>
    {
    }
}

namespace Microsoft.Dss.Services.ContractModel
{
    public class ServiceSummary
    {
        public ServiceSummary(string contract, List<string> operations)
        {
            Contract = contract;
            Operations = operations;
        }

        public string Contract { get; }
        public List<string> Operations { get; }
    }
}

namespace Microsoft.Dss.Services.ContractManager
{
    public class ServiceSummaryLoader
    {
        // A contract is a class named Contract with an Identifier; its operations are the types of the [ServicePort] port set in its namespace.
        public List<ServiceSummary> GetServiceSummaries(Assembly assembly)
        {
            Type[] types = assembly.GetTypes();
            return types.Where(type => type.Name == "Contract" && type.GetField("Identifier") != null)
                .Select(contract => new ServiceSummary(
                    (string)contract.GetField("Identifier").GetValue(null),
                    types.Single(type => type.Namespace == contract.Namespace && type.IsDefined(typeof(ServicePortAttribute), false))
                        .BaseType.GetGenericArguments().Select(operation => operation.Name).ToList()))
                .ToList();
        }
    }
}
