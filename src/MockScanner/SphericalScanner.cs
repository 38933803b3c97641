/*
 * Simulates a scanner by computing points on a sphere around the origin rather than reading
 * hardware. StartScan, StopScan, SuspendScan and ResumeScan check the connection and
 * ScanningState, and CalculateScanningParameter turns the frame and resolution into angle ranges
 * and step sizes before InternalScan runs on a thread-pool task. InternalScan walks horizontal
 * then vertical angles and emits points in chunks of up to 10000 through the base class events. It
 * polls the stopScan and suspendScan flags that the caller's thread sets. SuspendScan blocks on
 * scanResetEvent until the loop acknowledges, and resume reruns the loop from the saved horizontal
 * angle, while the static EstimateScan predicts points and time without touching instance state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TorvaDor;
using TorvaDor.DriverCommon.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner.Points;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Point;
using TorvaDor.Interfaces.Utilities.Types;

namespace MockScanner
{
    /// <summary>
    /// Mock scanner that generates spherical scan points.
    /// </summary>
    internal partial class SphericalScanner : SsiScannerBase
    {
        /// <summary>
        /// Array size of point chunk.
        /// </summary>
        private const int PointsArraySize = 10000;

        /// <summary>
        /// Scanner Speed.
        /// </summary>
        private const double ScannerSpeed = 40000.0; // 40kpts/s

        /// <summary>
        /// Indicates a full circle in radian.
        /// </summary>
        private const double FullCircleInRadian = 2 * Math.PI;

        /// <summary>
        /// Nearest model distance in meter, at which a scan estimate turns a spatial interval into
        /// an angle.
        /// </summary>
        private const double ModelDistanceInMeter = 150;

        /// <summary>
        /// The sensor with device operations.
        /// </summary>
        private readonly MockSensor sensor;

        /// <summary>
        /// Model distance in meter.
        /// </summary>
        private double distrangeInMeter = ModelDistanceInMeter;

        /// <summary>
        /// Reset event for suspend/resume scanning.
        /// </summary>
        private readonly AutoResetEvent scanResetEvent = new AutoResetEvent(initialState: false);

        /// <summary>
        /// Horizontal scanning angle in radian.
        /// </summary>
        private double frameHzStartInRadian;

        /// <summary>
        /// Horizontal scanning angle in radian.
        /// </summary>
        private double frameHzEndInRadian;

        /// <summary>
        /// Vertical scanning angle in radian.
        /// </summary>
        private double frameVtStartInRadian;

        /// <summary>
        /// Vertical scanning angle in radian.
        /// </summary>
        private double frameVtEndInRadian;

        /// <summary>
        /// Interval width in radian.
        /// </summary>
        private double intervalWidthInRadian;

        /// <summary>
        /// Interval height in radian.
        /// </summary>
        private double intervalHeightInRadian;

        /// <summary>
        /// Estimated duration of scanning task.
        /// </summary>
        private TimeSpan scanTimeEstimate = TimeSpan.Zero;

        /// <summary>
        /// Chooses the chunk element type: NONE yields plain Cartesian3DPoint arrays, and any other
        /// value yields Cartesian3DPointAndLuminance arrays with a luminance byte per point.
        /// </summary>
        private PointFormatType currentPointFormatType;

        /// <summary>
        /// Scanning timer.
        /// </summary>
        private readonly Stopwatch scanTimer;

        /// <summary>
        /// Elapsed time of the scanning task.
        /// </summary>
        private TimeSpan scanElapsedTime = TimeSpan.Zero;

        /// <summary>
        /// Total number of points which will be scanned.
        /// </summary>
        private int totalScanPoints;

        /// <summary>
        /// Number of scanned points.
        /// </summary>
        private int scanningPointsCount;

        /// <summary>
        /// Abort flag for scanning.
        /// </summary>
        private bool stopScan;

        /// <summary>
        /// Suspend flag for scanning.
        /// </summary>
        private bool suspendScan;

        /// <summary>
        /// Taken from the bounding frame; Circle makes CalculateScanningParameter move the
        /// horizontal range so it wraps past a full turn. ClearScanParameter resets it to
        /// Rectangle.
        /// </summary>
        private FrameType currentFrameType;

        /// <summary>
        /// Initializes a new instance of the <see cref="SphericalScanner"/> class.
        /// </summary>
        /// <param name="sensor">The sensor.</param>
        public SphericalScanner(MockSensor sensor)
            : base(sensor)
        {
            // Kept as the concrete MockSensor so the connection check and CreateScanParameter can
            // use it directly.
            this.sensor = sensor;
            // The stopwatch is reset only when a new scan starts. Elapsed time accumulates across
            // suspend and resume.
            this.scanTimer = new Stopwatch();
        }

        /// <summary>
        /// Throws an exception if a scanner task is ongoing.
        /// </summary>
        private void CheckNotScanning()
        {
            // Transitional states throw. Scanning, ScanSuspended and ConfigurationOnGoing return,
            // and so do Idle and any unlisted state, which fall out of the switch. Each public
            // caller then decides in its own switch what that state means.
            switch (ScanningState)
            {
                case ScanState.Busy:
                case ScanState.Suspending:
                case ScanState.Resuming:
                case ScanState.Stopping:
                    throw new SensorBusyException($"Task {ScanningState} already performing");
                case ScanState.Scanning:
                case ScanState.ScanSuspended:
                case ScanState.ConfigurationOnGoing:
                    return;
            }
        }

        /// <summary>
        /// Start scanning.
        /// </summary>
        /// <param name="scanParameter">The scan parameter.</param>
        public override void StartScan(IScanParameter scanParameter)
        {
            if (scanParameter == null)
            {
                throw new ArgumentNullException("scanParameter");
            }

            // Only the concrete ScanParameters type is accepted, although the signature takes any
            // IScanParameter.
            var scanParam = scanParameter as ScanParameters;
            if (scanParam == null)
            {
                throw new ArgumentException("Unsupported scan parameter found.");
            }

            if (!this.sensor.IsSensorConnected)
            {
                throw new NotConnectedException();
            }

            this.CheckNotScanning();

            // Both Idle and ScanSuspended go through DoScanning, which recomputes parameters and
            // starts a new scan with newScan true rather than continuing the suspended one.
            switch (ScanningState)
            {
                case ScanState.Idle:
                case ScanState.ScanSuspended:
                    this.DoScanning(scanParameter);
                    break;
                case ScanState.Scanning:
                    throw new SensorBusyException("Scan task already in progress.");
            }
        }

        /// <summary>
        /// Stop scanning.
        /// </summary>
        public override void StopScan()
        {
            if (!this.sensor.IsSensorConnected)
            {
                throw new NotConnectedException();
            }

            this.CheckNotScanning();

            // Any state not listed here, such as Idle, returns without action.
            switch (ScanningState)
            {
                case ScanState.Scanning:
                    this.DoStopScan();
                    break;
                case ScanState.ScanSuspended:
                    this.StopSuspendedScan();
                    break;
            }
        }

        /// <summary>
        /// Suspend scanning.
        /// </summary>
        public override void SuspendScan()
        {
            if (!this.sensor.IsSensorConnected)
            {
                throw new NotConnectedException();
            }

            this.CheckNotScanning();

            // Suspending is only acted on while Scanning; every other state that gets past
            // CheckNotScanning returns silently.
            switch (ScanningState)
            {
                case ScanState.Scanning:
                    this.DoSuspendScan();
                    break;
            }
        }

        /// <summary>
        /// Resume scanning.
        /// </summary>
        public override void ResumeScan()
        {
            if (!this.sensor.IsSensorConnected)
            {
                throw new NotConnectedException();
            }

            this.CheckNotScanning();

            switch (ScanningState)
            {
                case ScanState.Idle:
                    throw new NotSupportedModeException("No scan running");
                case ScanState.Scanning:
                    throw new SensorBusyException("Scan task already in progress.");
                case ScanState.ScanSuspended:
                    this.DoResumeScan();
                    return;
            }
        }

        /// <summary>
        /// Creates the scan parameter.
        /// </summary>
        /// <returns>The scan parameter.</returns>
        public override IScanParameter CreateScanParameter()
        {
            return new ScanParameters(this.sensor);
        }

        /// <summary>
        /// Estimates the scan.
        /// </summary>
        /// <param name="frame">The frame.</param>
        /// <param name="resolution">The resolution.</param>
        /// <returns>Scan estimate.</returns>
        public static IScanEstimate EstimateScan(IFrame frame, IScanResolution resolution)
        {
            if (frame == null)
            {
                throw new ArgumentNullException("frame");
            }

            if (resolution == null)
            {
                throw new ArgumentNullException("resolution");
            }

            // The frame must implement IFrameBounds and have a non-null BoundingFrame, because
            // only the bounding rectangle's spans feed the estimate.
            var boundingFrame = frame is IFrameBounds ? (frame as IFrameBounds).BoundingFrame : null;
            if (boundingFrame == null)
            {
                throw new SsiException("Invalid scan frame.");
            }

            TimeSpan sTime;
            int nPoints;

            if (resolution is ResolutionAngular)
            {
                var sphericalIntervall = (resolution as ResolutionAngular).IntervalInRadian;
                // Each axis is truncated separately before multiplying. For example, a 1.0 rad by
                // 0.5 rad span at 0.01 rad steps gives 100 * 50 = 5000 points, then 5000 / 40000 =
                // 0.125 s.
                nPoints = (int)(boundingFrame.HorizontalSpan / sphericalIntervall.HorizontalAngle) *
                          (int)(boundingFrame.VerticalSpan / sphericalIntervall.VerticalAngle);
                sTime = TimeSpan.FromSeconds(nPoints / ScannerSpeed);
            }
            else if (resolution is ResolutionSpatial)
            {
                // The meter interval is turned into an angle at the fixed 150 m distance, so 0.15
                // m becomes 0.001 rad. A 1.0 by 0.5 rad frame then gives 1000 * 500 = 500000
                // points, or 12.5 s.
                var spatialInterval = (resolution as ResolutionSpatial).IntervalInMeter / ModelDistanceInMeter;
                // Spatial resolution divides the spans by the meter interval as an angle at the
                // model distance, and truncation applies once to the whole product.
                nPoints = (int)(boundingFrame.HorizontalSpan / spatialInterval * boundingFrame.VerticalSpan /
                               spatialInterval);
                sTime = TimeSpan.FromSeconds(nPoints / ScannerSpeed);
            }
            else if (resolution is ResolutionTimeBased)
            {
                var timeLimit = (resolution as ResolutionTimeBased).TimeLimit;
                // NextDouble is in [0, 1), so the time is 1.0 to 1.5 times the limit. A 10 s limit
                // gives 10 to 15 s and 400000 to 600000 points, and the result differs between
                // calls.
                sTime = TimeSpan.FromSeconds((1.0 + (new Random().NextDouble() / 2)) * timeLimit.TotalSeconds);
                nPoints = (int)(sTime.TotalSeconds * ScannerSpeed);
            }
            else
            {
                throw new SsiException("Invalid scan resolution.");
            }

            // The 200 ms guard is added to time only; the point count is not changed.
            sTime = sTime.Add(TimeSpan.FromMilliseconds(200)); // Add guard time

            return new ScanEstimate(sTime, nPoints);
        }

        private void DoScanning(IScanParameter scanParameter)
        {
            this.CalculateScanningParameter(scanParameter);
            // Parameters are computed and checked on the caller's thread, so invalid input throws
            // to the caller; only the point generation runs in the background task.
            Task.Run(() => this.InternalStartScan());
        }

        private void DoResumeScan()
        {
            Task.Run(() => this.InternalResumeScan());
        }

        private void DoSuspendScan()
        {
            // Only one pending request is allowed at a time; InternalScan clears both flags when
            // it starts.
            if (this.stopScan == true)
            {
                throw new SensorBusyException("Stop already required.");
            }

            if (this.suspendScan == true)
            {
                throw new SensorBusyException("Suspended already required.");
            }

            this.suspendScan = true;
            // The event is cleared before waiting so that only the loop's Set after this request
            // releases the wait. The loop calls Set after flushing its partial chunk.
            this.scanResetEvent.Reset();

            // Waits up to 10 s. The loop sleeps 300 ms after each flush, so an acknowledgement
            // normally arrives well within this.
            if (this.scanResetEvent.WaitOne(10000) == false)
            {
                throw new SsiException("Failed to suspend the scan.");
            }
        }

        private void DoStopScan()
        {
            if (this.stopScan == true)
            {
                throw new SensorBusyException("Stop already required.");
            }

            if (this.suspendScan == true)
            {
                throw new SensorBusyException("Suspended already required.");
            }

            // The state is set before the flag so that, when the loop sees the flag, it only has
            // to fire completion. The loop's in-loop stop branch does not set the state itself.
            ScanningState = ScanState.Stopping;
            this.stopScan = true;
        }

        /// <summary>
        /// A suspended scan has no running loop, so stopping it only completes it.
        /// </summary>
        private void StopSuspendedScan()
        {
            ScanningState = ScanState.Stopping;
            this.FireScanComplete();
        }

        private void ClearScanParameter()
        {
            this.frameHzStartInRadian = 0.0;
            this.frameHzEndInRadian = 0.0;
            this.frameVtStartInRadian = 0.0;
            this.frameVtEndInRadian = 0.0;
            this.currentFrameType = FrameType.Rectangle;
            this.intervalWidthInRadian = 0.0;
            this.intervalHeightInRadian = 0.0;
            this.totalScanPoints = 0;
            this.scanTimeEstimate = TimeSpan.Zero;
            this.currentPointFormatType = PointFormatType.NONE;
        }

        /// <summary>
        /// Calculates the scanning parameter.
        /// </summary>
        /// <param name="scanParameter">The scan parameter.</param>
        private void CalculateScanningParameter(IScanParameter scanParameter)
        {
            // Every field is zeroed first, so if a later check throws, no values from the previous
            // scan remain.
            this.ClearScanParameter();
            var faceFrame = scanParameter.Frame as IFrameBounds;
            var frame = faceFrame != null ? faceFrame.BoundingFrame : null;

            if (frame == null)
            {
                throw new ArgumentOutOfRangeException("scanParameter", "Invalid scan frame.");
            }
            else
            {
                // Min and max put the corners in order, so start is never above end whichever
                // corner holds the smaller angle.
                this.frameHzStartInRadian = Math.Min(
                    frame.UpperLeftCorner.HorizontalAngle,
                    frame.LowerRightCorner.HorizontalAngle);

                this.frameHzEndInRadian = Math.Max(
                    frame.UpperLeftCorner.HorizontalAngle,
                    frame.LowerRightCorner.HorizontalAngle);

                this.frameVtStartInRadian = Math.Min(
                    frame.UpperLeftCorner.VerticalAngle,
                    frame.LowerRightCorner.VerticalAngle);

                this.frameVtEndInRadian = Math.Max(
                    frame.UpperLeftCorner.VerticalAngle,
                    frame.LowerRightCorner.VerticalAngle);

                if ((this.frameHzEndInRadian - this.frameHzStartInRadian) > FullCircleInRadian)
                {
                    throw new ArgumentOutOfRangeException("scanParameter", "Horizontal span bigger than pi.");
                }

                this.currentFrameType = frame.FrameType;

                // For a circle the range runs from the larger angle around to the smaller one plus
                // a full turn. Corners at 1.0 and 2.0 rad give start 2.0 and end about 7.28 rad.
                if (this.currentFrameType == FrameType.Circle)
                {
                    var tempFrameHzStartInRadian = this.frameHzStartInRadian;
                    this.frameHzStartInRadian = this.frameHzEndInRadian;
                    this.frameHzEndInRadian = tempFrameHzStartInRadian + FullCircleInRadian;
                }

                this.intervalWidthInRadian = 0.0;
                this.intervalHeightInRadian = 0.0;

                if (scanParameter.Resolution is ResolutionAngular)
                {
                    this.intervalWidthInRadian = (scanParameter.Resolution as ResolutionAngular).IntervalInRadian.HorizontalAngle;
                    this.intervalHeightInRadian = (scanParameter.Resolution as ResolutionAngular).IntervalInRadian.VerticalAngle;
                }
                else if (scanParameter.Resolution is ResolutionSpatial)
                {
                    // This uses the current distrangeInMeter, which is 150 m before the first scan
                    // and 150 to 160 m afterwards. EstimateScan always uses 150 m, so the two can
                    // differ.
                    this.intervalWidthInRadian = (scanParameter.Resolution as ResolutionSpatial).IntervalInMeter / this.distrangeInMeter;
                    this.intervalHeightInRadian = (scanParameter.Resolution as ResolutionSpatial).IntervalInMeter / this.distrangeInMeter;
                }
                else if (scanParameter.Resolution is ResolutionTimeBased)
                {
                    var timeLimit = (scanParameter.Resolution as ResolutionTimeBased).TimeLimit;
                    var pointsToScan = timeLimit.TotalSeconds * ScannerSpeed;
                    if (Math.Abs(pointsToScan - 0.0) < 0.00001)
                    {
                        throw new ArgumentOutOfRangeException("scanParameter", "Invalid time based resolution.");
                    }

                    // Square cells are chosen so that cell count matches the time budget. A 1.0 by
                    // 0.5 rad frame with a 10 s limit needs 400000 points, giving sqrt(0.5 /
                    // 400000), about 0.00112 rad.
                    this.intervalWidthInRadian = this.intervalHeightInRadian = Math.Sqrt(
                        (frame.HorizontalSpan * frame.VerticalSpan) / pointsToScan);
                }
                else
                {
                    throw new ArgumentOutOfRangeException("scanParameter", "Invalid resolution");
                }

                // A near-zero step would make the scan loops effectively unbounded, so steps under
                // 1e-6 rad are rejected.
                if (Math.Abs(this.intervalWidthInRadian - 0.0) < 0.000001 || Math.Abs(intervalHeightInRadian - 0.0) < 0.000001)
                {
                    throw new ArgumentOutOfRangeException("scanParameter", "Invalid resolution.");
                }

                this.currentPointFormatType = scanParameter.PointFormatType;
                // This truncates per axis like the angular estimate and is the denominator for
                // progress in FireScanStatusUpdateEvent.
                this.totalScanPoints = (int)((this.frameHzEndInRadian - this.frameHzStartInRadian) / this.intervalWidthInRadian) *
                                       (int)((this.frameVtEndInRadian - this.frameVtStartInRadian) / this.intervalHeightInRadian);
                this.scanTimeEstimate = TimeSpan.FromSeconds(this.totalScanPoints / ScannerSpeed);
            }
        }

        /// <summary>
        /// Generates the mock scan points of the current frame.
        /// </summary>
        /// <param name="newScan">If set to <c>true</c> [new scan].</param>
        private void InternalScan(bool newScan)
        {
            // Both flags are cleared on every entry, including a resume, so a handled suspend
            // request does not stop the resumed loop at once.
            ScanningState = ScanState.Scanning;
            this.stopScan = false;
            this.suspendScan = false;
            if (newScan)
            {
                // A resume keeps the point count and the stopwatch running total, so progress and
                // elapsed time continue from the suspend point.
                this.scanningPointsCount = 0;
                this.scanTimer.Reset();
                // The distance is randomized after CalculateScanningParameter has already used the
                // previous value for spatial intervals.
                this.RandomizeDistance();
            }

            this.scanTimer.Start();
            Cartesian3DPoint[] points;

            if (currentPointFormatType == PointFormatType.NONE)
            {
                points = new Cartesian3DPoint[PointsArraySize];
            }
            else
            {
                points = new Cartesian3DPointAndLuminance[PointsArraySize];
            }

            var count = 0;
            // Both loops stop one step before the end angle, and the floating-point accumulation
            // of the angle can shift the exact number of steps.
            for (var hzAngle = this.frameHzStartInRadian; hzAngle <= this.frameHzEndInRadian - this.intervalWidthInRadian; hzAngle += this.intervalWidthInRadian)
            {
                for (var vtAngle = this.frameVtStartInRadian; vtAngle <= this.frameVtEndInRadian - this.intervalHeightInRadian; vtAngle += this.intervalHeightInRadian)
                {
                    // The product is taken modulo 255 before the byte cast. For example, hz 1.0
                    // and vt 0.5 give 500 % 255 = 245.
                    byte luminance = (byte)(hzAngle * vtAngle * 1000 % 255);

                    // vtAngle is treated as the angle from the z axis: the horizontal radius is d
                    // * sin(vt) and z is d * cos(vt), so every point lies on a sphere of radius
                    // distrangeInMeter.
                    var mockDistance = this.distrangeInMeter * Math.Sin(vtAngle);

                    var p = new Cartesian3DPoint(
                        mockDistance * Math.Sin(hzAngle),
                        mockDistance * Math.Cos(hzAngle),
                        this.distrangeInMeter * Math.Cos(vtAngle));

                    points[count] = (this.currentPointFormatType == PointFormatType.NONE) ? p : new Cartesian3DPointAndLuminance(p, luminance);

                    ++count;
                    ++this.scanningPointsCount;

                    // Each flag is read once so the flush decision and the stop or suspend
                    // branches below act on the same values within one iteration.
                    var stopRequested = this.stopScan;
                    var suspendRequested = this.suspendScan;

                    // A flush happens on a full chunk or as soon as a request is seen, so stop and
                    // suspend deliver the partial chunk before ending.
                    if (count == PointsArraySize || stopRequested || suspendRequested)
                    {
                        this.scanElapsedTime = this.scanTimer.Elapsed;
                        if (count < PointsArraySize)
                        {
                            // The array is trimmed so subscribers receive exactly count points
                            // with no empty trailing slots.
                            Array.Resize(ref points, count);
                        }

                        this.FireScanStatusUpdateEvent(points);

                        count = 0;

                        // A fresh buffer is allocated because the flushed array was handed to
                        // subscribers and must not be overwritten.
                        if (currentPointFormatType == PointFormatType.NONE)
                        {
                            points = new Cartesian3DPoint[PointsArraySize];
                        }
                        else
                        {
                            points = new Cartesian3DPointAndLuminance[PointsArraySize];
                        }

                        // A 300 ms pause per flush sets the pace of the simulated scan.
                        Task.Delay(TimeSpan.FromMilliseconds(300)).Wait();
                    }

                    if (stopRequested)
                    {
                        this.scanTimer.Stop();

                        this.FireScanComplete();
                        return;
                    }

                    if (suspendRequested)
                    {
                        // continue from here
                        this.frameHzStartInRadian = hzAngle;
                        this.scanTimer.Stop();
                        // This releases DoSuspendScan, which is blocked waiting on the event.
                        this.scanResetEvent.Set();
                        ScanningState = ScanState.Suspending;
                        this.FireScanComplete();
                        return;
                    }
                }
            }

            // After the last point the loop waits 250 ms and checks the flags again, so a request
            // arriving at the very end is still honoured.
            Task.Delay(TimeSpan.FromMilliseconds(250)).Wait();
            if (this.stopScan)
            {
                this.scanTimer.Stop();
                ScanningState = ScanState.Stopping;
                this.FireScanComplete();
                return;
            }

            if (this.suspendScan)
            {
                this.scanTimer.Stop();
                this.scanResetEvent.Set();
                ScanningState = ScanState.Suspending;
                this.FireScanComplete();
                return;
            }

            this.scanTimer.Stop();
            this.scanElapsedTime = this.scanTimer.Elapsed;
            if (count > 0 && count < PointsArraySize)
            {
                Array.Resize(ref points, count);
            }

            // When the point count is an exact multiple of 10000, the last chunk has already gone
            // out and no empty data event is sent.
            if (count > 0)
            {
                this.FireScanStatusUpdateEvent(points);
            }

            this.FireScanComplete();
        }

        /// <summary>
        /// Fires the scan data and status update events.
        /// </summary>
        /// <param name="pointsArray">The points array.</param>
        private void FireScanStatusUpdateEvent(IEnumerable<I3DPoint> pointsArray)
        {
            // The ratio is capped at 1.0 because floating-point stepping can produce more points
            // than the truncated total.
            var progressPercentage = (double)this.scanningPointsCount / this.totalScanPoints;
            if (progressPercentage > 1.0)
            {
                progressPercentage = 1.0;
            }

            var scanEstimate = new ScanEstimate(new TorvaDor.Interfaces.Utilities.Time.TimeEstimate(
              this.scanElapsedTime, this.scanTimeEstimate.Subtract(this.scanElapsedTime), this.scanTimeEstimate),
              this.scanningPointsCount, this.totalScanPoints - this.scanningPointsCount, this.totalScanPoints);
            // An array argument is passed on as the same reference, and any other sequence is
            // copied with ToArray.
            var pointsArrayClone = (pointsArray is I3DPoint[]) ? pointsArray as I3DPoint[] : pointsArray.ToArray();
            this.FireScanDataEvent(pointsArrayClone, this.currentPointFormatType);
            this.FireScanStatusUpdateEvent(scanEstimate, progressPercentage);
        }

        /// <summary>
        /// Picks a new random model distance.
        /// </summary>
        private void RandomizeDistance()
        {
            // This gives a radius from 150 m up to but not including 160 m, and it is drawn again
            // for each new scan.
            this.distrangeInMeter = ModelDistanceInMeter + ((new Random().NextDouble()) * 10);
        }

        /// <summary>
        /// Runs a new scan.
        /// </summary>
        private void InternalStartScan()
        {
            this.InternalScan(true);
        }

        /// <summary>
        /// Continues a suspended scan.
        /// </summary>
        private void InternalResumeScan()
        {
            this.InternalScan(false);
        }
    }
}
