using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Messages;
using TorvaDor;
using TorvaDor.DriverCommon.Interfaces.Scanner;
using TorvaDor.Interfaces.Files;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Servo;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Point;
using TorvaDor.Interfaces.Utilities.Types;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Property;
using Xunit;

namespace Tests.Drivers
{
    /// <summary>
    /// The SX-Series cameras, servo focus and scanner through the host, on the stand-in instrument.
    /// The driver's message type registry is one for the process, so SX-Series sensors connect one
    /// at a time (one collection).
    /// </summary>
    [Collection("SxSeries")]
    public class SxSeriesCameraTests
    {
        [Fact]
        public void CapturesWhatTheTelescopeSeesAndFocuses()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                SxSeriesTests.Connect(sensor, instrument);
                var servo = sensor.GetInterface<ISsiServo>();
                var turn = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
                turn.Angles = new SphericalAngles(0.5, 1.55);
                servo.TurnTo(turn);

                var vision = sensor.GetInterface<ISsiVision>();
                Assert.Contains(CameraInformation.Plummet, vision.ListAvailableCameras());
                var capture = (IImageCapture)vision.GetCamera(CameraInformation.Overview).GetFeature(CameraFeatureType.Image).CaptureImage();
                var pixels = new MemoryStream();
                capture.Stream.CopyTo(pixels);
                Assert.Equal(capture.Width * capture.Height, pixels.Length);
                // The prism in the middle, the ground at the corner.
                Assert.Equal(255, pixels.ToArray()[capture.Height / 2 * capture.Width + capture.Width / 2]);
                Assert.Equal(128, pixels.ToArray()[0]);
                Assert.Equal(25.0, ((IImagePropertySlopeDistance)capture.GetProperty(ImagingPropertyType.SlopeDistance)).SlopeDistance, 9);

                var focus = sensor.GetInterface<ISsiServoFocusAdvanced>();
                var distance = (IServoFocusAdvancedParameterDistanceMeters)focus.CreateParameter(ServoFocusParameterType.DistanceMeters);
                distance.DistanceMeters = 25.0;
                focus.SetParameter(distance);
                Assert.Equal(470, ((IServoFocusAdvancedParameterPositionSteps)focus.GetParameter(ServoFocusParameterType.PositionSteps)).PositionSteps);
                Assert.Equal(25.0, ((IServoFocusAdvancedParameterDistanceMeters)focus.GetParameter(ServoFocusParameterType.DistanceMeters)).DistanceMeters, 9);
                focus.SetParameter(focus.CreateParameter(ServoFocusParameterType.FocusMode));
                Assert.Equal(FocusMode.Focus, ((IServoFocusAdvancedParameterFocusMode)focus.GetParameter(ServoFocusParameterType.FocusMode)).Mode);
                sensor.Disconnect();
            }
        }

        [Fact]
        public void ScansTheSceneOverTheFrameIntoAFileWithinItsLimits()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                SxSeriesTests.Connect(sensor, instrument);
                var scanner = sensor.GetInterface<ISsiScanner>();
                var parameter = scanner.CreateScanParameter();
                // Around the prism, 21 x 21 points at the default 0.001 rad.
                var frame = (IFrameRectangular)parameter.CreateScanFrame(FrameType.Rectangular);
                frame.SetOppositeCorners(new HaVaAngles(0.49, 1.54), new HaVaAngles(0.51, 1.56));
                parameter.Frame = frame;
                parameter.Manager = new ManagementExternalStorage(folder, new ScanLimit(5, 20));
                var points = SxSeriesScanTests.Collect(scanner);
                IFileInfo file = null;
                scanner.ScanFile += (s, e) => file = e.ScanFileInfo;
                scanner.StartScan(parameter);
                Assert.True(SpinWait.SpinUntil(() => file != null, 10000));
                Assert.Equal(ScanState.Idle, scanner.ScanningState);
                Assert.Equal(21 * 21, points.Count);
                var distances = points.Select(p => Math.Round(Math.Sqrt(p.X * p.X + p.Y * p.Y + p.Z * p.Z), 4)).ToList();
                Assert.Equal(new[] { 10.0, 25.0 }, distances.Distinct().OrderBy(d => d));
                Assert.All(points, p => Assert.InRange(Math.Atan2(p.X, p.Y), 0.49 - 1e-6, 0.51 + 1e-6));
                // The file holds the points within the limits: the ground, not the prism.
                Assert.Equal(distances.Count(d => d == 10.0) * 16, new System.IO.FileInfo(Path.Combine(file.Path, file.Name)).Length);

                // Stopped before its rows' time is up, a scan is aborted.
                bool aborted = false;
                scanner.ScanStateChanged += (s, e) => aborted |= e.State == ScanState.Aborted;
                scanner.StartScan(parameter);
                scanner.StopScan();
                Assert.True(SpinWait.SpinUntil(() => aborted, 10000));
                sensor.Disconnect();
            }
            Directory.Delete(folder, true);
        }
    }
}
