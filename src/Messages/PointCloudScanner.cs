/*
 * Drives a scan on a vision device and, when a folder is supplied, records incoming points to a
 * file. StartScan validates the parameters, stores the distance limits, opens or closes the file
 * writer, and maps the frame type to a device scan call. Points arrive through FireScanDataEvent,
 * which passes them to the base class and, while a writer is open, filters them by distance and
 * appends them to it. HandleStopReason turns the device's end reason into a scan state, fires scan
 * completion and closes the writer after a normal finish. Every state change goes through
 * ScanningState, which also signals stateChanged.
 */
using System;
using RWCXWrapper;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon.Interfaces.Files;
using TorvaDor.DriverCommon.Interfaces.Scanner;
using TorvaDor.Interfaces.Files;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner.Points;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Point;
using TorvaDor.Interfaces.Utilities.Types;
using CartesianPoint = TorvaDor.Interfaces.Utilities.Point.Cartesian3DPoint;
using CartesianPointWithLuminance = TorvaDor.Interfaces.Scanner.Points.Cartesian3DPointAndLuminance;
using CartesianPointWithLuminanceAndColor = TorvaDor.Interfaces.Scanner.Points.Cartesian3DPointLuminanceRgb;

namespace Messages
{
    /// <summary>
    /// Keeps the scan state machine (Idle, Starting, Running, Paused, Resuming, Aborted, Error) in
    /// step with the device calls it makes.
    /// </summary>
    internal class PointCloudScanner : SsiScannerBase
    {
        private readonly VisionDriver driver;

        /// <summary>
        /// Held as object and cast to RWCXCloudWriter at each use. Null means points are not being
        /// recorded.
        /// </summary>
        private object cloudWriter;

        private string scanFileName;

        private string scanFolder;

        private SsiException lastError;

        readonly AutoResetEvent stateChanged = new AutoResetEvent(false);

        /// <summary>
        /// The distance limits apply only while limitsEnabled is true. SetScanLimits sets all three
        /// together.
        /// </summary>
        private double minimumDistance;

        private double maximumDistance;

        private bool limitsEnabled;

        /// <summary>
        /// A fixed distance cap that applies alongside the configured limits whenever they are
        /// enabled.
        /// </summary>
        private readonly double maximumRange = 10000;

        public PointCloudScanner(VisionDriver driver) : base(driver)
        {
            this.driver = driver;
            // A disconnect forces the state back to Idle without waiting for the device to report
            // how the scan ended.
            this.driver.ConnectionStateChanged += this.OnConnectionStateChanged;
        }

        public override ScanState ScanningState
        {
            get
            {
                return base.ScanningState;
            }
            protected set
            {
                base.ScanningState = value;
                // Any state change, including setting the same value again, releases one thread
                // waiting on stateChanged.
                this.stateChanged.Set();
            }
        }

        private void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            if (e.ConnectionState == ConnectionState.Disconnected) {
                // Only Disconnected is handled. No scan-complete event is fired here and an open
                // writer is left open.
                ScanningState = ScanState.Idle;
            }
        }

        internal void HandleStopReason(SsiException error, WindowKind reason)
        {
            this.lastError = error;
            // Reasons other than the three listed leave the state unchanged, but completion is
            // still fired.
            switch (reason)
            {
                case WindowKind.Completed:
                    ScanningState = ScanState.Idle;
                    break;
                case WindowKind.Aborted:
                    ScanningState = ScanState.Aborted;
                    break;
                case WindowKind.Failed:
                    ScanningState = ScanState.Error;
                    break;
            }

            base.FireScanComplete();
            // The file is finalized only when the state is Idle, which is normal completion. After
            // Aborted or Failed the writer stays open until the next StartScan either replaces it
            // or closes it.
            if (this.cloudWriter != null && ScanningState == ScanState.Idle)
            {
                this.CloseCloudWriter();
            }
        }

        private void OpenCloudWriter(string folder)
        {
            try
            {
                // An existing writer is disposed without firing a file event, so that recording is
                // not announced.
                if (this.cloudWriter != null)
                {
                    ((RWCXCloudWriter)this.cloudWriter).Dispose();
                    this.cloudWriter = null;
                }

                this.scanFolder = folder;
                // A new file name is generated from the current time for each opened writer,
                // inside the given folder.
                this.scanFileName = string.Format("{0:yyyy-MM-dd_hh-mm-ss}.rwcx", DateTime.Now);
                this.cloudWriter = new RWCXCloudWriter(System.IO.Path.Combine(this.scanFolder, this.scanFileName));
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void CloseCloudWriter()
        {
            if (this.cloudWriter != null)
            {
                ((RWCXCloudWriter)this.cloudWriter).Dispose();
                this.cloudWriter = null;
                // Announces the finished file. Size is an estimate: the latest scan estimate's
                // scanned point count times 8, not the size on disk.
                this.FireScanFileEvent(new FileInfo
                {
                    Created = DateTime.Now,
                    Name = this.scanFileName,
                    Path = this.scanFolder,
                    Size = (uint)(LatestScanEstimate.PointsNumberScanned * 8)
                });
            }
        }

        private void UpdateCloudWriter(string folder)
        {
            // A null or empty folder means no recording for this scan, so a writer left over from
            // an earlier scan is closed and announced.
            if (string.IsNullOrEmpty(folder))
            {
                if (this.cloudWriter != null)
                {
                    this.CloseCloudWriter();
                }

                return;
            }

            this.OpenCloudWriter(folder);
        }

        public override void FireScanDataEvent(IEnumerable<I3DPoint> points, PointFormatType formatType)
        {
            // The points are materialized once, so both the base event and the writer see the same
            // points without enumerating the source twice.
            var pointArray = points as I3DPoint[] ?? points.ToArray();
            base.FireScanDataEvent(pointArray, formatType);

            if (this.cloudWriter != null)
            {
                this.WritePointsToCloud(pointArray);
            }
        }

        private void WritePointsToCloud(IEnumerable<I3DPoint> points)
        {
            float x;
            float y;
            float z;

            PointList pointList = new PointList();
            // Coordinates are reset for each point, so a point that is not Cartesian gets 0,0,0.
            foreach (I3DPoint point in points)
            {
                x = 0f;
                y = 0f;
                z = 0f;

                CartesianPoint cartesian = point as CartesianPoint;
                // The limit check comes before the type checks, so out-of-range points are dropped
                // whatever their format.
                if (!this.IsWithinScanLimits(cartesian))
                {
                    continue;
                }

                if (cartesian != null)
                {
                    // Each coordinate is scaled by 1000 and stored as a float in the point list.
                    x = (float)cartesian.X * 1000f;
                    y = (float)cartesian.Y * 1000f;
                    z = (float)cartesian.Z * 1000f;
                }


                // Luminance points are stored with zero color. Color points are stored with zero
                // luminance. Points of any other type are not added.
                CartesianPointWithLuminance withLuminance = point as CartesianPointWithLuminance;
                if (withLuminance != null)
                {
                    pointList.Add(x, y, z, 0, 0, 0, withLuminance.Luminance);
                    continue;
                }

                CartesianPointWithLuminanceAndColor withColor = point as CartesianPointWithLuminanceAndColor;
                if (withColor != null)
                {
                    pointList.Add(x, y, z, withColor.Red, withColor.Green, withColor.Blue, 0);
                }
            }

            ((RWCXCloudWriter)this.cloudWriter).AddPointToCloud(pointList);
        }

        public override void StartScan(IScanParameter scanParameter)
        {
            // The checks run in this order: connection, null, parameter type, active tracking,
            // already running. Any failure here leaves the state untouched.
            this.driver.EnsureConnected();
            if (scanParameter == null)
            {
                throw new ArgumentNullException("scanParameter");
            }

            if (!(scanParameter is ScanParameters))
            {
                throw new ArgumentException("Unsupported scan parameter.");
            }

            if (this.driver.Device.IsMeasuring())
            {
                throw new NotSupportedModeException("Scanning cannot be started while tracking is active");
            }

            if (ScanningState == ScanState.Running)
            {
                throw new SensorBusyException("Scanning already started!");
            }

            try
            {
                string folder = "";
                double minimum = 0.0d;
                double maximum = 0.0d;
                IManagementExternalStorage storage = null;
                // Only external-storage managers supply a folder and limits. Otherwise the folder
                // stays empty, so recording is off, and the limits are 0,0, so filtering is off.
                if (scanParameter.Manager.ScanManageType == ScanManageType.UsingExternalStorage)
                {
                    storage = scanParameter.Manager as IManagementExternalStorage;
                    if (storage != null)
                    {
                        folder = storage.ScanFileFolder;
                        minimum = storage.ScanLimit.MinimumDistance;
                        maximum = storage.ScanLimit.MaximumDistance;
                    }
                }

                this.SetScanLimits(minimum, maximum);
                this.UpdateCloudWriter(folder);
                // Starting is set before the device call. The catch below resets the state to
                // Idle, and Running is set only after the device call succeeds.
                ScanningState = ScanState.Starting;
                this.driver.BeginOperation("Start scan");
                IFrame frame = scanParameter.Frame;

                if (scanParameter.Frame.FrameType == FrameType.Rectangular && frame is IFrameRectangular) {
                    IFrameRectangular rectangular = (IFrameRectangular)frame;
                    this.driver.Device.StartPointScan(rectangular.UpperLeftCorner.HorizontalAngle, rectangular.UpperLeftCorner.VerticalAngle, rectangular.LowerRightCorner.HorizontalAngle, rectangular.LowerRightCorner.VerticalAngle, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else if (scanParameter.Frame.FrameType == FrameType.Ring && frame is IFrameRing) {
                    IFrameRing ring = (IFrameRing)frame;
                    // A ring covers the full horizontal turn, 0 to 2π, between its start and stop
                    // vertical angles.
                    this.driver.Device.StartPointScan(0d, ring.StartVerticalAngle, 2d * Math.PI, ring.StopVerticalAngle, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else if (scanParameter.Frame.FrameType == FrameType.Zone && frame is IFrameRectangular) {
                    IFrameRectangular zone = (IFrameRectangular)frame;
                    double verticalStart = zone.UpperLeftCorner.VerticalAngle;
                    // The scan runs from the lower-right to the upper-left horizontal angle. With
                    // upper-left 0.5 and lower-right 1.0, the end becomes 0.5 + 2π ≈ 6.78, so the
                    // sweep runs from 1.0 to 6.78 and passes through zero. With upper-left 1.0 and
                    // lower-right 0.5, it runs from 0.5 to 1.0.
                    double horizontalEnd = (zone.UpperLeftCorner.HorizontalAngle < zone.LowerRightCorner.HorizontalAngle) ? zone.UpperLeftCorner.HorizontalAngle + 2 * Math.PI : zone.UpperLeftCorner.HorizontalAngle;
                    this.driver.Device.StartPointScan(zone.LowerRightCorner.HorizontalAngle, verticalStart, horizontalEnd, zone.LowerRightCorner.VerticalAngle, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else if (scanParameter.Frame.FrameType == FrameType.Polygonal && frame is IFramePolygonal) {
                    IFramePolygonal polygonal = (IFramePolygonal)frame;
                    this.driver.Device.StartScanWithPreset(polygonal.VertexList, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else if (scanParameter.Frame.FrameType == FrameType.Plane && frame is IFramePlanar) {
                    IFramePlanar planar = (IFramePlanar)frame;
                    this.driver.Device.StartScan(planar.VertexList, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else if (scanParameter.Frame.FrameType == FrameType.Dome && frame is IFrameDome) {
                    IFrameDome dome = (IFrameDome)frame;
                    this.driver.Device.StartPointScan(0d, 0d, 2 * Math.PI, dome.VerticalAngle, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else if (scanParameter.Frame.FrameType == FrameType.Full && frame is IFrameFull) {
                    IFrameFull full = (IFrameFull)frame;
                    this.driver.Device.StartPointScan(0d, 0d, 2 * Math.PI, full.VerticalLimitMax, scanParameter.PointFormatType, scanParameter.Resolution);
                }
                else {
                    throw new Exception("Invalid scan frame!");
                }
            }
            catch
            {
                ScanningState = ScanState.Idle;
                throw;
            }
            finally
            {
                // ExitBusyState runs on every path out of the try, even when the frame is
                // rejected.
                this.driver.ExitBusyState();
            }

            ScanningState = ScanState.Running;
        }

        private void SetScanLimits(double minimum, double maximum)
        {
            // For example, (5,1) throws, (0,0) turns filtering off, and (0,5) or (1,5) turns it
            // on. A maximum of 0 with a minimum of 0 is the only accepted way to disable limits.
            if (minimum < 0d || maximum < 0d || minimum > maximum)
            {
                throw new ArgumentException("Wrong scan limit values.");
            }

            if (minimum >= 0d && maximum > 0d)
            {
                this.minimumDistance = minimum;
                this.limitsEnabled = true;
                this.maximumDistance = maximum;
            }
            else
            {
                this.minimumDistance = 0d;
                this.maximumDistance = 0d;
                this.limitsEnabled = false;
            }
        }

        private bool IsWithinScanLimits(CartesianPoint point)
        {
            if (!this.limitsEnabled)
            {
                return true;
            }

            // When limits are on, a point at exactly the origin is treated as having no
            // measurement and is rejected.
            if (point.X == 0 &&
                point.Y == 0 &&
                point.Z == 0)
            {
                return false;
            }

            // This is the Euclidean distance from the origin, using the unscaled coordinates. For
            // example, (3,4,0) gives 5, which passes limits of 1 to 10.
            double distance = Math.Sqrt((point.X * point.X) + (point.Y * point.Y) + (point.Z * point.Z));
            if (distance > this.maximumRange)
            {
                return false;
            }

            if (distance < this.minimumDistance)
            {
                return false;
            }

            if (distance > this.maximumDistance)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lets other code set the state directly. This still signals stateChanged.
        /// </summary>
        internal void SetScanState(ScanState state)
        {
            ScanningState = state;
        }

        public override void ResumeScan()
        {
            this.driver.EnsureConnected();
            // Resuming a running scan is an error, while resuming from any other state except
            // Paused is silently ignored.
            if (ScanningState == ScanState.Running)
            {
                throw new SensorBusyException("Scan task already in progress.");
            }

            if (ScanningState != ScanState.Paused)
            {
                return;
            }

            try
            {
                ScanningState = ScanState.Resuming;
                this.driver.BeginOperation("Resume scan");
                this.driver.Device.ResumeScan();
            }
            catch
            {
                // On failure the scan goes back to Paused so it can be resumed again.
                ScanningState = ScanState.Paused;
                throw;
            }
            finally
            {
                this.driver.ExitBusyState();
            }

            ScanningState = ScanState.Running;
        }

        /// <summary>
        /// Stops the scan on the device; the device then reports how the scan ended.
        /// </summary>
        public override void StopScan()
        {
            // No state is changed here. The outcome arrives later through HandleStopReason.
            this.driver.EnsureConnected();
            try
            {
                this.driver.BeginOperation("Stop scan");
                this.driver.Device.StopScan();
            }
            finally
            {
                this.driver.ExitBusyState();
            }
        }

        /// <summary>
        /// Suspending anything but a running scan is ignored; a suspended scan is Paused until
        /// ResumeScan.
        /// </summary>
        public override void SuspendScan()
        {
            this.driver.EnsureConnected();
            if (ScanningState != ScanState.Running)
            {
                return;
            }

            try
            {
                this.driver.BeginOperation("Suspend scan");
                this.driver.Device.SuspendScan();
            }
            finally
            {
                this.driver.ExitBusyState();
            }

            // Paused is set only after the device call returns. If the call throws, the state
            // remains Running.
            ScanningState = ScanState.Paused;
        }

        public override IScanParameter CreateScanParameter()
        {
            // New parameters start from the device's current horizontal start and angle.
            return new ScanParameters(this, this.driver.Device.HorizontalStart, this.driver.Device.HorizontalAngle);
        }

        internal IScanEstimate GetScanEstimate(IFrame frame, IScanResolution resolution)
        {
            this.driver.EnsureConnected();
            // While a scan is in progress, the cached estimate is returned and the given frame and
            // resolution are ignored.
            if (LatestScanEstimate != null && ScanningState != ScanState.Idle)
            {
                return LatestScanEstimate;
            }

            return this.driver.Device.EstimateScan(frame, resolution);
        }
    }
}
