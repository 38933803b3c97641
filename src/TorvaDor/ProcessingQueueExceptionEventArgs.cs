using System;

namespace TorvaDor
{
    /// <summary>
    /// Event data for a work item whose DoWork handler threw.
    /// </summary>
    public class ProcessingQueueExceptionEventArgs<T> : ProcessingQueueEventArgs<T>
    {
        public ProcessingQueueExceptionEventArgs(T work, Exception exception)
            : base(work)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
