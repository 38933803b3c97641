/*
 * Buffers two kinds of event args in separate blocking queues and dispatches them through the
 * thread pool. Each worker takes one item under its queue's lock and passes it to the matching
 * handler on the first listener. The listener is built by reflection with its parameterless
 * constructor, linked back to this container as its EventInvokeQueue, and registered through
 * addAction. RemoveListener unregisters it only when both handlers are null, then completes both
 * queues so that pending workers stop. Failures are written through the sensor's ErrorLog.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using TorvaDor.DriverCommon;

namespace TorvaDor.DriverProxy.Common.Bridge
{
    public class ListenerBridgeContainer2<TEventArgs1, TEventArgs2, TListener> : IEventInvokeQueue2<TEventArgs1, TEventArgs2>, IDisposable
        where TEventArgs1 : EventArgs
        where TEventArgs2 : EventArgs
        where TListener : class, IListenerBridge2<TEventArgs1, TEventArgs2>
    { 
        private readonly SensorBase sensor;
        /// <summary>
        /// AddListener only adds when this list is empty, so it holds at most one listener, read at
        /// index 0.
        /// </summary>
        private readonly List<TListener> listeners = new List<TListener>();
        private readonly Action<TListener> addAction;
        private readonly Action<TListener> removeAction;

        /// <summary>
        /// Separate locks let the two event kinds be dispatched in parallel, while invocations
        /// within one kind never overlap.
        /// </summary>
        private object queue1Lock = new object();
        private object queue2Lock = new object();

        private bool disposed;
        /// <summary>
        /// Each queue stays null until first read through its property, and is set back to null by
        /// RemoveListener so the next read creates a fresh one.
        /// </summary>
        private BlockingCollection<TEventArgs1> queue1;
        private BlockingCollection<TEventArgs2> queue2;


        public ListenerBridgeContainer2(SensorBase sensorBase, Action<TListener> addAction, Action<TListener> removeAction)
        {
            this.sensor = sensorBase;
            this.addAction = addAction;
            this.removeAction = removeAction;
        }

        private BlockingCollection<TEventArgs1> Queue1
        {
            get
            {
	            // The field is read once into a local, so the null check and the returned value
	            // refer to the same instance.
	            var blockingCollection = this.queue1;
	            if (blockingCollection == null)
	            {
		            blockingCollection = this.queue1 = new BlockingCollection<TEventArgs1>(new ConcurrentQueue<TEventArgs1>());
	            }

	            return blockingCollection;
            }
            set
            {
	            this.queue1 = value;
            }
        }

        private BlockingCollection<TEventArgs2> Queue2
        {
            get
            {
	            var blockingCollection = this.queue2;
	            if (blockingCollection == null)
	            {
		            blockingCollection = this.queue2 = new BlockingCollection<TEventArgs2>(new ConcurrentQueue<TEventArgs2>());
	            }

	            return blockingCollection;
            }
            set
            {
	            this.queue2 = value;
            }
        }

        /// <summary>
        /// Each call adds exactly one item and schedules exactly one work item that takes one item.
        /// </summary>
        public void Enqueue(TEventArgs1 item)
        {
            try
            {
                // The worker captures this queue instance, so it keeps using it even if
                // RemoveListener later replaces the field.
                BlockingCollection<TEventArgs1> queue = this.Queue1;
                queue.Add(item);
                ThreadPool.QueueUserWorkItem(delegate
                {
                    // IsCompleted is true only once adding has been completed and the queue is
                    // empty, so the worker has nothing left to take.
                    if (queue.IsCompleted)
                    {
                        return;
                    }
                    try
                    {
                        lock (this.queue1Lock)
                        {
                            // Take removes the oldest item from the ConcurrentQueue, so items are
                            // handed on in FIFO order whichever worker runs first.
                            TEventArgs1 tEventArgs = queue.Take();
                            this.InvokeEvent(tEventArgs);
                        }
                    } catch (Exception e)
                    { 
                        // Take on a completed, empty queue throws, and that expected shutdown case
                        // is not logged.
                        if (!queue.IsCompleted)
                        {
                            this.sensor.ErrorLog("ListenerBridgeContainer<" + typeof(TEventArgs1).FullName + ", " + typeof(TListener).FullName + ">", e, "Error Accessing EventArgs Queue");
                        } 
                    }  
                });
            }
            catch (Exception ex)
            {
                // Add on a queue whose adding has been completed throws InvalidOperationException,
                // which ends up here and is also reported through the notifier.
                this.sensor.ErrorLog("EventHandler<" + typeof(TEventArgs1).FullName + ">", ex, "Adding " + typeof(TEventArgs1).FullName + " to Queue");
                EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
            }
        }
        public void InvokeEvent(TEventArgs1 args)
        {
            try
            {
                // GetListener throws ArgumentException when there is no listener; the catch below
                // logs it.
                TListener listener = this.GetListener();
                if (listener == null)
                {
                    return;
                }
                // The handler is read once, so the null check and the call use the same delegate.
                // The container itself is passed as the sender.
                var f = listener.EventHandler1;
                if (f == null)
                {
                    return;
                }

                f(this, args);
            }
            catch (Exception ex)
            {
                this.sensor.ErrorLog("EventHandler<" + typeof(TEventArgs1).FullName + ">", ex, typeof(TEventArgs1).FullName);
            }
        }

        /// <summary>
        /// Same flow as the first Enqueue, using Queue2 and queue2Lock.
        /// </summary>
        public void Enqueue(TEventArgs2 item)
        {
            try
            {
                BlockingCollection<TEventArgs2> queue = this.Queue2;
                queue.Add(item);
                ThreadPool.QueueUserWorkItem(delegate
                {
                    if (queue.IsCompleted)
                    {
                        return;
                    }
                    try
                    {
                        lock (this.queue2Lock)
                        {
                            TEventArgs2 tEventArgs = queue.Take();
                            this.InvokeEvent(tEventArgs);
                        }
                    }
                    catch (Exception e)
                    {
                        if (!queue.IsCompleted)
                        {
                            this.sensor.ErrorLog("ListenerBridgeContainer<" + typeof(TEventArgs2).FullName + ", " + typeof(TListener).FullName + ">", e, "Error Accessing EventArgs Queue");
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                this.sensor.ErrorLog("EventHandler<" + typeof(TEventArgs2).FullName + ">", ex, "Adding " + typeof(TEventArgs2).FullName + " to Queue");
                EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
            }
        }
        public void InvokeEvent(TEventArgs2 args)
        {
            try
            {
                TListener listener = this.GetListener();
                if (listener == null)
                {
                    return;
                }
                // Same checks as the first InvokeEvent, but using EventHandler2.
                var f = listener.EventHandler2;
                if(f == null) {
                    return;
                }

                f(this, args);
            }
            catch (Exception ex)
            {
                this.sensor.ErrorLog("EventHandler<" + typeof(TEventArgs2).FullName + ">", ex, typeof(TEventArgs2).FullName);
            }
        }

        public SensorBase Sensor
        {
            get { return sensor; }
        }

        private void AddListener()
        {

            if (this.listeners.Count == 0)
            {
                // TListener must have a public parameterless constructor, otherwise
                // ArgumentException is thrown before anything is registered.
                var constructorInfo = typeof(TListener).GetConstructor(System.Type.EmptyTypes);
                if (constructorInfo == null)
                {
                    throw new ArgumentException("Invalid Listener");
                }

                TListener listener = (TListener)constructorInfo.Invoke(new object[] { });

                // The back reference lets the listener push args into this container's Enqueue
                // methods.
                listener.EventInvokeQueue = this;
                this.listeners.Add(listener);
                this.addAction(listener);
            }
        }

        private void RemoveListener() {
            if (this.listeners.Count > 0)
            {
	            // The listener stays registered while either handler is still attached.
	            if ((this.listeners[0].EventHandler1 != null) || (this.listeners[0].EventHandler2 != null)) return;
                this.removeAction(this.listeners[0]);
                this.listeners.Clear();
                // Completing adding lets pending workers that find the queue empty return quietly;
                // setting the field to null means later Enqueue calls start a new queue.
                this.Queue1.CompleteAdding();
                this.Queue1 = null;
                this.Queue2.CompleteAdding();
                this.Queue2 = null;
            }
        }

        public TListener GetListener()
        {
            // GetListener locks the list while reading it, but AddListener, RemoveListener and
            // Dispose change it without that lock.
            lock(listeners) {
                if (this.listeners.Count > 0)
                {
                    return listeners[0];
                } else {
                    throw new ArgumentException("Invalid Listener");
                }
            }
        }

        public void Dispose()
        {
            if(!disposed) {
                foreach(TListener Listener in listeners) {
                    // Handlers are cleared before removeAction runs, and the disposed flag makes
                    // repeat calls skip this block.
                    Listener.EventHandler1 = null;
                    Listener.EventHandler2 = null;
                    removeAction(Listener);
                }
                listeners.Clear();
                disposed = true;
            }
            GC.SuppressFinalize(this);
        }
    }
}
