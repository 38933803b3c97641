using TorvaDor.Interfaces.Gnss.Antenna;
using TorvaDor.Interfaces.Gnss.DataLog;
using TorvaDor.Interfaces.Gnss.ElectronicBubble;
using TorvaDor.Interfaces.Gnss.InertialNavigation;
using TorvaDor.Interfaces.Gnss.NMEAOutput;
using TorvaDor.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.RadioConfigurationGnss;
using TorvaDor.Interfaces.Gnss.ReceiverFiles;
using TorvaDor.Interfaces.Gnss.Rtk;
using TorvaDor.Interfaces.Gnss.RtkInitialization;
using TorvaDor.Interfaces.Gnss.RtxQuickStart;
using TorvaDor.Interfaces.Gnss.Satellites;
using TorvaDor.Interfaces.Gnss.SessionInfo;
using TorvaDor.Interfaces.OptionCode;

namespace TorvaDor.Interfaces.Gnss
{
    /// <summary>
    /// The interface kinds a GNSS receiver can offer; each field pairs a name with the interface a caller gets for it.
    /// </summary>
    public class InterfaceTypeGnss : InterfaceType
    {
        public static readonly InterfaceType<ISsiAntenna> Antenna = new InterfaceType<ISsiAntenna>("Antenna");
        public static readonly InterfaceType<ISsiPositioning> Positioning = new InterfaceType<ISsiPositioning>("Positioning");
        public static readonly InterfaceType<ISsiRtkSurvey> RtkSurvey = new InterfaceType<ISsiRtkSurvey>("RtkSurvey");
        public static readonly InterfaceType<ISsiSatellites> Satellites = new InterfaceType<ISsiSatellites>("Satellites");
        public static readonly InterfaceType<ISsiRtkInitialization> RtkInitialization = new InterfaceType<ISsiRtkInitialization>("RtkInitialization");
        public static readonly InterfaceType<ISsiRtxQuickStartBeta> RtxQuickStartBeta = new InterfaceType<ISsiRtxQuickStartBeta>("RtxQuickStartBeta");
        public static readonly InterfaceType<ISsiDataLogSurvey> DataLogSurvey = new InterfaceType<ISsiDataLogSurvey>("DataLogSurvey");
        public static readonly InterfaceType<ISsiReceiverFiles> ReceiverFiles = new InterfaceType<ISsiReceiverFiles>("ReceiverFiles");
        public static readonly InterfaceType<ISsiElectronicBubble> ElectronicBubble = new InterfaceType<ISsiElectronicBubble>("ElectronicBubble");
        public static readonly InterfaceType<ISsiTiltedMeasurementBeta> TiltedMeasurement = new InterfaceType<ISsiTiltedMeasurementBeta>("TiltedMeasurement");
        public static readonly InterfaceType<ISsiNmeaOutputBeta> NmeaOutputBeta = new InterfaceType<ISsiNmeaOutputBeta>("NmeaOutputBeta");
        public static readonly InterfaceType<ISsiOptionCode> OptionCode = new InterfaceType<ISsiOptionCode>("OptionCode");
        public static readonly InterfaceType<ISsiSessionInfo> SessionInfo = new InterfaceType<ISsiSessionInfo>("SessionInfo");
        public static readonly InterfaceType<ISsiRadioConfigurationGnss> RadioConfigurationGnss = new InterfaceType<ISsiRadioConfigurationGnss>("RadioConfigurationGnss");
        public static readonly InterfaceType<ISsiInertialNavigation> InertialNavigation = new InterfaceType<ISsiInertialNavigation>("InertialNavigation");

        protected InterfaceTypeGnss(string name) : base(name) { }
    }
}
