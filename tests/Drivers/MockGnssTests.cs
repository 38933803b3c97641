using System;
using System.Collections.Concurrent;
using System.Linq;
using TorvaDor.Driver.MockGnss;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Rtk;
using TorvaDor.Interfaces.Gnss.Satellites;
using TorvaDor.Interfaces.OptionCode;
using Xunit;
using static Tests.Gnss.ProxyGnssTests;

namespace Tests.Drivers
{
    public class MockGnssTests
    {
        [Fact]
        public void PositionsWithoutAFixUntilAnRtkBaseSetupThenFixed()
        {
            using (var sensor = Host.Connect("BrimetoMockGnss"))
            {
                var positions = new BlockingCollection<IObservation[]>();
                var positioning = sensor.GetInterface<ISsiPositioning>();
                positioning.NewPositioningObservations += (s, e) => positions.Add(e.GetObservations().GetObservations().ToArray());
                sensor.GetInterface<ISsiOptionCode>().InstallOptionCode("initpos:0.8,0.2,600;");
                positioning.StartPositioning(new PositioningSettings());

                var position = Next(positions);
                var coordinates = position.OfType<ICoordinateObservation>().Single().Coordinates;
                Assert.Equal(0.8, coordinates.Latitude, 3);
                Assert.Equal(0.2, coordinates.Longitude, 3);
                Assert.Equal(SolutionType.None, position.OfType<ISolutionTypeObservation>().Single().SolutionType);
                Assert.InRange(position.OfType<IPrecisionObservation>().Single().HorizontalPrecision, 0.5, 2.5);

                var rtk = sensor.GetInterface<ISsiRtkSurvey>();
                rtk.StartSurvey(new SurveySettings { CorrectionDataSource = rtk.CreateCorrectionDataSource(CorrectionDataSourceType.RadioRover) });
                // A position already on its way when the setup ended may still have no fix.
                Next(positions);
                while (positions.TryTake(out position)) { }

                position = Next(positions);
                Assert.Equal(SolutionType.RtkFixed, position.OfType<ISolutionTypeObservation>().Single().SolutionType);
                Assert.InRange(position.OfType<IPrecisionObservation>().Single().HorizontalPrecision, 0.05, 0.1);
                positioning.StopPositioning();
            }
        }

        [Fact]
        public void SatellitesOfAnUntrackedSystemAreNotStreamed()
        {
            using (var sensor = Host.Connect("BrimetoMockGnss"))
            {
                var satellites = sensor.GetInterface<ISsiSatellites>();
                var elevation = (ISatelliteMaskParameterMinElevation)satellites.CreateSatelliteMaskParameter(SatelliteMaskParameterType.MinElevation);
                var gps = (ISatelliteMaskParameterTrackGPS)satellites.CreateSatelliteMaskParameter(SatelliteMaskParameterType.TrackGPS);
                elevation.MinElevation = 0;
                gps.TrackGPS = false;
                satellites.SetSatelliteMask(new SatelliteMask(new ISatelliteMaskParameter[] { elevation, gps }));

                var updates = new BlockingCollection<ISatellite[]>();
                satellites.SatellitesUpdate += (s, e) => updates.Add(e.SatelliteContainer.Satellites.ToArray());
                satellites.StartSatelliteStreaming();
                var update = Next(updates);
                satellites.StopSatelliteStreaming();
                Assert.NotEmpty(update);
                Assert.DoesNotContain(update, satellite => satellite.SatelliteType == SatelliteType.Gps);
            }
        }

        [Fact]
        public void TheRandomStartPositionLiesWithinNinetyDegreesOfLatitude()
        {
            var simulators = Enumerable.Range(0, 16).Select(i => new StartPosition()).ToArray();
            foreach (var simulator in simulators)
                simulator.Dispose();
            Assert.All(simulators, simulator => Assert.InRange(simulator.Coordinates.Latitude, -Math.PI / 2 - 0.001, Math.PI / 2 + 0.001));
        }

        [Fact]
        public void TheTiltCalibrationRunsAgainAfterARunWasCancelled()
        {
            using (var sensor = Host.Connect("BrimetoMockGnss"))
            {
                var tilt = sensor.GetInterface<ISsiCalibration>().GetCalibration(CalibrationType.TiltSensorCalibration);
                EventHandler<CalibrationStepChangedEventArgs> cancel = (s, e) => { if (e.Step.State == CalibrationState.Running) e.Step.Cancel(); };
                tilt.CalibrationStepChanged += (s, e) => { if (e.Step.State == CalibrationState.ReadyToStart) e.Step.Confirm(); };
                tilt.CalibrationStepChanged += cancel;
                Assert.Throws<TorvaDor.OperationCanceledException>(() => tilt.RunCalibrationBlocking(new ICalibrationParameter[0]));
                tilt.CalibrationStepChanged -= cancel;
                tilt.RunCalibrationBlocking(new ICalibrationParameter[0]);
            }
        }

        private class StartPosition : MockSimulator
        {
            internal Coordinates Coordinates => GetRandomizedCoordinates();
        }
    }
}
