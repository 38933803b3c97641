using TorvaDor.DriverCommon;

namespace TorvaDor.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Takes the event args a native listener produces and delivers them to the managed subscribers.
    /// </summary>
    /// <typeparam name="TEventArgs">The event args queued.</typeparam>
    public interface IEventInvokeQueue<TEventArgs>
    {
        SensorBase Sensor { get; }

        void Enqueue(TEventArgs item);

        void InvokeEvent(TEventArgs args);
    }
}
