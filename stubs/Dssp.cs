// Stand-in for Microsoft's CCR/DSS runtime (Microsoft.Dss.ServiceModel.Dssp, W3C.Soap), which no registry serves.
using System;
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using W3C.Soap;

namespace W3C.Soap
{
    public class Fault
    {
        public Fault(string reason) { Reason = reason; }

        /// <summary>
        /// Keeps only the exception's message as a plain string Reason, whereas the DSS Fault
        /// carries a fault code and holds Reason as an array of ReasonText entries.
        /// </summary>
        public static Fault FromException(Exception exception) { return new Fault(exception.Message); }

        public string Reason { get; }
    }
}

namespace Microsoft.Dss.ServiceModel.Dssp
{
    public abstract class DsspOperation
    {
        internal abstract object BodyObject { get; set; }
        internal abstract PortSet ResponsePortSet { get; }
    }

    public class DsspOperation<TBody, TResponse> : DsspOperation where TResponse : PortSet, new()
    {
        public DsspOperation() : this(default(TBody)) { }
        public DsspOperation(TBody body) : this(body, new TResponse()) { }
        public DsspOperation(TBody body, TResponse responsePort)
        {
            Body = body;
            ResponsePort = responsePort;
        }

        public TBody Body { get; set; }
        public TResponse ResponsePort { get; set; }

        internal override object BodyObject { get { return Body; } set { Body = (TBody)value; } }
        internal override PortSet ResponsePortSet { get { return ResponsePort; } }
    }

    public class Get<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : PortSet, new()
    {
        public Get() { }
        public Get(TBody body) : base(body) { }
        public Get(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class Submit<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : PortSet, new()
    {
        public Submit() { }
        public Submit(TBody body) : base(body) { }
        public Submit(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class DsspResponsePort<T> : PortSet<T, Fault>
    {
    }

    public class GetRequestType
    {
    }

    public class LookupRequestType
    {
    }

    public class LookupResponse : ServiceInfoType
    {
        public LookupResponse(string contract, string service) : base(contract, service) { }
    }

    public class DsspDefaultLookup : DsspOperation<LookupRequestType, PortSet<LookupResponse, Fault>>
    {
        public DsspDefaultLookup() { }
        public DsspDefaultLookup(LookupRequestType body) : base(body) { }
    }

    public class DropRequestType
    {
    }

    public class DefaultDropResponseType
    {
    }

    public class DsspDefaultDrop : DsspOperation<DropRequestType, PortSet<DefaultDropResponseType, Fault>>
    {
        public DsspDefaultDrop() { }
        public DsspDefaultDrop(DropRequestType body) : base(body) { }
    }

    public class PartnerType
    {
    }

    public class ServiceInfoType
    {
        public ServiceInfoType(string contract, string service)
        {
            Contract = contract;
            Service = service;
        }

        public string Contract { get; }
        public string Service { get; }
        public List<PartnerType> PartnerList { get; set; }
    }

    public class Create : DsspOperation<ServiceInfoType, DsspResponsePort<CreateResponse>>
    {
        public Create(ServiceInfoType body, DsspResponsePort<CreateResponse> responsePort) : base(body, responsePort) { }
    }

    public class CreateResponse
    {
        public CreateResponse(string service) { Service = service; }

        public string Service { get; }
    }
}
