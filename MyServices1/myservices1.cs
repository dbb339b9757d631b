/*
 * Implements the MyServices1 service: plain data-contract message classes, its operations port
 * set, and MyServices1Service, whose handlers answer each operation on that operation's response
 * port. ToInt parses text as an Int32, GetNow gives the current local time in the default format,
 * and GetNow2 gives it in a format the caller chooses. Parse and format errors come back as
 * Faults. Start, through the base class, publishes the service at /myservices1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Ccr.Core;
using W3C.Soap;

namespace MyServices1
{
    [DataContract]
    public class MyServices1State {
    }
    [ServicePort]
    public class MyServices1Operations : PortSet<DsspDefaultLookup, DsspDefaultDrop, ToInt, GetNow, GetNow2> {
    }

    public class Get : Get<GetRequestType, PortSet<MyServices1State, Fault>> {
        public Get() : base() { }
        public Get(GetRequestType body) : base (body) { }
        public Get(GetRequestType body, PortSet<MyServices1State, Fault> responsePort) : base(body, responsePort) { }
    }

    [DataContract]
    public class ToIntRequest {
        string _string;

        [DataMember]
        public string String {
            get { return _string; }
            set { _string = value; }
        }
    }

    [DataContract]
    public class ToIntResponse {
        Int32 _integer;

        [DataMember]
        public Int32 ToInt {
            get { return _integer; }
            set { _integer = value; }
        }

        public static ToIntResponse ConvertToInt(ToIntRequest request)
        {
            ToIntResponse response = new ToIntResponse();
            // Int32.Parse uses the current culture and allows surrounding spaces and a sign, so "
            // -42 " gives -42. Null, "abc" and "3000000000" throw, and ToIntHandler turns each of
            // those exceptions into a Fault.
            response._integer = Int32.Parse(request.String);
            return response;
        }
    }
    public class ToInt : Submit<ToIntRequest, PortSet<ToIntResponse, Fault>> {
    }

    [DataContract]
    public class GetNowResponse {
        String _getNow;

        [DataMember]
        public string GetNow
        {
            get { return _getNow; }
            set { _getNow = value; }
        }
    }
    public class GetNow : Get<GetRequestType, PortSet<GetNowResponse, Fault>>
    {
    }

    [DataContract]
    public class GetNowRequest
    {
        string _dateTimeFormat;

        [DataMember]
        public string DateTimeFormat
        {
            get { return _dateTimeFormat; }
            set { _dateTimeFormat = value; }
        }
    }
    public class GetNow2 : Get<GetNowRequest, PortSet<GetNowResponse, Fault>>
    {
    }

    /// <summary>
    /// Create picks this class by matching this identifier against the contract that clients post.
    /// </summary>
    [Contract(Contract.Identifier)]
    [DisplayName("MyServices1")]
    [Description("The MyServices1 Service")]
    public class MyServices1Service : DsspServiceBase
    {
        MyServices1State _state = new MyServices1State();
       
        /// <summary>
        /// With AllowMultipleInstances false, a second Create while a service still runs at
        /// /myservices1 is answered with a Fault.
        /// </summary>
        [ServicePort("/myservices1", AllowMultipleInstances = false)]
        MyServices1Operations _mainPort = new MyServices1Operations();

        public MyServices1Service(DsspServiceCreationPort creationPort) : 
                base(creationPort){}
        /// <summary>
        /// base.Start binds the handlers to _mainPort and posts the CreateResponse; without it the
        /// creator never learns an address.
        /// </summary>
        protected override void Start()
        {
            base.Start();
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public virtual IEnumerator<ITask> GetHandler(Get get)
        {
            get.ResponsePort.Post(_state);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> ToIntHandler(ToInt toInt)
        {
            try
            {
                toInt.ResponsePort.Post(ToIntResponse.ConvertToInt(toInt.Body));
            }
            catch (Exception e)
            {
                toInt.ResponsePort.Post(Fault.FromException(e));
            }
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> GetNowHandler(GetNow getNow)
        {
            GetNowResponse response = new GetNowResponse();
            // The body is not read, and the time uses the current culture's general format.
            response.GetNow = DateTime.Now.ToString();
            getNow.ResponsePort.Post(response);
            yield break;
        }

        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> GetNow2Handler(GetNow2 getNow2)
        {
            GetNowResponse response = new GetNowResponse();
            try
            {
                // A null or empty format gives the same text as GetNow. "HH:mm" gives text such as
                // "15:05", and an unknown one-letter format such as "q" throws FormatException.
                response.GetNow = DateTime.Now.ToString(getNow2.Body.DateTimeFormat);
            }
            catch (FormatException e)
            {
                getNow2.ResponsePort.Post(Fault.FromException(e));
                // Returning here keeps the empty response from being posted after the Fault.
                yield break;
            }
            getNow2.ResponsePort.Post(response);
            yield break;
        }
    }
}
