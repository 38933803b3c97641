using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TorvaDor;
using TorvaDor.DriverCommon.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Utilities.Point;
using Xunit;

namespace Tests.Drivers
{
    public class MockScannerTests
    {
        private static double Radius(ICartesian3DPoint p)
        {
            return Math.Sqrt(p.X * p.X + p.Y * p.Y + p.Z * p.Z);
        }

        [Fact]
        public void ScansItsFrameAsPointsOnASphere()
        {
            using (var sensor = Host.Connect("BrimetoMockScanner"))
            {
                var scanner = sensor.GetInterface<ISsiScanner>();
                var parameter = scanner.CreateScanParameter();
                ((IResolutionAngular)parameter.Resolution).IntervalInRadian = new SphericalAngles(0.01, 0.01);
                var points = new List<ICartesian3DPoint>();
                var done = new ManualResetEventSlim();
                scanner.ScanData += (s, e) => { lock (points) points.AddRange(e.PointSet.Cast<ICartesian3DPoint>()); };
                scanner.ScanStateChanged += (s, e) => { if (e.State == ScanState.Stopped) done.Set(); };

                scanner.StartScan(parameter);

                Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
                // The default frame spans pi/6 rad on both axes: 52 steps of 0.01 rad each way.
                Assert.Equal(52 * 52, points.Count);
                // All points of a scan lie at one distance of 150 to 160 m from the instrument.
                var radius = Radius(points[0]);
                Assert.InRange(radius, 150, 160);
                Assert.All(points, p => Assert.Equal(radius, Radius(p), 6));
            }
        }

        private class Spatial : ResolutionSpatial
        {
            public Spatial() : base(0.001, 10) { IntervalInMeter = 0.15; }
        }

        [Fact]
        public void EstimatesASpatialResolutionAsAnAngleAtTheModelDistance()
        {
            using (var sensor = Host.Connect("BrimetoMockScanner"))
            {
                var frame = sensor.GetInterface<ISsiScanner>().CreateScanParameter().Frame;
                var scanner = typeof(ResolutionSpatial).Assembly.GetType("MockScanner.SphericalScanner");
                var estimate = (IScanEstimate)scanner.GetMethod("EstimateScan").Invoke(null, new object[] { frame, new Spatial() });
                // 0.15 m at 150 m is 0.001 rad, so the pi/6 rad frame takes about 524 by 524 points.
                Assert.InRange(estimate.PointsNumberPredicted, 523 * 523, 524 * 524);
            }
        }
    }
}
