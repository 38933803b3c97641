/*
 * Adapts a connected total station's point-measurement driver proxy to the SDK's
 * SsiMeasurePointsBase contract. The constructor checks the connection, obtains the measure-points
 * proxy from the interface proxy, and builds two listener containers that pass SDK event
 * subscriptions to the proxy's add and remove listener calls. The public operations each recheck
 * the connection, then convert SDK values to proxy values through two static mapping tables, and
 * back again for results. Driver callbacks arrive on nested listener classes, which turn the proxy
 * payload into SDK event arguments and enqueue them instead of calling handlers directly.
 */
namespace CalibrationBridge
{
    using TorvaDor;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;
    using TorvaDor.Interfaces.TotalStation.Observations;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class MeasurePointsAdapter : SsiMeasurePointsBase
    {
        private readonly ProxyTotalStation sensor;
        private readonly ISsiMeasurePointsProxy measurePointsProxy;
        /// <summary>
        /// Holds state-change subscriptions, each bridged through a MeasurementStateListener that
        /// is registered with the proxy methods given in the constructor.
        /// </summary>
        private readonly ListenerBridgeContainer<MeasurementStateChangedEventArgs, MeasurePointsAdapter.MeasurementStateListener> stateChangedListeners;
        private readonly ListenerBridgeContainer<MeasureDataEventArgs, MeasurePointsAdapter.MeasureDataListener> dataListeners;

        public override event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged
        {
            add
            {
                // Subscribing goes through the container, which was given
                // addMeasurementStateChangedListener, so the adapter keeps no delegate field of
                // its own.
                this.stateChangedListeners.Add(value);
            }
            remove
            {
                this.stateChangedListeners.Remove(value);
            }
        }

        public override event EventHandler<MeasureDataEventArgs> Data
        {
            add
            {
                this.dataListeners.Add(value);
            }
            remove
            {
                this.dataListeners.Remove(value);
            }
        }

        public MeasurePointsAdapter(ProxyTotalStation sensor, ISsiInterfaceProxy interfaceProxy)
        {
            this.sensor = sensor;
            // Checked before the proxy is fetched, so a disconnected sensor yields
            // NotConnectedException and no listener containers are built.
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // All later driver calls go through this one proxy instance.
            this.measurePointsProxy = ISsiMeasurePointsProxy.getSsiMeasurePoints(interfaceProxy);
            // The proxy's add and remove methods are passed as method groups, so registration with
            // the driver is left to the container.
            this.stateChangedListeners = new ListenerBridgeContainer<MeasurementStateChangedEventArgs, MeasurePointsAdapter.MeasurementStateListener>(
                sensor,
                this.measurePointsProxy.addMeasurementStateChangedListener,
                this.measurePointsProxy.removeMeasurementStateChangedListener);
            this.dataListeners = new ListenerBridgeContainer<MeasureDataEventArgs, MeasurePointsAdapter.MeasureDataListener>(
                sensor,
                this.measurePointsProxy.addDataListener,
                this.measurePointsProxy.removeDataListener);
        }

        public override IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes()
        {
            // Every public operation repeats this check, since the connection can drop after
            // construction.
            if (sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            MeasurementParameterTypeVector @object = this.measurePointsProxy.listSupportedMeasurementParameterTypes();
            // Select is deferred, so each driver type is converted to its SDK key only when the
            // caller enumerates the result, after this connection check has already passed.
            return @object.Select(
                (MeasurementParameterTypeProxy element) =>
                    MeasurePointsAdapter.ParameterTypeMap.Map.MapValueToKey(element));
        }

        public override IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType sdkMeasurementParameterType)
        {
            if (sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // The driver object is created first from the mapped type, and the switch then picks
            // the SDK wrapper. For example, Speed is sent to the driver as MPT_Mode and the result
            // is wrapped in MeasurementSpeedAdapter.
            IMeasurementParameterProxy @object = this.measurePointsProxy.createMeasurementParameter(MeasurePointsAdapter.ParameterTypeMap.Map.MapKeyToValue(sdkMeasurementParameterType));
            switch (sdkMeasurementParameterType)
            {
                case MeasurementParameterType.DistancePrecision:
                    return new MeasurementDistancePrecisionAdapter(@object);
                case MeasurementParameterType.Speed:
                    return new MeasurementSpeedAdapter(@object);
                case MeasurementParameterType.PointList:
                    return new MeasurementPointListAdapter(@object);
                case MeasurementParameterType.EdmTimeout:
                    return new MeasurementEdmTimeoutAdapter(@object);
                // Reached only for a type not handled by the four cases above.
                default:
                    throw new ArgumentOutOfRangeException("measurementParameterType");
            }
        }

        public override void Measure(IEnumerable<IMeasurementParameter> measurementSettings)
        {
            if (sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            if (measurementSettings == null)
            {
                throw new ArgumentNullException("parameters");
            }
            // Settings are copied into a driver-side vector in caller order; a null sequence is
            // rejected, while an empty one produces an empty vector that is still sent to measure.
            MeasurementParameterVector measurementParameterVector = new MeasurementParameterVector();
            foreach (IMeasurementParameter current in measurementSettings)
            {
                // Only parameters that expose their driver object through IProxyObjectHolder can
                // be forwarded to the driver.
                IProxyObjectHolder<IMeasurementParameterProxy> proxyObjectHolder = current as IProxyObjectHolder<IMeasurementParameterProxy>;
                if (proxyObjectHolder == null)
                {
                    // One unusable element aborts the whole call before anything is sent, since
                    // measure runs only after the loop finishes.
                    throw new ArgumentException("Unknown Measurement parameter subclass", "measurementSettings");
                }
                measurementParameterVector.Add(proxyObjectHolder.ProxyObject);
            }
            this.measurePointsProxy.measure(measurementParameterVector);
        }

        public override void CancelMeasure()
        {
            if (sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            this.measurePointsProxy.cancelMeasure();
        }

        /// <summary>
        /// Receives state-change callbacks from the driver and turns each proxy state into an SDK
        /// MeasurementStateChangedEventArgs.
        /// </summary>
        private class MeasurementStateListener : IMeasurementStateChangedListenerProxy, IListenerBridge<MeasurementStateChangedEventArgs>
        {
            public IEventInvokeQueue<MeasurementStateChangedEventArgs> EventInvokeQueue
            {
                get;
                set;
            }

            public EventHandler<MeasurementStateChangedEventArgs> EventHandler
            {
                get;
                set;
            }

            public override void measurementStateChanged(MeasurementStateChangedEventProxy stateChangedEvent)
            {
                // The queue is read once into a local, so the null check and the Enqueue act on
                // the same reference; until a queue is set, callbacks are dropped silently.
                IEventInvokeQueue<MeasurementStateChangedEventArgs> eventInvokeQueue = this.EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                    return;
                }
                // Handlers are not called here; the event goes onto the queue, and this class
                // never reads EventHandler.
                eventInvokeQueue.Enqueue(new MeasurementStateChangedEventArgs(MeasurePointsAdapter.MeasurementStateMap.Map.MapValueToKey(stateChangedEvent.getMeasurementState())));
            }
        }

        private class MeasureDataListener : IDataListenerProxy, IListenerBridge<MeasureDataEventArgs>
        {
            public IEventInvokeQueue<MeasureDataEventArgs> EventInvokeQueue
            {
                get;
                set;
            }

            public EventHandler<MeasureDataEventArgs> EventHandler
            {
                get;
                set;
            }

            /// <summary>
            /// Receives data callbacks from the driver and, like the state listener, drops them
            /// while no queue is set.
            /// </summary>
            public override void onDataUpdate(DataUpdateProxy onDataUpdatePtr)
            {
                IEventInvokeQueue<MeasureDataEventArgs> eventInvokeQueue = this.EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                    return;
                }
                // The driver's observation container is converted to SDK form by
                // TotalStationMeasurements before it is enqueued.
                eventInvokeQueue.Enqueue(new MeasureDataEventArgs(TotalStationMeasurements.ToObservationContainer(onDataUpdatePtr.getObservationContainer())));
            }
        }

        /// <summary>
        /// Pairs the three SDK measurement states with driver states; this class only converts in
        /// the driver-to-SDK direction.
        /// </summary>
        private class MeasurementStateMap : MappingTable<MeasurePointsAdapter.MeasurementStateMap, MeasurementState, MeasurementStateProxy>
        {
            protected override void Fill()
            {
                base.Add(MeasurementState.CancellingMeasurement, MeasurementStateProxy.MS_Cancelling);
                base.Add(MeasurementState.NotMeasuring, MeasurementStateProxy.MS_NotMeasuring);
                base.Add(MeasurementState.Measuring, MeasurementStateProxy.MS_Measuring);
            }
        }

        private class ParameterTypeMap : MappingTable<MeasurePointsAdapter.ParameterTypeMap, MeasurementParameterType, MeasurementParameterTypeProxy>
        {
            protected override void Fill()
            {
                // Each SDK parameter type pairs with one driver type. Both listing and creating
                // parameters convert through it.
                base.Add(MeasurementParameterType.DistancePrecision, MeasurementParameterTypeProxy.MPT_DistancePrecision);
                // Speed pairs with MPT_Mode, so listing reports a driver MPT_Mode as Speed, and
                // creating a Speed parameter asks the driver for MPT_Mode.
                base.Add(MeasurementParameterType.Speed, MeasurementParameterTypeProxy.MPT_Mode);
                base.Add(MeasurementParameterType.PointList, MeasurementParameterTypeProxy.MPT_PointList);
                base.Add(MeasurementParameterType.EdmTimeout, MeasurementParameterTypeProxy.MPT_EdmTimeout);
            }
        }
    }
}
