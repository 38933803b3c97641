using System;
using System.Linq;
using GARTEBEX.DataStore.Computation;
using GARTEBEX.DataStore.Computation.Correction;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Computation.Geo;
using GARTEBEX.DataStore.Computation.Hull;
using GARTEBEX.DataStore.Computation.Survey.Cogo;
using GARTEBEX.DataStore.Computation.Survey.Tsuikai;
using GARTEBEX.DataStore.Computation.Triangulation;
using GARTEBEX.DataStore.Entity.Survey.Tsuikai;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using Xunit;

namespace Tests.DataStore
{
    /// <summary>
    /// The computations run without a database; the expected values are worked out by hand or
    /// from the textbook formulas noted.
    /// </summary>
    public class ComputationTests : CorrectionsOff
    {
        private static Point2 P(double x, double y) => new Point2(x, y);

        /// <summary>A level shot from the origin to (x, y), or with <paramref name="z"/> height.</summary>
        private static Measurements Shot(double x, double y, double z = 0)
        {
            var h = Math.Sqrt(x * x + y * y);
            return new Measurements((Angle)Math.Atan2(y, x), (Angle)Math.Atan2(h, z), (Distance)Math.Sqrt(h * h + z * z));
        }

        [Fact]
        public void AreasAndIntersections()
        {
            // An L of 4×1 plus 1×2, and a 10×10 square with a 2×2 hole.
            Assert.Equal(6, Cogo.Area(new[] { P(0, 0), P(4, 0), P(4, 1), P(1, 1), P(1, 3), P(0, 3) }).Raw, 9);
            Assert.Equal(96, Cogo.Area(new[] { P(0, 0), P(10, 0), P(10, 10), P(0, 10) }, new[] { new[] { P(4, 4), P(6, 4), P(6, 6), P(4, 6) } }).Raw, 6);
            // Circles of radius 5 around (0, 0) and (8, 0) meet at (4, ±3).
            Assert.Equal(new[] { (4d, 3d), (4d, -3d) }.OrderBy(x => x.Item2),
                Cogo.Intersection(P(0, 0), (Distance)5d, P(8, 0), (Distance)5d).Select(p => (Math.Round(p.X.Raw, 9), Math.Round(p.Y.Raw, 9))).OrderBy(x => x.Item2));
            // Rays at 45° from (0, 0) and 135° from (10, 0) meet at (5, 5).
            var q = Cogo.Intersection(P(0, 0), (Angle)(Math.PI / 4), P(10, 0), (Angle)(3 * Math.PI / 4));
            Assert.Equal((5d, 5d), (Math.Round(q.X.Raw, 9), Math.Round(q.Y.Raw, 9)));
            // (0, 0) → (0, 10) widened 2 to its right lies at X = -2.
            Cogo.Widening(P(0, 0), P(0, 10), (Distance)2d, true, out var sp, out var ep);
            Assert.Equal((-2d, 0d, -2d, 10d), (Math.Round(sp.X.Raw, 9), Math.Round(sp.Y.Raw, 9), Math.Round(ep.X.Raw, 9), Math.Round(ep.Y.Raw, 9)));
        }

        [Fact]
        public void Calculators()
        {
            // Missing line between (10, 0) and (0, 10).
            Assert.True(TaihenCogoCalculator.Compute(Shot(10, 0), Shot(0, 10), (Distance)0d, (Distance)0d, out var sd, out var hd, out var vd));
            Assert.Equal((Math.Round(Math.Sqrt(200), 9), 0d), (Math.Round(sd.Raw, 9), Math.Round(vd.Raw, 9)));
            // (10, -10) is sighted at the negative angle -45°: 10 m from (10, 0).
            Assert.True(TaihenCogoCalculator.Compute(Shot(10, 0), Shot(10, -10), (Distance)0d, (Distance)0d, out sd, out _, out _));
            Assert.Equal(10, sd.Raw, 3);

            // (15, 5, 2) seen from the baseline (10, 0) → (10, 10): 5 along it, 5 to its right, 2 up
            // (distances are taken to the millimetre).
            var local = ZahenCogoCalculator.Compute(Shot(10, 0), Shot(10, 10), Shot(15, 5, 2), (Distance)0d);
            Assert.Equal((5d, -5d, 2d), (Math.Round(local.X.Raw, 3), Math.Round(local.Y.Raw, 3), Math.Round(local.Z.Raw, 3)));

            // A face through (10, 0) square to the sight; sighting 2 m along it on the level.
            Assert.True(KadodashiCogoCalculator.Compute(Shot(10, 0), new Angles((Angle)Math.Atan2(2, 10), (Angle)(Math.PI / 2)), (Distance)0d,
                out var corner, out _, out _, out _, out var cornerHd, out _));
            Assert.Equal((10d, 2d, Math.Round(Math.Sqrt(104), 4)), (Math.Round(corner.X.Raw, 4), Math.Round(corner.Y.Raw, 4), Math.Round(cornerHd.Raw, 4)));

            // A pillar whose near face is 9 m off and whose edge is seen sin⁻¹0.1 aside: radius
            // 9·0.1/(1 - 0.1) = 1, centre 10 m off.
            Assert.True(ShindashiCogoCalculator.Compute(Shot(9, 0), new Angles((Angle)Math.Asin(0.1), (Angle)(Math.PI / 2)), (Distance)0d,
                out _, out _, out _, out _, out var centreHd, out _, out var radius));
            Assert.Equal((1d, 10d), (Math.Round(radius.Raw, 3), Math.Round(centreHd.Raw, 3)));

            // A point on the vertical plane through (10, 0) square to the sight, seen 0.2 to the
            // side (tan) and 0.1 up (cot of the zenith angle): 2 m along, and 0.1 of its own
            // horizontal distance √104 up, 1.020 m.
            var onPlane = EnsokCogoCalculator.Compute(Shot(10, 0), (Distance)0d, new Angles((Angle)Math.Atan(0.2), (Angle)(Math.PI / 2 - Math.Atan(0.1))), (Distance)0d);
            Assert.Equal((2d, 1.02), (Math.Round(onPlane.X.Raw, 3), Math.Round(onPlane.Z.Raw, 3)));
        }

        [Fact]
        public void TriangulationAndConcaveHull()
        {
            var square = new[] { P(0, 0), P(10, 0), P(10, 10), P(0, 10) };
            var triangles = DelaunayTriangulation.Calculate(square);
            Assert.Equal(2, triangles.Count());
            Assert.Equal(100, triangles.Sum(t => Cogo.Area(t.Vertices.ElementAt(0), t.Vertices.ElementAt(1), t.Vertices.ElementAt(2)).Raw), 6);

            // (5, 8) sits in the top edge's notch: it splits that edge, and a cosine of -1 keeps the convex hull.
            var points = square.Concat(new[] { P(5, 8) }).ToList();
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, ConcaveHull.Calculate(points, 0, 10).OrderBy(x => x));
            Assert.Equal(new[] { 0, 1, 2, 3 }, ConcaveHull.Calculate(points, -1, 10).OrderBy(x => x));
        }

        [Fact]
        public void AnOutlineWithAVertexMidEdgeIsTriangulated()
        {
            // A 10×10 square with (5, 10) halfway along its top edge and a notch to (8, 8) cut from
            // its left side: 100 - 40.
            Assert.Equal(60, Cogo.Area(new[] { P(0, 0), P(10, 0), P(10, 10), P(5, 10), P(0, 10), P(8, 8) }).Raw, 9);
        }

        [Fact]
        public void PlaneRectangularToLatitudeLongitudeAndBack()
        {
            double? north = null, scale = null;
            var lat0 = 36 * Math.PI / 180;
            var lon0 = (139 + 50.0 / 60) * Math.PI / 180;
            // Zone IX has its origin at 36°N 139°50'E; 1° north along its meridian lies m0 times the
            // GRS80 meridian arc from 36° to 37° (110 957.208 m by numerical integration).
            Assert.True(GeoPointTransformer.Examination_BLtoXY(9, lat0, lon0, out var x0, out var y0, ref north, ref scale));
            Assert.Equal((0d, 0d), (Math.Round(x0, 4), Math.Round(y0, 4)));
            GeoPointTransformer.Examination_BLtoXY(9, 37 * Math.PI / 180, lon0, out var x1, out var y1, ref north, ref scale);
            Assert.Equal(110957.208, x1, 3);

            Assert.True(GeoPointTransformer.Examination_XYtoBL(9, 12345.678, -23456.789, out var lat, out var lon, ref north, ref scale));
            GeoPointTransformer.Examination_BLtoXY(9, lat, lon, out var x2, out var y2, ref north, ref scale);
            Assert.Equal((12345.678, -23456.789), (Math.Round(x2, 4), Math.Round(y2, 4)));

            // Geocentric: ((N + h)cosφcosλ, (N + h)cosφsinλ, (N(1 - e²) + h)sinφ) at h = 50.
            GeoPointTransformer.Examination_BLtoXYZ(lat0, lon0, 50, out var gx, out var gy, out var gz);
            Assert.Equal((-3947739.4886, 3332163.5973, 3728221.0650), (Math.Round(gx, 4), Math.Round(gy, 4), Math.Round(gz, 4)));
        }

        [Fact]
        public void DistanceCorrectionsApplyInTurn()
        {
            WeatherCorrection.Temperature = new Temperature(25);
            WeatherCorrection.Pressure = new Pressure(1000);
            WeatherCorrection.Humidity = 50;
            CurvatureCorrection.RefractionCoefficient = 0.13;
            ProjectionCorrection.Elevation = (Distance)100d;
            ScaleCorrection.ScaleFactor = 0.9999;
            WeatherCorrection.Enabled = CurvatureCorrection.Enabled = ProjectionCorrection.Enabled = ScaleCorrection.Enabled = true;

            // ppm = 269.36 - 78.09·1000/298.15 + 11.27·e/298.15 with e = 0.5·6.1078·exp(17.269·25/262.3);
            // then h - s²sin2z/2R(1 - k/2), ·R/(R + H), ·0.9999 and v + h²/2R(1 - k), R = 6 370 000.
            var m = new Measurements((Angle)0d, (Angle)1.5, (Distance)1000d);
            Assert.Equal(8.043486, WeatherCorrection.Ppm, 6);
            Assert.Equal(1000.008043, m.SlopeDistance.Raw, 6);
            Assert.Equal(1000.008043, new TsuikaiMeasurements((Angle)0d, (Angle)1.5, (Distance)1000d, (Distance)1000d, TsuikaiMeasurementType.Measure_1r).SlopeDistance.Raw, 6);
            Assert.Equal(997.377246, m.HorizontalDistance.Raw, 6);
            Assert.Equal(70.805719, m.VerticalDistance.Raw, 6);
        }
    }
}
