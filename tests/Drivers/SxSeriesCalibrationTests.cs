using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Messages;
using TorvaDor;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Corrections;
using TorvaDor.Interfaces.Servo;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Calibration;
using TorvaDor.Interfaces.TotalStation.Corrections;
using TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced;
using TorvaDor.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Calibration;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Property;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using Xunit;

namespace Tests.Drivers
{
    /// <summary>
    /// The SX-Series focus, laser pointer, autolock and camera calibrations through the host, on the
    /// stand-in instrument: the telescope sights the prism (25 m, focus sharp at step 470).
    /// </summary>
    [Collection("SxSeries")]
    public class SxSeriesCalibrationTests
    {
        private static ISsiCalibration Sight(ISensor sensor, SxInstrument instrument, double horizontal, double vertical)
        {
            SxSeriesTests.Connect(sensor, instrument);
            var servo = sensor.GetInterface<ISsiServo>();
            var turn = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
            turn.Angles = new SphericalAngles(horizontal, vertical);
            servo.TurnTo(turn);
            var laser = (ILaserPointerAdvancedTarget)sensor.GetInterface<ISsiTargets>().CreateTarget(TargetType.LaserPointerAdvanced);
            laser.OperationMode = LaserPointerOperationMode.InsertedWhiteTape;
            sensor.GetInterface<ISsiTargets>().SetTarget(laser);
            return sensor.GetInterface<ISsiCalibration>();
        }

        [Fact]
        public void FocusCalibrationsTakeEachFacesFocusOffsetAndTheAutofocusOneReadsBackOnTheTelescopeCamera()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                var calibration = Sight(sensor, instrument, 0.5, 1.55);
                var focus = sensor.GetInterface<ISsiServoFocusAdvanced>();
                var positions = new Queue<int>(new[] { 480, 465, 470, 475 });
                Action<ICalibrationStep> focusOnPrism = step =>
                {
                    var position = (IServoFocusAdvancedParameterPositionSteps)focus.CreateParameter(ServoFocusParameterType.PositionSteps);
                    position.PositionSteps = positions.Dequeue();
                    focus.SetParameter(position);
                };
                var autoFocus = SxSeriesAimingTests.Run(calibration.GetCalibration(CalibrationTypeTotalStation.AutoFocus), focusOnPrism)
                    .GetCalibrationResult(CalibrationResultTypeTotalStation.AutoFocusOffset);
                Assert.Equal(new[] { 10.0, -5.0 }, new[] { autoFocus.OffsetFace1, autoFocus.OffsetFace2 });

                // Cancelled, the laser focus calibration throws; run, it keeps its own offsets.
                var laserFocus = calibration.GetCalibration(CalibrationTypeTotalStation.LaserFocus);
                EventHandler<CalibrationStepChangedEventArgs> cancel = (s, e) => { if (e.Step.State == CalibrationState.ReadyToStart) e.Step.Cancel(); };
                laserFocus.CalibrationStepChanged += cancel;
                Assert.Throws<TorvaDor.OperationCanceledException>(() => laserFocus.RunCalibrationBlocking(new ICalibrationParameter[0]));
                laserFocus.CalibrationStepChanged -= cancel;
                var laserOffset = SxSeriesAimingTests.Run(laserFocus, focusOnPrism).GetCalibrationResult(CalibrationResultTypeTotalStation.AutoFocusOffset);
                Assert.Equal(new[] { 0.0, 5.0 }, new[] { laserOffset.OffsetFace1, laserOffset.OffsetFace2 });

                var written = (ICameraImagePropertyAutoFocusCalibration)sensor.GetInterface<ISsiVision>().GetCamera(CameraInformation.Tele).GetProperty(ImagingPropertyType.AutoFocusCalibration);
                Assert.Equal(new[] { 10.0, -5.0 }, new[] { written.OffsetFace1, written.OffsetFace2 });
                sensor.Disconnect();
            }
        }

        [Fact]
        public void LaserPointerCalibrationMeasuresBothFacesAndTheAutolockCalibrationWritesItsResult()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                // 1 mrad right of the prism and 0.5 mrad above it.
                var calibration = Sight(sensor, instrument, 0.501, 1.5495);
                var laser = SxSeriesAimingTests.Run(calibration.GetCalibration(CalibrationTypeTotalStation.LaserCalibration), null)
                    .GetCalibrationResult(CalibrationResultTypeTotalStation.CollimationError);
                Assert.Equal(0.001, laser.HorizontalAngle, 12);
                Assert.Equal(0.0091, laser.VerticalAngle, 12);

                // Now on face 2, locked onto the prism.
                var prism = (IPrismAdvancedTarget)sensor.GetInterface<ISsiTargets>().CreateTarget(TargetType.PrismAdvanced);
                prism.WorkingMode = WorkingMode.LockMode;
                sensor.GetInterface<ISsiTargets>().SetTarget(prism);
                var autolock = SxSeriesAimingTests.Run(calibration.GetCalibration(CalibrationTypeTotalStation.AutolockAutomatic), null)
                    .GetCalibrationResult(CalibrationResultTypeTotalStation.CollimationError);
                Assert.Equal(-0.001, autolock.HorizontalAngle, 9);
                Assert.Equal(0.0005, autolock.VerticalAngle, 9);
                var written = sensor.GetInterface<ISsiCorrectionValues>().GetError<ITrackerCollimationError>();
                Assert.Equal(autolock.HorizontalAngle, written.HorizontalAngle, 12);
                Assert.Equal(autolock.VerticalAngle, written.VerticalAngle, 12);
                sensor.Disconnect();
            }
        }

        [Fact]
        public void CameraCalibrationsWriteTheCollimationFromBothFacesAndTheAutomaticOneNeedsVideo()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                // The user sights the prism with the telescope camera on face 1, then 1 mrad right of it and 2 mrad above it on face 2.
                SxSeriesTests.Connect(sensor, instrument);
                var calibration = sensor.GetInterface<ISsiCalibration>();
                var servo = sensor.GetInterface<ISsiServo>();
                var aims = new Queue<SphericalAngles>(new[] { new SphericalAngles(0.5, 1.55), new SphericalAngles(0.501 + Math.PI, 2 * Math.PI - 1.548) });
                var twoFace = calibration.GetCalibration(CalibrationTypeVision.Camera);
                // Its own choices (FiveMP, SeventeenMP, SixMP) name no camera of the driver's: the telescope camera is given.
                var telescope = new TorvaDor.DriverCommon.Interfaces.Vision.Calibration.CalibrationParameterCameraInformation(CameraInformation.Tele, new[] { CameraInformation.Tele });
                SxSeriesAimingTests.Run(twoFace, step =>
                {
                    var turn = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
                    turn.Angles = aims.Dequeue();
                    servo.TurnTo(turn);
                }, telescope);
                var camera = sensor.GetInterface<ISsiVision>().GetCamera(CameraInformation.Tele);
                Assert.Equal(0.0005, camera.GetProperty(ImagingPropertyType.Calibration).HorizontalAngle, 9);
                Assert.Equal(0.001, camera.GetProperty(ImagingPropertyType.Calibration).VerticalAngle, 9);

                // The automatic one measures on the telescope camera's video; cancelled, it writes nothing.
                var automatic = calibration.GetCalibration(CalibrationTypeVision.CameraAutomatic);
                var pattern = automatic.CreateParameter(CalibrationParameterTypeVision.CameraInformation);
                Assert.Equal("Video is not running.", Assert.Throws<CalibrationException>(() => SxSeriesAimingTests.Run(automatic, null, pattern)).Message);
                var video = camera.GetFeature(CameraFeatureType.Video);
                int frames = 0;
                video.VideoUpdate += (s, e) => Interlocked.Increment(ref frames);
                video.StartVideo(new IVideoCaptureParameter[0]);
                Assert.True(SpinWait.SpinUntil(() => frames > 0, 5000));
                var measure = automatic.Steps.ElementAt(1);
                var cancelled = automatic.BeginRunCalibration(new[] { pattern }, null, null);
                Assert.True(SpinWait.SpinUntil(() => measure.State == CalibrationState.Running, 5000));
                Thread.Sleep(100);
                measure.Cancel();
                Assert.Throws<TorvaDor.OperationCanceledException>(() => automatic.EndRunCalibration(cancelled));
                Assert.Equal(0.0005, camera.GetProperty(ImagingPropertyType.Calibration).HorizontalAngle, 9);

                // Run, it gives the camera's own collimation (the stand-in's factory value) and writes it.
                var result = SxSeriesAimingTests.Run(automatic, null, pattern).GetCalibrationResult(CalibrationResultTypeTotalStation.CollimationError);
                Assert.Equal(new[] { 0.0004, -0.0003 }, new[] { Math.Round(result.HorizontalAngle, 9), Math.Round(result.VerticalAngle, 9) });
                Assert.Equal(0.0004, camera.GetProperty(ImagingPropertyType.Calibration).HorizontalAngle, 9);
                Assert.Equal(-0.0003, camera.GetProperty(ImagingPropertyType.Calibration).VerticalAngle, 9);
                video.StopVideo();
                sensor.Disconnect();
            }
        }

        [Fact]
        public void PlummetCameraReadsItsRotationCentreAndTheCameraResetClearsIt()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                // The stand-in's factory correction is 3 and -2 pixels, the principal distance 1000 pixels.
                SxSeriesTests.Connect(sensor, instrument);
                var camera = sensor.GetInterface<ISsiVision>().GetCamera(CameraInformation.Plummet);
                Assert.Equal(Math.Atan(0.003), camera.GetProperty(ImagingPropertyType.Calibration).HorizontalAngle, 12);
                Assert.Equal(Math.Atan(-0.002), camera.GetProperty(ImagingPropertyType.Calibration).VerticalAngle, 12);

                // The camera reset offers the plummet camera first.
                var reset = sensor.GetInterface<ISsiCalibration>().GetCalibration(CalibrationTypeVision.CameraReset);
                var parameter = (ICalibrationParameterCameraInformation)reset.CreateParameter(CalibrationParameterTypeVision.CameraInformation);
                Assert.Equal(CameraInformation.Plummet, parameter.CameraInformation);
                SxSeriesAimingTests.Run(reset, null, parameter);
                Assert.Equal(0.0, camera.GetProperty(ImagingPropertyType.Calibration).HorizontalAngle);
                Assert.Equal(0.0, camera.GetProperty(ImagingPropertyType.Calibration).VerticalAngle);
                sensor.Disconnect();
            }
        }
    }
}
