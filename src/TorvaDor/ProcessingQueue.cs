using System;
using System.Collections.Generic;
using System.Threading;

namespace TorvaDor
{
    /// <summary>
    /// Hands queued work items, in order, to the DoWork handlers on one background thread, so the
    /// thread that queues them is not held up. An exception from a handler is passed to
    /// WorkException and the next item is processed.
    /// </summary>
    public class ProcessingQueue<T>
    {
        private readonly Queue<T> _items = new Queue<T>();
        private readonly object _lock = new object();
        private Thread _worker;
        private bool _busy;
        private bool _stopped;

        public event EventHandler<ProcessingQueueEventArgs<T>> DoWork;

        public event EventHandler<ProcessingQueueExceptionEventArgs<T>> WorkException;

        /// <summary>
        /// The most items that may wait; when the queue is full the oldest waiting item is dropped.
        /// Zero or less means no limit.
        /// </summary>
        public int MaxQueueSize { get; set; }

        public void QueueForWork(T work)
        {
            lock (_lock)
            {
                if (_stopped)
                {
                    return;
                }

                while (MaxQueueSize > 0 && _items.Count >= MaxQueueSize)
                {
                    _items.Dequeue();
                }

                _items.Enqueue(work);
                if (_worker == null)
                {
                    _worker = new Thread(Run) { IsBackground = true, Name = "ProcessingQueue" };
                    _worker.Start();
                }

                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>
        /// Drops the waiting items; an item being processed is finished.
        /// </summary>
        public void ClearWorkItems()
        {
            lock (_lock)
            {
                _items.Clear();
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>
        /// Blocks until no item waits and none is being processed. Returns false if the queue was
        /// stopped instead.
        /// </summary>
        public bool WaitForIdle()
        {
            lock (_lock)
            {
                while (!_stopped && (_items.Count > 0 || _busy))
                {
                    Monitor.Wait(_lock);
                }

                return !_stopped;
            }
        }

        /// <summary>
        /// Drops the waiting items and ends the worker thread after the current item; later items
        /// are ignored.
        /// </summary>
        public void Stop()
        {
            lock (_lock)
            {
                _stopped = true;
                _items.Clear();
                Monitor.PulseAll(_lock);
            }
        }

        private void Run()
        {
            while (true)
            {
                T work;
                lock (_lock)
                {
                    while (!_stopped && _items.Count == 0)
                    {
                        Monitor.Wait(_lock);
                    }

                    if (_stopped)
                    {
                        return;
                    }

                    work = _items.Dequeue();
                    _busy = true;
                }

                try
                {
                    DoWork?.Invoke(this, new ProcessingQueueEventArgs<T>(work));
                }
                catch (Exception ex)
                {
                    WorkException?.Invoke(this, new ProcessingQueueExceptionEventArgs<T>(work, ex));
                }

                lock (_lock)
                {
                    _busy = false;
                    Monitor.PulseAll(_lock);
                }
            }
        }
    }
}
