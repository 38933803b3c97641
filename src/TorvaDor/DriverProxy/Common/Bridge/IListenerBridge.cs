using System;

namespace TorvaDor.DriverProxy.Common.Bridge
{
    /// <summary>
    /// A native listener that hands what it receives to its queue, which invokes the managed handler.
    /// </summary>
    /// <typeparam name="TEventArgs">The event args the listener produces.</typeparam>
    public interface IListenerBridge<TEventArgs>
    {
        IEventInvokeQueue<TEventArgs> EventInvokeQueue { get; set; }

        EventHandler<TEventArgs> EventHandler { get; set; }
    }
}
