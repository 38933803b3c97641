using System.Linq;
using Messages;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Authentication;
using TorvaDor.Interfaces.HaLowConfiguration;
using TorvaDor.Interfaces.InstrumentAccuracies;
using TorvaDor.Interfaces.StartupConfiguration;
using TorvaDor.Interfaces.StatusLight;
using TorvaDor.Interfaces.Tilt;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.RadioConfigurationTS;
using TorvaDor.Interfaces.TotalStation.TargetAiming;
using TorvaDor.Interfaces.WifiConfiguration;
using Xunit;

namespace Tests.Drivers
{
    /// <summary>
    /// The SX-Series driver's settings features through the host: each setting set is read back
    /// from the stand-in instrument.
    /// </summary>
    [Collection("SxSeries")]
    public class SxSeriesConfigTests
    {
        [Fact]
        public void CorrectionsAccuraciesPinAngleOffsetCompensatorAndFollowTime()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                SxSeriesTests.Connect(sensor, instrument);
                var ppm = sensor.GetInterface<ISsiPpmCorrectionParameter>();
                Assert.Equal(0.2695780903034789 / 0.9317755415316391, ppm.CarrierWaveLength / ppm.RefractiveIndex, 12);
                Assert.Equal(1013.2, sensor.GetInterface<ISsiPressure>().GetPressure(), 6);

                var accuracies = sensor.GetInterface<ISsiInstrumentAccuracies>();
                var normal = (IInstrumentAccuracyTotalStation)accuracies.GetAccuracy();
                var reflectorless = (IInstrumentAccuracyTotalStation)accuracies.GetAccuracyFromProfile(InstrumentAccuracyProfile.Reflectorless);
                Assert.Equal(1.0000015, normal.EDMAccuracyScaleFactor, 12);
                Assert.Equal(2 * normal.EDMAccuracyAdditionConstant, reflectorless.EDMAccuracyAdditionConstant, 12);

                var authentication = sensor.GetInterface<ISsiAuthentication>();
                authentication.SetAuthenticationPin("4711");
                Assert.Equal("4711", authentication.GetAuthenticationPin());
                Assert.Throws<TorvaDor.InvalidParameterException>(() => authentication.SetAuthenticationPin("12345"));

                var angle = sensor.GetInterface<ISsiHorizontalAngleAdjustment>();
                angle.SetHorizontalAngleOffset(0.25);
                Assert.Equal(0.25, angle.GetHorizontalAngleOffset(), 12);

                var compensator = sensor.GetInterface<ISsiTiltCompensator>();
                compensator.DisableCompensator();
                Assert.False(compensator.IsCompensatorEnabled);
                compensator.EnableCompensator();
                Assert.True(compensator.IsCompensatorEnabled);

                var aiming = sensor.GetInterface<ISsiTargetAiming>();
                var follow = (ITargetAimingParameterLostTargetFollowTime)aiming.CreateParameter(TargetAimingParameterType.LostTargetFollowTime);
                follow.LostTargetFollowTime = 2.5;
                aiming.SetTargetAimingParameter(follow);
                Assert.Equal(2.5, ((ITargetAimingParameterLostTargetFollowTime)aiming.GetTargetAimingParameter(TargetAimingParameterType.LostTargetFollowTime)).LostTargetFollowTime, 12);
                sensor.Disconnect();
            }
        }

        [Fact]
        public void RadioStartupWifiAndHaLowSettings()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                SxSeriesTests.Connect(sensor, instrument);
                var radio = sensor.GetInterface<ISsiRadioConfigurationTS>();
                var configuration = radio.CreateRadioConfiguration(RadioMode.NoRadioMode);
                configuration.Channel = 12;
                configuration.NetworkId = 34;
                radio.SetRadioConfiguration(configuration);
                var read = radio.GetRadioConfiguration();
                Assert.Equal(12, read.Channel);
                Assert.Equal(34, read.NetworkId);

                var startup = sensor.GetInterface<ISsiStartupConfiguration>();
                startup.SetStartupMode(StartupMode.Connect);
                Assert.Equal(StartupMode.Connect, startup.GetStartupMode());
                startup.SetStartupMode(StartupMode.NotSupported);
                Assert.Equal(StartupMode.NotSupported, startup.GetStartupMode());

                var wifi = sensor.GetInterface<ISsiWifiConfiguration>();
                var channel = (IWifiParameterChannel)wifi.CreateWifiParameter(WifiParameterType.Channel);
                channel.Channel = channel.ListSupportedChannels().Last();
                wifi.SetWifiSettings(new WifiSettings { Parameters = { channel } });
                Assert.Equal(channel.Channel, wifi.GetWifiSettings().Parameters.OfType<IWifiParameterChannel>().Single().Channel);

                var haLow = sensor.GetInterface<ISsiHaLowConfiguration>();
                var haLowChannel = (IHaLowParameterChannel)haLow.CreateHaLowParameter(HaLowParameterType.Channel);
                haLowChannel.Channel = haLowChannel.ListSupportedChannels().Last();
                var power = (IHaLowParameterTxPower)haLow.CreateHaLowParameter(HaLowParameterType.TxPower);
                power.TxPower = 7;
                haLow.SetHaLowSettings(new HaLowSettings { Parameters = { haLowChannel, power } });
                var settings = haLow.GetHaLowSettings();
                Assert.Equal(haLowChannel.Channel, settings.Parameters.OfType<IHaLowParameterChannel>().Single().Channel);
                Assert.Equal(7u, settings.Parameters.OfType<IHaLowParameterTxPower>().Single().TxPower);
                var domain = (IHaLowParameterRegulatoryDomain)haLow.CreateHaLowParameter(HaLowParameterType.RegulatoryDomain);
                domain.Domain = HaLowRegulatoryDomain.FCC;
                haLow.SetHaLowSettings(new HaLowSettings { Parameters = { domain } });
                settings = haLow.GetHaLowSettings();
                Assert.Equal(HaLowRegulatoryDomain.FCC, settings.Parameters.OfType<IHaLowParameterRegulatoryDomain>().Single().Domain);
                Assert.Equal(haLowChannel.Channel, settings.Parameters.OfType<IHaLowParameterChannel>().Single().Channel);

                var light = sensor.GetInterface<ISsiStatusLight>();
                var laser = light.CreateStatusLightConfiguration(StatusLightType.Laser);
                laser.LightState = StatusLightState.Off;
                light.SetStatusLightConfiguration(new[] { laser });
                Assert.Equal(StatusLightState.Off, light.GetStatusLightConfiguration().Single().LightState);
                sensor.Disconnect();
            }
        }
    }
}
