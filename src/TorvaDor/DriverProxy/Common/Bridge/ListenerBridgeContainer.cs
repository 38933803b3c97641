using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;

namespace TorvaDor.DriverProxy.Common.Bridge
{
    /// <summary>
    /// This Class is used for handling the listeners for the Managed code
    /// It will set the Native event handlers based on first native listener created.
    /// </summary>
    /// <typeparam name="TEventArgs">EventArgs to be handled</typeparam>
    /// <typeparam name="TListener">It should have Event Handler delegate to which the Bridge is attached</typeparam>
    public class ListenerBridgeContainer<TEventArgs, TListener> : IEventInvokeQueue<TEventArgs>, IDisposable
        where TEventArgs : EventArgs
        where TListener : class, IListenerBridge<TEventArgs>
    {
        private readonly SensorBase sensor;
        public SensorBase Sensor { get { return sensor; } }
        private readonly Action<TListener> nativeAddAction;
        private readonly Action<TListener> nativeRemoveAction;
        private BlockingCollection<TEventArgs> eventArgsQueue;
        private BlockingCollection<TEventArgs> EventArgsQueue
        {
            // Created lazily because DisposeListener sets the field to null after completing it,
            // so the next use gets a fresh, open queue.
            get { return eventArgsQueue ?? (eventArgsQueue = new BlockingCollection<TEventArgs>(new ConcurrentQueue<TEventArgs>())); }
            set { eventArgsQueue = value; }
        }
        private readonly List<TListener> listeners = new List<TListener>();
        private object EventQueueLock = new object();
        private bool disposed = false;

        public ListenerBridgeContainer(SensorBase sensorBase, Action<TListener> addAction, Action<TListener> removeAction)
        {
            nativeAddAction = addAction;
            nativeRemoveAction = removeAction;
            sensor = sensorBase;
        }

        /// <summary>
        /// Enqueue the sensor's event args and use the thread pool to handle the queue
        /// </summary>
        /// <param name="item">The event args of the sensor</param>
        public void Enqueue(TEventArgs item)
        {
            try
            {                
                // Captured so the work item keeps draining the queue it was added to, even if
                // DisposeListener swaps in a new queue meanwhile.
                var queue = EventArgsQueue;
                queue.Add(item);
                // One work item is queued per added item, so each item is taken exactly once by
                // some pool thread, not necessarily the one queued for it.
                ThreadPool.QueueUserWorkItem((a) =>
                {
                    // A queue completed by DisposeListener and drained is skipped rather than
                    // blocking in Take.
                    if (!queue.IsCompleted)
                    {
                        try
                        {
                            // The lock makes handlers run one at a time, though pool scheduling
                            // may change their order.
                            lock (EventQueueLock)
                            {
                                InvokeEvent(queue.Take());
                            }
                        }
                        catch (Exception ex)
                        {
                            // Take throws once the queue is completed during disposal; that case
                            // is expected and is not logged.
                            if (!queue.IsCompleted)
                            {
                                sensor.ErrorLog("ListenerBridgeContainer<" + typeof(TEventArgs).FullName + ", " + typeof(TListener).FullName + ">", ex, "Error Accessing EventArgs Queue");
                                EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                sensor.ErrorLog("EventHandler<" + typeof(TEventArgs).FullName + ">", ex, "Adding " + typeof(TEventArgs).FullName + " to Queue");
                EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
            }
        }

        /// <summary>
        /// Invoke the bridge's event method to invoke the user event from remote
        /// </summary>
        /// <param name="args">Event Args to be triggered from the listener to the user subscribed method</param>
        public void InvokeEvent(TEventArgs args)
        {
            try
            {
                // GetListener throws when no listener exists; the catch below logs that instead of
                // letting it reach the pool thread.
                var listener = GetListener();
                if (listener == null)
                    return;
                listener.EventHandler?.Invoke(this, args);
            }
            catch (Exception ex)
            {
                Sensor.ErrorLog("EventHandler<" + typeof(TEventArgs).FullName + ">", ex, "Triggering Event handler with " + typeof(TEventArgs).FullName);
                EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
            }
        }

        /// <summary>
        /// Disposes the container and the associates of the container
        /// </summary>
        public void Dispose()
        {
            // Guarded so a second Dispose does not call the native remove action again.
            if (!disposed)
            {
                foreach (var listener in listeners)
                {
                    // Handlers are cleared before detaching so nothing reaches managed subscribers
                    // afterwards.
                    listener.EventHandler = null;
                    nativeRemoveAction(listener);
                }
                listeners.Clear();
                disposed = true;
            }
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Adds a managed handler; the first one attaches the listener to the native side.
        /// </summary>
        public void Add(EventHandler<TEventArgs> handler)
        {
            CreateListener();
            GetListener().EventHandler += handler;
        }

        /// <summary>
        /// Removes a managed handler; once none is left the listener is detached.
        /// </summary>
        public void Remove(EventHandler<TEventArgs> handler)
        {
            if (listeners.Count > 0)
            {
                listeners[0].EventHandler -= handler;
                DisposeListener();
            }
        }

        /// <summary>
        /// Creates the listener and attaches it to the native side if none exists yet
        /// </summary>
        private void CreateListener()
        {
            // At most one listener is kept; later calls reuse it instead of attaching again to the
            // native side.
            if (listeners.Count == 0)
            {
                // TListener needs a public parameterless constructor, otherwise creation fails
                // with ArgumentException.
                ConstructorInfo info = typeof(TListener).GetConstructor(Type.EmptyTypes);
                if (ReferenceEquals(info, null))
                    throw new ArgumentException("Invalid Listener");
                var listener = (TListener)info.Invoke(new object[0]);
                listeners.Add(listener);
                // The queue is set before the native attach so events arriving right away have
                // somewhere to go.
                listener.EventInvokeQueue = this;
                nativeAddAction(listener);
            }
        }
        private void DisposeListener()
        {
            if (listeners.Count > 0)
            {
                // Detaches only once the last managed subscriber has removed its handler.
                if (listeners[0].EventHandler == null)
                {
                    nativeRemoveAction(listeners[0]);
                    listeners.Clear();

                    // Completing the queue wakes and stops pending work items; null makes the next
                    // Enqueue create a new queue.
                    EventArgsQueue.CompleteAdding();
                    EventArgsQueue = null;
                }

            }
        }
        /// <summary>
        /// Peeks to get the listener which can be used to schedule the event
        /// </summary>
        /// <returns>Listener instance which can be used to schedule the event</returns>
        public TListener GetListener()
        {
            // Reads under lock on the list, while CreateListener and DisposeListener change it
            // without taking this lock.
            lock (listeners)
            {
                if (listeners.Count > 0)
                    return listeners[0];
            }
            throw new ArgumentException("Invalid Listener");
        }
    }    
}
