using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.InstrumentControl;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.InstrumentControl.Unit.Angle;
using GARTEBEX.InstrumentControl.Unit.Light;
using GARTEBEX.InstrumentControl.Unit.Measurement;
using GARTEBEX.InstrumentControl.Unit.Power;
using GARTEBEX.InstrumentControl.Unit.Sensor;
using GARTEBEX.InstrumentControl.Unit.Servo;
using GARTEBEX.InstrumentControl.Unit.Target;
using GARTEBEX.InstrumentControl.Unit.Tilt;
using GARTEBEX.Model.Raw;
using Xunit;

namespace Tests.InstrumentControl
{
    [Collection("InstrumentControl")]
    public class UnitControlTests
    {
        private readonly IInstrumentControl _control;

        public UnitControlTests(ConnectedInstrument instrument)
        {
            _control = instrument.Control;
        }

        private T Unit<T>(UnitType unitType) where T : class, IUnitControl
        {
            Assert.True(_control.GetUnitControl(unitType, out T unit));
            return unit;
        }

        [Fact]
        public void ReadsTheAnglesAndSetsTheHorizontalAngle()
        {
            var angle = Unit<IAngleUnitControl>(UnitType.Angle);

            // The angles read from the instrument and those last streamed by it agree.
            var stable = angle.GetStableAngles();
            var current = angle.GetCurrentAngles();
            Assert.Equal(stable.HorizontalAngle.Raw, current.HorizontalAngle.Raw, 4);
            Assert.Equal(stable.VerticalAngle.Raw, current.VerticalAngle.Raw, 4);

            // The instrument holds the offset: the requested angle less the current raw reading.
            Assert.True(angle.SetHorizontalAngle((Angle)1.0));
            Assert.Equal(1.0 - stable.HorizontalAngle.Raw, angle.StashOffset().Offset, 4);
        }

        [Fact]
        public void TurnsToAnglesAndMovesWithTheJoystick()
        {
            var servo = Unit<IServoUnitControl>(UnitType.Servo);
            var angle = Unit<IAngleUnitControl>(UnitType.Angle);

            servo.TurnToAngles((Angle)2.0, (Angle)1.5);
            Assert.True(SpinWait.SpinUntil(() =>
            {
                var a = angle.GetStableAngles();
                return Math.Abs(a.HorizontalAngle.Raw - 2.0) < 1e-4 && Math.Abs(a.VerticalAngle.Raw - 1.5) < 1e-4;
            }, 10000));

            Assert.True(servo.StartJoystick(JoystickDirection.Right, JoystickSpeed.Top));
            Assert.Equal(ServoState.Moving, servo.ServoState);
            Thread.Sleep(600);
            Assert.True(servo.StopJoystick());
            Assert.Equal(ServoState.NotMoving, servo.ServoState);
            Assert.True(angle.GetStableAngles().HorizontalAngle.Raw > 2.0);
        }

        [Theory]
        // A fine measurement measures the distance once (7.5 to 12.5 m, up to 0.5 mm of noise); a
        // coarse one takes it from tracking, where the mock follows a target 100 to 110 m away.
        [InlineData(MeasurementMode.Fine, 7.4995, 12.5005)]
        [InlineData(MeasurementMode.Coarse, 100, 110)]
        public void MeasuresTheRequestedNumberOfDistances(MeasurementMode mode, double nearest, double farthest)
        {
            var measurement = Unit<IMeasurementUnitControl>(UnitType.Measurement);
            var results = new BlockingCollection<IMeasurements>();
            measurement.RegisterEvent(results.Add);

            Assert.True(measurement.StartMeasurement(mode, 1));
            Assert.True(results.TryTake(out var first, 5000));
            Assert.InRange(first.SlopeDistance.Raw, nearest, farthest);
            Assert.True(SpinWait.SpinUntil(() => measurement.MeasurementState == MeasurementState.NotMeasuring, 5000));
            Assert.False(results.TryTake(out _, 1000));
        }

        [Theory]
        // The fine start takes the lock shared by every measurement unit, the coarse one the
        // unit's own; while another holder keeps it past the lock's 15 s limit nothing starts.
        [InlineData(MeasurementMode.Fine, "InternalLock")]
        [InlineData(MeasurementMode.Coarse, "_internalLock")]
        public void AStartThatCannotTakeItsLockReturnsFalse(MeasurementMode mode, string lockField)
        {
            var measurement = Unit<IMeasurementUnitControl>(UnitType.Measurement);
            var key = (string)measurement.GetType().GetField(lockField, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).GetValue(measurement);
            Assert.True(SimpleMutex.Wait(key, 0));
            try
            {
                Assert.False(measurement.StartMeasurement(mode));
                Assert.Equal(MeasurementState.NotMeasuring, measurement.MeasurementState);
            }
            finally
            {
                SimpleMutex.Release(key);
            }
        }

        [Fact]
        public void AShotWithoutATimeoutReturnsOnceADistanceArrives()
        {
            var measurement = Unit<IMeasurementUnitControl>(UnitType.Measurement);
            var watch = System.Diagnostics.Stopwatch.StartNew();
            Assert.InRange(measurement.Shot().Raw, 100, 110);
            Assert.InRange(watch.ElapsedMilliseconds, 0, 5000);
        }

        [Fact]
        public void ListsBothMeasurementModes()
        {
            var measurement = Unit<IMeasurementUnitControl>(UnitType.Measurement);
            Assert.Equal(new[] { MeasurementMode.Fine, MeasurementMode.Coarse }, measurement.ListSupportedMeasurementModes().ToArray());
            Assert.True(measurement.IsSupported(MeasurementMode.Coarse));
        }

        [Fact]
        public void AFineMeasurementRightAfterConnectingReturnsAMeasurement()
        {
            // A controller of its own, whose target unit was never read: the measurement's result
            // reads the current target while the run holds the controller's lock.
            var control = MockInstrument.Open();
            try
            {
                Assert.True(control.GetUnitControl(UnitType.Measurement, out IMeasurementUnitControl measurement));
                var results = new BlockingCollection<IMeasurements>();
                measurement.RegisterEvent(results.Add);
                Assert.True(measurement.StartMeasurement(MeasurementMode.Fine, 1));
                Assert.True(results.TryTake(out var result, 5000));
                Assert.InRange(result.SlopeDistance.Raw, 7.5, 12.5);
            }
            finally
            {
                control.CloseConnection();
                control.Dispose();
            }
        }

        [Fact]
        public void StreamsTheTiltAndSwitchesTheCompensator()
        {
            var tilt = Unit<ITiltUnitControl>(UnitType.Tilt);
            var data = new BlockingCollection<TiltData>();
            tilt.RegisterEvent(data.Add);

            // The controller enables the compensator on connecting; the mock stands levelled.
            Assert.Equal(CompensatorState.Enabled, tilt.CompensatorState);
            Assert.Equal(TiltState.Ok, tilt.TiltState);
            Assert.True(tilt.StartStreaming());
            Assert.True(data.TryTake(out var reading, 5000));
            Assert.InRange(Math.Abs(reading.Trunnion.Raw), 0, 0.2 * Math.PI / 180);
            Assert.InRange(Math.Abs(reading.Sighting.Raw), 0, 0.2 * Math.PI / 180);
            Assert.True(tilt.StopStreaming());

            Assert.True(tilt.SetCompensatorState(CompensatorState.Disabled));
            Assert.Equal(CompensatorState.Disabled, tilt.CompensatorState);
            Assert.True(tilt.SetCompensatorState(CompensatorState.Enabled));
        }

        [Fact]
        public void StreamsThePowerSource()
        {
            var power = Unit<IPowerUnitControl>(UnitType.Power);
            var sources = new BlockingCollection<PowerSource>();
            power.RegisterEvent(sources.Add);

            // The mock runs on its internal battery, which loses a level on each tick.
            Assert.False(power.PowerSource.IsExternal);
            Assert.True(power.StartStreaming());
            Assert.True(sources.TryTake(out var first, 5000));
            Assert.False(first.IsExternal);
            Assert.InRange(first.Level, 1, 99);
            Assert.True(SpinWait.SpinUntil(() => sources.TryTake(out var next, 1000) && next.Level < first.Level, 5000));
            Assert.True(power.StopStreaming());
        }

        [Fact]
        public void ReadsTemperatureAndPressure()
        {
            var sensor = Unit<ISensorUnitControl>(UnitType.Sensor);

            Assert.True(sensor.HasTemperatureFeature() && sensor.HasPressureFeature());
            Assert.InRange(sensor.GetTemperature().Raw, 19, 21);
            Assert.InRange(sensor.GetPressure().Raw, 950, 1050);
        }

        [Fact]
        public void OffersTheStatusLightOfTheInstrumentOnly()
        {
            var light = Unit<ILightUnitControl>(UnitType.Light);

            // The mock has status lights but no track light, and none of its lights is the one
            // the application addresses.
            Assert.True(light.HasStatusLightFeature());
            Assert.False(light.HasTrackLightFeature());
            Assert.Empty(light.ListSupportedStatusLightTypes());
            Assert.Throws<InvalidOperationException>(() => light.SetStatusLightState(StatusLightType.WhiteLED, StatusLightState.On));
        }

        [Fact]
        public void SetsTheDirectReflexWithTheLaserAndThePrism()
        {
            var target = Unit<ITargetUnitControl>(UnitType.Target);

            // The mock starts on its prism and also measures without one, with its laser pointer.
            Assert.Equal(new[] { TargetType.DirectReflex, TargetType.Prism }, target.ListSupportedTargetTypes().ToArray());
            Assert.Equal(TargetType.Prism, target.CurrentTarget.TargetType);

            var reflex = target.CreateDirectReflexTarget();
            Assert.True(reflex.IsLaserSupported());
            reflex.UseLaser = true;
            Assert.True(target.SetTarget(reflex));
            Assert.True(Assert.IsAssignableFrom<IDirectReflexTarget>(target.CurrentTarget).UseLaser);

            Assert.True(target.SetTarget(target.CreatePrismTarget()));
            Assert.Equal(TargetType.Prism, target.CurrentTarget.TargetType);
        }

        [Fact]
        public void ReportsTheUnitsTheMockLacksAsUnsupported()
        {
            foreach (var unitType in new[] { UnitType.Reticle, UnitType.Focus, UnitType.Display, UnitType.Vision,
                UnitType.Panorama, UnitType.Scan, UnitType.Input, UnitType.Configuration })
            {
                Assert.False(_control.IsSupported(unitType));
                Assert.False(_control.GetUnitControl(unitType, out IUnitControl unit));
                Assert.Null(unit);
            }
        }
    }
}
