using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Messages;
using TorvaDor;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Point;
using TorvaDor.Interfaces.Utilities.Types;
using Xunit;

namespace Tests.Drivers
{
    /// <summary>
    /// The SX-Series scanner's estimates, suspension and polygon frames through the host, on the
    /// stand-in instrument.
    /// </summary>
    [Collection("SxSeries")]
    public class SxSeriesScanTests
    {
        [Fact]
        public void SuspendedScanHoldsItsRowsAndResumedEndsWithEveryPointEstimated()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                SxSeriesTests.Connect(sensor, instrument);
                var scanner = sensor.GetInterface<ISsiScanner>();
                var parameter = scanner.CreateScanParameter();
                var frame = (IFrameRectangular)parameter.CreateScanFrame(FrameType.Rectangular);
                frame.SetOppositeCorners(new HaVaAngles(0.49, 1.54), new HaVaAngles(0.51, 1.56));
                parameter.Frame = frame;
                var estimate = parameter.EstimateScan();
                Assert.Equal(21 * 21, estimate.PointsNumberPredicted);
                var points = Collect(scanner);

                scanner.StartScan(parameter);
                Assert.True(SpinWait.SpinUntil(() => points.Count > 0, 10000));
                scanner.SuspendScan();
                // Longer than the whole scan's rows take: still paused, with rows to come.
                Thread.Sleep(1000);
                Assert.Equal(ScanState.Paused, scanner.ScanningState);
                int held = points.Count;
                Assert.InRange(held, 1, 21 * 20);

                scanner.ResumeScan();
                Assert.True(SpinWait.SpinUntil(() => scanner.ScanningState == ScanState.Idle, 10000));
                Assert.Equal(estimate.PointsNumberPredicted, points.Select(p => (Math.Round(p.X, 4), Math.Round(p.Y, 4), Math.Round(p.Z, 4))).Distinct().Count());
                sensor.Disconnect();
            }
        }

        [Fact]
        public void PolygonalAndPlanarFramesScanThePointsInsideAsEstimated()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                SxSeriesTests.Connect(sensor, instrument);
                var scanner = sensor.GetInterface<ISsiScanner>();
                var parameter = scanner.CreateScanParameter();
                var points = Collect(scanner);
                foreach (var type in new[] { FrameType.Polygonal, FrameType.Planar })
                {
                    // The triangle below the diagonal h + v = 2.05 of the box scanned above.
                    var frame = (IFramePolygonal)parameter.CreateScanFrame(type);
                    frame.VertexList = new[] { new HaVaAngles(0.49, 1.54), new HaVaAngles(0.51, 1.54), new HaVaAngles(0.49, 1.56) };
                    parameter.Frame = frame;
                    var estimate = parameter.EstimateScan();
                    points.Clear();
                    scanner.StartScan(parameter);
                    Assert.True(SpinWait.SpinUntil(() => scanner.ScanningState == ScanState.Idle, 10000));
                    Assert.Equal(estimate.PointsNumberPredicted, points.Count);
                    Assert.InRange(points.Count, 200, 21 * 21 / 2 + 21);
                    Assert.All(points, p => Assert.True(Math.Atan2(p.X, p.Y) + Math.Acos(p.Z / Math.Sqrt(p.X * p.X + p.Y * p.Y + p.Z * p.Z)) < 2.05 + 1e-6));
                }
                sensor.Disconnect();
            }
        }

        [Fact]
        public void AScanWhoseFileCannotBeCreatedInItsFolderIsRefused()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                SxSeriesTests.Connect(sensor, instrument);
                var scanner = sensor.GetInterface<ISsiScanner>();
                var parameter = scanner.CreateScanParameter();
                ((IManagementExternalStorage)parameter.Manager).ScanFileFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Assert.ThrowsAny<System.IO.IOException>(() => scanner.StartScan(parameter));
                Assert.Equal(ScanState.Idle, scanner.ScanningState);
                sensor.Disconnect();
            }
        }

        internal static List<ICartesian3DPoint> Collect(ISsiScanner scanner)
        {
            var points = new List<ICartesian3DPoint>();
            scanner.ScanData += (s, e) => { lock (points) points.AddRange(e.PointSet.Cast<ICartesian3DPoint>()); };
            return points;
        }
    }
}
