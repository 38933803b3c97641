using System;

namespace TorvaDor.DriverProxy.Common.Bridge
{
    /// <summary>
    /// A native listener producing two kinds of event args, each with its own managed handler.
    /// </summary>
    public interface IListenerBridge2<TEventArgs1, TEventArgs2>
    {
        IEventInvokeQueue2<TEventArgs1, TEventArgs2> EventInvokeQueue { get; set; }

        EventHandler<TEventArgs1> EventHandler1 { get; set; }

        EventHandler<TEventArgs2> EventHandler2 { get; set; }
    }
}
