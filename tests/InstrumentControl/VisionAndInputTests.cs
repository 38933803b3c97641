using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.InstrumentControl;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.InstrumentControl.Unit.Image;
using GARTEBEX.InstrumentControl.Unit.Input;
using GARTEBEX.InstrumentControl.Unit.Vision;
using GARTEBEX.InstrumentControl.Unit.Vision.Panorama;
using GARTEBEX.Model.Raw;
using Xunit;

namespace Tests.InstrumentControl
{
    /// <summary>
    /// The SX-Series' cameras through GARTEBEX's vision and panorama units, opened as
    /// SxSeriesConnectionTests opens it.
    /// </summary>
    [Collection("SX-Series controller")]
    public class SxSeriesVisionTests
    {
        [Fact]
        public void ListsStreamsAndCapturesTheSxSeriesCameras()
        {
            SxSeriesConnectionTests.WithSxSeries(control =>
            {
                Assert.True(control.GetUnitControl(UnitType.Vision, out IVisionUnitControl vision));
                // Virtual, telescope, primary, overview and plummet cameras, each once.
                Assert.Equal(new[] { CameraType.Default, CameraType.Tele, CameraType.Standard, CameraType.Wide, CameraType.Plummet },
                    vision.ListSupportedCameraTypes().ToArray());

                var frames = new BlockingCollection<IBasicImageData>();
                vision.RegisterEvent(frames.Add);
                Assert.True(vision.StartStreaming(CameraType.Overview));
                Assert.Equal(CameraType.Wide, vision.CameraType);
                Assert.True(frames.TryTake(out var frame, 5000));
                Assert.Equal(40, frame.Size.Width.Raw);
                // The still is asked at the video's VGA, which only the plummet camera's stills offer.
                Assert.Throws<ArgumentOutOfRangeException>(() => vision.Capture());

                Assert.True(vision.StartStreaming(CameraType.Plummet));
                Assert.Equal(40 * 30, vision.Capture().Image.Length);
                Assert.True(vision.StopStreaming());
            });
        }

        [Fact]
        public void TakesAPanoramaOnTheSxSeriesVirtualCamera()
        {
            SxSeriesConnectionTests.WithSxSeries(control =>
            {
                Assert.True(control.GetUnitControl(UnitType.Panorama, out IPanoramaUnitControl panorama));
                Assert.Contains(CameraType.Default, panorama.ListSupportedCameraTypes());
                // Around the prism: 3 x 2 tiles of 40 x 30 pixels.
                var frame = panorama.CreateRectangularFrame();
                frame.StartAngle = new Angles((Angle)0.46, (Angle)1.53);
                frame.EndAngle = new Angles((Angle)0.54, (Angle)1.57);
                Assert.Equal(6, panorama.Estimate(CameraType.Default, frame).Count);

                var tiles = new BlockingCollection<IBasicImageData>();
                panorama.RegisterEvent(tiles.Add);
                Assert.True(panorama.StartPanorama(CameraType.Default, frame));
                Assert.True(SpinWait.SpinUntil(() => tiles.Count == 6 && panorama.PanoramaState == PanoramaState.NotRunning, 15000));
                Assert.All(tiles, tile => Assert.Equal(40 * 30, tile.Image.Length));
            });
        }
    }

    /// <summary>
    /// The S-Series' display keys through GARTEBEX's input unit, opened over Wi-Fi as
    /// SSeriesConnectionTests opens it.
    /// </summary>
    [Collection("InstrumentControl")]
    public class SSeriesInputTests
    {
        [Fact]
        public void ListsEachOfTheSSeriesButtonsOnce()
        {
            SSeriesConnectionTests.WithSSeries(control =>
            {
                Assert.True(control.GetUnitControl(UnitType.Input, out IInputUnitControl input));
                Assert.Equal(new[] { ButtonType.Twist, ButtonType.Up, ButtonType.Down, ButtonType.Enter, ButtonType.Side },
                    input.ListSupportedButtonTypes().ToArray());
            });
        }
    }
}
