/*
 * Adapts a scanner proxy to the SsiScannerBase API. Scan commands and state reads go straight to a
 * scanner proxy derived from the interface proxy. Proxy callbacks are turned into .NET events:
 * each event is backed by a ListenerBridgeContainer built from the sensor and the proxy's matching
 * add and remove listener methods, and subscribing or unsubscribing goes through that container.
 * Nested listener classes receive the callbacks, convert the proxy payloads into event args, and
 * enqueue them on the invoke queue set on the listener. StartScan accepts only the ScanParameter
 * wrapper, the type CreateScanParameter returns, because it needs the wrapped proxy object.
 */
using System;
using System.Collections.Generic;
using ProductInfo;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Scanner;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.InstrumentFiles;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Scanner.Wrapper;
using TorvaDor.Interfaces.Files;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner.Points;
using TorvaDor.Interfaces.Utilities.Point;
using FileInfo = TorvaDor.DriverProxy.Common.Bridge.Features.InstrumentFiles.FileInfo;


namespace TorvaDor.DriverProxy.Scanner.Bridge.Features.Scan
{
    public class SsiScanner : SsiScannerBase
    {
        /// <summary>
        /// Scanner-specific view of the interface proxy, set once in the constructor. Every command
        /// and every listener container uses it.
        /// </summary>
        private ISsiScannerProxy proxy;
        private ListenerBridgeContainer<ScanProgressEventArgs, ScanProgressListener> scanProgressContainer;
        private ListenerBridgeContainer<ScanStateChangeEventArgs, ScanStateListener> scanStateChangeContainer;
        private ListenerBridgeContainer<ScanDataEventArgs, ScanDataListener> scanDataContainer;
        private ListenerBridgeContainer<ScanFileEventArgs, ScanFileListener> scanFileContainer;
        private ListenerBridgeContainer<EventArgs, InstrumentMovedListener> instrumentMovedSinceLastScanListenerContainer;
        /// <summary>
        /// Holds the proxy of the parameter most recently passed to StartScan. It is assigned
        /// before the scan is started and stays set afterwards.
        /// </summary>
        private IScanParameterProxy scanParameterProxy;

        public SsiScanner(SensorBase sensor, ISsiInterfaceProxy proxy) : base(sensor)
        {
            // The proxy must be assigned first, because each container below takes delegates bound
            // to this.proxy's methods, and binding them to a null proxy would fail.
            this.proxy = ISsiScannerProxy.getSsiScanner(proxy);
            this.scanStateChangeContainer = new ListenerBridgeContainer<ScanStateChangeEventArgs, ScanStateListener>(sensor,this.proxy.addScanStateListener,this.proxy.removeScanStateListener);
            this.instrumentMovedSinceLastScanListenerContainer = new ListenerBridgeContainer<EventArgs, InstrumentMovedListener>(sensor,this.proxy.addInstrumentMovedSinceLastScanListener,this.proxy.removeInstrumentMovedSinceLastScanListener);
            this.scanProgressContainer = new ListenerBridgeContainer<ScanProgressEventArgs, ScanProgressListener>(sensor,this.proxy.addScanProgressListener,this.proxy.removeScanProgressListener);
            this.scanFileContainer = new ListenerBridgeContainer<ScanFileEventArgs, ScanFileListener>(sensor,this.proxy.addScanFileListener,this.proxy.removeScanFileListener);
            this.scanDataContainer = new ListenerBridgeContainer<ScanDataEventArgs, ScanDataListener>(sensor, this.proxy.addScanDataListener, this.proxy.removeScanDataListener);
        }

        /// <summary>
        /// None of the events has a backing field. Handlers live only in their container, which
        /// uses the add and remove delegates it was given.
        /// </summary>
        public override event EventHandler<ScanDataEventArgs> ScanData
        {
            add { this.scanDataContainer.Add(value); }
            remove { this.scanDataContainer.Remove(value); }
        }

        public override event EventHandler<ScanProgressEventArgs> ScanProgress
        {
            add { this.scanProgressContainer.Add(value); }
            remove { this.scanProgressContainer.Remove(value); }
        }

        public override event EventHandler<ScanStateChangeEventArgs> ScanStateChanged
        {
            add { this.scanStateChangeContainer.Add(value); }
            remove { this.scanStateChangeContainer.Remove(value); }
        }

        public override event EventHandler<ScanFileEventArgs> ScanFile
        {
            add { this.scanFileContainer.Add(value); }
            remove { this.scanFileContainer.Remove(value); }
        }

        public override event EventHandler<EventArgs> InstrumentMovedSinceLastScan
        {
            add { this.instrumentMovedSinceLastScanListenerContainer.Add(value); }
            remove { this.instrumentMovedSinceLastScanListenerContainer.Remove(value); }
        }


        public override void StartScan(IScanParameter scanParameter)
        {
            // A null parameter is rejected before any type check, so callers get
            // ArgumentNullException rather than the less specific ArgumentException below.
            if (scanParameter == null)
            {
                throw new ArgumentNullException("scanParameter", "ScanParameter is null");
            }

            // Only the ScanParameter wrapper exposes ProxyObject. Any other implementation of
            // IScanParameter, even a valid one, is rejected because there would be nothing to pass
            // to the proxy.
            if ((scanParameter as ScanParameter) == null)
            {
                throw new ArgumentException("Unknown subclass of IScanParameter", "scanParameter");
            }

            this.scanParameterProxy = (scanParameter as ScanParameter).ProxyObject;
            proxy.startScan(scanParameterProxy);
        }

        /// <summary>
        /// One-to-one table between the public ScanState values and the proxy's ScanState_ values,
        /// with eight pairs. Both ScanningState and ScanStateListener look up in the value-to-key
        /// direction to turn a proxy state into a public one.
        /// </summary>
        private class ScanStateMapping : MappingTable<ScanStateMapping, ScanState, ScanStateProxy>
        {
            protected override void Fill()
            {
                base.Add(ScanState.Idle, ScanStateProxy.ScanState_Idle);
                base.Add(ScanState.Starting, ScanStateProxy.ScanState_Starting);
                base.Add(ScanState.Running, ScanStateProxy.ScanState_Running);
                base.Add(ScanState.PostProcessing, ScanStateProxy.ScanState_PostProcessing);
                base.Add(ScanState.Suspending, ScanStateProxy.ScanState_Suspending);
                base.Add(ScanState.Suspended, ScanStateProxy.ScanState_Suspended);
                base.Add(ScanState.Resuming, ScanStateProxy.ScanState_Resuming);
                base.Add(ScanState.Stopping, ScanStateProxy.ScanState_Stopping);
            }
        }

        public override ScanState ScanningState
        { 
            // The state is queried from the proxy on every read and is never cached, so two reads
            // during a scan can return different values.
            get { return ScanStateMapping.Map.MapValueToKey(proxy.getScanningState()); }
            // The inherited protected setter is overridden as a no-op, because the state always
            // comes from the proxy.
            protected set { }
        }

        public override void StopScan()
        {
            proxy.stopScan();
        }

        public override void SuspendScan()
        {
            proxy.suspendScan();
        }

        public override void ResumeScan()
        {
            proxy.resumeScan();
        }

        public override IScanParameter CreateScanParameter()
        {
            // Wraps a fresh proxy parameter so that the result passes StartScan's ScanParameter
            // check.
            return new ScanParameter(proxy.createScanParameter());
        }

        /// <summary>
        /// Bridges proxy progress callbacks to ScanProgress. It forwards the percentage unchanged
        /// and wraps the estimate through ScanParameter.WrapEstimate.
        /// </summary>
        private class ScanProgressListener : IScanProgressListenerProxy, IListenerBridge<ScanProgressEventArgs>
        {
            private IEventInvokeQueue<ScanProgressEventArgs> eventInvokeQueue;
            private EventHandler<ScanProgressEventArgs> eventHandler;

            public override void onScanProgress(ScanProgressUpdateProxy progressUpdate)
            {
                // The queue is read once into a local. A concurrent reset to null between the null
                // check and Enqueue therefore cannot cause a NullReferenceException. With no queue
                // set, the update is dropped.
                IEventInvokeQueue<ScanProgressEventArgs> eventInvokeQueueLocal = this.EventInvokeQueue;
                if (eventInvokeQueueLocal == null)
                {
                    return;
                }

                eventInvokeQueueLocal.Enqueue(
                    new ScanProgressEventArgs(
                        progressUpdate.getPercentageDone(),
                        ScanParameter.WrapEstimate(
                            progressUpdate.getEstimate())));
            }

            public IEventInvokeQueue<ScanProgressEventArgs> EventInvokeQueue
            {
                get { return this.eventInvokeQueue; }
                set { this.eventInvokeQueue = value; }
            }

            public EventHandler<ScanProgressEventArgs> EventHandler
            {
                get { return eventHandler; }
                set { eventHandler = value; }
            }
        }

        private class ScanStateListener : IScanStateListenerProxy, IListenerBridge<ScanStateChangeEventArgs>
        {
            private IEventInvokeQueue<ScanStateChangeEventArgs> eventInvokeQueue;
            private EventHandler<ScanStateChangeEventArgs> eventHandler;

            /// <summary>
            /// The proxy state is mapped to the public enum before it is queued. For example,
            /// ScanState_Suspended is queued as ScanState.Suspended.
            /// </summary>
            public override void onScanStateChange(ScanStateUpdateProxy scanStateUpdate)
            {
                IEventInvokeQueue<ScanStateChangeEventArgs> eventInvokeQueueLocal = this.EventInvokeQueue;
                if (eventInvokeQueueLocal == null)
                {
                    return;
                }

                eventInvokeQueueLocal.Enqueue(
                    new ScanStateChangeEventArgs(
                        ScanStateMapping.Map.MapValueToKey(scanStateUpdate.getScanState())));
            }

            public IEventInvokeQueue<ScanStateChangeEventArgs> EventInvokeQueue
            {
                get { return this.eventInvokeQueue; }
                set { this.eventInvokeQueue = value; }
            }

            public EventHandler<ScanStateChangeEventArgs> EventHandler
            {
                get { return eventHandler; }
                set { eventHandler = value; }
            }
        }

        private class ScanFileListener : IScanFileListenerProxy, IListenerBridge<ScanFileEventArgs>
        {
            private IEventInvokeQueue<ScanFileEventArgs> eventInvokeQueue;
            private EventHandler<ScanFileEventArgs> eventHandler;

            /// <summary>
            /// Queues the scan file as FileInfo. The second FileInfo argument is always null here.
            /// </summary>
            public override void onScanFileChange(ScanFileUpdateProxy scanFileUpdate)
            {
                IEventInvokeQueue<ScanFileEventArgs> eventInvokeQueueLocal = this.EventInvokeQueue;
                if (eventInvokeQueueLocal == null)
                {
                    return;
                }

                // The file object from the update is cloned, so the queued event carries its own
                // copy rather than the proxy's instance.
                eventInvokeQueueLocal.Enqueue(
                    new ScanFileEventArgs(
                        new FileInfo(
                            scanFileUpdate.getScanFile().clone(), null)));
            }

            public IEventInvokeQueue<ScanFileEventArgs> EventInvokeQueue
            {
                get { return this.eventInvokeQueue; }
                set { this.eventInvokeQueue = value; }
            }

            public EventHandler<ScanFileEventArgs> EventHandler
            {
                get { return eventHandler; }
                set { eventHandler = value; }
            }
        }

        private class InstrumentMovedListener : IInstrumentMovedSinceLastScanListenerProxy, IListenerBridge<EventArgs>
        {
            private IEventInvokeQueue<EventArgs> eventInvokeQueue;
            private EventHandler<EventArgs> eventHandler;

            /// <summary>
            /// The event has no payload, so EventArgs.Empty is queued for each callback.
            /// </summary>
            public override void onInstrumentMovedSinceLastScan()
            {
                IEventInvokeQueue<EventArgs> eventInvokeQueueLocal = this.EventInvokeQueue;
                if (eventInvokeQueueLocal == null)
                {
                    return;
                }

                eventInvokeQueueLocal.Enqueue(EventArgs.Empty);
            }

            public IEventInvokeQueue<EventArgs> EventInvokeQueue
            {
                get { return this.eventInvokeQueue; }
                set { this.eventInvokeQueue = value; }
            }

            public EventHandler<EventArgs> EventHandler
            {
                get { return eventHandler; }
                set { eventHandler = value; }
            }
        }

        private class ScanDataListener : IScanDataListenerProxy, IListenerBridge<ScanDataEventArgs>
        {
            private IEventInvokeQueue<ScanDataEventArgs> eventInvokeQueue;
            private EventHandler<ScanDataEventArgs> eventHandler;

            /// <summary>
            /// Builds ScanDataEventArgs from the point set and its format. The format is mapped
            /// twice: once to pick the conversion and once to the public enum for the event.
            /// </summary>
            public override void onScanDataUpdate(ScanDataUpdateProxy scanDataUpdateProxy)
            {
                IEventInvokeQueue<ScanDataEventArgs> eventInvokeQueueLocal = this.EventInvokeQueue;
                if (eventInvokeQueueLocal == null)
                {
                    return;
                }

                // The points are not converted here. convert3DPointVectorScanner is an iterator,
                // so the proxy point set is read only when a handler enumerates the sequence, and
                // it is read again each time it is enumerated.
                eventInvokeQueueLocal.Enqueue(
                    new ScanDataEventArgs(
                        this.convert3DPointVectorScanner(scanDataUpdateProxy.getPointSet(), scanDataUpdateProxy.getPointFormatType()),
                        ScanParameter.PointFormatTypeMap.Map.MapValueToKey(scanDataUpdateProxy.getPointFormatType())));
            }

            /// <summary>
            /// Converts the proxy point vector lazily, one point per MoveNext. The format decides
            /// which values are read from each proxy point and which concrete I3DPoint type is
            /// yielded.
            /// </summary>
            private IEnumerable<I3DPoint> convert3DPointVectorScanner(I3DPointVectorSCANNER pointSet, PointFormatTypeProxy pointFormatType)
            {
                using (I3DPointVectorSCANNER.I3DPointVectorSCANNEREnumerator myEnum = pointSet.GetEnumerator())
                {
                    while (myEnum.MoveNext())
                    {
                        I3DPointProxy item = myEnum.Current;
                        // The format is the same for every item, but it is checked per item.
                        switch (pointFormatType)
                        {
                            // Yields X, Y, Z plus the one-byte luminance. The luminance proxy is
                            // narrowed with getOneByteLuminance before its value is read.
                            case PointFormatTypeProxy.PointFormat_CartesianCoordinatesAndLuminance:
                                Cartesian3DPointProxy point = I3DPointProxy.getCartesian3DPoint(item);
                                ILuminanceProxy luminance = I2DPointProxy.getLuminance(item);
                                yield return new Cartesian3DPointAndLuminance(point.getX(), point.getY(), point.getZ(), ILuminanceProxy.getOneByteLuminance(luminance).getLuminance());
                                break;
                            // Same as the case above, but the RGB color model from the point's
                            // color is also read and its red, green and blue are appended.
                            case PointFormatTypeProxy.PointFormat_CartesianCoordinatesLuminanceRGB:
                                Cartesian3DPointProxy point2 = I3DPointProxy.getCartesian3DPoint(item);
                                ILuminanceProxy luminance2 = I2DPointProxy.getLuminance(item);
                                IRGBColorModelProxy color = IColorProxy.getRGBColorModel(I2DPointProxy.getColor(item));
                                yield return new Cartesian3DPointLuminanceRgb(point2.getX(), point2.getY(), point2.getZ(), ILuminanceProxy.getOneByteLuminance(luminance2).getLuminance(), color.getRed(), color.getGreen(), color.getBlue());
                                break;
                            // For any other format, nothing is yielded for the item. With such a
                            // format, the whole sequence is empty even if the point set is not.
                            default:
                                break;
                        }
                    }
                    // Ends the iterator inside the using block, so the proxy enumerator is
                    // disposed when enumeration completes. It is also disposed when a consumer
                    // stops early and disposes the sequence's enumerator.
                    yield break;
                }
            }

            public IEventInvokeQueue<ScanDataEventArgs> EventInvokeQueue
            {
                get { return this.eventInvokeQueue; }
                set { this.eventInvokeQueue = value; }
            }

            public EventHandler<ScanDataEventArgs> EventHandler
            {
                get { return eventHandler; }
                set { eventHandler = value; }
            }
        }
    }
}
