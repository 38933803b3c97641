using System;
using System.Linq;
using GARTEBEX.DataStore;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.DataStore.Entity.Setting;
using Xunit;

namespace Tests.DataStore
{
    public class PointTests : StoreFixture
    {
        [Fact]
        public void PointsAreFoundByNumberAndNameAndDeleted()
        {
            AddPoint(1, "P1", 0, 0, 0);
            AddPoint(2, "P10", 0, 0, 0);
            AddPoint(3, "P2", 0, 0, 0);

            Assert.Equal("P10", PointManager.Find(2).Single().Name);
            Assert.Equal(3, PointManager.Find("P2").Single().No);
            Assert.Equal(new[] { "P1", "P10" }, PointManager.Find("P1", FindMode.Contains).Select(x => x.Name));
            // Names compare by their number part, so P10 is above P2.
            Assert.Equal("P10", PointManager.FindMaximum(InputMode.Name).Name);

            Assert.True(PointManager.Delete(PointManager.Find("P10").Single()));
            Assert.Empty(PointManager.Find(2));
            Assert.Equal("P2", PointManager.FindMaximum(InputMode.Name).Name);
            Assert.Equal(2, PointManager.Count());
        }

        [Fact]
        public void EachInputModeRefusesPointsWithoutItsKey()
        {
            Assert.Throws<InvalidOperationException>(() => PointManager.Add(new PointEntity(0, "B"), InputMode.Number));
            Assert.Throws<InvalidOperationException>(() => PointManager.Add(new PointEntity(7, ""), InputMode.Name));
            Assert.True(PointManager.Add(new PointEntity(0, "B"), InputMode.Name));
            Assert.Equal(0, PointManager.Find("B").Single().No);
        }
    }
}
