using System;
using System.Linq;
using System.Text;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Computation.Survey.Tsuikai;
using GARTEBEX.DataStore.Entity;
using GARTEBEX.DataStore.Entity.Setting;
using GARTEBEX.DataStore.Entity.Station;
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.DataStore.Entity.Survey.Kyokai;
using GARTEBEX.DataStore.Entity.Survey.Odan;
using GARTEBEX.DataStore.Entity.Survey.Point;
using GARTEBEX.DataStore.Entity.Survey.Stakeout;
using GARTEBEX.DataStore.Entity.Survey.Tsuikai;
using GARTEBEX.DataStore.IO.Survey.Kyokai;
using GARTEBEX.DataStore.IO.Survey.Odan;
using GARTEBEX.DataStore.IO.Survey.Point;
using GARTEBEX.DataStore.IO.Survey.Stakeout;
using GARTEBEX.DataStore.IO.Survey.Tsuikai;
using GARTEBEX.Model.Raw;
using Xunit;

namespace Tests.DataStore
{
    /// <summary>
    /// Each survey collection is created, filled, read back through Last, exported and deleted.
    /// </summary>
    public class CollectionTests : StoreFixture
    {
        private SurveyInfoEntity Info() => new SurveyInfoEntity(WeatherState.Sunny, WindState.Calm, new Temperature(20), new Pressure(1013), "Sato", "TS", "7");

        /// <summary>
        /// Station 10 at (100, 200, 50), instrument 1.5 above it, backsight 11 due north.
        /// </summary>
        private void SetUpStation()
        {
            StationEntity.Setup(AddPoint(10, "S", 100, 200, 50), (Distance)1.5, new SetupByPointEntity(AddPoint(11, "B", 200, 200, 50)));
        }

        [Fact]
        public void PointSurveyIsStoredReloadedExportedAndTrashed()
        {
            SetUpStation();
            var collection = PointSurveyCollection.NewCollection(Info(), "PS1");
            collection.AddPoint(AddPoint(12, "T", 150, 250, 50), Shot(100, 200, 51.5, 150, 250, 50));

            var last = PointSurveyCollection.Last();
            // 50√2 in plan
            Assert.Equal(70.710678, last.Data.Single().Measurements.Last().HorizontalDistance.Raw, 6);
            Assert.Single(new LegacyPointSurveyExporter(AngleZeroDirection.NorthZero, AngleZeroDirection.ZenithZero, InputMode.Number)
                .Export(OutFile("ps.txt"), Encoding.UTF8, new[] { last }));
            // Azimuth 45°; zenith 90° + atan(1.5 / 70.711) = 91°12'55"; slope √(5000 + 2.25)
            Assert.Contains(" 45.0000, 91.1255,  70.727,   0.000,   0.000,   0.000, 0.000", ReadLines("ps.txt"));

            Assert.True(PointSurveyCollection.Delete(last));
            Assert.Empty(PointSurveyCollection.All());
            // A trashed collection cannot be trashed again, but comes back from the trash.
            Assert.Throws<GARTEBEX.Core.ItemNotFoundException>(() => PointSurveyCollection.Delete(PointSurveyCollection.TrashAll().Single()));
            Assert.True(PointSurveyCollection.Restore(PointSurveyCollection.TrashAll().Single()));
            Assert.Single(PointSurveyCollection.All());
        }

        [Fact]
        public void AZenithZeroStakeoutExportWritesTheZenithReadings()
        {
            SetUpStation();
            var point = new StakeoutPointEntity(AddPoint(12, "T", 150, 250, 50));
            StakeoutEntityCollection.NewCollection(Info(), null, "SO1").AddStakeoutPoint(point);
            point.Complete(Shot(100, 200, 51.5, 149, 250, 80));
            string[] Export(AngleZeroDirection vertical)
            {
                new LegacyStakeoutExporter(AngleZeroDirection.NorthZero, vertical, InputMode.Number).Export(OutFile("leg.txt"), Encoding.UTF8, new[] { StakeoutEntityCollection.Last() });
                return ReadLines("leg.txt");
            }
            // The readings are zenith angles, so zenith zero writes them as Unknown (no conversion) does.
            Assert.Equal(Export(AngleZeroDirection.Unknown), Export(AngleZeroDirection.ZenithZero));
        }

        [Fact]
        public void ANameModeStakeoutExportWritesTheCoordinatesOfABacksightWithACommaInItsName()
        {
            StationEntity.Setup(AddPoint(10, "S", 100, 200, 50), (Distance)1.5, new SetupByPointEntity(AddPoint(11, "B,1", 200, 200, 50)));
            var point = new StakeoutPointEntity(AddPoint(12, "T", 150, 250, 50));
            StakeoutEntityCollection.NewCollection(Info(), null, "SO1").AddStakeoutPoint(point);
            point.Complete(Shot(100, 200, 51.5, 150, 250, 50));
            new LegacyStakeoutExporter(AngleZeroDirection.NorthZero, AngleZeroDirection.ZenithZero, InputMode.Name).Export(OutFile("leg.txt"), Encoding.UTF8, new[] { StakeoutEntityCollection.Last() });
            Assert.Contains("    2,B_1             ,     200.000,     200.000,      50.000", ReadLines("leg.txt"));
        }

        [Fact]
        public void StakeoutGuidesToThePointAndIsExported()
        {
            SetUpStation();
            var collection = StakeoutEntityCollection.NewCollection(Info(), null, "SO1");
            var point = new StakeoutPointEntity(AddPoint(12, "T", 150, 250, 50));
            collection.AddStakeoutPoint(point);

            // The prism stands at (149, 250): 50√2 - √(49² + 50²) short of the point.
            var shot = Shot(100, 200, 51.5, 149, 250, 50);
            var residual = point.Compute(shot);
            Assert.Equal(0.703536, residual.RemainHorizontalDistance.Raw, 6);
            Assert.Equal(Math.Atan2(50, 49) - Math.PI / 4, residual.RemainHorizontalAngle.Raw, 9);
            point.Complete(shot);

            var last = StakeoutEntityCollection.Last();
            Assert.True(last.Data.Single().IsCompleted);
            new ApaStakeoutExporter(AngleZeroDirection.NorthZero, AngleZeroDirection.ZenithZero, InputMode.Number).Export(OutFile("apa.txt"), Encoding.UTF8, new[] { last });
            Assert.Equal(new[] { "A,02,,,3,", "Z,&," }, new[] { ReadLines("apa.txt").First(), ReadLines("apa.txt").Last() });
            Assert.Contains(ReadLines("apa.txt"), x => x.StartsWith("F,12,") && x.Contains("  70.023,"));
            new LegacyStakeoutExporter(AngleZeroDirection.NorthZero, AngleZeroDirection.ZenithZero, InputMode.Number).Export(OutFile("leg.txt"), Encoding.UTF8, new[] { last });
            Assert.Contains(ReadLines("leg.txt"), x => x.Contains("  70.023,"));

            Assert.True(StakeoutEntityCollection.Delete(last));
            Assert.Empty(StakeoutEntityCollection.All());
        }

        [Fact]
        public void PlanGivesANewStakeoutSetWhenItsSetIsInTheTrash()
        {
            var plan = StakeoutPlanCollection.NewCollection("P1");
            plan.AddStakeoutPoint(new StakeoutPointEntity(AddPoint(12, "T", 150, 250, 50)));
            var trashed = StakeoutEntityCollection.NewCollection(Info(), plan);
            Assert.True(StakeoutEntityCollection.Delete(trashed));

            Assert.NotEqual(trashed.Id, StakeoutEntityCollection.NewCollection(Info(), plan).Id);
            Assert.Single(StakeoutEntityCollection.All());
        }

        [Fact]
        public void TraverseClosesOnTheEndPointAndIsExported()
        {
            var start = AddPoint(1, "T1", 0, 0, 0);
            var back = AddPoint(2, "T2", -100, 0, 0);
            var end = AddPoint(3, "T3", 100, 0.05, 0);
            var conditions = new TsuikaiConditionCollection();
            conditions.AddCondition(TsuikaiPointType.Takaku, TsuikaiCount.Half, TsuikaiCount.Half, TsuikaiCount.Half);
            var collection = TsuikaiEntityCollection.NewCollection(conditions, label: "TS1");
            collection.Start(Info());
            collection.Current.CreateStation(1, "T1", (Distance)1.5);
            collection.Current.CreateBacksight(2, "T2", "").AddMeasurement(new TsuikaiMeasurements((Angle)0d, (Angle)(Math.PI / 2), (Distance)100d, (Distance)100d, TsuikaiMeasurementType.Measure_1r));
            collection.Current.AddObservation(3, "T3", "", TsuikaiPointType.Takaku).AddMeasurement(new TsuikaiMeasurements((Angle)Math.PI, (Angle)(Math.PI / 2), (Distance)100d, (Distance)100d, TsuikaiMeasurementType.Measure_1r));
            collection.Finish();

            var last = TsuikaiEntityCollection.Last();
            Assert.False(last.Data.Single().Suspended);
            // Straight on from the backsight, 100 m: (100, 0) against the end point (100, 0.05).
            var result = last.Traverse(new TsuikaiTraverseEntity(start, back, end), calcOnly: false);
            Assert.Equal((0d, -0.05, 100d), (result.CoordClosureDiff.X.Raw, Math.Round(result.CoordClosureDiff.Y.Raw, 9), result.TotalDistance.Raw));

            new LegacyTsuikaiExporter(AngleZeroDirection.ZenithZero, InputMode.Number).Export(OutFile("ts.txt"), Encoding.UTF8, new[] { TsuikaiEntityCollection.Last() });
            var lines = ReadLines("ts.txt");
            Assert.Equal("/HEAD,ROSEN,3.3", lines[0]);
            Assert.Contains("180.0000, 90.0000, 100.000, 100.000,   0.000,   0.000, 0.000", lines);

            Assert.True(TsuikaiEntityCollection.Delete(last));
            Assert.Empty(TsuikaiEntityCollection.All());
        }

        [Fact]
        public void TheThirdRoundAdjustmentAngleIsOneHundredTwentyDegrees()
        {
            var conditions = new TsuikaiConditionCollection();
            conditions.AddCondition(TsuikaiPointType.Takaku, TsuikaiCount.Three, TsuikaiCount.Three, TsuikaiCount.Three);
            Assert.Equal(2 * Math.PI / 3, TsuikaiEntityCollection.NewCollection(conditions).AdjustmentAngle3r.Raw, 9);
        }

        [Fact]
        public void CrossSectionIsStoredReloadedExportedAndTrashed()
        {
            var collection = OdanEntityCollection.NewCollection(new OdanSectionConditionEntity("No.", (Distance)20d), "OD1");
            var section = collection.AddSection((Distance)20d, Info());
            var setup = section.Setup(new OdanSetupByDirectEntity(section.AddKeyinPoint("CL"), (Distance)1.5));
            var point = (OdanPointTotalStationEntity)setup.AddObservation(OdanObservationType.TotalStation, "R1");
            point.AddMeasurement(new Measurements((Angle)(Math.PI / 2), (Angle)(Math.PI / 2 + 0.1), (Distance)10d));

            var last = OdanEntityCollection.Last();
            Assert.Equal("R1", last.Sections.Single().SetupInfos.Single().Observations.Single().Name);
            new SimaOdanExporter(AngleZeroDirection.ZenithZero, true).Export(OutFile("od.sim"), Encoding.UTF8, new[] { last });
            // Distances in cm: the section at 20 m, the shot 10·sin(π/2 + 0.1) = 9.950 m to the left.
            Assert.Contains("I01,1,2000.000,0.000,0.000,", ReadLines("od_R.sim"));
            Assert.Contains("I02,R1,-995.000,,", ReadLines("od_R.sim"));

            Assert.True(OdanEntityCollection.Delete(last));
            Assert.Empty(OdanEntityCollection.All());
        }

        [Fact]
        public void BoundaryObservationsGiveTheirDistancesAndAreExported()
        {
            AddPoint(1, "A", 0, 0, 0);
            AddPoint(2, "B", 0, 0, 0);
            AddPoint(3, "C", 0, 0, 0);
            KyokaiMeasurementEntity Sight(double x, double y) =>
                new KyokaiMeasurementEntity((Angle)Math.Atan2(y, x), (Angle)(Math.PI / 2), (Distance)Math.Sqrt(x * x + y * y), (Distance)Math.Sqrt(x * x + y * y));
            var collection = KyokaiEntityCollection.NewCollection(new KyokaiConditionEntity(5, (Distance)30d, new Temperature(20), 0.0000115, (Distance)0d), Info(), "K1");
            collection.AddObservation(new KyokaiObservationNihenEntity(1, "A", Sight(30, 0), 2, "B", Sight(0, 40)));
            collection.AddObservation(new KyokaiObservationChokusetsuEntity(2, "B", 3, "C", Sight(12, 5)));
            collection.AddObservation(new KyokaiObservationTapeEntity(1, "A", 3, "C", new KyokaiTapeMeasurementEntity((Distance)1.2, (Distance)1.3, new Temperature(18), (Distance)25.5)));

            var last = KyokaiEntityCollection.Last();
            // 30-40-50 and 5-12-13 triangles, and the taped length.
            Assert.Equal(new[] { 50d, 13d, 25.5 }, last.Observations.Select(x => { x.Calculate(out var d); return Math.Round(d.Raw, 9); }));
            new LegacyKyokaiExporter(AngleZeroDirection.ZenithZero, InputMode.Number).Export(OutFile("ky.txt"), Encoding.UTF8, new[] { last });
            Assert.Contains("    2,B               ,  40.000,  40.000, 90.0000, 90.0000", ReadLines("ky.txt"));
            Assert.Contains("    3,C               ,  13.000,  13.000, 22.6199, 90.0000", ReadLines("ky.txt"));

            Assert.True(KyokaiEntityCollection.Delete(last));
            Assert.Empty(KyokaiEntityCollection.All());
        }
    }
}
