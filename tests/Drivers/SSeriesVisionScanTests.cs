using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Point;
using TorvaDor.Interfaces.Utilities.Types;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Image;
using Xunit;

namespace Tests.Drivers
{
    /// <summary>
    /// The vision and scanner features of the S-Series total station through the proxy driver and
    /// the native libraries (here the stand-ins of stubs/CSWrapped).
    /// </summary>
    public class SSeriesVisionScanTests
    {
        [Fact]
        public void CapturesAnImageThatDecodesToItsSize()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                var vision = sensor.GetInterface<ISsiVision>();
                Assert.Equal(CameraInformation.Overview, Assert.Single(vision.ListAvailableCameras()));
                var capture = (IImageCapture)vision.GetCamera(CameraInformation.Overview).GetFeature(CameraFeatureType.Image).CaptureImage();
                Assert.Equal(ImageFormatType.IT_BMP, capture.Format);
                using (var image = new Bitmap(capture.Stream))
                {
                    Assert.Equal(capture.Width, image.Width);
                    Assert.Equal(capture.Height, image.Height);
                }
            }
        }

        [Fact]
        public void ScansTheFrameAtTheTargetDistanceAndStops()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                var scanner = sensor.GetInterface<ISsiScanner>();
                var parameter = scanner.CreateScanParameter();
                // Across north: 0.1 - 6.2 + 2 pi = 0.1832 rad wide (19 columns at the default 0.01 rad
                // step), 0.2 rad high (21 rows).
                var frame = (IFrameRectangular)parameter.CreateScanFrame(FrameType.FT_Rectangular);
                frame.SetOppositeCorners(new HaVaAngles(6.2, 1.4), new HaVaAngles(0.1, 1.6));
                parameter.Frame = frame;
                var points = new List<ICartesian3DPoint>();
                scanner.ScanData += (s, e) => { lock (points) points.AddRange(e.PointSet.Cast<ICartesian3DPoint>()); };
                scanner.StartScan(parameter);
                Assert.True(SpinWait.SpinUntil(() => { lock (points) return points.Count == 19 * 21; }, 10000));
                foreach (var p in points)
                {
                    double distance = Math.Sqrt(p.X * p.X + p.Y * p.Y + p.Z * p.Z);
                    double horizontal = Math.Atan2(p.X, p.Y), vertical = Math.Acos(p.Z / distance);
                    Assert.Equal(10.0, distance, 9);
                    Assert.InRange(vertical, 1.4 - 1e-9, 1.6 + 1e-9);
                    Assert.True(horizontal >= 6.2 - 2 * Math.PI - 1e-9 && horizontal <= 0.1 + 1e-9, horizontal.ToString());
                }

                var resolution = (IResolutionAngular)parameter.Resolution;
                resolution.IntervalInRadian = new SphericalAngles(0.0001, 0.0001);
                parameter.Resolution = resolution;
                scanner.StartScan(parameter);
                scanner.StopScan();
                Assert.Equal(ScanState.Idle, scanner.ScanningState);
            }
        }
    }
}
