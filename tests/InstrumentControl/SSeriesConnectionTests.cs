using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Threading;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.InstrumentControl;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.InstrumentControl.Unit.Image;
using GARTEBEX.InstrumentControl.Unit.Vision;
using GARTEBEX.InstrumentControl.Unit.Vision.Panorama;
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

        [Fact]
        public void StreamsAndCapturesTheSSeriesOverviewCameraOverWifi()
        {
            Environment.SetEnvironmentVariable("CSI_WIFI_PEER", "127.0.0.1");
            try
            {
                InstrumentManagement.Init(MockInstrument.ApplicationId, string.Empty);
                var control = InstrumentManagement.CreateInstrumentControl(InstrumentType.BrimetoSSeries);
                Assert.Equal(ConnectionResult.Success, control.OpenConnection(ConnectionType.WiFi));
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
                Assert.True(control.CloseConnection());
                control.Dispose();
            }
            finally
            {
                Environment.SetEnvironmentVariable("CSI_WIFI_PEER", null);
            }
        }

        [Fact]
        public void TakesAPanoramaWithTheSSeriesOverviewCameraOverWifiAndStopsOne()
        {
            Environment.SetEnvironmentVariable("CSI_WIFI_PEER", "127.0.0.1");
            try
            {
                InstrumentManagement.Init(MockInstrument.ApplicationId, string.Empty);
                var control = InstrumentManagement.CreateInstrumentControl(InstrumentType.BrimetoSSeries);
                Assert.Equal(ConnectionResult.Success, control.OpenConnection(ConnectionType.WiFi));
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
                panorama.StopPanorama();
                Assert.True(SpinWait.SpinUntil(() => states.Count == 4, 5000));
                Assert.Equal(PanoramaState.NotRunning, panorama.PanoramaState);
                Assert.InRange(tiles.Count, 15, 100);
                Assert.True(control.CloseConnection());
                control.Dispose();
            }
            finally
            {
                Environment.SetEnvironmentVariable("CSI_WIFI_PEER", null);
            }
        }
    }
}
