/*
 * Runs a scan session on the device and turns its progress messages into scanner events. The
 * start, stop, suspend and resume calls send requests through ExecuteRequest on Source. The start
 * and resume replies supply headerFileName. Queued ScanUpdateMessage items reach ProcessScanStatus
 * through OnWorkItemProcessed. ProcessScanStatus fires a status event and, through ReadScanHeader,
 * downloads a scan-area file, parses it with ReadPointData and fires the points. Each downloaded
 * slot id goes into blockedIds, which HandleScanError later checks through ScheduleScanCheck;
 * TryLoadPendingScan then re-reads the header list named by headerFileName. pointFormat, set when
 * a scan starts, controls how every later download is parsed.
 */
using System;
using System.IO;

namespace Messages
{
    internal partial class CameraController : RecordWrapper
    {
        /// <summary>
        /// Sends a planar-frame start request with one angle pair per element of angles. angles is
        /// enumerated twice, once to size the array and once to fill it. pointFormat and
        /// headerFileName stay set after the call and are used by later downloads.
        /// </summary>
        internal void StartScan(System.Collections.Generic.IEnumerable<TorvaDor.HaVaAngles> angles, TorvaDor.Interfaces.Scanner.Points.PointFormatType format, TorvaDor.Interfaces.Scanner.IScanResolution resolution)
        {
            pointFormat = format;
            StartScanPlanarFrameAngularResolutionRequest request = new StartScanPlanarFrameAngularResolutionRequest();
            PairContainer[] frames = new PairContainer[System.Linq.Enumerable.Count<TorvaDor.HaVaAngles>(angles)];
            int index = 0;
            foreach (TorvaDor.HaVaAngles angle in angles)
            {
                frames[index++] = new PairContainer((DoubleValue)angle.HorizontalAngle, (DoubleValue)angle.VerticalAngle);
            }
            request.Frames = frames;
            request.Interval = LayerKind.Layer1;
            request.ResolutionUnit = ConvertResolution(resolution);
            // Resets the record of downloaded slot ids so that ScheduleScanCheck counts only this
            // scan's slots.
            blockedIds.Clear();
            StartScanPlanarFrameAngularResolutionResponse response;
            this.ExecuteRequest<StartScanPlanarFrameAngularResolutionResponse>(request, out response);
            // The reply's Settings value names the header file that TryLoadPendingScan reads.
            headerFileName = (string)response.Settings;
        }
        /// <summary>
        /// Same flow as StartScan, but it builds the polygonal-frame request and reads the header
        /// file name from the reply's Payload.
        /// </summary>
        internal void StartScanWithPreset(System.Collections.Generic.IEnumerable<TorvaDor.HaVaAngles> angles, TorvaDor.Interfaces.Scanner.Points.PointFormatType format, TorvaDor.Interfaces.Scanner.IScanResolution resolution)
        {
            pointFormat = format;
            StartScanPolygonalFrameAngularResolutionParams request = new StartScanPolygonalFrameAngularResolutionParams();
            PairContainer[] frames = new PairContainer[System.Linq.Enumerable.Count<TorvaDor.HaVaAngles>(angles)];
            int index = 0;
            foreach (TorvaDor.HaVaAngles angle in angles)
            {
                frames[index++] = new PairContainer((DoubleValue)angle.HorizontalAngle, (DoubleValue)angle.VerticalAngle);
            }
            request.Points = frames;
            request.Resolution = LayerKind.Layer1;
            request.Mode = ConvertResolution(resolution);
            blockedIds.Clear();
            StartScanPolygonalFrameAngularResolutionMessage response;
            this.ExecuteRequest<StartScanPolygonalFrameAngularResolutionMessage>(request, out response);
            headerFileName = (string)response.Payload;
        }
        internal void StopScan()
        {
            StopScanResponse response;
            this.ExecuteRequest<StopScanResponse>(new StopScanRequest(), out response);
            // Drops queued scan updates so that no status or data events come from them after the
            // stop request returns.
            pointQueue.ClearWorkItems();
        }
        internal void ReportError(TorvaDor.SsiException error, WindowKind kind)
        {
            // error may be null; HandleScanError passes null when the message reports no tilt
            // fault.
            connection.FindInterface<PointCloudScanner>().HandleStopReason(error, kind);
        }
        internal void SuspendScan()
        {
            SuspendScanResponse response;
            this.ExecuteRequest<SuspendScanResponse>(new SuspendScanRequest(), out response);
        }
        internal void ResumeScan()
        {
            ResumeScanV2Message response;
            this.ExecuteRequest<ResumeScanV2Message>(new ResumeScanV2Request(), out response);
            // Resuming replaces headerFileName, so later pending-scan loads read the file named in
            // this reply.
            headerFileName = (string)response.Payload;
        }
        /// <summary>
        /// Downloads the file named by slot.Second from the scan area and fires its points with the
        /// current pointFormat. Only a successful download records slot.First in blockedIds. Any
        /// exception during the download or parse is logged and not rethrown, so that slot id stays
        /// out of blockedIds.
        /// </summary>
        private void ReadScanHeader(PointCloudScanner scanner, SlotState slot)
        {
            if (scanner == null)
            {
                throw new System.ArgumentNullException("scanner");
            }
            System.Threading.ManualResetEvent waitHandle = new System.Threading.ManualResetEvent(false);
            // Blocks, polling once a second, until Source.IsConnected is set; a connection state of 2
            // abandons the read without downloading anything.
            while (!Source.IsConnected)
            {
                waitHandle.WaitOne(1000);
                if (connection.ConnectionState == TorvaDor.Connection.ConnectionState.Connected)
                {
                    return;
                }
            }
            // This point is reached only once Source.IsConnected is true.
            try
            {
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                {
                    System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
                    DeviceFileOperations fileOperations = new DeviceFileOperations(transferContext, null);
                    fileOperations.ReadFileFromDevice(Brimeto.Core.FileTransfer.FileArea.Scan, (string)slot.Second, writer);
                    // Rewinds the buffer that ReadFileFromDevice wrote into, so parsing starts at
                    // the file header.
                    stream.Position = 0L;
                    System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Utilities.Point.I3DPoint> points = ReadPointData(stream, pointFormat);
                    scanner.FireScanDataEvent(points, pointFormat);
                }
                blockedIds.Add((int)slot.First);
            }
            catch (System.Exception ex)
            {
                connection.ErrorLog("ReadScanHeader", ex, "", new object[]{""});
            }
        }
        /// <summary>
        /// Turns one update into a time and point estimate, fires the status event, and downloads
        /// the data slot named in the update. For example, Fourth = 10000 and Third = 4000 give
        /// 6000 ms remaining and progress 0.4. Second = 500 and First = 500 give 0 points
        /// remaining, which starts estimateUpdate.Apply on a worker task.
        /// </summary>
        private void ProcessScanStatus(PointCloudScanner scanner, ScanUpdateMessage update)
        {
            CameraController.ScanEstimateUpdate estimateUpdate = new CameraController.ScanEstimateUpdate();
            estimateUpdate.owner = this;
            QuadRecord counts = update.Points;
            int predictedMilliseconds = (int)counts.Fourth;
            int elapsedMilliseconds = (int)counts.Third;
            int remainingMilliseconds = predictedMilliseconds - elapsedMilliseconds;
            TorvaDor.Interfaces.Utilities.Time.TimeEstimate timeEstimate = new TorvaDor.Interfaces.Utilities.Time.TimeEstimate(System.TimeSpan.FromMilliseconds(elapsedMilliseconds), System.TimeSpan.FromMilliseconds(remainingMilliseconds), System.TimeSpan.FromMilliseconds(predictedMilliseconds));
            int predictedPoints = (int)counts.Second;
            int scannedPoints = (int)counts.First;
            int remainingPoints = predictedPoints - scannedPoints;
            estimateUpdate.estimate = new TorvaDor.DriverCommon.Interfaces.Scanner.ScanEstimate(timeEstimate, scannedPoints, remainingPoints, predictedPoints);
            // A predicted time of zero gives progress 0 rather than a division by zero. The result
            // is then clamped to the range 0 to 1.
            double progress = counts.Fourth == (UInt32Value)0 ? 0d : (int)counts.Third / (double)(int)counts.Fourth;
            if (progress < 0d)
            {
                progress = 0d;
            }
            if (progress > 1d)
            {
                progress = 1d;
            }
            // The data download runs before the status event fires, so listeners receive the
            // slot's points first.
            this.ReadScanHeader(scanner, new SlotState(update.ScanHeader, update.Info));
            scanner.FireScanStatusUpdateEvent(estimateUpdate.estimate, progress);
            if (remainingPoints == 0)
            {
                System.Threading.Tasks.Task.Run(new System.Action(estimateUpdate.Apply));
            }
        }
        /// <summary>
        /// Predicts progress locally, every 500 ms, from a fixed estimate until the scanner goes
        /// Idle or progress reaches 1. Elapsed time is the estimate's elapsed time plus the
        /// wall-clock time since this method started. Example: predicted 60000 ms, estimate elapsed
        /// 20000 ms and 10000 ms since start give elapsed 30000, remaining 30000 and progress 0.5.
        /// The point counts are passed through unchanged.
        /// </summary>
        private void MonitorScanProgress(TorvaDor.Interfaces.Scanner.IScanEstimate estimate)
        {
            System.DateTime startTime = System.DateTime.Now;
            PointCloudScanner scanner = connection.FindInterface<PointCloudScanner>();
            System.Threading.ManualResetEvent waitHandle = new System.Threading.ManualResetEvent(false);
            while (scanner.ScanningState != TorvaDor.Interfaces.Scanner.ScanState.Idle)
            {
                waitHandle.WaitOne(500);
                System.TimeSpan span = System.DateTime.Now - startTime;
                double sinceStart = span.TotalMilliseconds;
                span = estimate.TimeEstimate.PredictedDuration;
                double predicted = span.TotalMilliseconds;
                span = estimate.TimeEstimate.TimeElapsed;
                double elapsed = span.TotalMilliseconds + sinceStart;
                double remaining = predicted - elapsed;
                TorvaDor.DriverCommon.Interfaces.Scanner.ScanEstimate current = new TorvaDor.DriverCommon.Interfaces.Scanner.ScanEstimate(new TorvaDor.Interfaces.Utilities.Time.TimeEstimate(System.TimeSpan.FromMilliseconds(elapsed), System.TimeSpan.FromMilliseconds(remaining), System.TimeSpan.FromMilliseconds(predicted)), estimate.PointsNumberScanned, estimate.PointsNumberRemaining, estimate.PointsNumberPredicted);
                double progress = elapsed / predicted;
                if (progress > 1d)
                {
                    progress = 1d;
                }
                if (progress < 0d)
                {
                    progress = 0d;
                }
                scanner.FireScanStatusUpdateEvent(current, progress);
                if (progress >= 1d)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Fills a SlotList by reading the named file from the given area and returns its slots.
        /// </summary>
        private System.Collections.Generic.IEnumerable<SlotState> GetScanHeaders(string fileType, Brimeto.Core.FileTransfer.FileArea area, string fileName)
        {
            SlotList headers = new SlotList();
            this.ReadFileData(headers, fileType, area, fileName);
            return headers.Slots;
        }
        /// <summary>
        /// Downloads every header slot that passes IsAllowed, using the file named by
        /// headerFileName. It returns true in every case, including when a download fails and is
        /// only logged.
        /// </summary>
        internal bool TryLoadPendingScan()
        {
            System.Collections.Generic.IEnumerable<SlotState> headers = this.GetScanHeaders("Xnp_0205", Brimeto.Core.FileTransfer.FileArea.Scan, headerFileName);
            PointCloudScanner scanner = connection.FindInterface<PointCloudScanner>();
            foreach (SlotState slot in System.Linq.Enumerable.Where<SlotState>(headers, new System.Func<SlotState, bool>(this.IsAllowed)))
            {
                this.ReadScanHeader(scanner, slot);
            }
            return true;
        }
        /// <summary>
        /// Skips the reload when blockedIds appears to hold exactly ids 1 to expectedCount: its
        /// size and its largest id both equal expectedCount. For example, {1,2,3} with
        /// expectedCount 3 returns at once, while {1,3} triggers connection.WaitUntil with
        /// TryLoadPendingScan. An empty set with expectedCount 0 also returns.
        /// </summary>
        private void ScheduleScanCheck(int expectedCount)
        {
            int count = blockedIds.Count;
            int highest = count == 0 ? 0 : System.Linq.Enumerable.Max(blockedIds);
            if (highest == count && count == expectedCount)
            {
                return;
            }
            System.Func<bool> check = new System.Func<bool>(this.TryLoadPendingScan);
            connection.WaitUntil(3, check);
        }
        private void EnqueueWork(ScanUpdateMessage update)
        {
            pointQueue.QueueForWork(update);
        }
        /// <summary>
        /// Handles the end-of-scan message. The reconciliation check runs only after the update
        /// queue reports idle, so every queued slot has been processed before counting. A non-zero
        /// Mode9 is reported as a tilt SensorException; otherwise a null error is passed on with
        /// message.Option.
        /// </summary>
        private void HandleScanError(ScanComplete3Message message)
        {
            if (pointQueue.WaitForIdle())
            {
                this.ScheduleScanCheck((int)message.Header);
            }
            TorvaDor.SsiException error = null;
            if (message.Mode9 != 0u)
            {
                error = new TorvaDor.SensorException(string.Format("Invalid tilt state during scanning. {0}", message.Mode9));
            }
            this.ReportError(error, message.Option);
        }
        private void OnWorkError(object sender, TorvaDor.ProcessingQueueExceptionEventArgs<ScanUpdateMessage> e)
        {
        }
        /// <summary>
        /// Queue callback for each dequeued update; it looks the scanner up again on every item.
        /// </summary>
        private void OnWorkItemProcessed(object sender, TorvaDor.ProcessingQueueEventArgs<ScanUpdateMessage> e)
        {
            PointCloudScanner scanner = connection.FindInterface<PointCloudScanner>();
            this.ProcessScanStatus(scanner, e.Work);
        }
        /// <summary>
        /// Maps a preset or an angular resolution to the device's resolution kind. A preset whose
        /// type matches none of the four cases falls through to the angular check. Anything that is
        /// neither a matched preset nor an angular resolution throws ArgumentOutOfRangeException.
        /// </summary>
        private static ScanResolutionKind ConvertResolution(TorvaDor.Interfaces.Scanner.IScanResolution resolution)
        {
            TorvaDor.Interfaces.Scanner.IResolutionPreset preset = resolution as TorvaDor.Interfaces.Scanner.IResolutionPreset;
            if (preset != null)
            {
                switch (preset.PresetType)
                {
                    case TorvaDor.Interfaces.Scanner.PresetType.Coarse:
                        return ScanResolutionKind.Coarse;
                    case TorvaDor.Interfaces.Scanner.PresetType.Standard:
                        return ScanResolutionKind.Standard;
                    case TorvaDor.Interfaces.Scanner.PresetType.Fine:
                        return ScanResolutionKind.Fine;
                    case TorvaDor.Interfaces.Scanner.PresetType.SuperFine:
                        return ScanResolutionKind.SuperFine;
                }
            }
            TorvaDor.Interfaces.Scanner.IResolutionAngular angular = resolution as TorvaDor.Interfaces.Scanner.IResolutionAngular;
            if (angular != null)
            {
                ScanResolutionKind[] kinds = new ScanResolutionKind[]{ScanResolutionKind.Coarse, ScanResolutionKind.Standard, ScanResolutionKind.Fine, ScanResolutionKind.SuperFine};
                // Angular intervals in radians, matched in order to Coarse..SuperFine; the nearest one to
                // the requested horizontal interval wins. Example: 0.0004 is closest to 0.0005 and
                // picks Standard.
                double[] intervals = new double[]{0.001, 0.0005, 0.00025, 0.000125};
                // Because the comparison is strictly less-than, a tie keeps the earlier, coarser
                // kind. Example: 0.0009 differs by 0.0001 from 0.001 and by 0.0004 from 0.0005, so
                // it picks Coarse.
                double closestDifference = double.MaxValue;
                int closestIndex = int.MaxValue;
                for (int i = 0; i < intervals.Length; i++)
                {
                    TorvaDor.SphericalAngles interval = angular.IntervalInRadian;
                    double difference = System.Math.Abs(interval.HorizontalAngle - intervals[i]);
                    if (difference < closestDifference)
                    {
                        closestIndex = i;
                        closestDifference = difference;
                    }
                }
                return kinds[closestIndex];
            }
            throw new System.ArgumentOutOfRangeException("Invalid scan resolution type!");
        }
        /// <summary>
        /// Parses a point file laid out as ten characters of header, a skipped UInt32, an Int32
        /// point count, and then 13-byte records. Each record holds three floats and a luminance
        /// byte. Disposing the reader also closes the stream passed in.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Utilities.Point.I3DPoint> ReadPointData(System.IO.Stream stream, TorvaDor.Interfaces.Scanner.Points.PointFormatType format)
        {
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(stream))
            {
                if (!new string(reader.ReadChars(10)).StartsWith("Xnp_0204", System.StringComparison.OrdinalIgnoreCase))
                {
                    throw new TorvaDor.SsiException("Invalid scan data file", 0);
                }
                reader.ReadUInt32();
                int count = reader.ReadInt32();
                const int pointRecordSize = 3 * sizeof(float) + sizeof(byte);
                // Rejects a negative count or one that needs more bytes than remain. For example,
                // 130 bytes left allow at most 10 records.
                if (count < 0 || count > (stream.Length - stream.Position) / pointRecordSize)
                {
                    throw new TorvaDor.SsiException("Invalid scan data file", 0);
                }
                TorvaDor.Interfaces.Utilities.Point.Cartesian3DPoint[] points;
                if (format != TorvaDor.Interfaces.Scanner.Points.PointFormatType.CartesianCoordinatesAndLuminance)
                {
                    points = new TorvaDor.Interfaces.Utilities.Point.Cartesian3DPoint[count];
                }
                else
                {
                    // This array holds only luminance points when the format asks for them, and
                    // only those are stored in it below.
                    points = new TorvaDor.Interfaces.Scanner.Points.Cartesian3DPointAndLuminance[count];
                }
                int index = 0;
                while (index < count && stream.Position < stream.Length)
                {
                    float x = reader.ReadSingle();
                    float y = reader.ReadSingle();
                    float z = reader.ReadSingle();
                    // The luminance byte is read for every record, even when it is not kept, so
                    // that each record advances exactly 13 bytes.
                    byte luminance = reader.ReadByte();
                    TorvaDor.Interfaces.Utilities.Point.Cartesian3DPoint point = new TorvaDor.Interfaces.Utilities.Point.Cartesian3DPoint((double)(float)(SingleValue)x, (double)(float)(SingleValue)y, (double)(float)(SingleValue)z);
                    points[index++] = format == TorvaDor.Interfaces.Scanner.Points.PointFormatType.CartesianCoordinatesAndLuminance ? new TorvaDor.Interfaces.Scanner.Points.Cartesian3DPointAndLuminance(point, (byte)(ByteValue)(int)luminance) : point;
                }
                return points;
            }
        }
        /// <summary>
        /// RequestItem, GetItem, SendRequest and ExecuteRequest pass calls through to Source, each
        /// with this controller's transferContext.
        /// </summary>
        private void RequestItem<TItem>(CommandBase request, int timeout, out TItem item) where TItem : class, ITypedItem
        {
            Source.ExecuteAndAwait<TItem>(request, transferContext, timeout, out item);
        }
        private void GetItem<TItem>(out TItem item) where TItem : class, ITypedItem
        {
            Source.ReceiveResponse<TItem>(transferContext, out item);
        }
        private void SendRequest(CommandBase request)
        {
            Source.SendCommand(request, transferContext);
        }
        private void ExecuteRequest<TResponse>(CommandBase request, out TResponse response) where TResponse : class, IIndexedValue
        {
            Source.SendRequest<TResponse>(request, transferContext, out response);
        }
        private void OnNotification(object sender, SessionRecord record, ITypedItem item)
        {
            this.ValidateNotification(sender, record, item);
        }
        private void ValidateNotification(object sender, SessionRecord record, ITypedItem item)
        {
            item.GetType();
            _ = record.Status == 0;
        }
    }
}
