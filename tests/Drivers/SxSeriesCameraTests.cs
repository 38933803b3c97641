using System.IO;
using System.Linq;
using Messages;
using TorvaDor;
using TorvaDor.Interfaces.Servo;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Property;
using Xunit;

namespace Tests.Drivers
{
    /// <summary>
    /// The SX-Series cameras, servo focus and scanner through the host, on the stand-in instrument.
    /// </summary>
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
                SxSeriesTests.Disconnect(sensor);
            }
        }
    }
}
