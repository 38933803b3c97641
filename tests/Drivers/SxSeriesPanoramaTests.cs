using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Messages;
using TorvaDor;
using TorvaDor.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Panorama;
using TorvaDor.Interfaces.Vision.Property;
using Xunit;

namespace Tests.Drivers
{
    /// <summary>
    /// The SX-Series cameras' panoramas, intrinsics and zoom steps through the host, on the stand-in
    /// instrument.
    /// </summary>
    [Collection("SxSeries")]
    public class SxSeriesPanoramaTests
    {
        [Fact]
        public void TakesAPanoramaOfTheFrameTileByTileAndStopsOne()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                SxSeriesTests.Connect(sensor, instrument);
                var panorama = sensor.GetInterface<ISsiVision>().GetCamera(CameraInformation.WIDE).GetFeature(CameraFeatureType.Panoramic);
                // Around the prism: 3 x 2 tiles of 40 x 30 pixels 0.001 rad apart, overlapping by 10 %.
                var parameter = (ICaptureParameterFrame)panorama.CreateCaptureParameter(CaptureParameterType.Frame);
                var frame = (IFrameRectangular)parameter.CreateFrame(FrameType.kFrame);
                frame.SetOppositeCorners(new HaVaAngles(0.46, 1.53), new HaVaAngles(0.54, 1.57));
                parameter.Frame = frame;
                var parameters = new IPanoramicCaptureParameter[] { parameter };
                Assert.Equal(6, panorama.EstimatePanorama(parameters).ImagesTotal);

                var images = new Dictionary<int, IImageCapture>();
                int updates = 0;
                panorama.PanoramaImage += (s, e) => { lock (images) images[e.ImageIndex] = (IImageCapture)e.Capture; };
                panorama.PanoramaStatusUpdate += (s, e) => Interlocked.Increment(ref updates);
                panorama.StartPanorama(parameters);
                Assert.Equal(PanoramaState.Stopped, panorama.State);
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, images.Keys.OrderBy(i => i));
                Assert.InRange(updates, 1, 6);
                // Each tile is a frame of what the telescope saw there: the prism in one of them.
                var pixels = images.Values.Select(image =>
                {
                    var copy = new MemoryStream();
                    image.Stream.Position = 0;
                    image.Stream.CopyTo(copy);
                    return copy.ToArray();
                }).ToList();
                Assert.All(pixels, tile => Assert.Equal(40 * 30, tile.Length));
                Assert.Contains(pixels, tile => tile.Contains((byte)255));
                Assert.Contains(images.Values, image => ((IImagePropertySlopeDistance)image.GetProperty(ImagingPropertyType.SlopeDistance)).SlopeDistance == 10.0);

                // A panorama of the whole dome (no frame given), stopped after its first tile, is aborted.
                images.Clear();
                var run = panorama.BeginStartPanorama(new IPanoramicCaptureParameter[0], null);
                Assert.True(SpinWait.SpinUntil(() => images.Count > 0, 10000));
                panorama.StopPanorama();
                Assert.Throws<TorvaDor.OperationCanceledException>(() => panorama.EndStartPanorama(run));
                Assert.InRange(images.Count, 1, 100);
                sensor.Disconnect();
            }
        }

        [Fact]
        public void ReadsTheCamerasIntrinsicsAndZoomStepsAndTheLaserPointerForbidsZoomAndPanoramas()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                SxSeriesTests.Connect(sensor, instrument);
                var vision = sensor.GetInterface<ISsiVision>();
                var telescope = vision.GetCamera(CameraInformation.INTRINSICS_VIEW);
                var intrinsic = (IImagePropertyIntrinsic)telescope.GetProperty(ImagingPropertyType.Intrinsic);
                Assert.Equal(40, intrinsic.WidthInPixel);
                Assert.Equal(1000, intrinsic.PrincipalDistanceInPixel, 9);

                // The telescope camera's zoom steps come from the instrument (step n magnifying n times);
                // the plummet camera, for which it has none, gets the driver's own table.
                var zoom = (ICaptureParameterVideoDigitalZoom)telescope.GetFeature(CameraFeatureType.Video).CreateCaptureParameter(CaptureParameterType.VideoDigitalZoom);
                Assert.Equal(new[] { 1.0, 2.0, 3.0, 4.0, 5.0, 6.0 }, Enumerable.Range(1, zoom.NumberOfSteps).Select(zoom.GetMagnification));
                var plummet = vision.GetCamera(CameraInformation.MODEL_FEATURE_POINT_2).GetFeature(CameraFeatureType.Video);
                Assert.Equal(8, ((ICaptureParameterVideoDigitalZoom)plummet.CreateCaptureParameter(CaptureParameterType.VideoDigitalZoom)).NumberOfSteps);

                var targets = sensor.GetInterface<ISsiTargets>();
                var reflex = (IDirectReflexTarget)targets.CreateTarget(TargetType.DirectReflex);
                reflex.UseLaserPointer = true;
                targets.SetTarget(reflex);
                var step = (ICaptureParameterVideoDigitalZoom)plummet.CreateCaptureParameter(CaptureParameterType.VideoDigitalZoom);
                step.ZoomStep = 5;
                Assert.Throws<NotSupportedModeException>(() => telescope.GetFeature(CameraFeatureType.Video).StartVideo(new IVideoCaptureParameter[0]));
                Assert.Throws<NotSupportedModeException>(() => plummet.StartVideo(new IVideoCaptureParameter[] { step }));
                Assert.Throws<LaserPointerException>(() => vision.GetCamera(CameraInformation.WIDE).GetFeature(CameraFeatureType.Panoramic).StartPanorama(new IPanoramicCaptureParameter[0]));
                sensor.Disconnect();
            }
        }
    }
}
