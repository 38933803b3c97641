/*
 * Adapts a native SSI servo proxy to the SsiServoBase API for turning the instrument. Parameter
 * and feature wrappers are created here from proxies that the servo itself makes. The TurnTo
 * overloads then unwrap them back to those proxies through IProxyObjectHolder, so only wrapper
 * types that implement that interface are accepted. Enum values cross between managed and native
 * code through three nested mapping tables, and native state-change callbacks reach subscribers
 * through a listener bridge container. Every public operation except TurnToState and the event
 * accessors first checks that the sensor is connected.
 */
namespace CalibrationBridge
{
    using global::CalibrationBridge;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.Servo;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Servo;

    internal class TurnToServo : SsiServoBase
    {
        /// <summary>
        /// Used for the connection checks and passed to the listener container.
        /// </summary>
        private readonly ProxyTotalStation sensor;

        private readonly ISsiServoProxy servoProxy;

        /// <summary>
        /// Keeps a reference to the most recent settings proxy after turnTo returns; only
        /// TurnTo(TurnToSettings) assigns it.
        /// </summary>
        private TurnToSettingsProxy turnToSettingsProxy;

        private readonly ListenerBridgeContainer<TurnToStateChangedEventArgs, TurnToStateChangedListener> turnToStateChangedListeners;

        /// <summary>
        /// Keeps a reference to the most recent parameter proxy passed to turnTo; only
        /// TurnTo(ITurnToParameter) assigns it.
        /// </summary>
        private ITurnToParameterProxy turnToParameterProxy;

        public TurnToServo(ProxyTotalStation sensor, ISsiInterfaceProxy proxy)
        {
            this.sensor = sensor;
            // The connection is checked before any proxy is resolved, so building a servo on a
            // disconnected sensor throws NotConnectedException.
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            this.servoProxy = ISsiServoProxy.getSsiServo(proxy);
            // Subscriptions to TurnToStateChanged go through this container, which receives the
            // sensor and the servo proxy's add and remove methods for turn-to-state listeners.
            this.turnToStateChangedListeners = new ListenerBridgeContainer<TurnToStateChangedEventArgs, TurnToStateChangedListener>(this.sensor, this.servoProxy.addTurnToStateChangedListener, this.servoProxy.removeTurnToStateChangedListener);
        }

        /// <summary>
        /// The event accessors skip the connection check and pass handlers straight to the listener
        /// container.
        /// </summary>
        public override event EventHandler<TurnToStateChangedEventArgs> TurnToStateChanged
        {
            add
            {
                this.turnToStateChangedListeners.Add(value);
            }
            remove
            {
                this.turnToStateChangedListeners.Remove(value);
            }
        }

        public override TurnToState TurnToState
        {
            get
            {
                // Reads the state from the proxy on every access, without a connection check, and
                // maps the native value back to TurnToState.
                return TurnToStateMap.Map.MapValueToKey(this.servoProxy.getTurnToState());
            }
        }

        public override IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // The native list is fetched when this query is built, but each element is mapped to
            // TurnToParameterType only as the result is enumerated.
            return from turnToParameterType in this.servoProxy.listSupportedTurnToParameterTypes()
                   select TurnToParameterTypeMap.Map.MapValueToKey(turnToParameterType);
        }

        public override IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(TurnToParameterType turnToParameterType)
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // The requested parameter type is mapped to its native value first, and the returned
            // native feature types are then mapped back.
            return from turnToFeatureType in this.servoProxy.listSupportedTurnToFeatureTypes(TurnToParameterTypeMap.Map.MapKeyToValue(turnToParameterType))
                   select TurnToFeatureTypeMap.Map.MapValueToKey(turnToFeatureType);
        }

        public override ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType)
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // The switch covers the same three types as TurnToParameterTypeMap. For example,
            // HorizontalAngle maps to TTPT_HorizontalAngle, and the returned proxy is wrapped in
            // HorizontalAngleParameter, whose constructor immediately reads the proxy's current
            // angle.
            ITurnToParameterProxy turnToParameterProxy = this.servoProxy.createTurnToParameter(TurnToParameterTypeMap.Map.MapKeyToValue(turnToParameterType));
            switch (turnToParameterType)
            {
                case TurnToParameterType.Angle:
                    return new AngleParameter(turnToParameterProxy);

                case TurnToParameterType.HorizontalAngle:
                    return new HorizontalAngleParameter(turnToParameterProxy);

                case TurnToParameterType.VerticalAngle:
                    return new VerticalAngleAdapter(turnToParameterProxy);

                default:
                    throw new ArgumentOutOfRangeException("turnToParameterType");
            }
        }

        public override ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType)
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // For example, DualSpeed maps to TTFT_DualSpeed, and DualSpeedFeature's constructor
            // then reads the maximum speed and both current speeds from the new proxy.
            ITurnToFeatureProxy turnToFeatureProxy = this.servoProxy.createTurnToFeature(TurnToFeatureTypeMap.Map.MapKeyToValue(turnToFeatureType));
            switch (turnToFeatureType)
            {
                case TurnToFeatureType.Speed:
                    return new SpeedFeature(turnToFeatureProxy);

                case TurnToFeatureType.DualSpeed:
                    return new DualSpeedFeature(turnToFeatureProxy);

                case TurnToFeatureType.ServoFocus:
                    return new ServoFocusFeature(turnToFeatureProxy);

                default:
                    throw new ArgumentOutOfRangeException("turnToFeatureType");
            }
        }

        public override void TurnTo(ITurnToParameter parameter)
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            // Only wrappers that expose their proxy pass this check, for example AngleParameter.
            // Any other ITurnToParameter implementation causes an ArgumentException.
            IProxyObjectHolder<ITurnToParameterProxy> proxyObjectHolder = parameter as IProxyObjectHolder<ITurnToParameterProxy>;
            if (proxyObjectHolder == null)
            {
                throw new ArgumentException("Unknown TurnToParameter Subclass", "parameter");
            }

            // The proxy is stored in the field before the native turnTo call is made.
            this.turnToParameterProxy = proxyObjectHolder.ProxyObject;
            this.servoProxy.turnTo(this.turnToParameterProxy);
        }

        public override void TurnTo(TurnToSettings turnToSettings)
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            if (turnToSettings == null)
            {
                throw new ArgumentNullException("turnToSettings");
            }

            // A null Parameter also makes this cast yield null, so it is reported as an
            // ArgumentException rather than an ArgumentNullException.
            IProxyObjectHolder<ITurnToParameterProxy> proxyObjectHolder = turnToSettings.Parameter as IProxyObjectHolder<ITurnToParameterProxy>;
            if (proxyObjectHolder == null)
            {
                throw new ArgumentException("Unknown TurnToParmeter Subclass", "turnToSettings");
            }

            // Features are converted in order, and the first one that is not a proxy holder throws
            // before anything is sent to the servo. An empty Features sequence produces an empty
            // vector.
            TurnToFeatureVector turnToFeatureVector = new TurnToFeatureVector();
            using (IEnumerator<ITurnToFeature> enumerator = turnToSettings.Features.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ITurnToFeature current = enumerator.Current;
                    IProxyObjectHolder<ITurnToFeatureProxy> proxyObjectHolder2 = current as IProxyObjectHolder<ITurnToFeatureProxy>;
                    if (proxyObjectHolder2 == null)
                    {
                        throw new ArgumentException("Unknown TurnToFeature Subclass", "turnToSettings");
                    }

                    turnToFeatureVector.Add(proxyObjectHolder2.ProxyObject);
                }
            }

            // The native settings combine the parameter's proxy with the collected feature
            // proxies.
            this.turnToSettingsProxy = new TurnToSettingsProxy(proxyObjectHolder.ProxyObject, turnToFeatureVector);
            this.servoProxy.turnTo(this.turnToSettingsProxy);
        }

        public override void CancelTurnTo()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // Passes the cancel request straight to the native servo after the connection check.
            this.servoProxy.cancelTurnTo();
        }

        /// <summary>
        /// Maps in both directions: MapKeyToValue turns a managed type into its native value, and
        /// MapValueToKey does the reverse.
        /// </summary>
        private class TurnToParameterTypeMap : MappingTable<TurnToParameterTypeMap, TurnToParameterType, TurnToParameterTypeProxy>
        {
            protected override void Fill()
            {
                Add(TurnToParameterType.Angle, TurnToParameterTypeProxy.TTPT_Angle);
                Add(TurnToParameterType.HorizontalAngle, TurnToParameterTypeProxy.TTPT_HorizontalAngle);
                Add(TurnToParameterType.VerticalAngle, TurnToParameterTypeProxy.TTPT_VerticalAngle);
            }
        }

        private class TurnToFeatureTypeMap : MappingTable<TurnToFeatureTypeMap, TurnToFeatureType, TurnToFeatureTypeProxy>
        {
            protected override void Fill()
            {
                Add(TurnToFeatureType.DualSpeed, TurnToFeatureTypeProxy.TTFT_DualSpeed);
                Add(TurnToFeatureType.ServoFocus, TurnToFeatureTypeProxy.TTFT_ServoFocus);
                Add(TurnToFeatureType.Speed, TurnToFeatureTypeProxy.TTFT_Speed);
            }
        }

        /// <summary>
        /// Only NotTurning and Turning are mapped, so both the TurnToState getter and the listener
        /// convert through these two pairs.
        /// </summary>
        private class TurnToStateMap : MappingTable<TurnToStateMap, TurnToState, TurnToStateProxy>
        {
            protected override void Fill()
            {
                Add(TurnToState.NotTurning, TurnToStateProxy.TTS_NotTurning);
                Add(TurnToState.Turning, TurnToStateProxy.TTS_Turning);
            }
        }

        /// <summary>
        /// Receives native turn-to-state callbacks and queues them as TurnToStateChangedEventArgs
        /// with the state mapped to the managed enum.
        /// </summary>
        private class TurnToStateChangedListener : ITurnToStateChangedListenerProxy, IListenerBridge<TurnToStateChangedEventArgs>
        {
            public IEventInvokeQueue<TurnToStateChangedEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<TurnToStateChangedEventArgs> EventHandler { get; set; }

            public override void turnToStateChanged(TurnToStateChangedEventProxy eventArgs)
            {
                // The queue is copied to a local so that the null check and Enqueue use the same
                // reference.
                IEventInvokeQueue<TurnToStateChangedEventArgs> eventInvokeQueue = this.EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                    // When no queue is attached, the native event is dropped silently.
                    return;
                }

                eventInvokeQueue.Enqueue(new TurnToStateChangedEventArgs(TurnToStateMap.Map.MapValueToKey(eventArgs.getTurnToState())));
            }
        }
    }
}
