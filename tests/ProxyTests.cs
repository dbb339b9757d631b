/*
 * These tests check the generated proxy side of MyServices1 without running a service. They read
 * the contract model from the assembly, and they check that the message types survive a binary
 * round trip, a clone and a copy. RoundTrip writes a message to memory and reads it back, and the
 * serialization test relies on it.
 */
using System;
using System.IO;
using Microsoft.Dss.Core;
using Microsoft.Dss.Services.ContractModel;
using MyServices1.Proxy;
using Xunit;

public class ProxyTests
{
    [Fact]
    public void ServiceModelReadsTheContractAndItsOperations()
    {
        ServiceSummary summary = Assert.Single(Contract.ServiceModel());
        Assert.Equal(Contract.Identifier, summary.Contract);
        // Assert.Equal compares the two sequences element by element, so the operations must match
        // in this order as well as in name.
        Assert.Equal(new[] { "DsspDefaultLookup", "DsspDefaultDrop", "ToInt", "GetNow", "GetNow2" }, summary.Operations);
    }

    static T RoundTrip<T>(T message) where T : IDssSerializable, new()
    {
        MemoryStream stream = new MemoryStream();
        message.Serialize(new BinaryWriter(stream));
        // The stream is rewound so that reading starts at the first byte written; left at the end,
        // Deserialize would find nothing to read.
        stream.Position = 0;
        // The fresh instance only serves to call Deserialize, whose result is the message that was
        // read, which the cast returns as T.
        return (T)new T().Deserialize(new BinaryReader(stream));
    }

    [Fact]
    public void MessagesSerializeCloneAndCopy()
    {
        Assert.Equal("12", RoundTrip(new ToIntRequest { String = "12" }).String);
        // A request left at its default must come back with a null format, so serialization has to
        // keep null apart from a written string.
        Assert.Null(RoundTrip(new GetNowRequest()).DateTimeFormat);
        Assert.Equal(-7, RoundTrip(new ToIntResponse { ToInt = -7 }).ToInt);
        Assert.Equal("now", ((GetNowResponse)new GetNowResponse { GetNow = "now" }.Clone()).GetNow);
        ToIntRequest copy = new ToIntRequest();
        new ToIntRequest { String = "5" }.CopyTo(copy);
        Assert.Equal("5", copy.String);
        // Copying into a message of another type must throw rather than copy part of it.
        Assert.Throws<ArgumentException>(() => new ToIntRequest().CopyTo(new GetNowRequest()));
    }
}
