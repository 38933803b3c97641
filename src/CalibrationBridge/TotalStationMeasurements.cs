/*
 * Adapts a total-station measurement interface from a proxy layer to the public measurement API.
 * Enum values cross the boundary through nested mapping tables, each pairing a public enum member
 * with its proxy counterpart and used in both directions. The constructor and every operation
 * except the state getter and event accessors first require a connected device, then forward to
 * the SSI measurement proxy obtained once in the constructor. Measure unwraps caller-built
 * parameters back into their proxy objects, runs the measurement and converts the returned proxy
 * observations into public observation objects. State changes reach subscribers through a listener
 * bridge that queues translated events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Core;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Tilt;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace CalibrationBridge
{
    internal class TotalStationMeasurements : SsiMeasurementBase
    {
        /// <summary>
        /// Pairs the two public measurement types with their proxy values; Measure and
        /// ListSupportedMeasurementParameterTypes translate public to proxy,
        /// ListSupportedMeasurementTypes translates the device's answer back.
        /// </summary>
        private class MeasurementTypeMap : MappingTable<MeasurementTypeMap, MeasurementType, MeasurementTypeProxy>
        {
            protected override void Fill()
            {
                Add(MeasurementType.Angles, MeasurementTypeProxy.MT_Angles);
                Add(MeasurementType.AnglesAndDistance, MeasurementTypeProxy.MT_AnglesAndDistance);
            }
        }

        /// <summary>
        /// Translated public to proxy when creating a parameter, and proxy to public when listing
        /// the parameter types the device supports.
        /// </summary>
        private class MeasurementParameterTypeMap : MappingTable<MeasurementParameterTypeMap, MeasurementParameterType, MeasurementParameterTypeProxy>
        {
            protected override void Fill()
            {
                Add(MeasurementParameterType.DistancePrecision, MeasurementParameterTypeProxy.MPT_DistancePrecision);
                Add(MeasurementParameterType.Angles, MeasurementParameterTypeProxy.MPT_Angles);
                Add(MeasurementParameterType.Mode, MeasurementParameterTypeProxy.MPT_Mode);
                Add(MeasurementParameterType.EdmTimeout, MeasurementParameterTypeProxy.MPT_EdmTimeout);
                Add(MeasurementParameterType.Distance, MeasurementParameterTypeProxy.MPT_Distance);
            }
        }

        /// <summary>
        /// Shared by the MeasurementState getter and the state-change listener, so polled and
        /// pushed states use the same translation.
        /// </summary>
        private class MeasurementStateMap : MappingTable<MeasurementStateMap, MeasurementState, MeasurementStateProxy>
        {
            protected override void Fill()
            {
                Add(MeasurementState.Measuring, MeasurementStateProxy.MS_Measuring);
                Add(MeasurementState.NotMeasuring, MeasurementStateProxy.MS_NotMeasuring);
                Add(MeasurementState.Cancelling, MeasurementStateProxy.MS_Cancelling);
            }
        }

        private class FieldCalibrationStatusMap : MappingTable<FieldCalibrationStatusMap, FieldCalibrationStatus, FieldCalibrationStatusProxy>
        {
            protected override void Fill()
            {
                Add(FieldCalibrationStatus.Ok, FieldCalibrationStatusProxy.FCS_Ok);
                Add(FieldCalibrationStatus.AngleSensorError, FieldCalibrationStatusProxy.FCS_AngleSensorError);
                Add(FieldCalibrationStatus.AngleSensorNeedsCalibration, FieldCalibrationStatusProxy.FCS_AngleSensorNeedsCalibration);
                Add(FieldCalibrationStatus.AngleSensorNeedsCheck, FieldCalibrationStatusProxy.FCS_AngleSensorNeedsCheck);
                Add(FieldCalibrationStatus.AngleSensorCalibrationLimitsExceeded, FieldCalibrationStatusProxy.FSC_AngleSensorCalibrationLimitsExceeded);
            }
        }

        /// <summary>
        /// Used only when converting tilt observations in GetObservation.
        /// </summary>
        private class TiltStateMap : MappingTable<TiltStateMap, TiltState, TiltStateProxy>
        {
            protected override void Fill()
            {
                Add(TiltState.Ok, TiltStateProxy.TS_Ok);
                Add(TiltState.NeedsCalibration, TiltStateProxy.TS_NeedsCalibration);
                Add(TiltState.NeedsCheck, TiltStateProxy.TS_NeedsCheck);
                Add(TiltState.OutOfRange, TiltStateProxy.TS_OutOfRange);
                Add(TiltState.Unknown, TiltStateProxy.TS_Unknown);
                Add(TiltState.VibrationDetected, TiltStateProxy.TS_VibrationDetected);
            }
        }

        /// <summary>
        /// Receives device-side state callbacks and turns them into public event arguments; the
        /// queue and handler it uses are supplied through the IListenerBridge properties rather
        /// than the constructor.
        /// </summary>
        private class MeasurementStateChangedListener : IMeasurementStateChangedListenerProxy, IListenerBridge<MeasurementStateChangedEventArgs>
        {
            public IEventInvokeQueue<MeasurementStateChangedEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<MeasurementStateChangedEventArgs> EventHandler { get; set; }

            public override void measurementStateChanged(MeasurementStateChangedEventProxy measurementStateChangedEvent)
            {
                // Reads the property once into a local so the null check and the Enqueue call use
                // the same queue even if the property is reassigned meanwhile.
                var eventInvokeQueue = EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                    // With no queue attached, the callback is dropped without raising anything.
                    return;
                }

                // The proxy state is mapped to the public enum before queueing, so subscribers
                // never see proxy types.
                eventInvokeQueue.Enqueue(new MeasurementStateChangedEventArgs(
                    MappingTable<MeasurementStateMap, MeasurementState, MeasurementStateProxy>.Map.MapValueToKey(measurementStateChangedEvent.getMeasurementState())));
            }
        }

        private readonly ProxyTotalStation m_device;
        private readonly ISsiMeasurementProxy m_measurement;
        /// <summary>
        /// Holds the settings built by the most recent Measure call; each call replaces it, and it
        /// stays referenced by this object until then.
        /// </summary>
        private MeasurementSettingsProxy m_MeasurementSettings;
        /// <summary>
        /// Registers and unregisters the proxy listener through the two delegates handed over in
        /// the constructor.
        /// </summary>
        private readonly ListenerBridgeContainer<MeasurementStateChangedEventArgs, MeasurementStateChangedListener> m_measurementStateChangedListenerContainer;

        public TotalStationMeasurements(ProxyTotalStation device, ISsiInterfaceProxy ssiModule)
        {
            m_device = device;

            // Checked before the proxy is fetched, so a disconnected device never has its SSI
            // measurement interface requested and no listener container is created.
            if (m_device.ConnectionState != ConnectionState.BTS_CS_Connected)
            {
                throw new NotConnectedException();
            }

            // Obtains the measurement interface from the SSI module through a static accessor;
            // every later call goes through this one instance.
            m_measurement = ISsiMeasurementProxy.getSsiMeasurement(ssiModule);
            m_measurementStateChangedListenerContainer = new ListenerBridgeContainer<MeasurementStateChangedEventArgs, MeasurementStateChangedListener>(device,
                m_measurement.addMeasurementStateChangedListener,
                m_measurement.removeMeasurementStateChangedListener);
        }

        /// <summary>
        /// Queried from the device on each read and, unlike the operations below, done without a
        /// connection check.
        /// </summary>
        public override MeasurementState MeasurementState
        {
            get
            {
                return MappingTable<MeasurementStateMap, MeasurementState, MeasurementStateProxy>.Map.MapValueToKey(m_measurement.getMeasurementState());
            }
        }

        /// <summary>
        /// Subscription bookkeeping belongs to the container, which attaches the proxy listener
        /// through the delegates given in the constructor.
        /// </summary>
        public override event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged
        {
            add { m_measurementStateChangedListenerContainer.Add(value); }
            remove { m_measurementStateChangedListenerContainer.Remove(value); }
        }

        public override IEnumerable<MeasurementType> ListSupportedMeasurementTypes()
        {
            if (m_device.ConnectionState != ConnectionState.BTS_CS_Connected)
            {
                throw new NotConnectedException();
            }

            // The device list is fetched immediately, but Select is lazy, so the mapping to public
            // types runs each time the result is enumerated.
            return m_measurement.listSupportedMeasurementTypes().Select(e => MappingTable<MeasurementTypeMap, MeasurementType, MeasurementTypeProxy>.Map.MapValueToKey(e));
        }

        public override IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType)
        {
            if (m_device.ConnectionState != ConnectionState.BTS_CS_Connected)
            {
                throw new NotConnectedException();
            }

            // The requested type is translated to its proxy value for the query; the returned
            // parameter types are mapped back lazily on enumeration.
            return m_measurement.listSupportedMeasurementParameterTypes(MappingTable<MeasurementTypeMap, MeasurementType, MeasurementTypeProxy>.Map.MapKeyToValue(measurementType)).
                Select(e => MappingTable<MeasurementParameterTypeMap, MeasurementParameterType, MeasurementParameterTypeProxy>.Map.MapValueToKey(e));
        }

        public override IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType)
        {
            if (m_device.ConnectionState != ConnectionState.BTS_CS_Connected)
            {
                throw new NotConnectedException();
            }

            // The device creates the proxy parameter first; the switch then wraps it in the
            // adapter for the requested type, for example Mode yields a MeasurementSpeedAdapter,
            // and the returned object carries the proxy that Measure extracts later.
            var measurementParameterProxy = m_measurement.createMeasurementParameter(MappingTable<MeasurementParameterTypeMap, MeasurementParameterType, MeasurementParameterTypeProxy>.Map.MapKeyToValue(measurementParameterType));

            switch (measurementParameterType)
            {
                case MeasurementParameterType.Distance:
                    return new MeasurementDistanceAdapter(measurementParameterProxy);
                case MeasurementParameterType.EdmTimeout:
                    return new MeasurementEdmTimeoutAdapter(measurementParameterProxy);
                case MeasurementParameterType.Mode:
                    return new MeasurementSpeedAdapter(measurementParameterProxy);
                case MeasurementParameterType.DistancePrecision:
                    return new MeasurementDistancePrecisionAdapter(measurementParameterProxy);
                case MeasurementParameterType.Angles:
                    return new MeasurementAngleAdapter(measurementParameterProxy);
                default:
                    // Reached for any parameter type without an adapter case.
                    throw new ArgumentOutOfRangeException("measurementParameterType");
            }
        }

        public override IObservationContainer Measure(MeasurementSettings measurementSettings)
        {
            if (m_device.ConnectionState != ConnectionState.BTS_CS_Connected)
            {
                throw new NotConnectedException();
            }

            if (measurementSettings == null)
            {
                throw new ArgumentNullException("measurementSettings");
            }

            // Each parameter must expose its proxy through IProxyObjectHolder; any other
            // implementation aborts the whole call with ArgumentException before the device is
            // contacted. An empty parameter list gives an empty vector and the measurement still
            // runs.
            var measurementParameters = measurementSettings.MeasurementParameters;
            var measurementParameterProxyVector = new MeasurementParameterVector();
            foreach (var measurementParameter in measurementParameters)
            {
                var proxyHolder = measurementParameter as IProxyObjectHolder<IMeasurementParameterProxy>;
                if (proxyHolder == null)
                {
                    throw new ArgumentException("Unknown Measurement parameter subclass", "measurementSettings");
                }

                measurementParameterProxyVector.Add(proxyHolder.ProxyObject);
            }

            // Combines the translated measurement type with the unwrapped parameters, in the
            // caller's order, into the settings sent to the device.
            m_MeasurementSettings = new MeasurementSettingsProxy(MappingTable<MeasurementTypeMap, MeasurementType, MeasurementTypeProxy>.Map.MapKeyToValue(measurementSettings.MeasurementType), measurementParameterProxyVector);

            TSObservationContainerProxy observationContainerProxy = null;

            // Only InvalidMeasurementException is handled; any other exception from the device
            // call propagates unchanged.
            try
            {
                observationContainerProxy = m_measurement.measure(m_MeasurementSettings);
            }
            catch (InvalidMeasurementException e)
            {
                // Rethrows with the device's last measurement data converted to public
                // observations, copying the four diagnostic flags from the caught exception, so
                // callers can inspect partial results.
                throw new InvalidMeasurementException(ToObservationContainer(m_measurement.getLastMeasurementData()), e.IsTiltOutOfRange,
                    e.IsStdDevNotReached, e.IsWrongTargetDistance, e.MultipleReflectiveObjectsDetected);
            } 
            return ToObservationContainer(observationContainerProxy);
        }

        /// <summary>
        /// Converts every proxy observation in order and materialises the list with ToList, so
        /// mapping errors surface here rather than when the container is later read.
        /// </summary>
        internal static IObservationContainer ToObservationContainer(TSObservationContainerProxy observationContainerProxy)
        {
            return new ObservationContainer(observationContainerProxy.getObservations().Select(observationProxy =>
                GetObservation(observationProxy)).ToList());
        }

        /// <summary>
        /// Dispatches on the proxy's observation type and uses the matching typed accessor to read
        /// its values; angles, accuracies and precisions keep horizontal before vertical.
        /// </summary>
        private static IObservation GetObservation(ITSObservationProxy observationProxy)
        {
            switch (observationProxy.getObservationType())
            {
                case TSObservationTypeProxy.OT_AngleObservation:
                    var anglesProxy = ITSObservationProxy.getAngleObservation(observationProxy).getAngles();
                    return new AngleObservation(new SphericalAngles(anglesProxy.getHorizontalAngle(), anglesProxy.getVerticalAngle()));
                case TSObservationTypeProxy.OT_AngleObservationAccuracy:
                    var anglesAccuracyProxy = ITSObservationProxy.getAngleAccuracyObservation(observationProxy);
                    return new AngleAccuracyObservation(anglesAccuracyProxy.getHorizontalAngleAccuracy(), anglesAccuracyProxy.getVerticalAngleAccuracy());
                case TSObservationTypeProxy.OT_AngleObservationPrecision:
                    var anglesPrecisionProxy = ITSObservationProxy.getAnglePrecisionObservation(observationProxy);
                    return new AnglePrecisionObservation(anglesPrecisionProxy.getHorizontalAnglePrecision(), anglesPrecisionProxy.getVerticalAnglePrecision());
                case TSObservationTypeProxy.OT_DistanceObservation:
                    return new DistanceObservation(ITSObservationProxy.getDistanceObservation(observationProxy).getSlopeDistance());
                case TSObservationTypeProxy.OT_DistanceObservationAccuracy:
                    return new DistanceAccuracyObservation(ITSObservationProxy.getDistanceAccuracyObservation(observationProxy).getSlopeDistanceAccuracy());
                case TSObservationTypeProxy.OT_DistanceObservationPrecision:
                    return new DistancePrecisionObservation(ITSObservationProxy.getDistancePrecisionObservation(observationProxy).getSlopeDistancePrecision());
                case TSObservationTypeProxy.OT_TiltObservation:
                    var tiltObservationProxy = ITSObservationProxy.getTiltObservation(observationProxy);
                    // Trunnion and sighting values pass through as read; only the tilt state is
                    // translated through the tilt map.
                    return new TiltObservation(tiltObservationProxy.getTrunnion(), tiltObservationProxy.getSighting(),
                        MappingTable<TiltStateMap, TiltState, TiltStateProxy>.Map.MapValueToKey(tiltObservationProxy.getState()));
                case TSObservationTypeProxy.OT_TimeObservation:
                    var timeObservationProxy = ITSObservationProxy.getTimeObservation(observationProxy);
                    // The proxy time is taken as seconds from 1970-01-01 00:00; for example 86400
                    // gives 1970-01-02 00:00, while the tick count passes through untouched.
                    var epoch = new DateTime(1970, 1, 1, 0, 0, 0);
                    return new TimeObservation(epoch.AddSeconds(timeObservationProxy.getTimeUtc()), timeObservationProxy.getTickCount());
                case TSObservationTypeProxy.OT_FieldCalibrationStatus:
                    var fieldCalibrationStatusObservationProxy = ITSObservationProxy.getFieldCalibrationStatusObservation(observationProxy);
                    // The calibration status is the only value here and is translated through the
                    // field calibration map.
                    return new FieldCalibrationStatusObservation(MappingTable<FieldCalibrationStatusMap, FieldCalibrationStatus, FieldCalibrationStatusProxy>.Map.MapValueToKey(fieldCalibrationStatusObservationProxy.getFieldCalibrationStatus()));
                case TSObservationTypeProxy.OT_EdmSignalStrengthObservation:
                    return new EdmSignalStrengthObservation(ITSObservationProxy.getEdmSignalStrengthObservation(observationProxy).getSignalStrength());
                default:
                    // An unrecognised observation type aborts conversion of the whole container,
                    // including the conversion done inside Measure's catch block.
                    throw new ArgumentException("observationProxy is not supported for mapping");
            }
        }

        /// <summary>
        /// Requires a connected device and otherwise forwards the cancel request straight to the
        /// proxy.
        /// </summary>
        public override void CancelMeasure()
        {
            if (m_device.ConnectionState != ConnectionState.BTS_CS_Connected)
            {
                throw new NotConnectedException();
            }

            m_measurement.cancelMeasure();
        }
    }
}
