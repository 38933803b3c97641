/*
 * Gives a total-station sensor its feature objects: each supported SSI interface type is matched
 * to an adapter that wraps the driver proxy's matching interface. GetInterface first asks the base
 * class whether the requested type is supported and returns the default value if not. It then
 * takes a lock on the shared _interfaceDictionary and hands a type that is already registered to
 * the base implementation. Otherwise it builds the adapter for that type, registers it under the
 * type as key, and returns it. A supported type that no branch matches falls through to the base
 * implementation.
 */
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.OptionCode;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Scanner.Bridge.Features.Scan;
using TorvaDor.DriverProxy.Vision.Bridge.Features.Vision;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Corrections;
using TorvaDor.Interfaces.Display;
using TorvaDor.Interfaces.Files;
using TorvaDor.Interfaces.InstrumentEdmRange;
using TorvaDor.Interfaces.Joystick;
using TorvaDor.Interfaces.OptionCode;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.ServiceInfo;
using TorvaDor.Interfaces.Servo;
using TorvaDor.Interfaces.StatusLight;
using TorvaDor.Interfaces.Subscriptions;
using TorvaDor.Interfaces.Tilt;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.RadioConfigurationTS;
using TorvaDor.Interfaces.TotalStation.Search;
using TorvaDor.Interfaces.TotalStation.TargetAiming;
using TorvaDor.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.Vision;

namespace CalibrationBridge
{
    /// <summary>
    /// A total-station sensor proxy: it gives the base class the total-station interface map and
    /// replaces interface lookup with a chain of exact type checks, one for each total-station
    /// feature.
    /// </summary>
    internal class ProxyTotalStation : ProxySensor
    {
        /// <summary>
        /// The base class gets the wrapped driver proxy and the shared
        /// TotalStationInterfaceTypeMap.Instance; being protected internal, only code in this
        /// assembly or a derived class can construct one.
        /// </summary>
        protected internal ProxyTotalStation(IDriverProxy sensorProxy) : base(sensorProxy, TotalStationInterfaceTypeMap.Instance)
        {
        }

        /// <summary>
        /// Looks the requested type up in the cache or creates its adapter on first request, so
        /// repeated calls for one type build at most one adapter through this method. Each branch
        /// tests typeof(TInterface) for exact equality. A request for a base or derived interface
        /// of an adapter matches no branch and goes to the base implementation at the end.
        /// </summary>
        public override TInterface GetInterface<TInterface>()
        {
            // The support check runs before the lock is taken, so an unsupported request never
            // waits on other callers and never reaches the driver proxy, even if a branch below
            // names that type.
            if (!IsSupported<TInterface>())
            {
                // For an interface type argument this is null, so callers have to check the result
                // before using it.
                return default(TInterface);
            }
            // Checking and adding happen under one lock, so two threads asking for the same new
            // type cannot both pass the ContainsKey test. Without the lock, the second
            // Dictionary.Add would throw ArgumentException on the duplicate key, or concurrent
            // writes could corrupt the dictionary.
            lock (_interfaceDictionary)
            {
                // This test must stay ahead of the branches below, because each branch calls Add
                // unconditionally and would throw for a type that is already registered.
                if (_interfaceDictionary.ContainsKey(typeof(TInterface)))
                {
                    // An already registered type is not built again and is resolved by the base
                    // implementation instead.
                    return base.GetInterface<TInterface>();
                }
                // Every branch follows the same three steps: fetch the driver's interface for one
                // SsiInterfaceTypeProxy value, wrap it in an adapter that also gets this sensor,
                // then register the adapter and return it. Only one branch can match, because the
                // requested types are distinct, so the order of the branches does not change the
                // result.
                if (typeof(TInterface) == typeof(ISsiIdleAngles))
                {
                    // The driver interface is fetched only when an adapter is first built here. A
                    // type that is already cached does not call _sensorProxy.getInterface again
                    // through this method.
                    IdleAnglesAdapter idleAnglesAdapter = new IdleAnglesAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IdleAngles));
                    // The key is the interface literal, not typeof(TInterface). That is the same
                    // Type object here, because the if-condition has just proven they are equal,
                    // so later lookups with TInterface find this entry.
                    _interfaceDictionary.Add(typeof(ISsiIdleAngles), idleAnglesAdapter);
                    // C# does not allow a direct cast from a concrete class to an unconstrained
                    // type parameter, so the value is boxed to object first. The cast then
                    // succeeds at run time only if the adapter implements the exact interface that
                    // was tested above.
                    return (TInterface)(object)idleAnglesAdapter;
                }
                if (typeof(TInterface) == typeof(ISsiFace))
                {
                    FaceAdapter faceAdapter = new FaceAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Face));
                    _interfaceDictionary.Add(typeof(ISsiFace), faceAdapter);
                    return (TInterface)(object)faceAdapter;
                }
                if (typeof(TInterface) == typeof(ISsiJoystick))
                {
                    JoystickSensor joystickSensor = new JoystickSensor(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Joystick));
                    _interfaceDictionary.Add(typeof(ISsiJoystick), joystickSensor);
                    return (TInterface)(object)joystickSensor;
                }
                if (typeof(TInterface) == typeof(ISsiMeasurement))
                {
                    // The measurement interface is backed by the driver's PostponedMeasurements
                    // interface, so measurements go through that proxy channel and not through one
                    // named after ISsiMeasurement.
                    TotalStationMeasurements totalStationMeasurements = new TotalStationMeasurements(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.PostponedMeasurements));
                    _interfaceDictionary.Add(typeof(ISsiMeasurement), totalStationMeasurements);
                    return (TInterface)(object)totalStationMeasurements;
                }
                if (typeof(TInterface) == typeof(ISsiMeasurePoints))
                {
                    MeasurePointsAdapter measurePoints = new MeasurePointsAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.MeasurePoints));
                    _interfaceDictionary.Add(typeof(ISsiMeasurePoints), measurePoints);
                    return (TInterface)(object)measurePoints;
                }
                if (typeof(TInterface) == typeof(ISsiSearchAndMeasure))
                {
                    SearchAndMeasureInterface searchAndMeasure = new SearchAndMeasureInterface(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SearchAndMeasure));
                    _interfaceDictionary.Add(typeof(ISsiSearchAndMeasure), searchAndMeasure);
                    return (TInterface)(object)searchAndMeasure;
                }
                if (typeof(TInterface) == typeof(ISsiSearch))
                {
                    // ISsiSearch is served by the driver's SpiralSearch interface. Multi-target
                    // search is a separate type with its own branch below and its own proxy
                    // interface.
                    TotalStationSearch totalStationSearch = new TotalStationSearch(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.SpiralSearch));
                    _interfaceDictionary.Add(typeof(ISsiSearch), totalStationSearch);
                    return (TInterface)(object)totalStationSearch;
                }
                if (typeof(TInterface) == typeof(ISsiMultiTargetSearch))
                {
                    MultiTargetSearchAdapter multiTargetSearch = new MultiTargetSearchAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.MultiTargetSearch));
                    _interfaceDictionary.Add(typeof(ISsiMultiTargetSearch), multiTargetSearch);
                    return (TInterface)(object)multiTargetSearch;
                }
                if (typeof(TInterface) == typeof(ISsiServo))
                {
                    // A request for ISsiServo gets a TurnToServo instance. The class name differs
                    // from the interface, so search for TurnToServo when changing servo behaviour.
                    TurnToServo turnToServo = new TurnToServo(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Servo));
                    _interfaceDictionary.Add(typeof(ISsiServo), turnToServo);
                    return (TInterface)(object)turnToServo;
                }
                if (typeof(TInterface) == typeof(ISsiServoFocus))
                {
                    // ServoFocus and ServoFocusAdvanced are two separate keys with two separate
                    // adapters and proxy interfaces. Getting one does not register or create the
                    // other.
                    ServoFocusAdapter servoFocusAdapter = new ServoFocusAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.ServoFocus));
                    _interfaceDictionary.Add(typeof(ISsiServoFocus), servoFocusAdapter);
                    return (TInterface)(object)servoFocusAdapter;
                }
                if (typeof(TInterface) == typeof(ISsiTargets))
                {
                    TotalStationTargets totalStationTargets = new TotalStationTargets(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Targets));
                    _interfaceDictionary.Add(typeof(ISsiTargets), totalStationTargets);
                    return (TInterface)(object)totalStationTargets;
                }
                if (typeof(TInterface) == typeof(ISsiTracking))
                {
                    TrackingAdapter tracking = new TrackingAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Tracking));
                    _interfaceDictionary.Add(typeof(ISsiTracking), tracking);
                    return (TInterface)(object)tracking;
                }
                if (typeof(TInterface) == typeof(ISsiTrackLight))
                {
                    TrackLightAdapter trackLight = new TrackLightAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.TrackLight));
                    _interfaceDictionary.Add(typeof(ISsiTrackLight), trackLight);
                    return (TInterface)(object)trackLight;
                }
                if (typeof(TInterface) == typeof(ISsiTilt))
                {
                    TiltSensor tiltSensor = new TiltSensor(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Tilt));
                    _interfaceDictionary.Add(typeof(ISsiTilt), tiltSensor);
                    return (TInterface)(object)tiltSensor;
                }
                if (typeof(TInterface) == typeof(ISsiServiceInfo))
                {
                    // Service information is backed by the driver's AxisDeviation interface, so
                    // changes to that proxy interface affect ISsiServiceInfo callers.
                    ServiceInfoAdapter serviceInfoAdapter = new ServiceInfoAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.AxisDeviation));
                    _interfaceDictionary.Add(typeof(ISsiServiceInfo), serviceInfoAdapter);
                    return (TInterface)(object)serviceInfoAdapter;
                }
                if (typeof(TInterface) == typeof(ISsiPpmCorrectionParameter))
                {
                    // The PPM correction parameter adapter wraps the driver's CalculatePPM
                    // interface.
                    SsiPpmCorrectionAdapter ssiPpmCorrectionAdapter = new SsiPpmCorrectionAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.CalculatePPM));
                    _interfaceDictionary.Add(typeof(ISsiPpmCorrectionParameter), ssiPpmCorrectionAdapter);
                    return (TInterface)(object)ssiPpmCorrectionAdapter;
                }
                if (typeof(TInterface) == typeof(ISsiPressure))
                {
                    // Pressure and temperature are separate keys, each with its own adapter built
                    // from its own proxy interface; see the temperature branch further down.
                    SsiPressureAdapter ssiPressureAdapter = new SsiPressureAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Pressure));
                    _interfaceDictionary.Add(typeof(ISsiPressure), ssiPressureAdapter);
                    return (TInterface)(object)ssiPressureAdapter;
                }
                if (typeof(TInterface) == typeof(ISsiTiltCompensator))
                {
                    TiltCompensator tiltCompensator = new TiltCompensator(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.TiltCompensator));
                    _interfaceDictionary.Add(typeof(ISsiTiltCompensator), tiltCompensator);
                    return (TInterface)(object)tiltCompensator;
                }
                if (typeof(TInterface) == typeof(ISsiReticle))
                {
                    ReticleAdapter reticleAdapter = new ReticleAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Reticle));
                    _interfaceDictionary.Add(typeof(ISsiReticle), reticleAdapter);
                    return (TInterface)(object)reticleAdapter;
                }
                if (typeof(TInterface) == typeof(ISsiTargetAimingBeta))
                {
                    // The key is the beta interface ISsiTargetAimingBeta, so callers must request
                    // that exact type to reach this adapter.
                    TargetAimingAdapter targetAiming = new TargetAimingAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.TargetAiming));
                    _interfaceDictionary.Add(typeof(ISsiTargetAimingBeta), targetAiming);
                    return (TInterface)(object)targetAiming;
                }
                if (typeof(TInterface) == typeof(ISsiTargetIdScanning))
                {
                    TargetIdScanner targetIdScanner = new TargetIdScanner(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.TargetIdScanning));
                    _interfaceDictionary.Add(typeof(ISsiTargetIdScanning), targetIdScanner);
                    return (TInterface)(object)targetIdScanner;
                }
                if (typeof(TInterface) == typeof(ISsiCalibration))
                {
                    // Calibration requests get a TotalStationCalibrationMapper wrapped around the
                    // driver's Calibration interface. Like every adapter here, it is cached for
                    // this sensor after its first creation.
                    TotalStationCalibrationMapper calibrationMapper = new TotalStationCalibrationMapper(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Calibration));
                    _interfaceDictionary.Add(typeof(ISsiCalibration), calibrationMapper);
                    return (TInterface)(object)calibrationMapper;
                }
                if (typeof(TInterface) == typeof(ISsiCorrectionValues))
                {
                    SsiCorrectionValuesAdapter ssiCorrectionValuesAdapter = new SsiCorrectionValuesAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.CorrectionValues));
                    _interfaceDictionary.Add(typeof(ISsiCorrectionValues), ssiCorrectionValuesAdapter);
                    return (TInterface)(object)ssiCorrectionValuesAdapter;
                }
                if (typeof(TInterface) == typeof(ISsiRadioConfigurationTS))
                {
                    RadioConfigurationService radioConfigurationService = new RadioConfigurationService(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.RadioConfiguration));
                    _interfaceDictionary.Add(typeof(ISsiRadioConfigurationTS), radioConfigurationService);
                    return (TInterface)(object)radioConfigurationService;
                }
                if (typeof(TInterface) == typeof(ISsiVision))
                {
                    SsiVision ssiVision = new SsiVision(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Vision));
                    _interfaceDictionary.Add(typeof(ISsiVision), ssiVision);
                    return (TInterface)(object)ssiVision;
                }
                if (typeof(TInterface) == typeof(ISsiScanner))
                {
                    SsiScanner ssiScanner = new SsiScanner(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Scanner));
                    _interfaceDictionary.Add(typeof(ISsiScanner), ssiScanner);
                    return (TInterface)(object)ssiScanner;
                }
                if (typeof(TInterface) == typeof(ISsiDisplayBeta))
                {
                    // Display is registered only under ISsiDisplayBeta. Any other display
                    // interface type matches no branch and is resolved by the base implementation.
                    TotalStationDisplay totalStationDisplay = new TotalStationDisplay(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Display));
                    _interfaceDictionary.Add(typeof(ISsiDisplayBeta), totalStationDisplay);
                    return (TInterface)(object)totalStationDisplay;
                }
                if (typeof(TInterface) == typeof(ISsiStatusLight))
                {
                    StatusLightController statusLightController = new StatusLightController(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.StatusLight));
                    _interfaceDictionary.Add(typeof(ISsiStatusLight), statusLightController);
                    return (TInterface)(object)statusLightController;
                }
                if (typeof(TInterface) == typeof(ISsiLaserPlummet))
                {
                    LaserPlummetSensor laserPlummetSensor = new LaserPlummetSensor(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.LaserPlummet));
                    _interfaceDictionary.Add(typeof(ISsiLaserPlummet), laserPlummetSensor);
                    return (TInterface)(object)laserPlummetSensor;
                }
                if (typeof(TInterface) == typeof(ISsiHorizontalAngleAdjustment))
                {
                    HorizontalAngleAdjustmentAdapter horizontalAngleAdjustmentAdapter = new HorizontalAngleAdjustmentAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.HorizontalAngleAdjustment));
                    _interfaceDictionary.Add(typeof(ISsiHorizontalAngleAdjustment), horizontalAngleAdjustmentAdapter);
                    return (TInterface)(object)horizontalAngleAdjustmentAdapter;
                }
                if (typeof(TInterface) == typeof(ISsiServoFocusAdvanced))
                {
                    ServoFocusAdvancedAdapter servoFocusAdvancedAdapter = new ServoFocusAdvancedAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.ServoFocusAdvanced));
                    _interfaceDictionary.Add(typeof(ISsiServoFocusAdvanced), servoFocusAdvancedAdapter);
                    return (TInterface)(object)servoFocusAdvancedAdapter;
                }
                if (typeof(TInterface) == typeof(ISsiInstrumentEdmRange))
                {
                    InstrumentEdmRangeAdapter instrumentEdmRangeAdapter = new InstrumentEdmRangeAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.InstrumentEdmRange));
                    _interfaceDictionary.Add(typeof(ISsiInstrumentEdmRange), instrumentEdmRangeAdapter);
                    return (TInterface)(object)instrumentEdmRangeAdapter;
                }
                if (typeof(TInterface) == typeof(ISsiIdleData))
                {
                    IdleDataAdapter idleDataAdapter = new IdleDataAdapter(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.IdleData));
                    _interfaceDictionary.Add(typeof(ISsiIdleData), idleDataAdapter);
                    return (TInterface)(object)idleDataAdapter;
                }
                if (typeof(TInterface) == typeof(ISsiOptionCode))
                {
                    // The option code adapter and the subscriptions feature come from the bridge
                    // namespaces imported at the top. They are built and cached the same way as
                    // the adapters defined for the total station.
                    SsiOptionCode ssiOptionCode = new SsiOptionCode(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.OptionCode));
                    _interfaceDictionary.Add(typeof(ISsiOptionCode), ssiOptionCode);
                    return (TInterface)(object)ssiOptionCode;
                }
                if (typeof(TInterface) == typeof(ISsiSubscriptions))
                {
                    SubscriptionsFeature subscriptionsFeature = new SubscriptionsFeature(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Subscriptions));
                    _interfaceDictionary.Add(typeof(ISsiSubscriptions), subscriptionsFeature);
                    return (TInterface)(object)subscriptionsFeature;
                }
                if (typeof(TInterface) == typeof(ISsiTemperature))
                {
                    TemperatureSensor temperatureSensor = new TemperatureSensor(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.Temperature));
                    _interfaceDictionary.Add(typeof(ISsiTemperature), temperatureSensor);
                    return (TInterface)(object)temperatureSensor;
                }
                if (typeof(TInterface) == typeof(ISsiInstrumentFiles))
                {
                    // The instrument file service is the last explicit branch. A new feature type
                    // needs its own branch before the fall-through below, or it will be resolved
                    // only by the base implementation.
                    InstrumentFileService instrumentFileService = new InstrumentFileService(this, _sensorProxy.getInterface(SsiInterfaceTypeProxy.InstrumentFiles));
                    _interfaceDictionary.Add(typeof(ISsiInstrumentFiles), instrumentFileService);
                    return (TInterface)(object)instrumentFileService;
                }
                // This is reached for a type that passed the support check but matched no branch.
                // The base implementation then decides the result, still inside the lock.
                return base.GetInterface<TInterface>();
            }
        }
    }
}
