/*
 * Adapts the total-station driver proxy's track-light and tracking interfaces to the public
 * SsiTrackLightBase and SsiTrackingBase APIs. Each adapter gets its proxy from the interface proxy
 * once, in its constructor, and most members first check that the sensor is Online. Enum values
 * cross the boundary through private MappingTable subclasses that map in both directions. For
 * tracking, ListenerBridgeContainers register listener objects with the proxy. The proxy calls
 * back into those listeners, which turn proxy events into public event args and enqueue them on an
 * invoke queue. Invalid observations still reach subscribers, with an exception object attached to
 * the event args.
 */
namespace CalibrationBridge
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.TotalStation;
    using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;
    using TorvaDor.Interfaces.TotalStation;
    using TorvaDor.Interfaces.TotalStation.Observations;
    using TorvaDor.Interfaces.TotalStation.Targets;

    /// <summary>
    /// Every public member here, including the constructor, throws NotConnectedException unless the
    /// sensor is Online at that moment.
    /// </summary>
    internal class TrackLightAdapter : TorvaDor.DriverCommon.Interfaces.TotalStation.SsiTrackLightBase
    {
        /// <summary>
        /// Kept only so each call can re-check ConnectionState, because the connection can drop
        /// after the adapter is built.
        /// </summary>
        private readonly ProxyTotalStation sensor;
        private readonly TorvaDor.DriverProxy.TotalStation.Wrapper.ISsiTrackLightProxy mSsiTrackLightProxy;

        public TrackLightAdapter(ProxyTotalStation sensor, TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy interfaceProxy)
        {
            this.sensor = sensor;

            if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Online)
            {
                throw new TorvaDor.NotConnectedException();
            }

            // The proxy is obtained only after the Online check passes, so no proxy is requested
            // from an offline station.
            this.mSsiTrackLightProxy = TorvaDor.DriverProxy.TotalStation.Wrapper.ISsiTrackLightProxy.getSsiTrackLight(interfaceProxy);
        }

        public override System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.TotalStation.TrackLightState> ListSupportedTrackLightStates()
        {
            if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Online)
            {
                throw new TorvaDor.NotConnectedException();
            }

            TorvaDor.DriverProxy.TotalStation.Wrapper.TrackLightStateVector lightStates = this.mSsiTrackLightProxy.listSupportedTrackLightStates();
            // Select is lazy: the proxy list is fetched now, but each value is mapped only when
            // the caller enumerates, so any exception from MapValueToKey appears during
            // enumeration rather than in this call.
            return lightStates.Select(p => TrackLightStateMap.Map.MapValueToKey(p));
        }

        public override TorvaDor.Interfaces.TotalStation.TrackLightState GetTrackLightState()
        {
            if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Online)
            {
                throw new TorvaDor.NotConnectedException();
            }

            return TrackLightStateMap.Map.MapValueToKey(this.mSsiTrackLightProxy.getTrackLightState());
        }

        public override void SetTrackLightState(TorvaDor.Interfaces.TotalStation.TrackLightState state)
        {
            if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Online)
            {
                throw new TorvaDor.NotConnectedException();
            }

            // The public state is translated here, and the support check below runs before
            // setTrackLightState, so an unsupported state raises ArgumentException instead of
            // being sent to the instrument.
            TrackLightStateProxy proxyState = TrackLightStateMap.Map.MapKeyToValue(state);

            if (!this.mSsiTrackLightProxy.isTrackLightStateSupported(TrackLightStateMap.Map.MapKeyToValue(state)))
            {
                throw new System.ArgumentException("Given tracklight state is not supported", "state");
            }

            this.mSsiTrackLightProxy.setTrackLightState(proxyState);
        }

        /// <summary>
        /// Two pairs, On to TLS_On and Off to TLS_Off; the same table serves both directions,
        /// MapKeyToValue for calls out and MapValueToKey for results back.
        /// </summary>
        private class TrackLightStateMap : MappingTable<TrackLightStateMap, TorvaDor.Interfaces.TotalStation.TrackLightState, TrackLightStateProxy>
        {
            protected override void Fill()
            {
                this.Add(TrackLightState.On, TrackLightStateProxy.TLS_On);
                this.Add(TrackLightState.Off, TrackLightStateProxy.TLS_Off);
            }
        }
    }

    /// <summary>
    /// Wraps the tracking proxy: the commands and queries go straight to the proxy, and the two
    /// events are relayed through listener bridge containers.
    /// </summary>
    internal class TrackingAdapter : TorvaDor.DriverCommon.Interfaces.TotalStation.Observations.SsiTrackingBase
    {
        private readonly ProxyTotalStation sensor;
        private readonly TorvaDor.DriverProxy.TotalStation.Wrapper.ISsiTrackingProxy mSsiTrackingProxy;

        /// <summary>
        /// Each container holds the subscribed handlers and uses the add/remove lambdas given in
        /// the constructor to register or unregister a bridge listener on the proxy.
        /// </summary>
        private readonly TorvaDor.DriverProxy.Common.Bridge.ListenerBridgeContainer<TorvaDor.Interfaces.TotalStation.Observations.TrackingStateChangedEventArgs, TrackingStateChangedListener> trackingStateChangedContainer;
        private readonly TorvaDor.DriverProxy.Common.Bridge.ListenerBridgeContainer<TorvaDor.Interfaces.TotalStation.Observations.TrackingObservationsEventArgs, TrackingObservationsListener> trackingObservationsContainer;

        public TrackingAdapter(ProxyTotalStation sensor, TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy interfaceProxy)
        {
            this.sensor = sensor;

            if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Online)
            {
                throw new TorvaDor.NotConnectedException();
            }

            this.mSsiTrackingProxy = TorvaDor.DriverProxy.TotalStation.Wrapper.ISsiTrackingProxy.getSsiTracking(interfaceProxy);

            // The lambdas read mSsiTrackingProxy when the container calls them, so the proxy field
            // has to be assigned before the containers can be used.
            this.trackingObservationsContainer = new TorvaDor.DriverProxy.Common.Bridge.ListenerBridgeContainer<TorvaDor.Interfaces.TotalStation.Observations.TrackingObservationsEventArgs, TrackingObservationsListener>(
                sensor,
                listener => this.mSsiTrackingProxy.addTrackingObservationsListener(listener),
                listener => this.mSsiTrackingProxy.removeTrackingObservationsListener(listener));

            this.trackingStateChangedContainer = new TorvaDor.DriverProxy.Common.Bridge.ListenerBridgeContainer<TorvaDor.Interfaces.TotalStation.Observations.TrackingStateChangedEventArgs, TrackingStateChangedListener>(
                sensor,
                listener => this.mSsiTrackingProxy.addTrackingStateChangedListener(listener),
                listener => this.mSsiTrackingProxy.removeTrackingStateChangedListener(listener));
        }

        /// <summary>
        /// Subscribing and unsubscribing go only through the container; unlike the commands, these
        /// accessors do not check the connection state.
        /// </summary>
        public override event System.EventHandler<TorvaDor.Interfaces.TotalStation.Observations.TrackingObservationsEventArgs> NewTrackingObservations
        {
            add { this.trackingObservationsContainer.Add(value); }
            remove { this.trackingObservationsContainer.Remove(value); }
        }

        public override event System.EventHandler<TorvaDor.Interfaces.TotalStation.Observations.TrackingStateChangedEventArgs> TrackingStateChanged
        {
            add { this.trackingStateChangedContainer.Add(value); }
            remove { this.trackingStateChangedContainer.Remove(value); }
        }

        /// <summary>
        /// This getter has no Online check, so an offline call reaches the proxy directly.
        /// </summary>
        public override TrackingState TrackingState
        {
            get
            {
                return TrackingStateMap.Map.MapValueToKey(this.mSsiTrackingProxy.getTrackingState());
            }
        }

        public override IEnumerable<TrackingMode> ListSupportedTrackingModes()
        {
            if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Online)
            {
                throw new TorvaDor.NotConnectedException();
            }

            TrackingModeVector modes = this.mSsiTrackingProxy.listSupportedTrackingModes();

            return modes.Select(p => TrackingModeMap.Map.MapValueToKey(p));
        }

        /// <summary>
        /// This overload rejects null with ArgumentNullException. The two-argument overload below
        /// has no such check, so a null target there becomes null after the as cast and raises
        /// ArgumentException "Unknown Target subclass" instead.
        /// </summary>
        public override bool IsTargetSupported(ITarget target)
        {
            if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Online)
            {
                throw new TorvaDor.NotConnectedException();
            }

            if (target == null)
            {
                throw new System.ArgumentNullException("target");
            }

            // Only targets that expose an ITargetProxy through IProxyObjectHolder can be passed
            // on, since the proxy call takes the wrapped proxy object, not the public ITarget.
            IProxyObjectHolder<ITargetProxy> proxyObj = target as IProxyObjectHolder<ITargetProxy>;

            if (proxyObj == null)
            {
                throw new System.ArgumentException("Unknown Target subclass", "target");
            }

            return this.mSsiTrackingProxy.isTargetSupported(proxyObj.ProxyObject);
        }

        public override bool IsTargetSupported(ITarget target, TrackingMode mode)
        {
            if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Online)
            {
                throw new TorvaDor.NotConnectedException();
            }

            IProxyObjectHolder<ITargetProxy> proxyObj = target as IProxyObjectHolder<ITargetProxy>;

            if (proxyObj == null)
            {
                throw new System.ArgumentException("Unknown Target subclass", "target");
            }

            // The public TrackingMode is translated to its proxy value, for example TwentyHz to
            // TM_TwentyHz, before the support query.
            return this.mSsiTrackingProxy.isTargetSupported(proxyObj.ProxyObject, TrackingModeMap.Map.MapKeyToValue(mode));
        }

        public override void StartTracking()
        {
            if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Online)
            {
                throw new TorvaDor.NotConnectedException();
            }

            this.mSsiTrackingProxy.startTracking();
        }

        public override void StartTracking(TrackingMode mode)
        {
            if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Online)
            {
                throw new TorvaDor.NotConnectedException();
            }

            // Uses the same mode translation as IsTargetSupported, so a mode missing from
            // TrackingModeMap fails in the same way in both.
            this.mSsiTrackingProxy.startTracking(TrackingModeMap.Map.MapKeyToValue(mode));
        }

        public override void StopTracking()
        {
            if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Online)
            {
                throw new TorvaDor.NotConnectedException();
            }

            this.mSsiTrackingProxy.stopTracking();
        }

        /// <summary>
        /// Three modes are mapped: Normal, TenHz and TwentyHz, each to its TM_ counterpart.
        /// </summary>
        private class TrackingModeMap : MappingTable<TrackingModeMap, TrackingMode, TrackingModeProxy>
        {
            protected override void Fill()
            {
                this.Add(TrackingMode.Normal, TrackingModeProxy.TM_Normal);
                this.Add(TrackingMode.TenHz, TrackingModeProxy.TM_TenHz);
                this.Add(TrackingMode.TwentyHz, TrackingModeProxy.TM_TwentyHz);
            }
        }

        /// <summary>
        /// Four states are mapped one to one onto the OTS_ proxy values; TrackingState and the
        /// state-changed listener both rely on this table.
        /// </summary>
        private class TrackingStateMap : MappingTable<TrackingStateMap, TrackingState, TrackingStateProxy>
        {
            protected override void Fill()
            {
                this.Add(TrackingState.Starting, TrackingStateProxy.OTS_Starting);
                this.Add(TrackingState.Tracking, TrackingStateProxy.OTS_Tracking);
                this.Add(TrackingState.Stopping, TrackingStateProxy.OTS_Stopping);
                this.Add(TrackingState.NotTracking, TrackingStateProxy.OTS_NotTracking);
            }
        }

        /// <summary>
        /// Receives trackingStateChanged callbacks from the proxy. EventInvokeQueue and
        /// EventHandler are IListenerBridge properties set from outside this class; this class only
        /// reads the queue.
        /// </summary>
        private class TrackingStateChangedListener : TorvaDor.DriverProxy.TotalStation.Wrapper.ITrackingStateChangedListenerProxy, TorvaDor.DriverProxy.Common.Bridge.IListenerBridge<TorvaDor.Interfaces.TotalStation.Observations.TrackingStateChangedEventArgs>
        {
            public TorvaDor.DriverProxy.Common.Bridge.IEventInvokeQueue<TorvaDor.Interfaces.TotalStation.Observations.TrackingStateChangedEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<TorvaDor.Interfaces.TotalStation.Observations.TrackingStateChangedEventArgs> EventHandler { get; set; }

            public override void trackingStateChanged(TorvaDor.DriverProxy.TotalStation.Wrapper.TrackingStateChangedEventProxy eventProxy)
            {
                // The queue is read once into a local, so clearing the property between the null
                // check and Enqueue cannot cause a null dereference.
                var queue = this.EventInvokeQueue;

                // With no queue attached, the state change is dropped silently.
                if (queue == null)
                {
                    return;
                }

                queue.Enqueue(new TorvaDor.Interfaces.TotalStation.Observations.TrackingStateChangedEventArgs(TrackingStateMap.Map.MapValueToKey(eventProxy.getTrackingState())));
            }
        }

        private class TrackingObservationsListener : TorvaDor.DriverProxy.TotalStation.Wrapper.ITrackingObservationsListenerProxy, TorvaDor.DriverProxy.Common.Bridge.IListenerBridge<TorvaDor.Interfaces.TotalStation.Observations.TrackingObservationsEventArgs>
        {
            public TorvaDor.DriverProxy.Common.Bridge.IEventInvokeQueue<TorvaDor.Interfaces.TotalStation.Observations.TrackingObservationsEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<TorvaDor.Interfaces.TotalStation.Observations.TrackingObservationsEventArgs> EventHandler { get; set; }

            /// <summary>
            /// Tries the throwing conversion first. If it fails for any reason, the event is
            /// rebuilt from the no-throw container plus the proxy's error flags, so subscribers get
            /// either valid data with a null exception or partial data with an exception.
            /// </summary>
            public override void observationTracked(TorvaDor.DriverProxy.TotalStation.Wrapper.TrackingObservationsEventProxy eventProxy)
            {
                TorvaDor.Interfaces.TotalStation.Observations.IObservationContainer container = null;
                bool containerValid = true;
                try
                {
                    container = TotalStationMeasurements.ToObservationContainer(eventProxy.getObservationContainer());
                }
                catch (Exception)
                {
                    // The caught exception itself is discarded; the error details come from
                    // eventProxy.getException() in the else branch.
                    containerValid = false;
                }

                if (containerValid)
                {
                    // The queue is read only after conversion, so a queue detached during
                    // conversion is also respected.
                    var queue = this.EventInvokeQueue;

                    if (queue == null)
                    {
                        return;
                    }

                    // On a valid measurement the exception argument is null, so subscribers can
                    // treat a null exception as "valid".
                    queue.Enqueue(new TorvaDor.Interfaces.TotalStation.Observations.TrackingObservationsEventArgs(container, null));
                }
                else
                {
                    // This second conversion is outside the try, so an exception thrown here
                    // leaves the callback and nothing is enqueued.
                    container = TotalStationMeasurements.ToObservationContainer(eventProxy.getObservationContainerNoThrow());

                    TorvaDor.DriverProxy.TotalStation.Wrapper.InvalidTrackingObservationsExceptionProxy exceptionProxy = eventProxy.getException();
                    // The exception carries the partially converted container and the four proxy
                    // flags (tilt out of range, wrong target distance, target lost on measurement,
                    // multiple reflective objects), in that order.
                    TorvaDor.Interfaces.TotalStation.Observations.InvalidTrackingObservationsException ex = new TorvaDor.Interfaces.TotalStation.Observations.InvalidTrackingObservationsException(container, exceptionProxy.isTiltOutOfRange(), exceptionProxy.isWrongTargetDistance(), exceptionProxy.isTargetLostOnMeasurement(), exceptionProxy.multipleReflectiveObjectsDetected());

                    var queue = this.EventInvokeQueue;

                    if (queue == null)
                    {
                        return;
                    }

                    // Both the container and the exception go into the args, so a subscriber can
                    // still inspect the observations of an invalid measurement.
                    queue.Enqueue(new TorvaDor.Interfaces.TotalStation.Observations.TrackingObservationsEventArgs(container, ex));
                }
            }
        }
    }
}
