using System;

namespace TorvaDor.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Reports exceptions thrown while native events are handed to managed handlers, which would
    /// otherwise be lost on the thread that delivers them.
    /// </summary>
    public class EventHandlerExceptionNotifier
    {
        private static readonly EventHandlerExceptionNotifier instance = new EventHandlerExceptionNotifier();

        public static EventHandlerExceptionNotifier Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Raised with the sender the exception came from.
        /// </summary>
        public event EventHandler<UnhandledExceptionEventArgs> ExceptionOccured;

        public void OnExceptionOccured(object sender, Exception exception)
        {
            ExceptionOccured?.Invoke(sender, new UnhandledExceptionEventArgs(exception, false));
        }
    }
}
