using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.InstrumentControl;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.InstrumentControl.Unit.Frame;
using GARTEBEX.InstrumentControl.Unit.Scan;
using GARTEBEX.Model.Raw;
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

        /// <summary>
        /// Opens a controller for the S-Series stand-in over Wi-Fi, runs the job on it and closes it.
        /// </summary>
        internal static void WithSSeries(Action<IInstrumentControl> job)
        {
            Environment.SetEnvironmentVariable("CSI_WIFI_PEER", "127.0.0.1");
            try
            {
                InstrumentManagement.Init(MockInstrument.ApplicationId, string.Empty);
                var control = InstrumentManagement.CreateInstrumentControl(InstrumentType.BrimetoSSeries);
                Assert.Equal(ConnectionResult.Success, control.OpenConnection(ConnectionType.WiFi));
                job(control);
                Assert.True(control.CloseConnection());
                control.Dispose();
            }
            finally
            {
                Environment.SetEnvironmentVariable("CSI_WIFI_PEER", null);
            }
        }

        [Fact]
        public void ScansAFrameAroundThePrismOverWifi()
        {
            WithSSeries(control =>
            {
                Assert.True(control.GetUnitControl(UnitType.Scan, out IScanUnitControl scan));
                ScanAroundThePrism(scan);
            });
        }

        /// <summary>
        /// Scans a rectangular frame around the prism (0.5, 1.55 rad; both stand-ins') at the coarse
        /// density, 0.001 rad: the points estimated, the prism's at 25 m, the ground's beside it at 10 m.
        /// </summary>
        internal static void ScanAroundThePrism(IScanUnitControl scan)
        {
            Assert.Contains(FrameType.Rectangular, scan.ListSupportedFrameTypes());
            var frame = scan.CreateRectangularFrame();
            frame.StartAngle = new Angles((Angle)0.49, (Angle)1.54);
            frame.EndAngle = new Angles((Angle)0.51, (Angle)1.56);
            var estimate = scan.Estimate(frame, DensityType.Coarse);
            Assert.Equal(21 * 21, estimate.Count);
            Assert.True(estimate.Time > TimeSpan.Zero);

            var points = new ConcurrentQueue<IScanPoint>();
            scan.RegisterEvent((ScanData data) => { foreach (var p in data.Points) points.Enqueue(p); });
            Assert.True(scan.StartScan(frame, DensityType.Coarse));
            Assert.True(SpinWait.SpinUntil(() => points.Count == estimate.Count && scan.ScanState == ScanState.Idle, 10000));
            var distances = points.Select(p => Math.Round(Math.Sqrt(p.X * p.X + p.Y * p.Y + p.Z * p.Z), 3)).ToLookup(d => d);
            Assert.Equal(new[] { 10.0, 25.0 }, distances.Select(d => d.Key).OrderBy(d => d));
            Assert.InRange(distances[25.0].Count(), 1, 21 * 21 / 4);
        }
    }
}
