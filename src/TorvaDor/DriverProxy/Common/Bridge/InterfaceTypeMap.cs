/*
 * Pairs public InterfaceType values with SsiInterfaceTypeProxy values by overriding Fill on the
 * generic MappingTable base, which takes this map class itself as its first type argument. Only
 * the values listed in Fill get an entry.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces;

namespace TorvaDor.DriverProxy.Common.Bridge
{
    public class InterfaceTypeMap : MappingTable<InterfaceTypeMap,InterfaceType, SsiInterfaceTypeProxy>
    {
        /// <summary>
        /// Registers 23 pairs, one per Add call. Each pairs an InterfaceType member with the IT_Ssi
        /// member of the same name, so a new interface type needs its own Add line here.
        /// </summary>
        protected override void Fill()
        {      
	    Add(Interfaces.InterfaceType.Calibration, SsiInterfaceTypeProxy.IT_SsiCalibration);

	    Add(Interfaces.InterfaceType.Diagnostics, SsiInterfaceTypeProxy.IT_SsiDiagnostics);

	    Add(Interfaces.InterfaceType.SensorProperties, SsiInterfaceTypeProxy.IT_SsiSensorProperties);

	    Add(Interfaces.InterfaceType.TiltCompensator, SsiInterfaceTypeProxy.IT_SsiTiltCompensator);

	    Add(Interfaces.InterfaceType.PpmCorrectionParameter, SsiInterfaceTypeProxy.IT_SsiPpmCorrectionParameter);

	    Add(Interfaces.InterfaceType.FirmwareUpdate, SsiInterfaceTypeProxy.IT_SsiFirmwareUpdate);

	    Add(Interfaces.InterfaceType.OptionCode, SsiInterfaceTypeProxy.IT_SsiOptionCode);

	    Add(Interfaces.InterfaceType.CorrectionValues, SsiInterfaceTypeProxy.IT_SsiCorrectionValues);

	    Add(Interfaces.InterfaceType.InstrumentEdmRange, SsiInterfaceTypeProxy.IT_SsiInstrumentEdmRange);

	    Add(Interfaces.InterfaceType.InstrumentAccuracies, SsiInterfaceTypeProxy.IT_SsiInstrumentAccuracies);

	    Add(Interfaces.InterfaceType.ServiceInfo, SsiInterfaceTypeProxy.IT_SsiServiceInfo);

	    Add(Interfaces.InterfaceType.Joystick, SsiInterfaceTypeProxy.IT_SsiJoystick);

	    Add(Interfaces.InterfaceType.Servo, SsiInterfaceTypeProxy.IT_SsiServo);

	    Add(Interfaces.InterfaceType.Subscriptions, SsiInterfaceTypeProxy.IT_SsiSubscriptions);

	    Add(Interfaces.InterfaceType.Authentication, SsiInterfaceTypeProxy.IT_SsiAuthentication);

	    Add(Interfaces.InterfaceType.WifiConfiguration, SsiInterfaceTypeProxy.IT_SsiWifiConfiguration);

	    Add(Interfaces.InterfaceType.SensorName, SsiInterfaceTypeProxy.IT_SsiSensorName);

	    // Tilt is its own entry, separate from TiltCompensator above, and maps to its own proxy
	    // value.
	    Add(Interfaces.InterfaceType.Tilt, SsiInterfaceTypeProxy.IT_SsiTilt);

	    Add(Interfaces.InterfaceType.ObservationSettings, SsiInterfaceTypeProxy.IT_SsiObservationSettings);

	    Add(Interfaces.InterfaceType.Power, SsiInterfaceTypeProxy.IT_SsiPower);

	    Add(Interfaces.InterfaceType.Pressure, SsiInterfaceTypeProxy.IT_SsiPressure);

	    Add(Interfaces.InterfaceType.StartupConfiguration, SsiInterfaceTypeProxy.IT_SsiStartupConfiguration);

	    // Temperature is the last pair registered. Any InterfaceType value added to the
	    // enumeration after it has no proxy pair until another Add line follows.
	    Add(Interfaces.InterfaceType.Temperature, SsiInterfaceTypeProxy.IT_SsiTemperature);        
        }
    }
}
