namespace TorvaDor.DriverProxy.Common.Bridge
{
    /// <summary>
    /// An event queue taking two kinds of event args from one native listener.
    /// </summary>
    public interface IEventInvokeQueue2<TEventArgs1, TEventArgs2>
    {
        void Enqueue(TEventArgs1 item);

        void Enqueue(TEventArgs2 item);
    }
}
