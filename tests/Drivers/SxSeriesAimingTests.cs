using System;
using System.Linq;
using System.Threading;
using Messages;
using TorvaDor;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Corrections;
using TorvaDor.Interfaces.Joystick;
using TorvaDor.Interfaces.Servo;
using TorvaDor.Interfaces.Tilt;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Calibration;
using TorvaDor.Interfaces.TotalStation.Corrections;
using TorvaDor.Interfaces.TotalStation.Search;
using TorvaDor.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Calibration;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Property;
using Xunit;

namespace Tests.Drivers
{
    /// <summary>
    /// The SX-Series driver's aiming features and calibrations through the host: the stand-in
    /// instrument's telescope moves as commanded.
    /// </summary>
    [Collection("SxSeries")]
    public class SxSeriesAimingTests
    {
        [Fact]
        public void FaceChangeAndJoystickTurnTheTelescopeAndSearchRefusesDirectReflex()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                SxSeriesTests.Connect(sensor, instrument);
                var servo = sensor.GetInterface<ISsiServo>();
                var parameter = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
                parameter.Angles = new SphericalAngles(0.5, 1.55);
                servo.TurnTo(parameter);

                var face = sensor.GetInterface<ISsiFace>();
                face.ChangeFace();
                var idle = sensor.GetInterface<ISsiIdleAngles>();
                Assert.Equal(0.5 + Math.PI, idle.GetIdleAngles().HorizontalAngle, 9);
                Assert.Equal(2 * Math.PI - 1.55, idle.GetIdleAngles().VerticalAngle, 9);
                Assert.Equal(InstrumentFace.Face2, face.GetFace());

                var joystick = sensor.GetInterface<ISsiJoystick>();
                var turn = (IJoystickTurnVariableDirection)joystick.CreateTurn(JoystickTurnType.VariableDirection);
                turn.HorizontalSpeed = 0.5;
                var watch = System.Diagnostics.Stopwatch.StartNew();
                joystick.StartJoystick(turn);
                Thread.Sleep(200);
                joystick.StopJoystick();
                double turned = idle.GetIdleAngles().HorizontalAngle - (0.5 + Math.PI);
                Assert.InRange(turned, 0.5 * 0.2, 0.5 * watch.Elapsed.TotalSeconds);

                var search = sensor.GetInterface<ISsiSearch>();
                Assert.Throws<TargetNotSupportedException>(() => search.Search(search.CreateParameter(SearchParameterType.HorizontalAngle)));
                sensor.Disconnect();
            }
        }

        // Runs a calibration as a user confirming each step as it becomes ready.
        private static void Run(CalibrationContainer calibration, params ICalibrationParameter[] parameters)
        {
            Run(calibration, null, parameters);
        }

        // The same, the user doing what a manual step asks (manual) before confirming it; gives the result step.
        internal static ICalibrationStepResult Run(CalibrationContainer calibration, Action<ICalibrationStep> manual, params ICalibrationParameter[] parameters)
        {
            calibration.CalibrationStepChanged += (sender, e) =>
            {
                if (e.Step.State == CalibrationState.ReadyToStart)
                {
                    if (e.Step.Type == CalibrationStepType.Manual)
                    {
                        manual?.Invoke(e.Step);
                    }
                    e.Step.Confirm();
                }
            };
            calibration.RunCalibrationBlocking(parameters);
            return calibration.Steps.OfType<ICalibrationStepResult>().SingleOrDefault();
        }

        [Fact]
        public void CompensatorCalibrationAndAutolockResetGiveTheCorrectionValues()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                SxSeriesTests.Connect(sensor, instrument);
                var calibration = sensor.GetInterface<ISsiCalibration>();
                var corrections = sensor.GetInterface<ISsiCorrectionValues>();
                Assert.NotEqual(0.0, corrections.GetError<ITrackerCollimationError>().HorizontalAngle);
                Run(calibration.GetCalibration(CalibrationTypeTotalStation.AutolockReset));
                Assert.Equal(0.0, corrections.GetError<ITrackerCollimationError>().HorizontalAngle);

                var compensator = calibration.GetCalibration(CalibrationTypeTotalStation.Compensator);
                var step = compensator.Steps.Single();
                double trunnion = corrections.GetError<ITiltOffset>().Trunnion;
                var aborted = compensator.BeginRunCalibration(new ICalibrationParameter[0], null, null);
                SpinWait.SpinUntil(() => step.State == CalibrationState.ReadyToStart, 5000);
                step.Confirm();
                SpinWait.SpinUntil(() => step.State == CalibrationState.Running, 5000);
                Thread.Sleep(100);
                step.Cancel();
                Assert.Throws<TorvaDor.OperationCanceledException>(() => compensator.EndRunCalibration(aborted));
                Assert.Equal(trunnion, corrections.GetError<ITiltOffset>().Trunnion);

                Run(compensator);
                var tilt = sensor.GetInterface<ISsiTilt>().GetTilt();
                var offset = corrections.GetError<ITiltOffset>();
                Assert.Equal(tilt.Trunnion, offset.Trunnion, 12);
                Assert.Equal(tilt.Sighting, offset.Sighting, 12);
                sensor.Disconnect();
            }
        }
    
        [Fact]
        public void CameraResetOffersTheTelescopeCameraAndClearsItsCollimation()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                SxSeriesTests.Connect(sensor, instrument);
                var camera = sensor.GetInterface<ISsiVision>().GetCamera(CameraInformation.Tele);
                Assert.NotEqual(0.0, camera.GetProperty(ImagingPropertyType.Calibration).HorizontalAngle);
                var reset = sensor.GetInterface<ISsiCalibration>().GetCalibration(CalibrationTypeVision.CameraReset);
                var parameter = (ICalibrationParameterCameraInformation)reset.CreateParameter(CalibrationParameterTypeVision.CameraInformation);
                parameter.CameraInformation = CameraInformation.Left;
                Run(reset, parameter);
                Assert.Equal(0.0, camera.GetProperty(ImagingPropertyType.Calibration).HorizontalAngle);
                Assert.Equal(0.0, camera.GetProperty(ImagingPropertyType.Calibration).VerticalAngle);
                sensor.Disconnect();
            }
        }
    }
}
