// Stand-in for Microsoft's CCR/DSS runtime (Microsoft.Ccr.Core), which no registry serves.
// A port runs its receiver to its end on Post; a port with no receiver keeps what is posted until it is read.
using System;
using System.Collections.Generic;

namespace Microsoft.Ccr.Core
{
    public interface ITask
    {
    }

    public abstract class Port
    {
        internal Action<object> Receiver;

        internal abstract Type ItemType { get; }

        internal abstract void PostUnknownType(object item);
    }

    public class Port<T> : Port
    {
        readonly Queue<T> _items = new Queue<T>();

        internal override Type ItemType { get { return typeof(T); } }

        internal override void PostUnknownType(object item) { Post((T)item); }

        public void Post(T item)
        {
            // Calls the receiver on the caller's thread before Post returns. The CCR instead hands
            // the item to a dispatcher queue, and the poster carries on before any handler runs.
            if (Receiver != null) Receiver(item);
            else _items.Enqueue(item);
        }

        public bool Test(out T item) { return _items.TryDequeue(out item); }
    }

    public class PortSet
    {
        internal readonly Port[] Ports;

        protected PortSet(params Port[] ports) { Ports = ports; }

        internal void PostUnknownType(object item)
        {
            Array.Find(Ports, port => port.ItemType.IsInstanceOfType(item)).PostUnknownType(item);
        }
    }

    public class PortSet<T0, T1> : PortSet
    {
        public PortSet() : base(new Port<T0>(), new Port<T1>()) { }

        public Port<T0> P0 { get { return (Port<T0>)Ports[0]; } }
        public Port<T1> P1 { get { return (Port<T1>)Ports[1]; } }

        public void Post(T0 item) { P0.Post(item); }
        public void Post(T1 item) { P1.Post(item); }
    }

    public class PortSet<T0, T1, T2, T3, T4> : PortSet
    {
        public PortSet() : base(new Port<T0>(), new Port<T1>(), new Port<T2>(), new Port<T3>(), new Port<T4>()) { }

        public void Post(T0 item) { ((Port<T0>)Ports[0]).Post(item); }
        public void Post(T1 item) { ((Port<T1>)Ports[1]).Post(item); }
        public void Post(T2 item) { ((Port<T2>)Ports[2]).Post(item); }
        public void Post(T3 item) { ((Port<T3>)Ports[3]).Post(item); }
        public void Post(T4 item) { ((Port<T4>)Ports[4]).Post(item); }
    }
}
