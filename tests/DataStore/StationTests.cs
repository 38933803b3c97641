using System;
using System.Linq;
using GARTEBEX.DataStore;
using GARTEBEX.DataStore.Entity.Station;
using GARTEBEX.Model.Raw;
using Xunit;

namespace Tests.DataStore
{
    public class StationTests : StoreFixture
    {
        [Fact]
        public void StationSetUpOnAPointIsReloadedWithItsBacksight()
        {
            var station = AddPoint(10, "S", 100, 200, 50);
            var backsight = AddPoint(11, "B", 200, 200, 60);
            StationEntity.Setup(station, (Distance)1.5, new SetupByPointEntity(backsight));

            ProjectManager.Open(ProjectManager.Current);
            var latest = StationEntity.Latest;
            Assert.Equal(("S", 100d, 50d, 1.5), (latest.Name, latest.X.Raw, latest.Z.Raw, latest.Height.Raw));
            var setup = Assert.IsType<SetupByPointEntity>(latest.SetupInfo);
            Assert.Equal(("B", 200d), (setup.Name, setup.X.Raw));
        }

        [Fact]
        public void StationSetUpByAngleIsReloadedWithItsDirection()
        {
            StationEntity.Setup(AddPoint(10, "S", 100, 200, 50), (Distance)1.5, new SetupByAngleEntity((Angle)0.5));

            ProjectManager.Open(ProjectManager.Current);
            Assert.Equal(0.5, Assert.IsType<SetupByAngleEntity>(StationEntity.Latest.SetupInfo).Direction.Raw, 9);
        }

        [Fact]
        public void ResectionFindsTheInstrumentFromThreeKnownPoints()
        {
            // Instrument axis at (100, 200, 50), circle zero turned to azimuth 0.3; the targets
            // are 1.5 above the points.
            var resection = new ResectionEntity();
            foreach (var (no, x, y, z) in new[] { (1, 200d, 200d, 60d), (2, 100d, 300d, 55d), (3, 0d, 150d, 52d) })
                resection.AddMeasurement(AddPoint(no, $"K{no}", x, y, z), Shot(100, 200, 50, x, y, z + 1.5, 0.3));

            var result = resection.Compute((Distance)1.5);
            Assert.Equal(100, result.Point.X.Raw, 6);
            Assert.Equal(200, result.Point.Y.Raw, 6);
            Assert.Equal(50, result.Point.Z.Raw, 6);
            Assert.Equal(0.3, result.Orientation.Raw, 9);
            Assert.All(resection.Measurements, x => Assert.Equal(0, x.StandardError.HorizontalDistance.Raw, 6));

            StationEntity.Setup(result.Point, (Distance)1.5, resection);
            ProjectManager.Open(ProjectManager.Current);
            var stored = Assert.IsType<ResectionEntity>(StationEntity.Latest.SetupInfo);
            Assert.Equal(new[] { "K1", "K2", "K3" }, stored.Measurements.Select(x => x.Name));
            Assert.Equal(200, stored.ToPoint3().X.Raw);
        }

        [Fact]
        public void ResectionWithoutEnoughSightsGivesNoResult()
        {
            var resection = new ResectionEntity();
            Assert.Null(resection.Compute((Distance)0));
            resection.AddMeasurement(AddPoint(1, "K1", 200, 200, 60), new GARTEBEX.DataStore.Computation.Data.Angles((Angle)0.1, (Angle)1.5));
            Assert.Null(resection.Compute((Distance)0));
        }
    }
}
