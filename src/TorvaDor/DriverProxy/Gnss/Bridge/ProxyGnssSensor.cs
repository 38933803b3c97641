/*
 * Exposes a connected GNSS sensor through typed feature interfaces, building each one from the
 * driver proxy the first time it is requested. GetInterface rejects calls while the sensor is not
 * connected, and returns the default for types the base reports as unsupported. A type already in
 * _interfaceDictionary goes to the base lookup. Otherwise a matching branch fetches the raw proxy
 * interface from _sensorProxy for the corresponding SsiInterfaceTypeProxy value, wraps it together
 * with this sensor, and stores the result under the requested type. Types with no branch here fall
 * through to the base implementation.
 */
using CorrectionSources;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Gnss.Bridge.Features.RadioConfigurationGnss;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverProxy.Gnss.Bridge
{
    /// <summary>
    /// Connection state, the support check, _sensorProxy and _interfaceDictionary all come from
    /// ProxySensor; this class only overrides feature lookup.
    /// </summary>
    public class ProxyGnssSensor : ProxySensor
    {
        /// <summary>
        /// Passes InterfaceTypeMap.Map to the base together with the driver proxy; no GNSS-specific
        /// state is set up here.
        /// </summary>
        public ProxyGnssSensor(IDriverProxy driverProxy) : base(driverProxy, InterfaceTypeMap.Map)
        {

        }

        public override T GetInterface<T>()
        {
            // This check runs before the cache lookup, so even an interface stored earlier cannot
            // be obtained while disconnected.
            if(ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // Unsupported types yield default(T) rather than an exception; for interface and class
            // types that value is null.
            if(IsSupported<T>() == false)
            {
                return default(T);
            }

            // On sequential calls, a type stored by an earlier request is handed to the base
            // lookup instead of being built again. The same check keeps the Dictionary.Add calls
            // below from meeting a key that is already present, which would throw.
            if(_interfaceDictionary.ContainsKey(typeof(T)))
            {
                return base.GetInterface<T>();
            }

            // Each branch follows the same pattern: request the raw interface for one
            // SsiInterfaceTypeProxy value, pass it and this sensor to a wrapper class, store the
            // wrapper under the exact type that was asked for, and return it.
            if (typeof(T) == typeof(ISsiSensorProperties))
            {
                var sensorProperties = new GnssSensorProperties(this,
                    _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiSensorPropertiesGnss));

                // The key must equal typeof(T) so that the ContainsKey check above matches on the
                // next request.
                _interfaceDictionary.Add(typeof(ISsiSensorProperties), sensorProperties);

                // The cast goes through object because C# does not allow a direct conversion from
                // a concrete class to an unconstrained type parameter T.
                return (T)(object)sensorProperties;
            }

            else if (typeof(T) == typeof(Interfaces.Gnss.Positioning.ISsiPositioning))
            {
                var positioning =
                    new PositioningInterface(
                        this,
                        _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiPositioning));
                // The wrapper is stored under the same fully namespaced ISsiPositioning type that
                // the condition compares, so T and the key coincide.
                _interfaceDictionary.Add(typeof(Interfaces.Gnss.Positioning.ISsiPositioning), positioning);

                return (T)(object)positioning;
            }

            else if (typeof(T) == typeof(Interfaces.Gnss.Satellites.ISsiSatellites))
            {
                var ssiSatellites =
                   new SatelliteService(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiSatellites));
                _interfaceDictionary.Add(typeof(Interfaces.Gnss.Satellites.ISsiSatellites), ssiSatellites);

                return (T)(object)ssiSatellites;
            }

            else if (typeof(T) == typeof(Interfaces.Gnss.DataLog.ISsiDataLogSurvey))
            {
                var ssiDataLogSurvey =
                new SurveyLogger(
                    this,
                    _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiDataLogSurvey));

                _interfaceDictionary.Add(typeof(Interfaces.Gnss.DataLog.ISsiDataLogSurvey), ssiDataLogSurvey);

                return (T)(object)ssiDataLogSurvey;
            }
            else if (typeof(T) == typeof(Interfaces.Gnss.ReceiverFiles.ISsiReceiverFiles))
            {
                var receiverFiles =
                new ReceiverFilesInterface(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiReceiverFiles));
                _interfaceDictionary.Add(typeof(Interfaces.Gnss.ReceiverFiles.ISsiReceiverFiles), receiverFiles);

                return (T)(object)receiverFiles;
            }
            else if (typeof(T) == typeof(Interfaces.Gnss.Rtk.ISsiRtkSurvey))
            {
                var rtkSurvey =
                    new RtkSurveyInterface(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiRtkSurvey));
                _interfaceDictionary.Add(typeof(Interfaces.Gnss.Rtk.ISsiRtkSurvey), rtkSurvey);

                return (T)(object)rtkSurvey;
            }

            else if (typeof(T) == typeof(Interfaces.Gnss.Antenna.ISsiAntenna))
            {
                var ssiAntenna =
                    new SensorAntenna(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiAntenna));
                _interfaceDictionary.Add(typeof(Interfaces.Gnss.Antenna.ISsiAntenna), ssiAntenna);

                return (T)(object)ssiAntenna;
            }
            else if (typeof(T) == typeof(Interfaces.Gnss.ElectronicBubble.ISsiElectronicBubble))
            {
                var electronicBubble =
                new GnssElectronicBubbleSensor(
                    this,
                    _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiElectronicBubble));

                _interfaceDictionary.Add(typeof(Interfaces.Gnss.ElectronicBubble.ISsiElectronicBubble), electronicBubble);

                return (T)(object)electronicBubble;
            }
            else if (typeof(T) == typeof(Interfaces.Gnss.RtxQuickStart.ISsiRtxQuickStartBeta))
            {
                var ssiRtxQuickStart =
                new RtxQuickStartInterface(
                    this,
                    _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiRtxQuickStart));

                // Beta interfaces are cached under their Beta type, so callers must request
                // exactly that type to reach this branch.
                _interfaceDictionary.Add(typeof(Interfaces.Gnss.RtxQuickStart.ISsiRtxQuickStartBeta), ssiRtxQuickStart);

                return (T)(object)ssiRtxQuickStart;
            }

            else if (typeof(T) == typeof(Interfaces.Gnss.Positioning.ISsiTiltedMeasurementBeta))
            {
                var tiltedMeasurement =
                    new TiltedMeasurementInterface(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiTiltedMeasurement));
                // Like RTX Quick Start, tilted measurement is keyed by its Beta interface type.
                _interfaceDictionary.Add(typeof(Interfaces.Gnss.Positioning.ISsiTiltedMeasurementBeta), tiltedMeasurement);

                return (T)(object)tiltedMeasurement;
            }

            else if (typeof(T) == typeof(Interfaces.Gnss.NMEAOutput.ISsiNmeaOutputBeta))
            {
                var ssiNmeaOutput =
                new NmeaOutputInterface(
                    this,
                    _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiNmeaOutput));

                _interfaceDictionary.Add(typeof(Interfaces.Gnss.NMEAOutput.ISsiNmeaOutputBeta), ssiNmeaOutput);

                return (T)(object)ssiNmeaOutput;
            }

            else if (typeof(T) == typeof(Interfaces.OptionCode.ISsiOptionCode))
            {
                // The option code wrapper comes from the common bridge namespace rather than the
                // GNSS one, so it is fully qualified here.
                var ssiOptioncode =
                    new TorvaDor.DriverProxy.Common.Bridge.Features.OptionCode.SsiOptionCode(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiOptioncode));
                _interfaceDictionary.Add(typeof(Interfaces.OptionCode.ISsiOptionCode), ssiOptioncode);

                return (T)(object)ssiOptioncode;
            }

            else if (typeof(T) == typeof(Interfaces.Gnss.RtkInitialization.ISsiRtkInitialization))
            {
                var rtkInitialization = new RtkInitializationInterface(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiRtkInitialization));
                _interfaceDictionary.Add(typeof(Interfaces.Gnss.RtkInitialization.ISsiRtkInitialization), rtkInitialization);

                return (T)(object)rtkInitialization;
            }

            else if (typeof(T) == typeof(Interfaces.Subscriptions.ISsiSubscriptions))
            {
                var subscriptions =
                    new GnssSubscriptions(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiSubscriptions));
                _interfaceDictionary.Add(typeof(Interfaces.Subscriptions.ISsiSubscriptions), subscriptions);

                return (T)(object)subscriptions;
            }
            else if (typeof(T) == typeof(Interfaces.Gnss.SessionInfo.ISsiSessionInfo))
            {
                var ssiSessionInfo = new GnssSessionInfo(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiSessionInfo));
                _interfaceDictionary.Add(typeof(Interfaces.Gnss.SessionInfo.ISsiSessionInfo), ssiSessionInfo);

                return (T)(object)ssiSessionInfo;
            }
            else if (typeof(T) == typeof(Interfaces.Gnss.RadioConfigurationGnss.ISsiRadioConfigurationGnss))
            {
                var radioConfiguration = new SsiRadioConfigurationGnss(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiRadioConfigurationGnss));
                _interfaceDictionary.Add(typeof(Interfaces.Gnss.RadioConfigurationGnss.ISsiRadioConfigurationGnss), radioConfiguration);

                return (T)(object)radioConfiguration;
            }
            else if (typeof(T) == typeof(Interfaces.Gnss.InertialNavigation.ISsiInertialNavigation))
            {
                // Inertial navigation and the branches after it use the same fetch, wrap, store
                // and return steps; only the proxy enum value and the wrapper class differ.
                var inertialNavigation = 
                    new InertialNavigationSensor(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiInertialNavigation));
                _interfaceDictionary.Add(typeof(Interfaces.Gnss.InertialNavigation.ISsiInertialNavigation), inertialNavigation);

                return (T)(object)inertialNavigation;
            }
            else if (typeof(T) == typeof(Interfaces.Calibration.ISsiCalibration))
            {
                var ssiCalibration = new SsiCalibrationMapper(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiCalibration));
                _interfaceDictionary.Add(typeof(Interfaces.Calibration.ISsiCalibration), ssiCalibration);
                return (T)(object)ssiCalibration;
            }
            else if (typeof(T) == typeof(Interfaces.Corrections.ISsiCorrectionValues))
            {
                // Correction values is the last GNSS-specific branch; a new feature type needs its
                // own branch above the base fallback, or it is not wrapped here.
                var ssiCorrectionValues = new SsiCorrectionValues(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SsiCorrectionValues));
                _interfaceDictionary.Add(typeof(Interfaces.Corrections.ISsiCorrectionValues), ssiCorrectionValues);
                return (T)(object)ssiCorrectionValues;
            }

            // Interface types without a branch here are resolved by the base class.
            return base.GetInterface<T>();
        }

    }
}
