using System.IO;
using System.Text;
using GARTEBEX.DataStore;
using GARTEBEX.DataStore.Entity.Setting;
using GARTEBEX.DataStore.IO;
using GARTEBEX.DataStore.IO.Point;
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
    }
}
