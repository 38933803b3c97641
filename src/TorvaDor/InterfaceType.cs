using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Authentication;
using TorvaDor.Interfaces.Bridge;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.CommunicationQuality;
using TorvaDor.Interfaces.Corrections;
using TorvaDor.Interfaces.Diagnostics;
using TorvaDor.Interfaces.Display;
using TorvaDor.Interfaces.Files;
using TorvaDor.Interfaces.FirmwareUpdate;
using TorvaDor.Interfaces.HaLowConfiguration;
using TorvaDor.Interfaces.InstrumentAccuracies;
using TorvaDor.Interfaces.InstrumentEdmRange;
using TorvaDor.Interfaces.Joystick;
using TorvaDor.Interfaces.ObservationSettings;
using TorvaDor.Interfaces.OptionCode;
using TorvaDor.Interfaces.Power;
using TorvaDor.Interfaces.SensorName;
using TorvaDor.Interfaces.SensorProperties;
using TorvaDor.Interfaces.ServiceInfo;
using TorvaDor.Interfaces.Servo;
using TorvaDor.Interfaces.StartupConfiguration;
using TorvaDor.Interfaces.StatusLight;
using TorvaDor.Interfaces.Subscriptions;
using TorvaDor.Interfaces.Tilt;
using TorvaDor.Interfaces.WifiConfiguration;

namespace TorvaDor
{
    /// <summary>
    /// Names one feature a sensor can offer. Every feature is one shared instance, so interface
    /// types compare by reference; the typed <see cref="InterfaceType{TSsiInterface}"/> also names
    /// the interface a caller receives for it. Feature families add their own types in derived
    /// classes (InterfaceTypeTotalStation, InterfaceTypeScanner, ...).
    /// </summary>
    public class InterfaceType
    {
        public static readonly InterfaceType<ISsiAuthentication> Authentication = new InterfaceType<ISsiAuthentication>("Authentication");
        public static readonly InterfaceType<ISsiBridge> Bridge = new InterfaceType<ISsiBridge>("Bridge");
        public static readonly InterfaceType<ISsiCalibration> Calibration = new InterfaceType<ISsiCalibration>("Calibration");
        public static readonly InterfaceType<ISsiCommunicationQualityBeta> CommunicationQuality = new InterfaceType<ISsiCommunicationQualityBeta>("CommunicationQuality");
        public static readonly InterfaceType<ISsiCorrectionValues> CorrectionValues = new InterfaceType<ISsiCorrectionValues>("CorrectionValues");
        public static readonly InterfaceType<ISsiDiagnostics> Diagnostics = new InterfaceType<ISsiDiagnostics>("Diagnostics");
        public static readonly InterfaceType<ISsiDisplayBeta> Display = new InterfaceType<ISsiDisplayBeta>("Display");
        public static readonly InterfaceType<ISsiFirmwareUpdateBeta> FirmwareUpdate = new InterfaceType<ISsiFirmwareUpdateBeta>("FirmwareUpdate");
        public static readonly InterfaceType<ISsiHaLowConfiguration> HaLowConfiguration = new InterfaceType<ISsiHaLowConfiguration>("HaLowConfiguration");
        public static readonly InterfaceType<ISsiInstrumentAccuracies> InstrumentAccuracies = new InterfaceType<ISsiInstrumentAccuracies>("InstrumentAccuracies");
        public static readonly InterfaceType<ISsiInstrumentEdmRange> InstrumentEdmRange = new InterfaceType<ISsiInstrumentEdmRange>("InstrumentEdmRange");
        public static readonly InterfaceType<ISsiInstrumentFiles> InstrumentFiles = new InterfaceType<ISsiInstrumentFiles>("InstrumentFiles");
        public static readonly InterfaceType<ISsiJoystick> Joystick = new InterfaceType<ISsiJoystick>("Joystick");
        public static readonly InterfaceType<ISsiObservationSettings> ObservationSettings = new InterfaceType<ISsiObservationSettings>("ObservationSettings");
        public static readonly InterfaceType<ISsiOptionCode> OptionCode = new InterfaceType<ISsiOptionCode>("OptionCode");
        public static readonly InterfaceType<ISsiPower> Power = new InterfaceType<ISsiPower>("Power");
        public static readonly InterfaceType<ISsiPpmCorrectionParameter> PpmCorrectionParameter = new InterfaceType<ISsiPpmCorrectionParameter>("PpmCorrectionParameter");
        public static readonly InterfaceType<ISsiPressure> Pressure = new InterfaceType<ISsiPressure>("Pressure");
        public static readonly InterfaceType<ISsiSensorName> SensorName = new InterfaceType<ISsiSensorName>("SensorName");
        public static readonly InterfaceType<ISsiSensorProperties> SensorProperties = new InterfaceType<ISsiSensorProperties>("SensorProperties");
        public static readonly InterfaceType<ISsiServiceInfo> ServiceInfo = new InterfaceType<ISsiServiceInfo>("ServiceInfo");
        public static readonly InterfaceType<ISsiServo> Servo = new InterfaceType<ISsiServo>("Servo");
        public static readonly InterfaceType<ISsiStartupConfiguration> StartupConfiguration = new InterfaceType<ISsiStartupConfiguration>("StartupConfiguration");
        public static readonly InterfaceType<ISsiStatusLight> StatusLight = new InterfaceType<ISsiStatusLight>("StatusLight");
        public static readonly InterfaceType<ISsiSubscriptions> Subscriptions = new InterfaceType<ISsiSubscriptions>("Subscriptions");
        public static readonly InterfaceType<ISsiTemperature> Temperature = new InterfaceType<ISsiTemperature>("Temperature");
        public static readonly InterfaceType<ISsiTilt> Tilt = new InterfaceType<ISsiTilt>("Tilt");
        public static readonly InterfaceType<ISsiTiltCompensator> TiltCompensator = new InterfaceType<ISsiTiltCompensator>("TiltCompensator");
        public static readonly InterfaceType<ISsiWifiConfiguration> WifiConfiguration = new InterfaceType<ISsiWifiConfiguration>("WifiConfiguration");

        /// <summary>
        /// Protected, so only the typed subclass and the feature families create interface types.
        /// </summary>
        /// <param name="name">The name of the feature.</param>
        protected InterfaceType(string name)
        {
            this.name = name;
        }

        private readonly string name;

        /// <inheritdoc />
        public override string ToString()
        {
            return name;
        }
    }
}
