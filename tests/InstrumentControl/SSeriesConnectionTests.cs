using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.InstrumentControl;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.InstrumentControl.Unit.Configuration;
using GARTEBEX.InstrumentControl.Unit.Display;
using GARTEBEX.InstrumentControl.Unit.Frame;
using GARTEBEX.InstrumentControl.Unit.Image;
using GARTEBEX.InstrumentControl.Unit.Light;
using GARTEBEX.InstrumentControl.Unit.Scan;
using GARTEBEX.InstrumentControl.Unit.Vision;
using GARTEBEX.InstrumentControl.Unit.Vision.Panorama;
using GARTEBEX.Model.Geometry;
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

        /// <summary>Reads what the stand-in's screen shows: a line per element.</summary>
        [DllImport("TorvaDor.CSWrapped.TotalStation.dll")]
        private static extern void CSWrapped_ReadDisplay(StringBuilder buffer, int size);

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
        public void DrawsTextAndABitmapOnTheSSeriesDisplayAndClearsIt()
        {
            WithSSeries(control =>
            {
                Assert.True(control.GetUnitControl(UnitType.Display, out IDisplayUnitControl display));
                var bitmap = new MemoryStream();
                using (var black = new Bitmap(8, 8))
                {
                    using (var graphics = Graphics.FromImage(black))
                        graphics.Clear(Color.Black);
                    black.Save(bitmap, ImageFormat.Bmp);
                }
                display.DrawDisplay(new IDisplayElement[] { new TextDisplayElement("Station 1", new Point2(2, 3)), new BitmapDisplayElement(bitmap, new Point2(10, 20)) });

                // The screen shows the text and the bitmap made monochrome: eight columns of eight set pixels.
                var screen = new StringBuilder(256);
                bool Shows(string expected)
                {
                    CSWrapped_ReadDisplay(screen, screen.Capacity);
                    return screen.ToString() == expected;
                }
                Assert.True(SpinWait.SpinUntil(() => Shows("text 2 3 Station 1\nbitmap 10 20 ffffffffffffffff\n"), 5000), screen.ToString());
                // Cleared at once, while that draw may still be finishing: the clear is drawn too.
                display.ClearDisplay();
                Assert.True(SpinWait.SpinUntil(() => Shows(string.Empty), 5000), screen.ToString());
            });
        }

        [Fact]
        public void ReadsTheSSeriesDisplayStateAgainWhenTheFirstReadWasRefused()
        {
            WithSSeries(control =>
            {
                Assert.True(control.GetUnitControl(UnitType.Display, out IDisplayUnitControl display));
                // Refused while the instrument is inactive (a link down), then read from the lit display.
                var unit = (BaseBrimetoInterfaceUnitControl)display;
                unit.SetIsActive(false);
                _ = display.DisplayState;
                unit.SetIsActive(true);
                Assert.Equal(DisplayState.On, display.DisplayState);
            });
        }

        [Fact]
        public void SetsAndReadsBackTheSSeriesStatusLight()
        {
            WithSSeries(control =>
            {
                Assert.True(control.GetUnitControl(UnitType.Light, out ILightUnitControl light));
                Assert.Equal(new[] { StatusLightType.WhiteLED }, light.ListSupportedStatusLightTypes().ToArray());
                Assert.Equal(new[] { StatusLightState.Off, StatusLightState.On, StatusLightState.SlowFlash, StatusLightState.FastFlash },
                    light.ListSupportedStatusLightStates(StatusLightType.WhiteLED).ToArray());
                Assert.True(light.SetStatusLightState(StatusLightType.WhiteLED, StatusLightState.SlowFlash));
                Assert.Equal(StatusLightState.SlowFlash, light.GetStatusLightState(StatusLightType.WhiteLED));
            });
        }

        /// <summary>Keeps the lines the controller logs while it is registered.</summary>
        private sealed class LogLines : ILogger
        {
            public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();
            public bool WriteError => true;
            public bool WriteWarning => true;
            public bool WriteInfo => true;
            public bool WriteDebug => true;
            public bool WriteTrace => false;
            public void Write(LogLevel level, string tag, string message, Exception exception = null) => Lines.Enqueue(message);
            public void Flush() { }
            public void Dispose() { }
        }

        [Fact]
        public void ClosingTheSSeriesSwitchesItsFlashingStatusLightOff()
        {
            var log = new LogLines();
            LoggingManager.StartLogging(log);
            try
            {
                WithSSeries(control =>
                {
                    Assert.True(control.GetUnitControl(UnitType.Light, out ILightUnitControl light));
                    Assert.True(light.SetStatusLightState(StatusLightType.WhiteLED, StatusLightState.SlowFlash));
                });
                // The stand-in's light goes with the closed connection: the program's log tells that
                // the close set it Off, and that nothing was refused.
                Assert.True(SpinWait.SpinUntil(() => log.Lines.Contains("ILightUnitControl::SetStatusLightState() type='WhiteLED', state='Off'")
                    && log.Lines.Contains("Light's unit control disposed."), 5000));
                Assert.DoesNotContain(log.Lines, line => line == "'Light' unit is already disposed." || line == "Failed to set status light.");
            }
            finally
            {
                LoggingManager.StopLogging(log);
            }
        }

        [Fact]
        public void ClosingTheSSeriesSwitchesItsLitDisplayOff()
        {
            var log = new LogLines();
            LoggingManager.StartLogging(log);
            try
            {
                // The display, lit since the connection, is switched off by the close although its
                // state was never read.
                WithSSeries(control => Assert.True(control.GetUnitControl(UnitType.Display, out IDisplayUnitControl display)));
                Assert.True(SpinWait.SpinUntil(() => log.Lines.Contains("Set display state successfully."), 5000));
            }
            finally
            {
                LoggingManager.StopLogging(log);
            }
        }

        [Fact]
        public void AClosedSSeriesLightUnitAnswersThatTheStatusLightIsNotSupported()
        {
            ILightUnitControl light = null;
            WithSSeries(control => Assert.True(control.GetUnitControl(UnitType.Light, out light)));
            // The close disposed the unit, which let go of the instrument's status light.
            Assert.Throws<InvalidOperationException>(() => light.SetStatusLightState(StatusLightType.WhiteLED, StatusLightState.On));
        }

        [Fact]
        public void ReadsAndSetsTheSSeriesRadioConfigurationOverWifi()
        {
            WithSSeries(ReadsAndSetsTheRadioConfiguration);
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

        [Fact]
        public void StreamsAndCapturesTheSSeriesOverviewCameraOverWifi()
        {
            WithSSeries(control =>
            {
                Assert.True(control.GetUnitControl(UnitType.Vision, out IVisionUnitControl vision));
                // Its one camera, the overview camera, is GARTEBEX's wide one.
                Assert.Equal(CameraType.Wide, Assert.Single(vision.ListSupportedCameraTypes()));
                var frames = new BlockingCollection<IBasicImageData>();
                vision.RegisterEvent(frames.Add);
                Assert.True(vision.StartStreaming(CameraType.Wide));
                Assert.True(frames.TryTake(out var frame, 5000));
                var still = vision.Capture();
                foreach (var image in new[] { frame, still })
                {
                    using (var bitmap = new Bitmap(image.Image))
                        Assert.Equal((64, 48), (bitmap.Width, bitmap.Height));
                }
                Assert.True(vision.StopStreaming());
                Assert.Equal(StreamingState.NotStreaming, vision.StreamingState);
            });
        }

        [Fact]
        public void TakesAPanoramaWithTheSSeriesOverviewCameraOverWifiAndStopsOne()
        {
            WithSSeries(control =>
            {
                Assert.True(control.GetUnitControl(UnitType.Panorama, out IPanoramaUnitControl panorama));
                Assert.Equal(CameraType.Wide, Assert.Single(panorama.ListSupportedCameraTypes()));
                // Across north, 0.1832 x 0.1 rad: 4 x 3 tiles of the camera's 0.064 x 0.048 rad field
                // overlapping by 10 %.
                var frame = panorama.CreateRectangularFrame();
                frame.StartAngle = new Angles((Angle)6.2, (Angle)1.5);
                frame.EndAngle = new Angles((Angle)0.1, (Angle)1.6);
                Assert.Equal(12, panorama.Estimate(CameraType.Wide, frame).Count);
                var tiles = new BlockingCollection<IBasicImageData>();
                var states = new BlockingCollection<PanoramaState>();
                panorama.RegisterEvent(tiles.Add);
                panorama.RegisterEvent(states.Add, false);
                Assert.True(panorama.StartPanorama(CameraType.Wide, frame));
                Assert.True(SpinWait.SpinUntil(() => tiles.Count == 12 && states.Count == 2, 5000));

                // A larger one (228 tiles), stopped once it runs, ends after the tile under way.
                frame.EndAngle = new Angles((Angle)1.0, (Angle)2.0);
                Assert.True(panorama.StartPanorama(CameraType.Wide, frame));
                Assert.True(SpinWait.SpinUntil(() => tiles.Count > 14, 5000));
                Assert.True(panorama.StopPanorama());
                Assert.True(SpinWait.SpinUntil(() => states.Count == 4, 5000));
                Assert.Equal(PanoramaState.NotRunning, panorama.PanoramaState);
                Assert.InRange(tiles.Count, 15, 100);
            });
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

        [Fact]
        public void AScanRefusedForItsFrameLeavesTheControllerFree()
        {
            WithSSeries(control =>
            {
                Assert.True(control.GetUnitControl(UnitType.Scan, out IScanUnitControl scan));
                // A frame whose corners were never set is refused; the instrument can still be closed.
                Assert.Throws<ArgumentOutOfRangeException>(() => scan.StartScan(scan.CreateRectangularFrame(), DensityType.Coarse));
                Assert.True(control.CloseConnection());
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
