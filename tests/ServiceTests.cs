/*
 * These tests run MyServices1 inside a hosting Node. Each test creates the service through the
 * node's constructor port, joins an operations port at the address it is given, and checks answers
 * and faults. Answer and FaultOf take a reply from the response port set with Test, which does not
 * wait, so every reply must already be posted when the call returns.
 */
using System;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using MyServices1.Proxy;
using W3C.Soap;
using Xunit;

public class ServiceTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own node, and creating the
    /// single /myservices1 service again does not fault.
    /// </summary>
    readonly Node _node = new Node();

    MyServices1Operations Create()
    {
        // A fault from the create request fails the test inside Answer instead of returning a port
        // joined to no address.
        return _node.Join<MyServices1Operations>(Answer(Contract.CreateService(_node.ConstructorPort)).Service);
    }

    static T Answer<T>(PortSet<T, Fault> answers)
    {
        T answer;
        // Test removes an item only if one is already queued and returns false otherwise, so a
        // late or missing reply fails here.
        Assert.True(answers.P0.Test(out answer));
        return answer;
    }

    static string FaultOf<T>(PortSet<T, Fault> answers)
    {
        Fault fault;
        Assert.True(answers.P1.Test(out fault));
        // The returned reason lets tests check that it names the address or input that caused the
        // fault.
        return fault.Reason;
    }

    [Fact]
    public void CreateAnswersTheAddressOnceAndFaultsASecondOrUnknownService()
    {
        Assert.Equal("/myservices1", Answer(Contract.CreateService(_node.ConstructorPort)).Service);
        // A second create for the same service must fault, with a reason naming the address
        // already taken.
        Assert.Contains("/myservices1", FaultOf(Contract.CreateService(_node.ConstructorPort)));
        DsspResponsePort<CreateResponse> unknown = new DsspResponsePort<CreateResponse>();
        // A create request for a contract that no service implements must fault, and its reason
        // must name that contract.
        _node.ConstructorPort.Post(new Create(new ServiceInfoType("http://example.org/none", null), unknown));
        Assert.Contains("http://example.org/none", FaultOf(unknown));
    }

    [Fact]
    public void ToIntParsesANumberAndFaultsOnText()
    {
        MyServices1Operations port = Create();
        Assert.Equal(42, Answer(port.ToInt(new ToIntRequest { String = "42" })).ToInt);
        Assert.Contains("abc", FaultOf(port.ToInt(new ToIntRequest { String = "abc" })));
    }

    [Fact]
    public void GetNowAnswersTheTimeNow()
    {
        DateTime now = DateTime.Parse(Answer(Create().GetNow()).GetNow);
        // A window of five seconds either side allows for time spent in the service and the parse.
        Assert.InRange(now, DateTime.Now.AddSeconds(-5), DateTime.Now.AddSeconds(5));
    }

    [Fact]
    public void GetNow2FormatsTheTimeAndFaultsOnABadFormat()
    {
        MyServices1Operations port = Create();
        Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), Answer(port.GetNow2(new GetNowRequest { DateTimeFormat = "yyyy-MM-dd" })).GetNow);
        // A lone "%" is not a valid .NET format string; FaultOf asserts that a fault came back but
        // its reason is not checked.
        FaultOf(port.GetNow2(new GetNowRequest { DateTimeFormat = "%" }));
    }

    [Fact]
    public void LookupAnswersTheContractAndAddress()
    {
        LookupResponse lookup = Answer(Create().DsspDefaultLookup());
        Assert.Equal(Contract.Identifier, lookup.Contract);
        Assert.Equal("/myservices1", lookup.Service);
    }

    [Fact]
    public void DropStopsTheServiceAndLaterOperationsFault()
    {
        MyServices1Operations port = Create();
        // The drop must be acknowledged before the next call; after it, operations on the same
        // port fault with a reason naming the address.
        Answer(port.DsspDefaultDrop());
        Assert.Contains("/myservices1", FaultOf(port.ToInt(new ToIntRequest { String = "7" })));
    }
}
