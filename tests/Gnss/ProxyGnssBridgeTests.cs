using System;
using System.Linq;
using Tests.Drivers;
using TorvaDor;
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Antenna;
using TorvaDor.Interfaces.Gnss.DataLog;
using TorvaDor.Interfaces.Gnss.InertialNavigation;
using TorvaDor.Interfaces.Gnss.Rtk;
using TorvaDor.Interfaces.Gnss.Satellites;
using Xunit;

namespace Tests.Gnss
{
    /// <summary>The GNSS bridges' type maps and error paths, over the mock GNSS receiver.</summary>
    public class ProxyGnssBridgeTests
    {
        [Fact]
        public void TheReceiversValuesMapToThePublicTypes()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                var interfaces = sensor.ListSupportedInterfaceTypes().ToList();
                Assert.Equal(13, interfaces.Count);
                Assert.Contains((InterfaceType)InterfaceTypeGnss.RadioConfigurationGnss, interfaces);
                Assert.Contains((InterfaceType)InterfaceTypeGnss.NmeaOutputBeta, interfaces);
                Assert.Contains((InterfaceType)InterfaceTypeGnss.TiltedMeasurement, interfaces);

                var rtk = sensor.GetInterface<ISsiRtkSurvey>();
                Assert.Equal(new[] { LinkParameterType.InternalRadio, LinkParameterType.ExternalRadio, LinkParameterType.InternalModem, LinkParameterType.InternalInternet, LinkParameterType.BluetoothModem, LinkParameterType.ExternalCorrectionData },
                    rtk.ListSupportedLinkParameterTypes().ToArray());
                Assert.Equal(new[] { CorrectionDataSourceType.NTRIP, CorrectionDataSourceType.NTRIP_VRS_Position, CorrectionDataSourceType.BrimetoHub },
                    rtk.ListSupportedCorrectionDataSourceTypes(LinkParameterType.InternalInternet).ToArray());
                var ntrip = (ICorrectionDataSourceAdvanced)rtk.CreateCorrectionDataSource(CorrectionDataSourceType.NTRIP);
                Assert.Equal(CorrectionDataFormat.RTCM30, ntrip.DataFormat);
                Assert.Equal(15, ntrip.ListSupportedCorrectionDataFormats().Distinct().Count());

                Assert.Equal(new[] { SatelliteType.Gps, SatelliteType.Glonass, SatelliteType.Galileo, SatelliteType.Beidou },
                    sensor.GetInterface<ISsiSatellites>().ListSupportedSatelliteTypes().ToArray());
                Assert.Equal(new[] { MeasurementMethod.AntennaApc, MeasurementMethod.SlantedSlopeBottom, MeasurementMethod.VerticalSquareBottom },
                    sensor.GetInterface<ISsiAntenna>().GetAntenna(AntennaType.External).ListSupportedMeasurementMethods().ToArray());
                Assert.Equal(SurveyLogSessionType.StaticSingle, sensor.GetInterface<ISsiDataLogSurvey>().ListSupportedSessionTypes().Single());
            }
        }

        [Fact]
        public void TheBridgesRefuseWhatTheReceiverCantTake()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                Assert.Null(sensor.GetInterface<ISsiInertialNavigation>());
                var satellites = sensor.GetInterface<ISsiSatellites>();
                Assert.Throws<ArgumentException>(() => satellites.SetSatelliteMask(new SatelliteMask(new ISatelliteMaskParameter[] { new SatelliteMaskParameterMinElevation(0, 90) })));
                var rtk = sensor.GetInterface<ISsiRtkSurvey>();
                Assert.Throws<ArgumentException>(() => rtk.StartSurvey(new SurveySettings { CorrectionDataSource = new CorrectionDataSourceNTRIPSettings(new CorrectionDataFormat[0]) }));
                Assert.Throws<ArgumentException>(() => rtk.CreateLinkParameter(LinkParameterType.Satellite));
                var antenna = sensor.GetInterface<ISsiAntenna>().GetAntenna(AntennaType.Internal);
                Assert.Throws<ArgumentException>(() => antenna.HeightConfiguration = new AntennaHeightConfiguration(-1, MeasurementMethod.AntennaApc));

                sensor.Disconnect();
                Assert.Throws<NotConnectedException>(() => sensor.GetInterface<ISsiSatellites>());
                Assert.Throws<NotConnectedException>(() => satellites.StartSatelliteStreaming());
            }
        }
    }
}
