/*
 * Adapts the driver's tilt proxy to the sensor base. Polled reads map proxy tilt states to
 * TiltState values, and start and stop keep StreamingState in line with the outcome of the driver
 * call. Tilt events reach .NET handlers through listener bridges. The proxy and both bridge
 * containers are created once in the constructor, which requires a connected owner, as every
 * method does. Driver callbacks place event args on an invoke queue instead of calling handlers
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Tilt;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Tilt;

namespace CalibrationBridge
{
    internal class TiltSensor : SsiTiltBase
    {
        private readonly ProxyTotalStation mOwnerTotalStation;
        private readonly ISsiTiltProxy mTiltProxy;
        /// <summary>
        /// Each container gets the owner and the proxy's matching add and remove listener methods.
        /// How and when a listener is registered with the proxy is decided inside
        /// ListenerBridgeContainer.
        /// </summary>
        private readonly ListenerBridgeContainer<TiltChangedEventArgs, TiltChangedListener> mTiltChanged;
        private readonly ListenerBridgeContainer<TiltStateChangedEventArgs, TiltStateChangedListener> mTiltStateChanged;

        public TiltSensor(ProxyTotalStation owner, ISsiInterfaceProxy iSynworksInterfaceProxy)
        {
            mOwnerTotalStation = owner;
            if (mOwnerTotalStation.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            mTiltProxy = ISsiTiltProxy.getSsiTilt(iSynworksInterfaceProxy);
            mTiltChanged = new ListenerBridgeContainer<TiltChangedEventArgs, TiltChangedListener>(
              mOwnerTotalStation,
              mTiltProxy.addTiltChangedListener,
              mTiltProxy.removeTiltChangedListener);
            mTiltStateChanged = new ListenerBridgeContainer<TiltStateChangedEventArgs, TiltStateChangedListener>(
              mOwnerTotalStation,
              mTiltProxy.addTiltStateChangedListener,
              mTiltProxy.removeTiltStateChangedListener);
        }

        public override event EventHandler<TiltChangedEventArgs> TiltChanged
        {
            // This event has no backing delegate field, because handlers are held by the
            // container.
            add => mTiltChanged.Add(value);

            remove => mTiltChanged.Remove(value);
        }

        public override event EventHandler<TiltStateChangedEventArgs> TiltStateChanged
        {
            add => mTiltStateChanged.Add(value);

            remove => mTiltStateChanged.Remove(value);
        }

        public override IEnumerable<TiltState> ListSupportedTiltStates()
        {
            if (mOwnerTotalStation.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // Deferred query: the connection check and the proxy list fetch happen now, but
            // mapping, and the cast each element gets to TiltStateProxy, run only when the caller
            // enumerates.
            return from TiltStateProxy state in mTiltProxy.listSupportedTiltStates()
                   select TiltStateMap.Map.MapValueToKey(state);
        }

        public override LevelTilt GetTilt()
        {
            if (mOwnerTotalStation.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // Tilt state, trunnion and sighting are all read from this one returned object, not
            // from separate calls to the tilt proxy.
            LevelTiltProxy levelTiltProxy = mTiltProxy.getTilt();
            return new LevelTilt(
              TiltStateMap.Map.MapValueToKey(levelTiltProxy.getTiltState()),
              levelTiltProxy.getTrunnion(),
              levelTiltProxy.getSighting());
        }

        public override void StartStreamingTiltValues()
        {
            if (mOwnerTotalStation.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            try
            {
                // Starting marks the pending driver call. If the call throws, the state is reset
                // to Inactive and the same exception is rethrown, so a failed start reports that
                // nothing is streaming.
                StreamingState = StreamingState.Starting;
                mTiltProxy.startStreamingTiltValues();
                StreamingState = StreamingState.Started;
            }
            catch (Exception)
            {
                StreamingState = StreamingState.Inactive;
                throw;
            }
        }

        public override void StopStreamingTiltValues()
        {
            if (mOwnerTotalStation.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            try
            {
                // Mirrors the start logic: a failed stop restores Started, so the state still
                // reports streaming as running.
                StreamingState = StreamingState.Stopping;
                mTiltProxy.stopStreamingTiltValues();
                StreamingState = StreamingState.Inactive;
            }
            catch (Exception)
            {
                StreamingState = StreamingState.Started;
                throw;
            }
        }

        #region Mapping Tables

        /// <summary>
        /// Pairs each TiltState with its proxy counterpart, six in total. MapValueToKey turns a
        /// proxy value back into the TiltState.
        /// </summary>
        private class TiltStateMap : MappingTable<TiltStateMap, TiltState, TiltStateProxy>
        {
            protected override void Fill()
            {
                this.Add(TiltState.TS_Ok, TiltStateProxy.TS_Ok);
                this.Add(TiltState.TS_OutOfRange, TiltStateProxy.TS_OutOfRange);
                this.Add(TiltState.TS_Unknown, TiltStateProxy.TS_Unknown);
                this.Add(TiltState.TS_NeedsCheck, TiltStateProxy.TS_NeedsCheck);
                this.Add(TiltState.TS_NeedsCalibration, TiltStateProxy.TS_NeedsCalibration);
                this.Add(TiltState.TS_VibrationDetected, TiltStateProxy.TS_VibrationDetected);
            }
        }

        #endregion

        #region ListenerBridges

        /// <summary>
        /// Receives tilt callbacks from the driver. Its properties are set by whoever creates it,
        /// and tiltChanged uses only EventInvokeQueue.
        /// </summary>
        private class TiltChangedListener : ITiltChangedListenerProxy, IListenerBridge<TiltChangedEventArgs>
        {
            public SensorBase Sensor { get; set; }

            public IEventInvokeQueue<TiltChangedEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<TiltChangedEventArgs> EventHandler { get; set; }

            public override void tiltChanged(TiltChangedEventProxy tiltChangedEvent)
            {
                LevelTiltProxy tiltProxy = tiltChangedEvent.getTilt();

                // The queue is copied to a local, so a concurrent reset to null between the check
                // and Enqueue cannot cause a NullReferenceException. While no queue is set, the
                // event is dropped.
                IEventInvokeQueue<TiltChangedEventArgs> queue = EventInvokeQueue;
                if (queue == null)
                {
                    return;
                }

                // Builds the LevelTilt the same way GetTilt does, so streamed values and polled
                // values share one state mapping.
                queue.Enqueue(new TiltChangedEventArgs(new LevelTilt(TiltStateMap.Map.MapValueToKey(tiltProxy.getTiltState()), tiltProxy.getTrunnion(), tiltProxy.getSighting())));
            }
        }

        /// <summary>
        /// Same pattern as TiltChangedListener, for state-only events and without a Sensor
        /// property.
        /// </summary>
        private class TiltStateChangedListener : ITiltStateChangedListenerProxy, IListenerBridge<TiltStateChangedEventArgs>
        {
            public IEventInvokeQueue<TiltStateChangedEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<TiltStateChangedEventArgs> EventHandler { get; set; }

            public override void tiltStateChanged(TiltStateChangedEventProxy tiltStateChangedEvent)
            {
                // Same local-copy null check as in tiltChanged, so state events are dropped while
                // no queue is set.
                IEventInvokeQueue<TiltStateChangedEventArgs> queue = EventInvokeQueue;
                if (queue == null)
                {
                    return;
                }

                queue.Enqueue(new TiltStateChangedEventArgs(TiltStateMap.Map.MapValueToKey(tiltStateChangedEvent.getTiltState())));
            }
        }

        #endregion
    }
}
