using System;
using System.Collections.Concurrent;
using System.Linq;
using Tests.Drivers;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Rtk;
using Xunit;

namespace Tests.Gnss
{
    /// <summary>
    /// Receiver positions go through the datum transformation of the mock GNSS receiver's RTK survey
    /// over the GNSS proxy, as positioning delivers them; the expected values were worked out apart
    /// from this code (ITRF2014 plate motion model pole of Eurasia, IERS ITRF2014 to ITRF2008
    /// parameters, WGS84).
    /// </summary>
    public class ItrfDatumTransformationTests
    {
        private const double Degree = Math.PI / 180.0;

        // Starts a survey whose transformation takes ITRF2014 at the source epoch on the plate into
        // the target frame and epoch.
        private static void StartSurvey(ISensor sensor, double sourceEpoch, ReferenceFrame target, double targetEpoch, TectonicPlate plate)
        {
            var rtk = sensor.GetInterface<ISsiRtkSurvey>();
            var transformation = rtk.CreateDatumTransformation(false);
            transformation.SourceFrame.ReferenceFrame = ReferenceFrame.ITRF2014;
            transformation.SourceFrame.ReferenceFrameEpoch = ReferenceFrameEpoch.EpochUser;
            transformation.SourceFrame.UserEpoch = sourceEpoch;
            transformation.TargetFrame.ReferenceFrame = target;
            transformation.TargetFrame.ReferenceFrameEpoch = ReferenceFrameEpoch.EpochUser;
            transformation.TargetFrame.UserEpoch = targetEpoch;
            transformation.TectonicPlate = plate;
            rtk.StartSurvey(new SurveySettings { CorrectionDataSource = rtk.CreateCorrectionDataSource(CorrectionDataSourceType.ExternalRTK), DatumTransformation = transformation });
        }

        // A position (by default 48 N 11 E, 600 m) measured in ITRF2014 at the source epoch on the
        // plate, transformed by the survey as the GNSS proxy transforms each delivered position.
        private static IObservationContainer Transform(double sourceEpoch, ReferenceFrame target, double targetEpoch,
            TectonicPlate plate = TectonicPlate.TPEurasia, double longitude = 11.0, double latitude = 48.0, double height = 600.0)
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                StartSurvey(sensor, sourceEpoch, target, targetEpoch, plate);
                var container = new ObservationContainer(new IObservation[]
                {
                    new CoordinateObservation(new Coordinates(longitude * Degree, latitude * Degree, height)),
                    new ReferenceSystemObservation(ReferenceFrame.ITRF2014, plate, sourceEpoch)
                });
                CoordinateTransformation.TransformCoordinates((SensorBase)sensor, container);
                return container;
            }
        }

        [Fact]
        public void PositionsOfTheMockReceiverArriveMovedWithTheEurasianPlateOverTenYears()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                Assert.True(sensor.GetInterface<ISsiRtkSurvey>().IsDatumTransformationSupported());
                StartSurvey(sensor, 2010.0, ReferenceFrame.ITRF2014, 2020.0, TectonicPlate.TPEurasia);
                var positions = new BlockingCollection<IObservationContainer>();
                var positioning = sensor.GetInterface<ISsiPositioning>();
                positioning.NewPositioningObservations += (s, e) => positions.Add(e.GetObservations());
                positioning.StartPositioning(new PositioningSettings());
                var result = ProxyGnssTests.Next(positions);
                positioning.StopPositioning();

                // The receiver stands at 48 N 11 E, 520 m, where Eurasia moves 20.2 mm/yr east and
                // 15.6 mm/yr north: (-15.190, 17.613, 10.470) mm/yr in XYZ.
                var velocity = result.GetObservation(ObservationType.RTXVelocity);
                Assert.Equal(-0.015189788, velocity.X, 1e-8);
                Assert.Equal(0.017613495, velocity.Y, 1e-8);
                Assert.Equal(0.010469655, velocity.Z, 1e-8);
                var position = result.GetObservation(ObservationType.Coordinate).Coordinates;
                Assert.Equal(0.837758065424683, position.Latitude, 1e-12);
                Assert.Equal(0.191986264931546, position.Longitude, 1e-12);
                Assert.Equal(520.000521, position.Height, 1e-5);
                Assert.Equal(0.837758040957278, result.GetObservation(ObservationType.ReferenceSource).Coordinates.Latitude, 1e-12);
                var system = result.GetObservation(ObservationType.ReferenceSystem);
                Assert.Equal(2020.0, system.Epoch);
                Assert.Equal("1165", system.GlobalEpsgId);
            }
        }

        [Fact]
        public void FrameChangeToItrf2008AppliesTheHelmertParametersOfTheEpoch()
        {
            var result = Transform(2015.0, ReferenceFrame.ITRF2008, 2015.0);

            // At 2015.0: T = (1.6, 1.9, 1.9) mm and a scale of 0.13 ppb, which moves the point by (2.146, 2.006, 2.513) mm.
            var position = result.GetObservation(ObservationType.Coordinate).Coordinates;
            Assert.Equal(0.837758040930907, position.Latitude, 1e-12);
            Assert.Equal(0.191986218084146, position.Longitude, 1e-12);
            Assert.Equal(600.003533, position.Height, 1e-5);
            Assert.Equal(ReferenceFrame.ITRF2008, result.GetObservation(ObservationType.ReferenceSystem).ReferenceFrame);
            Assert.Equal("1061", result.GetObservation(ObservationType.ReferenceSystem).GlobalEpsgId);
            Assert.False(result.HasObservation(ObservationType.RTXVelocity));
        }

        [Fact]
        public void AnUndefinedPlateIsFoundFromThePositionAndMovesIt()
        {
            // Sydney, 33.9 S 151.2 E, 50 m, lies on the Australian plate, which moves it 54.5 mm/yr
            // north and 18.3 mm/yr east: (-35.309, -1.460, 45.302) mm/yr in XYZ.
            var result = Transform(2010.0, ReferenceFrame.ITRF2014, 2020.0, TectonicPlate.Undefined, 151.2, -33.9, 50.0);

            Assert.Equal(TectonicPlate.TPAustralia, result.GetObservation(ObservationType.ReferenceSystem).TectonicPlate);
            var velocity = result.GetObservation(ObservationType.RTXVelocity);
            Assert.Equal(-0.035309047, velocity.X, 1e-8);
            Assert.Equal(-0.001460046, velocity.Y, 1e-8);
            Assert.Equal(0.045302416, velocity.Z, 1e-8);
        }

        [Fact]
        public void PlatesNearAPositionListTheContainingOnesFirstTheSmallerBeforeItsParent()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                var transformation = sensor.GetInterface<ISsiRtkSurvey>().CreateDatumTransformation(false);

                // Nairobi, east of the Kenya rift, is on the Somalian plate, which belongs to Nubia.
                var nairobi = transformation.GetTectonicPlates(new Coordinates(36.8 * Degree, -1.3 * Degree, 1700.0)).ToList();
                Assert.Equal(new[] { TectonicPlate.TPSomalia, TectonicPlate.TPNubia }, nairobi.Take(2).Select(p => p.TectonicPlate).ToArray());
                Assert.True(nairobi[0].Inside && nairobi[1].Inside);
                Assert.All(nairobi.Skip(2), p => Assert.False(p.Inside));
                Assert.True(nairobi[2].Distance > 0 && nairobi[2].Distance <= nairobi[3].Distance);

                // Tonga, east of the 180th meridian, and Fiji, west of it, both lie on parts of Australia.
                Assert.Equal(TectonicPlate.TPTonga, transformation.GetTectonicPlates(new Coordinates(-175.2 * Degree, -21.1 * Degree, 0.0)).First().TectonicPlate);
                Assert.Equal(TectonicPlate.TPAustralia, transformation.GetTectonicPlates(new Coordinates(178.4 * Degree, -18.1 * Degree, 0.0)).First().TectonicPlate);
            }
        }
    }
}
