using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.Interfaces.Joystick;
using TorvaDor.Interfaces.Power;
using TorvaDor.Interfaces.StatusLight;
using TorvaDor.Interfaces.Tilt;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Search;
using TorvaDor.Interfaces.TotalStation.Targets;
using Xunit;

namespace Tests.Drivers
{
    /// <summary>
    /// The features of the S-Series total station beyond angles, turning and measuring, through its
    /// proxy driver and the native libraries (here the stand-ins of stubs/CSWrapped).
    /// </summary>
    public class SSeriesFeatureTests
    {
        /// <summary>Searches a window around the telescope's direction wide enough to hold the prism.</summary>
        private static void SearchAround(ISensor sensor, double width)
        {
            var search = sensor.GetInterface<ISsiSearch>();
            var parameter = (ISearchParameterRelativeAngles)search.CreateParameter(SearchParameterType.SearchParameterTypeRelativeAngles);
            parameter.HorizontalAngle = width;
            parameter.VerticalAngle = width;
            search.Search(parameter);
        }

        [Fact]
        public void SearchPointsTheTelescopeAtThePrismItFindsInTheWindow()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                var idle = sensor.GetInterface<ISsiIdleAngles>();
                var start = idle.GetIdleAngles();
                Assert.Throws<InvalidOperationException>(() => SearchAround(sensor, 0.01));
                Assert.Equal(start.HorizontalAngle, idle.GetIdleAngles().HorizontalAngle, 12);

                SearchAround(sensor, 1.2);
                var found = idle.GetIdleAngles();
                Assert.NotEqual(start.HorizontalAngle, found.HorizontalAngle, 6);
                Assert.InRange(found.HorizontalAngle - start.HorizontalAngle, -0.6, 0.6);
                Assert.InRange(found.VerticalAngle - start.VerticalAngle, -0.6, 0.6);
                Assert.Equal(SearchState.SearchStateNotSearching, sensor.GetInterface<ISsiSearch>().SearchState);
                var measured = sensor.GetInterface<ISsiMeasurement>().Measure(new MeasurementSettings(MeasurementType.AnglesAndDistance));
                Assert.Equal(found.HorizontalAngle, measured.GetObservation<IAngleObservation>().Angles.HorizontalAngle, 12);
            }
        }

        [Fact]
        public void SearchesAnAbsoluteWindowSetThroughTheParameter()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                // The prism stands at 0.5 rad horizontally; a window between 0.3 and 0.7 holds it.
                var search = sensor.GetInterface<ISsiSearch>();
                var parameter = (ISearchParameterAbsoluteAngles)search.CreateParameter(SearchParameterType.SearchParameterTypeAbsoluteAngles);
                parameter.HorizontalStartAngle = 0.3;
                parameter.HorizontalStopAngle = 0.7;
                parameter.VerticalAngle = 1.55;
                search.Search(parameter);
                Assert.Equal(0.5, sensor.GetInterface<ISsiIdleAngles>().GetIdleAngles().HorizontalAngle, 6);
            }
        }

        [Fact]
        public void TrackingLocksOntoAFoundPrismReportsItAndStops()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                var tracking = sensor.GetInterface<ISsiTracking>();
                Assert.Throws<InvalidOperationException>(() => tracking.StartTracking());
                SearchAround(sensor, 1.2);
                var tracked = new TaskCompletionSource<IObservationContainer>();
                tracking.NewTrackingObservations += (s, e) => tracked.TrySetResult(e.GetMeasurement());
                tracking.StartTracking();
                Assert.Equal(TrackingState.Tracking, tracking.TrackingState);
                Assert.True(tracked.Task.Wait(5000));
                var prism = sensor.GetInterface<ISsiIdleAngles>().GetIdleAngles();
                Assert.Equal(prism.HorizontalAngle, tracked.Task.Result.GetObservation<IAngleObservation>().Angles.HorizontalAngle, 12);
                tracking.StopTracking();
                Assert.Equal(TrackingState.NotTracking, tracking.TrackingState);
            }
        }

        [Fact]
        public void TheSelectedTargetIsTheOneTheInstrumentUses()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                var targets = sensor.GetInterface<ISsiTargets>();
                Assert.Contains(TargetType.TargetType_DirectReflex, targets.ListSupportedTargetTypes());
                targets.SetTarget(targets.CreateTarget(TargetType.TargetType_DirectReflex));
                Assert.Equal(TargetType.TargetType_DirectReflex, targets.GetTarget().TargetType);
                // A direct reflex measurement has no reflector to search for.
                Assert.False(sensor.GetInterface<ISsiSearch>().IsTargetSupported(targets.GetTarget()));
                Assert.Throws<InvalidOperationException>(() => SearchAround(sensor, 1.2));
            }
        }

        [Fact]
        public void TiltOfALevelInstrumentIsInRange()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                var tilt = sensor.GetInterface<ISsiTilt>().GetTilt();
                Assert.Equal(TiltState.TS_Ok, tilt.State);
                Assert.InRange(tilt.Trunnion, -0.001, 0.001);
                Assert.InRange(tilt.Sighting, -0.001, 0.001);
            }
        }

        [Fact]
        public void ServoFocusTakesAFocusDistance()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                sensor.GetInterface<ISsiServoFocus>().SetFocusDistance(25.0);
            }
        }

        [Fact]
        public void AStatusLightKeepsTheConfigurationSetForIt()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                var lights = sensor.GetInterface<ISsiStatusLight>();
                var green = lights.CreateStatusLightConfiguration(StatusLightType.GreenLED);
                green.LightState = StatusLightState.Slow;
                green.Brightness = 40;
                lights.SetStatusLightConfiguration(new[] { green });
                var configuration = lights.GetStatusLightConfiguration().ToList();
                Assert.Equal(lights.ListSupportedStatusLightTypes().Count(), configuration.Count);
                var set = configuration.Single(c => c.LightType == StatusLightType.GreenLED);
                Assert.Equal(StatusLightState.Slow, set.LightState);
                Assert.Equal(40, set.Brightness);
                Assert.Equal(StatusLightState.Off, configuration.Single(c => c.LightType == StatusLightType.RedLED).LightState);
            }
        }

        [Fact]
        public void TheInstrumentRunsOnItsInternalBattery()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                var power = sensor.GetInterface<ISsiPower>();
                var battery = Assert.IsAssignableFrom<IInternalBattery>(power.CurrentPowerSource);
                Assert.InRange(battery.Level, 1, 100);
                Assert.Equal(BatteryState.Ok, battery.State);
                Assert.Single(power.GetPowerSources<IInternalBattery>());
            }
        }

        [Fact]
        public void TheJoystickTurnsTheTelescopeAtItsSpeedUntilStopped()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                var joystick = sensor.GetInterface<ISsiJoystick>();
                var idle = sensor.GetInterface<ISsiIdleAngles>();
                var turn = (IJoystickTurnVariableDirection)joystick.CreateTurn(JoystickTurnType.VariableDirection);
                turn.HorizontalSpeed = 0.5;
                var before = idle.GetIdleAngles().HorizontalAngle;
                var watch = Stopwatch.StartNew();
                joystick.StartJoystick(turn);
                Assert.Equal(TurningState.Turning, joystick.TurningState);
                Thread.Sleep(200);
                joystick.StopJoystick();
                watch.Stop();
                Assert.Equal(TurningState.NotTurning, joystick.TurningState);
                var turned = idle.GetIdleAngles().HorizontalAngle - before;
                Assert.InRange(turned, 0.5 * 0.2, 0.5 * watch.Elapsed.TotalSeconds);
                Thread.Sleep(50);
                Assert.Equal(before + turned, idle.GetIdleAngles().HorizontalAngle, 12);
            }
        }

        [Fact]
        public void ChangingFacePlungesTheTelescopeOntoTheSameDirection()
        {
            using (var sensor = Host.ConnectSSeries())
            {
                var face = sensor.GetInterface<ISsiFace>();
                var idle = sensor.GetInterface<ISsiIdleAngles>();
                var before = idle.GetIdleAngles();
                Assert.Equal(InstrumentFace.Face1, face.GetFace());
                face.ChangeFace();
                var after = idle.GetIdleAngles();
                Assert.Equal(InstrumentFace.Face2, face.GetFace());
                Assert.Equal(before.HorizontalAngle + Math.PI, after.HorizontalAngle, 9);
                Assert.Equal(2 * Math.PI - before.VerticalAngle, after.VerticalAngle, 9);
            }
        }
    }
}
