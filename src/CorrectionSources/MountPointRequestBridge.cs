/*
 * Answers a native request to choose a mount point by raising a managed event and returning the
 * chosen name. selectMountPointList parses the native list into field arrays and wraps them in
 * event args. It then runs the handler on a thread-pool task and blocks the calling thread until
 * that task signals completion. EventHandler and EventInvokeQueue must be assigned before a
 * request arrives, and the queue's sensor is used for error logging.
 */
using System;
using System.Collections.Generic;
using TorvaDor;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace CorrectionSources
{
    internal class MountPointRequestBridge : IMountPointRequestCallbackProxy, IListenerBridge<MountPointRequestedEventArgs>
    {
        private IEventInvokeQueue<MountPointRequestedEventArgs> eventInvokeQueue;
        private EventHandler<MountPointRequestedEventArgs> eventHandler;

        public IEventInvokeQueue<MountPointRequestedEventArgs> EventInvokeQueue
        {
            get { return eventInvokeQueue; }
            set { eventInvokeQueue = value; }
        }

        public EventHandler<MountPointRequestedEventArgs> EventHandler
        {
            get { return eventHandler; }
            set { eventHandler = value; }
        }

        public override string selectMountPointList(MountPointListProxy mountPointList)
        {
            var stringVectorGNSS = mountPointList.getList();
            var mountPoints = new List<string[]>();
            for (var i = 0; i < stringVectorGNSS.Count; ++i)
            {
                try
                {
                    // Each entry is split on semicolons and its first field is dropped: "a;b;c"
                    // gives ["b","c"] and is kept, while "a;b" gives a single field and is skipped
                    // because only entries with more than two fields are added.
                    var strArray = stringVectorGNSS.getitem(i).Split(';');
                    var destinationArray = new string[strArray.Length - 1];
                    Array.Copy(strArray, 1, destinationArray, 0, destinationArray.Length);

                    if (strArray.Length > 2)
                        mountPoints.Add(destinationArray);
                }
                catch (NullReferenceException)
                {
                    // A null native entry makes Split throw, so the entry is logged and skipped
                    // and the rest of the list is still offered.
                    EventInvokeQueue.Sensor.ErrorLog("MountPointRequestListener", "Unable to convert native mountpoint string on index {0}.", i);
                }
            }

            var args = new MountPointRequestedEventArgs(() => mountPoints);

            string result = string.Empty;

            var waitHandle = new System.Threading.ManualResetEvent(false);
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    var handler = EventHandler;
                    if (handler != null)
                    {
                        handler(this, args);

                        // A cancelled request or an empty mount point keeps the empty result.
                        if (!args.Cancel
                            && !string.IsNullOrEmpty(args.MountPoint))
                        {
                            result = args.MountPoint;
                        }
                    }
                }
                catch (Exception ex)
                {
                    EventInvokeQueue.Sensor.ErrorLog("EventHandler<MountPointRequestedEventArgs>", ex, "MountPointRequest handler");
                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
                }
                finally
                {
                    // Signalled in finally so that the waiting caller is released even when the
                    // handler throws or no handler is attached.
                    waitHandle.Set();
                }
            });

            // Wait till event has been processed.
            waitHandle.WaitOne();

            // If handler which returned the result string is NULL, always return empty string. Otherwise the gps services could start ntrip with a NULL reference.
            return result;
        }
    }
}
