// Does DssHost's part: starts the stand-in node, creates MyServices1 through the proxy, and sends
// the operations named on the command line: ToInt VALUE, GetNow, GetNow2 FORMAT, Lookup, Drop, ServiceModel.
using System;
using System.Linq;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Hosting;
using Microsoft.Dss.ServiceModel.Dssp;
using MyServices1.Proxy;
using W3C.Soap;

Node node = new Node();
CreateResponse created;
// The node answers Create while it is being posted, so the CreateResponse is already queued on P0
// and Test takes it; created stays null if a Fault came instead.
Contract.CreateService(node.ConstructorPort).P0.Test(out created);
MyServices1Operations port = node.Join<MyServices1Operations>(created.Service);
for (int i = 0; i < args.Length; i++)
{
    string word = args[i];
    // ToInt and GetNow2 take the next argument as their input by advancing i, so "ToInt 42 GetNow"
    // sends two operations, and a trailing ToInt with no value throws IndexOutOfRangeException.
    string answer = word switch
    {
        "ToInt" => Answer(port.ToInt(new ToIntRequest { String = args[++i] }), response => response.ToInt.ToString()),
        "GetNow" => Answer(port.GetNow(), response => response.GetNow),
        "GetNow2" => Answer(port.GetNow2(new GetNowRequest { DateTimeFormat = args[++i] }), response => response.GetNow),
        "Lookup" => Answer(port.DsspDefaultLookup(), response => response.Contract + " " + response.Service),
        "Drop" => Answer(port.DsspDefaultDrop(), response => "dropped"),
        "ServiceModel" => string.Join("; ", Contract.ServiceModel().Select(summary => summary.Contract + " " + string.Join(", ", summary.Operations))),
        _ => throw new ArgumentException("Unknown operation " + word),
    };
    Console.WriteLine(word + ": " + answer);
}

static string Answer<T>(PortSet<T, Fault> answers, Func<T, string> text)
{
    T answer;
    Fault fault;
    // Operations run to their end on Post, so the answer is already waiting: the typed response on
    // P0, otherwise the Fault on P1.
    if (answers.P0.Test(out answer)) return text(answer);
    answers.P1.Test(out fault);
    return "Fault: " + fault.Reason;
}
