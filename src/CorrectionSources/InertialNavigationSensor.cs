/*
 * Exposes a connected GNSS sensor's inertial navigation features by forwarding each call to an
 * ISsiInertialNavigationProxy obtained from the interface proxy. Modes and IMU or streaming states
 * are translated between public and proxy enums through mapping tables, and IMU readings are
 * copied into ImuData. Calibration timestamps arrive as seconds counted from a 1970 reference.
 * Most members first check that the proxy sensor is connected and throw NotConnectedException
 * otherwise. Event subscriptions go to listener bridge containers whose nested listeners turn
 * proxy callbacks into queued event arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.InertialNavigation;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.InertialNavigation;

namespace CorrectionSources
{
    internal class InertialNavigationSensor : SsiInertialNavigationBase
    {
        /// <summary>
        /// Held by the mode getter and setter, the calibration-limit setter and the streaming start
        /// and stop calls, so those proxy calls never overlap across threads; the other reads do
        /// not take it.
        /// </summary>
        private readonly object m_lock = new object();
        private readonly TorvaDor.DriverProxy.Gnss.Bridge.ProxyGnssSensor m_proxySensor;
        private readonly ISsiInertialNavigationProxy m_proxy;
        /// <summary>
        /// Each container is built in the constructor with lambdas that register and unregister a
        /// listener id on the proxy; the event accessors only add or remove handlers on it.
        /// </summary>
        private ListenerBridgeContainer<StreamingStateChangedEventArgs, StreamingStateListener> m_streamingStateListeners;
        private ListenerBridgeContainer<ImuDataChangedEventArgs, ImuDataListener> m_imuDataListeners;
        private ListenerBridgeContainer<ImuStateChangedEventArgs, ImuStateListener> m_imuStateListeners;
        #region Mapping

        /// <summary>
        /// Maps public InertialNavigationMode keys to proxy values with three pairs; setting a mode
        /// maps key to value and reading maps value back to key.
        /// </summary>
        internal class InertialNavigationModeMap : MappingTable<InertialNavigationModeMap, InertialNavigationMode, InertialNavigationModeProxy>
        {
            protected override void Fill()
            {
                Add(InertialNavigationMode.Off,                    InertialNavigationModeProxy.INM_Off);
                // UserDefined is paired with the survey pole proxy mode and VehicleMounted with
                // the off-road vehicle mode, so a receiver in survey pole mode reads back as
                // UserDefined.
                Add(InertialNavigationMode.UserDefined,        InertialNavigationModeProxy.INM_SurveyPole);
                Add(InertialNavigationMode.VehicleMounted, InertialNavigationModeProxy.INM_OffRoadVehicle);
            }
        }

        #endregion

        public InertialNavigationSensor(TorvaDor.DriverProxy.Gnss.Bridge.ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            m_proxySensor = proxySensor;
            // Checked before the proxy is looked up, so a disconnected sensor fails without
            // fetching the proxy or creating any listener container.
            if (m_proxySensor.ConnectionState != ConnectionState.Connected) throw new NotConnectedException();
            m_proxy = ISsiInertialNavigationProxy.getSsiInertialNavigation(interfaceProxy);
            m_streamingStateListeners = new ListenerBridgeContainer<StreamingStateChangedEventArgs, StreamingStateListener>(
                m_proxySensor, id => m_proxy.addStreamingStateChangedListener(id), id => m_proxy.removeStreamingStateChangedListener(id));

            m_imuDataListeners = new ListenerBridgeContainer<ImuDataChangedEventArgs, ImuDataListener>(
                m_proxySensor, id => m_proxy.addImuDataListener(id), id => m_proxy.removeImuDataListener(id));

            m_imuStateListeners = new ListenerBridgeContainer<ImuStateChangedEventArgs, ImuStateListener>(
                m_proxySensor, id => m_proxy.addImuStateListener(id), id => m_proxy.removeImuStateListener(id));
        }

        public override InertialNavigationMode GetInertialNavigationMode()
        {
            lock (m_lock)
            {
                if (m_proxySensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                return InertialNavigationModeMap.Map.MapValueToKey(m_proxy.getInertialNavigationMode());
            }
        }

        public override IEnumerable<InertialNavigationMode> ListSupportedInertialNavigationModes()
        {
            if (m_proxySensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            // The connection check and the proxy list call run now, but Select is deferred, so
            // each mode is mapped only when the caller enumerates the result, and again on every
            // enumeration.
            return m_proxy.listSupportedInertialNavigationModes().Select(modeProxy => InertialNavigationModeMap.Map.MapValueToKey(modeProxy));
        }

        public override void SetInertialNavigationMode(InertialNavigationMode mode)
        {
            lock (m_lock)
            {
                if (m_proxySensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                m_proxy.setInertialNavigationMode(InertialNavigationModeMap.Map.MapKeyToValue(mode));
            }
        }

        public override CalibrationAgeInformation GetCalibrationAgeInformation()
        {
            if (m_proxySensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            var info = m_proxy.getCalibrationAgeInformation();
            // The last calibration comes as a count of seconds added to midnight at the start of
            // 1970, built without a DateTimeKind; for example 90 gives 00:01:30 on that reference
            // day. The age limit passes through unchanged.
            return new CalibrationAgeInformation(new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(info.getLastCalibration()),
                info.getCalibrationAgeLimit());
        }

        public override void SetCalibrationAgeLimit(int calibrationAgeLimit)
        {
            lock (m_lock)
            {
                if (m_proxySensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                m_proxy.setCalibrationAgeLimit(calibrationAgeLimit);
            }
        }

        public override event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged
        {
            add { m_streamingStateListeners.Add(value); }
            remove { m_streamingStateListeners.Remove(value); }
        }

        public override StreamingState StreamingState
        {
            get
            {
                if (m_proxySensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                // Uses the state table nested in StreamingStateListener, so polled and pushed
                // streaming states map the same way.
                return StreamingStateListener.StreamingStateMap.Map.MapValueToKey(m_proxy.getStreamingState());
            }
        }

        public override event EventHandler<ImuStateChangedEventArgs> ImuStateChanged
        {
            add { m_imuStateListeners.Add(value); }
            remove { m_imuStateListeners.Remove(value); }
        }

        public override event EventHandler<ImuDataChangedEventArgs> ImuDataChanged
        {
            add { m_imuDataListeners.Add(value); }
            remove { m_imuDataListeners.Remove(value); }
        }

        public override MotionSensorState ImuState
        {
            get
            {
                if (m_proxySensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                // Uses MotionSensorStateMap, the same table ImuStateListener applies to its
                // events, so polled and pushed IMU states agree.
                return MotionSensorStateMap.Map.MapValueToKey(m_proxy.getImuState());
            }

        }

        public override ImuData GetImuData()
        {
            var data = m_proxy.getImuData();
            // The seven proxy fields are copied in the order yaw, pitch, roll, tilt X, tilt Y,
            // tilt, tilt distance, matching the listener's copy below.
            return new ImuData(data.GetYaw(), data.GetPitch(), data.GetRoll(), data.GetTiltX(),
                data.GetTiltY(), data.GetTilt(), data.GetTiltDistance());
        }

        public override void StartStreamingImuData()
        {
            // Start and stop both hold the lock, so they cannot interleave with each other or with
            // mode and calibration-limit changes.
            lock (m_lock)
            {
                if (m_proxySensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                m_proxy.startStreamingImuData();
            }
        }

        public override void StopStreamingImuData()
        {
            lock (m_lock)
            {
                if (m_proxySensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                m_proxy.stopStreamingImuData();
            }
        }

        /// <summary>
        /// Turns each IMU data callback into an ImuDataChangedEventArgs placed on the event queue
        /// the bridge assigns.
        /// </summary>
        private class ImuDataListener : IInertialNavigationImuDataListenerProxy, IListenerBridge<ImuDataChangedEventArgs>
        {
            public IEventInvokeQueue<ImuDataChangedEventArgs> EventInvokeQueue { get; set; }
            public EventHandler<ImuDataChangedEventArgs> EventHandler { get; set; }

            public override void onImuDataUpdate(InertialNavigationImuDataUpdateProxy imuDataUpdate)
            {
                var proxyData = imuDataUpdate.getInertialNavigationImuData();
                var eventQueue = EventInvokeQueue;
                // The queue is read once into a local, so the null test and Enqueue use the same
                // reference; updates arriving while no queue is set are dropped after the proxy
                // data has already been read.
                if (eventQueue == null) return;
                eventQueue.Enqueue(new ImuDataChangedEventArgs(new ImuData(proxyData.GetYaw(), proxyData.GetPitch(), proxyData.GetRoll(), 
                    proxyData.GetTiltX(), proxyData.GetTiltY(), proxyData.GetTilt(), proxyData.GetTiltDistance())));
            }
        }

        /// <summary>
        /// Same pattern for IMU state callbacks, mapping the proxy state through
        /// MotionSensorStateMap before queuing.
        /// </summary>
        private class ImuStateListener : IInertialNavigationImuStateListenerProxy, IListenerBridge<ImuStateChangedEventArgs>
        {
            public IEventInvokeQueue<ImuStateChangedEventArgs> EventInvokeQueue { get; set; }
            public EventHandler<ImuStateChangedEventArgs> EventHandler { get; set; }

            public override void onImuStateUpdate(InertialNavigationImuStateUpdateProxy imuStateUpdate)
            {
                var eventQueue = EventInvokeQueue;
                if (eventQueue == null) return;
                eventQueue.Enqueue(new ImuStateChangedEventArgs(MotionSensorStateMap.Map.MapValueToKey(imuStateUpdate.getInertialNavigationImuState())));
            }
        }
    }
}
