using System;
using GARTEBEX.InstrumentControl;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.InstrumentControl.Unit.Configuration;
using Xunit;

namespace Tests.InstrumentControl
{
    /// <summary>
    /// The S-Series (the native stand-in) opened through InstrumentManagement over the links 021
    /// offers it, with discovery pointed at it by its settings.
    /// </summary>
    [Collection("InstrumentControl")]
    public class SSeriesConnectionTests
    {
        [Fact]
        public void OpensTheSSeriesOverBluetoothItsRadioAndWifi()
        {
            Environment.SetEnvironmentVariable("CSI_BLUETOOTH_DEVICE", "00:11:22:33:44:55,7,S-Series");
            Environment.SetEnvironmentVariable("CSI_WIFI_PEER", "127.0.0.1");
            try
            {
                InstrumentManagement.Init(MockInstrument.ApplicationId, string.Empty);
                var bluetooth = BluetoothConnectionParameter.CreateFromHardwareAddress("001122334455");
                Assert.Equal(7, bluetooth.Port);

                foreach (var (type, parameter) in new[] { (ConnectionType.Bluetooth, bluetooth), (ConnectionType.BluetoothRadio, bluetooth), (ConnectionType.WiFi, null) })
                {
                    var control = InstrumentManagement.CreateInstrumentControl(InstrumentType.BrimetoSSeries);
                    Assert.True(control.CanOpenConnection(type, parameter));
                    Assert.Equal(ConnectionResult.Success, control.OpenConnection(type, parameter));
                    Assert.True(control.IsSupported(UnitType.Angle));
                    Assert.True(control.CloseConnection());
                    control.Dispose();
                }

                // The cable's host is a named network adapter's DHCP server: none here.
                var cable = InstrumentManagement.CreateInstrumentControl(InstrumentType.BrimetoSSeries);
                Assert.False(cable.CanOpenConnection(ConnectionType.Usb));
                cable.Dispose();
            }
            finally
            {
                Environment.SetEnvironmentVariable("CSI_BLUETOOTH_DEVICE", null);
                Environment.SetEnvironmentVariable("CSI_WIFI_PEER", null);
            }
        }

        [Fact]
        public void ReadsAndSetsTheSSeriesRadioConfigurationOverWifi()
        {
            Environment.SetEnvironmentVariable("CSI_WIFI_PEER", "127.0.0.1");
            try
            {
                InstrumentManagement.Init(MockInstrument.ApplicationId, string.Empty);
                var control = InstrumentManagement.CreateInstrumentControl(InstrumentType.BrimetoSSeries);
                Assert.Equal(ConnectionResult.Success, control.OpenConnection(ConnectionType.WiFi, null));
                ReadsAndSetsTheRadioConfiguration(control);
                Assert.True(control.CloseConnection());
                control.Dispose();
            }
            finally
            {
                Environment.SetEnvironmentVariable("CSI_WIFI_PEER", null);
            }
        }

        /// <summary>
        /// The configuration unit of an open controller reads the radio, sets it and reads it back.
        /// </summary>
        internal static void ReadsAndSetsTheRadioConfiguration(IInstrumentControl control)
        {
            Assert.True(control.IsSupported(UnitType.Configuration));
            Assert.True(control.GetUnitControl(UnitType.Configuration, out IConfigurationUnitControl configuration));
            Assert.NotNull(configuration.GetRadioConfiguration());
            Assert.True(configuration.SetRadioConfiguration(new RadioConfigurration(12, 34)));
            var read = configuration.GetRadioConfiguration();
            Assert.Equal((12, 34), (read.Channel, read.NetworkId));
        }
    }
}
