using System;

namespace TorvaDor
{
    /// <summary>
    /// Event data for one work item a ProcessingQueue hands to its DoWork handlers.
    /// </summary>
    public class ProcessingQueueEventArgs<T> : EventArgs
    {
        public ProcessingQueueEventArgs(T work)
        {
            Work = work;
        }

        public T Work { get; private set; }
    }
}
