using System;
using System.Collections.Generic;
using System.IO;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.DriverCommon.Interfaces.Display;
using TorvaDor.DriverCommon.Interfaces.Joystick;
using TorvaDor.DriverCommon.Interfaces.StatusLight;
using TorvaDor.DriverCommon.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Display;
using TorvaDor.Interfaces.Joystick;
using TorvaDor.Interfaces.StatusLight;
using Xunit;
using HaVaAngles = TorvaDor.HaVaAngles;

namespace Tests.Contract
{
    /// <summary>
    /// Rules of the common feature bases (016) as drivers use them: display bitmaps, frames,
    /// calibration steps and joystick turns.
    /// </summary>
    public class CommonFeatureTests
    {
        private static Stream Bitmap(byte b, byte m, int width, int height, short bpp, int compression)
        {
            var header = new byte[54];
            header[0] = b;
            header[1] = m;
            BitConverter.GetBytes(54).CopyTo(header, 10);
            BitConverter.GetBytes(width).CopyTo(header, 0x12);
            BitConverter.GetBytes(height).CopyTo(header, 0x16);
            BitConverter.GetBytes(bpp).CopyTo(header, 28);
            BitConverter.GetBytes(compression).CopyTo(header, 30);
            return new MemoryStream(header);
        }

        [Fact]
        public void DisplayBitmapTakesOnlyUncompressedTrueColorBitmapsThatFit()
        {
            var element = new DisplayElementBitmap(new Rectangle(0, 0, 128, 64));

            var fitting = Bitmap(0x42, 0x4D, 128, -64, 32, 0);
            element.Bitmap = fitting;
            Assert.Same(fitting, element.Bitmap);
            Assert.Equal(0, fitting.Position);

            Assert.Throws<ArgumentException>(() => element.Bitmap = Bitmap(0x42, 0x41, 10, 10, 24, 0));
            Assert.Throws<ArgumentException>(() => element.Bitmap = Bitmap(0x42, 0x4D, 10, 10, 8, 0));
            Assert.Throws<ArgumentException>(() => element.Bitmap = Bitmap(0x42, 0x4D, 10, 10, 24, 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => element.Bitmap = Bitmap(0x42, 0x4D, 129, 10, 24, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => element.Bitmap = Bitmap(0x42, 0x4D, 10, -65, 24, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => element.Start = new TorvaDor.Interfaces.Display.Point(128, 0));
        }

        [Fact]
        public void DisplayElementsAwayFromTheOriginStartInsideTheirBounds()
        {
            var bounds = new Rectangle(20, 10, 100, 50);
            var bitmap = new DisplayElementBitmap(bounds);
            var text = new DisplayElementText(bounds);
            Assert.Equal(new TorvaDor.Interfaces.Display.Point(20, 10), bitmap.Start);
            Assert.Equal(new TorvaDor.Interfaces.Display.Point(20, 10), text.Start);

            // A bitmap may start on the last pixel inside the bounds, a text on their far edge.
            bitmap.Start = new TorvaDor.Interfaces.Display.Point(119, 59);
            text.Start = new TorvaDor.Interfaces.Display.Point(120, 60);
            Assert.Throws<ArgumentOutOfRangeException>(() => bitmap.Start = new TorvaDor.Interfaces.Display.Point(120, 59));
        }

        [Fact]
        public void RectangularFramesMeasureTheirSpanAcrossNorth()
        {
            var inside = new FrameRectangular(0, Math.PI);
            inside.SetOppositeCorners(new HaVaAngles(6.0, 0.5), new HaVaAngles(0.5, 1.5));
            // From 6.0 rad on past north to 0.5 rad: 2 Pi - 6.0 + 0.5.
            Assert.Equal(2 * Math.PI - 5.5, inside.HorizontalSpan, 9);
            Assert.Equal(1.0, inside.VerticalSpan, 9);

            var outside = new FrameRectangularComplementary(0, Math.PI);
            outside.SetOppositeCorners(new HaVaAngles(6.0, 0.5), new HaVaAngles(0.5, 1.5));
            // The rest of the circle.
            Assert.Equal(5.5, outside.HorizontalSpan, 9);
        }

        [Fact]
        public void PolygonFramesAreBoundedAndMayNotSpanMoreThanACircle()
        {
            var polygon = new FramePolygonal(0, Math.PI);
            Assert.Throws<ArgumentOutOfRangeException>(() => polygon.VertexList = new[] { new HaVaAngles(0.1, 1), new HaVaAngles(3, 1), new HaVaAngles(6.5, 1) });
            Assert.Null(polygon.BoundingFrame);

            polygon.VertexList = new[] { new HaVaAngles(5.9, 1.0), new HaVaAngles(6.5, 1.2), new HaVaAngles(6.2, 1.4) };
            Assert.Equal(0.6, polygon.HorizontalSpan, 9);
            Assert.Equal(0.4, polygon.VerticalSpan, 9);
            Assert.Equal(5.9, polygon.BoundingFrame.UpperLeftCorner.HorizontalAngle, 9);
        }

        [Fact]
        public void CalibrationRunnerRunsConfirmedStepsAndStopsAtACancel()
        {
            var ran = new List<string>();
            var aim = new CalibrationStepManual(ManualAction.AimToTarget, p => ran.Add("aim"));
            var measure = new CalibrationStepAutomatic(AutomaticAction.Measure, p => ran.Add("measure"));
            bool cancelMeasure = false;
            var runner = new CalibrationRunner(step =>
            {
                if (step.State != CalibrationState.ReadyToStart) return;
                if (step == measure && cancelMeasure) step.Cancel(); else step.Confirm();
            }, aim, measure);

            Assert.Equal(CalibrationState.Finished, runner.RunSteps(new ICalibrationParameter[0]));
            Assert.Equal(new[] { "aim", "measure" }, ran);
            Assert.Equal(CalibrationState.Finished, measure.State);

            ran.Clear();
            cancelMeasure = true;
            // The mock and SX drivers test the outcome of a cancelled run against Canceled.
            Assert.Equal(CalibrationState.Canceled, runner.RunSteps(new ICalibrationParameter[0]));
            Assert.Equal(new[] { "aim" }, ran);
            Assert.Equal(CalibrationState.None, aim.State);
            Assert.Equal(CalibrationState.None, measure.State);
        }

        private class Joystick : SsiJoystickBase
        {
            public override IEnumerable<JoystickTurnType> ListSupportedTurnTypes() { yield break; }
            public override IJoystickTurn CreateTurn(JoystickTurnType turnType) { return null; }
            public override void StartJoystick(IJoystickTurn turn) { }
            public override void StopJoystick() { }

            public static void Map(IJoystickTurn turn, bool isOnFace1, out double horSpeed, out double verSpeed)
            {
                MapJoystickTurnToDirection(turn, isOnFace1, out horSpeed, out verSpeed);
            }
        }

        [Fact]
        public void JoystickTurnsBecomeHorizontalAndVerticalSpeeds()
        {
            var preset = new JoystickTurnPresetDirection(1.0) { Preset = DirectionPreset.UpRight, Speed = 0.5 };
            Joystick.Map(preset, true, out var hor, out var ver);
            Assert.Equal(0.5, hor);
            Assert.Equal(-0.5, ver);
            Joystick.Map(preset, false, out hor, out ver);
            Assert.Equal(0.5, ver);

            var variable = new JoystickTurnVariableDirection(1.0) { HorizontalSpeed = 0.2, VerticalSpeed = -0.3 };
            Joystick.Map(variable, true, out hor, out ver);
            Assert.Equal(0.2, hor);
            Assert.Equal(-0.3, ver);
        }

        [Fact]
        public void StatusLightConfigurationTakesOnlySupportedStatesAndBrightnessUpTo100()
        {
            var light = new StatusLightConfiguration(StatusLightType.Laser, 100, StatusLightState.On, new[] { StatusLightState.Off, StatusLightState.On });
            light.LightState = StatusLightState.Off;
            Assert.Throws<ArgumentException>(() => light.LightState = StatusLightState.Blink);
            Assert.Throws<ArgumentOutOfRangeException>(() => light.Brightness = 101);
            Assert.Equal(100, light.Brightness);
        }
    }
}
