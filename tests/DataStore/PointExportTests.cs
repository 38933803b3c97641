using System.IO;
using System.Linq;
using System.Text;
using GARTEBEX.DataStore;
using GARTEBEX.DataStore.Entity;
using GARTEBEX.DataStore.Entity.Setting;
using GARTEBEX.DataStore.Entity.Station;
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.DataStore.Entity.Survey.Point;
using GARTEBEX.DataStore.IO;
using GARTEBEX.DataStore.IO.Point;
using GARTEBEX.DataStore.IO.Survey.Point;
using GARTEBEX.Model.Raw;
using Xunit;

namespace Tests.DataStore
{
    public class PointExportTests : StoreFixture
    {
        [Theory]
        // APA lines end in a check character: the byte sum modulo 64, plus 32 ("A,02,,," sums to 19).
        [InlineData(IOFormat.Apa, "A,02,,,3,", "G,12,     150.000,     250.000,      50.000,2,")]
        [InlineData(IOFormat.Csv, "12,T,     150.000,     250.000,      50.000", null)]
        [InlineData(IOFormat.Sima, "Z00,*** SIMA FORMAT ***,", "A01,   12,T               ,     150.000,     250.000,      50.000,")]
        public void PointsAreWrittenInEachFormat(IOFormat format, string line1, string line2)
        {
            AddPoint(12, "T", 150, 250, 50);
            Assert.Single(new PointExporter(format, InputMode.Number).Export(OutFile("p.txt"), Encoding.UTF8, PointManager.All()));
            var lines = ReadLines("p.txt");
            Assert.Contains(line1, lines);
            if (line2 != null) Assert.Contains(line2, lines);
        }

        [Fact]
        public void TheLegacySurveyExportWritesTheDummyBacksightSightingInDms()
        {
            // Backsight 11 at azimuth 45° from station 10.
            StationEntity.Setup(AddPoint(10, "S", 100, 200, 50), (Distance)1.5, new SetupByPointEntity(AddPoint(11, "B", 200, 300, 50)));
            var info = new SurveyInfoEntity(WeatherState.Sunny, WindState.Calm, new Temperature(20), new Pressure(1013), "Sato", "TS", "7");
            PointSurveyCollection.NewCollection(info, "PS1").AddPoint(AddPoint(12, "T", 150, 250, 50), Shot(100, 200, 51.5, 150, 250, 50));
            new LegacyPointSurveyExporter(AngleZeroDirection.NorthZero, AngleZeroDirection.ZenithZero, InputMode.Number)
                .Export(OutFile("ps.txt"), Encoding.UTF8, new[] { PointSurveyCollection.Last() });
            // The dummy sighting: to the backsight, level, no distance.
            Assert.Contains(" 45.0000, 90.0000,   0.000,   0.000,   0.000,   0.000, 0.000", ReadLines("ps.txt"));
        }

        [Fact]
        public void ANameModeLegacySurveyExportWritesTheCoordinatesOfABacksightWithACommaInItsName()
        {
            StationEntity.Setup(AddPoint(10, "S", 100, 200, 50), (Distance)1.5, new SetupByPointEntity(AddPoint(11, "B,1", 200, 300, 50)));
            var info = new SurveyInfoEntity(WeatherState.Sunny, WindState.Calm, new Temperature(20), new Pressure(1013), "Sato", "TS", "7");
            PointSurveyCollection.NewCollection(info, "PS1").AddPoint(AddPoint(12, "T", 150, 250, 50), Shot(100, 200, 51.5, 150, 250, 50));
            new LegacyPointSurveyExporter(AngleZeroDirection.NorthZero, AngleZeroDirection.ZenithZero, InputMode.Name)
                .Export(OutFile("ps.txt"), Encoding.UTF8, new[] { PointSurveyCollection.Last() });
            Assert.Contains("    2,B_1             ,     200.000,     300.000,      50.000", ReadLines("ps.txt"));
        }

        [Fact]
        public void TheLegacySurveyExportSkipsAPointWhoseMeasurementIsCleared()
        {
            StationEntity.Setup(AddPoint(10, "S", 100, 200, 50), (Distance)1.5, new SetupByPointEntity(AddPoint(11, "B", 200, 300, 50)));
            var info = new SurveyInfoEntity(WeatherState.Sunny, WindState.Calm, new Temperature(20), new Pressure(1013), "Sato", "TS", "7");
            var collection = PointSurveyCollection.NewCollection(info, "PS1");
            collection.AddPoint(AddPoint(12, "T", 150, 250, 50), Shot(100, 200, 51.5, 150, 250, 50));
            collection.AddPoint(AddPoint(13, "U", 150, 150, 50), Shot(100, 200, 51.5, 150, 150, 50));
            collection.Data.Last().Measurements.Single().DataClear();
            Assert.Single(new LegacyPointSurveyExporter(AngleZeroDirection.NorthZero, AngleZeroDirection.ZenithZero, InputMode.Number)
                .Export(OutFile("ps.txt"), Encoding.UTF8, new[] { PointSurveyCollection.Last() }));
            Assert.Contains(" 45.0000, 91.1255,  70.727,   0.000,   0.000,   0.000, 0.000", ReadLines("ps.txt"));
        }
    }
}
