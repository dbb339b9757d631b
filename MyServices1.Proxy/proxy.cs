/*
 * Lets a client create and talk to the MyServices1 service without the service's own assembly.
 * Contract.CreateService posts a Create naming the contract to a constructor port and returns the
 * port where the CreateResponse or a Fault arrives. MyServices1Operations wraps each request body
 * in its operation class, posts it to itself and returns that operation's response port. The
 * caller then reads the typed response on P0 or a Fault on P1. The message classes mirror the
 * service's data members and add copying and a compact binary form, and Resources reads the
 * embedded DssModel text.
 */
using System;
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;
using Microsoft.Dss.Services.Constructor;
using System.Xml.Serialization;
using contractmanager = Microsoft.Dss.Services.ContractManager;
using contract = Microsoft.Dss.Services.ContractModel;

namespace MyServices1.Proxy {

	[XmlType(IncludeInSchema = false)]
	public sealed class Contract
    {
         /// <summary>
         /// Must equal the service's Contract.Identifier, because creation picks the service class
         /// whose Contract attribute carries the identifier posted in Create.
         /// </summary>
         public const string Identifier = "http://schemas.tempuri.org/2007/09/myservices1.html";

       /// <summary>
       /// Asks the contract manager's loader for the service summaries it finds in the assembly
       /// that holds this class.
       /// </summary>
       public static List<contract.ServiceSummary> ServiceModel()
        {
            contractmanager.ServiceSummaryLoader ssl = new contractmanager.ServiceSummaryLoader();
            return ssl.GetServiceSummaries(typeof(Contract).Assembly);
        }
     /// <summary>
     /// Builds a ServiceInfoType naming only the contract, with a null service address, attaches
     /// any partners and posts Create on the constructor port. The returned port later receives a
     /// CreateResponse carrying the new service's address, or a Fault.
     /// </summary>
     public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort, params PartnerType[] partners)
     {
     DsspResponsePort<CreateResponse> portSet =new DsspResponsePort<CreateResponse>();
     ServiceInfoType info = new ServiceInfoType(Identifier, null);
     // partners is null when null itself is passed, as the one-argument overload does, and
     // PartnerList then stays unset rather than empty; otherwise the array is copied into a new
     // list.
     if (partners != null){ info.PartnerList = new List<PartnerType>(partners);}
     Create create = new Create(info, portSet);
        constructorServicePort.Post(create);
        return portSet; }
     public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort)
     {
        return CreateService(constructorServicePort, null); }}

/// <summary>
/// Has no data members, so CopyTo only checks the target's type, Clone returns this same instance
/// and the binary form is empty.
/// </summary>
[XmlRoot("MyServices1State", Namespace = "http://schemas.tempuri.org/2007/09/myservices1.html")]
[DataContract]
public class MyServices1State : ICloneable, IDssSerializable {
public virtual void CopyTo(IDssSerializable target) {
// A target of any other type fails the as cast and raises ArgumentException, while a subclass of
// MyServices1State passes.
MyServices1State typedTarget = target as MyServices1State;if (typedTarget == null) throw new ArgumentException("CopyTo({0}) requires type {0}",this.GetType().FullName);}
public virtual object Clone() { return this; }
public virtual void Serialize(System.IO.BinaryWriter writer) {}
public virtual object Deserialize(System.IO.BinaryReader reader) { return this; }
}

[XmlRoot("ToIntRequest", Namespace = "http://schemas.tempuri.org/2007/09/myservices1.html")]
[DataContract]
public class ToIntRequest : ICloneable, IDssSerializable {
private string _string; [DataMember] public string String {
get{return this._string;} set{this._string = value;}}
public virtual void CopyTo(IDssSerializable target) { ToIntRequest typedTarget = target as ToIntRequest;if (typedTarget == null) throw new ArgumentException("CopyTo({0}) requires type {0}",this.GetType().FullName);
typedTarget.String = this.String;}
public virtual object Clone() { ToIntRequest newObject = new ToIntRequest();
newObject.String = this.String;
return newObject; }
/// <summary>
/// Writes a presence byte, 0 for null and 1 for a value, then BinaryWriter's length-prefixed UTF-8
/// string, so "42" becomes 01 02 34 32.
/// </summary>
public virtual void Serialize(System.IO.BinaryWriter writer) { if (this.String == null)writer.Write((byte)0); else {writer.Write((byte)1);
writer.Write(this.String);}}
/// <summary>
/// Any nonzero byte counts as present; on 0 nothing more is read and String keeps its current
/// value, which is null on a fresh object.
/// </summary>
public virtual object Deserialize(System.IO.BinaryReader reader) {if (reader.ReadByte() == 0){}
else {this.String = reader.ReadString();}return this;}
}

[XmlRoot("ToIntResponse", Namespace = "http://schemas.tempuri.org/2007/09/myservices1.html")]
[DataContract]
public class ToIntResponse : ICloneable, IDssSerializable {
private Int32 _toInt; [DataMember] public Int32 ToInt {
get{return this._toInt;} set{this._toInt = value;}}
public virtual void CopyTo(IDssSerializable target) { ToIntResponse typedTarget = target as ToIntResponse;if (typedTarget == null) throw new ArgumentException("CopyTo({0}) requires type {0}",this.GetType().FullName);
typedTarget.ToInt = this.ToInt;}
public virtual object Clone() { ToIntResponse newObject = new ToIntResponse();
newObject.ToInt = this.ToInt;
return newObject; }
/// <summary>
/// An Int32 cannot be null, so no presence byte is written: 42 goes out as the four little-endian
/// bytes 2A 00 00 00, and Deserialize reads exactly four back.
/// </summary>
public virtual void Serialize(System.IO.BinaryWriter writer) { writer.Write(this.ToInt);}
public virtual object Deserialize(System.IO.BinaryReader reader) {this.ToInt = reader.ReadInt32();return this;}
}

[XmlRoot("GetNowResponse", Namespace = "http://schemas.tempuri.org/2007/09/myservices1.html")]
[DataContract]
public class GetNowResponse : ICloneable, IDssSerializable {
private string _getNow; [DataMember] public string GetNow {
get{return this._getNow;} set{this._getNow = value;}}
public virtual void CopyTo(IDssSerializable target) { GetNowResponse typedTarget = target as GetNowResponse;if (typedTarget == null) throw new ArgumentException("CopyTo({0}) requires type {0}",this.GetType().FullName);
typedTarget.GetNow = this.GetNow;}
public virtual object Clone() { GetNowResponse newObject = new GetNowResponse();
newObject.GetNow = this.GetNow;
return newObject; }
/// <summary>
/// Same layout as ToIntRequest.Serialize, so a null GetNow takes a single 0 byte.
/// </summary>
public virtual void Serialize(System.IO.BinaryWriter writer) { if (this.GetNow == null)writer.Write((byte)0); else {writer.Write((byte)1);
writer.Write(this.GetNow);}}
public virtual object Deserialize(System.IO.BinaryReader reader) {if (reader.ReadByte() == 0){}
else {this.GetNow = reader.ReadString();}return this;}
}

/// <summary>
/// Body of GetNow2; the service passes DateTimeFormat straight to DateTime.ToString.
/// </summary>
[XmlRoot("GetNowRequest", Namespace = "http://schemas.tempuri.org/2007/09/myservices1.html")]
[DataContract]
public class GetNowRequest : ICloneable, IDssSerializable {
private string _dateTimeFormat; [DataMember] public string DateTimeFormat {
get{return this._dateTimeFormat;} set{this._dateTimeFormat = value;}}
public virtual void CopyTo(IDssSerializable target) { GetNowRequest typedTarget = target as GetNowRequest;if (typedTarget == null) throw new ArgumentException("CopyTo({0}) requires type {0}",this.GetType().FullName);
typedTarget.DateTimeFormat = this.DateTimeFormat;}
public virtual object Clone() { GetNowRequest newObject = new GetNowRequest();
newObject.DateTimeFormat = this.DateTimeFormat;
return newObject; }
/// <summary>
/// Null and empty stay distinct: null writes only 0, while an empty string writes 01 00.
/// </summary>
public virtual void Serialize(System.IO.BinaryWriter writer) { if (this.DateTimeFormat == null)writer.Write((byte)0); else {writer.Write((byte)1);
writer.Write(this.DateTimeFormat);}}
public virtual object Deserialize(System.IO.BinaryReader reader) {if (reader.ReadByte() == 0){}
else {this.DateTimeFormat = reader.ReadString();}return this;}
}

/// <summary>
/// Each method pair below builds an operation, posts it to this port set and returns the
/// operation's own response port, where the answer will arrive.
/// </summary>
[ServicePort]
[XmlType(IncludeInSchema = false)]
public class MyServices1Operations : PortSet<DsspDefaultLookup, DsspDefaultDrop, ToInt, GetNow, GetNow2 >{

public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup(){
LookupRequestType body = new LookupRequestType();
DsspDefaultLookup op = new DsspDefaultLookup(body);
this.Post(op); return op.ResponsePort;}

public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup(LookupRequestType body) {
DsspDefaultLookup op = new DsspDefaultLookup();
// A null body is swapped for an empty request so the operation always carries one; every overload
// that takes a body does the same.
op.Body = body == null ? new LookupRequestType() : body;
this.Post(op); return op.ResponsePort;}

public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop(){
DropRequestType body = new DropRequestType();
DsspDefaultDrop op = new DsspDefaultDrop(body);
this.Post(op); return op.ResponsePort;}

public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop(DropRequestType body) {
DsspDefaultDrop op = new DsspDefaultDrop();
op.Body = body == null ? new DropRequestType() : body;
this.Post(op); return op.ResponsePort;}

/// <summary>
/// The empty ToIntRequest has a null String, which the service cannot parse, so this form is
/// answered with a Fault.
/// </summary>
public virtual PortSet<ToIntResponse, Fault> ToInt(){ToIntRequest body = new ToIntRequest();
ToInt op = new ToInt(body);
this.Post(op); return op.ResponsePort;}

public virtual PortSet<ToIntResponse, Fault> ToInt(ToIntRequest body) {ToInt op = new ToInt();
op.Body = body == null ? new ToIntRequest() : body;
this.Post(op); return op.ResponsePort;}

/// <summary>
/// GetRequestType carries no format, so the service answers in its default format; GetNow2 lets the
/// caller choose one.
/// </summary>
public virtual PortSet<GetNowResponse, Fault> GetNow(){ GetRequestType body = new GetRequestType();GetNow op = new GetNow(body);
this.Post(op); return op.ResponsePort;}

public virtual PortSet<GetNowResponse, Fault> GetNow(GetRequestType body) {GetNow op = new GetNow();
op.Body = body == null ? new GetRequestType() : body;
this.Post(op); return op.ResponsePort;}

/// <summary>
/// An empty GetNowRequest has a null DateTimeFormat, which DateTime.ToString treats as the general
/// format.
/// </summary>
public virtual PortSet<GetNowResponse, Fault> GetNow2(){ GetNowRequest body = new GetNowRequest();GetNow2 op = new GetNow2(body);
this.Post(op); return op.ResponsePort;}

public virtual PortSet<GetNowResponse, Fault> GetNow2(GetNowRequest body) {GetNow2 op = new GetNow2();
op.Body = body == null ? new GetNowRequest() : body;
this.Post(op); return op.ResponsePort;}
}

	/// <summary>
	/// The host hands a posted operation to the service's operation class with the same simple
	/// name, so ToInt, GetNow and GetNow2 must keep the names the service uses.
	/// </summary>
	[XmlType(IncludeInSchema = false)]
	public class ToInt : Submit<ToIntRequest, PortSet<ToIntResponse, Fault>>{
		public ToInt(){}
		public ToInt(ToIntRequest body): base(body){}
		public ToInt(ToIntRequest body, PortSet<ToIntResponse, Fault> responsePort): base(body, responsePort){}}

	[XmlType(IncludeInSchema = false)]
	public class GetNow : Get<GetRequestType, PortSet<GetNowResponse, Fault>>{
		public GetNow(){}
		public GetNow(GetRequestType body): base(body){}
		public GetNow(GetRequestType body, PortSet<GetNowResponse, Fault> responsePort): base(body, responsePort){}}

	[XmlType(IncludeInSchema = false)]
	public class GetNow2 : Get<GetNowRequest, PortSet<GetNowResponse, Fault>>{
		public GetNow2(){}
		public GetNow2(GetNowRequest body): base(body){}
		public GetNow2(GetNowRequest body, PortSet<GetNowResponse, Fault> responsePort): base(body, responsePort){}}
}


namespace MyServices1.Properties {


	/// <summary>
	/// Gives typed access to the MyServices1.Properties.Resources entries embedded in this
	/// assembly.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("MyServices1.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Text of the entry named DssModel in Culture, or null if the resource set has no such
        /// entry.
        /// </summary>
        internal static string DssModel {
            get {
                return ResourceManager.GetString("DssModel", resourceCulture);
            }
        }
    }
}
