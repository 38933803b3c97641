/*
 * Runs panorama captures and scan-time estimates on a connected camera device through
 * request/response exchanges. Starting a panorama clears pendingIndices and stores the device's
 * frame file name in currentFileName. QueueWork hands update messages to eventQueue, and
 * HandleWorkCompleted downloads a frame and writes it to the VisionInterface unless its block
 * index is already recorded. On completion, WaitForIdleAndVerify compares the recorded count with
 * the reported status, and LoadPanoramaFiles fetches any frames still missing from the device's
 * file list. Rectangular requests add 2π to one horizontal bound when the range wraps past zero,
 * and device results are wrapped in estimate objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Brimeto.Core.FileTransfer;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner.Points;
using TorvaDor.Interfaces.StatusLight;
using TorvaDor.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;
using TorvaDor.Interfaces.Vision.Panorama;

namespace Messages
{
  internal partial class CameraController : RecordWrapper
  {
    /// <summary>
    /// Takes one panorama update, waits for the connection, applies the message's settings and
    /// downloads its frame. pendingIndices is shared with LoadPanoramaFiles, so a frame already
    /// written by either path is not written again.
    /// </summary>
    private void HandleWorkCompleted(object sender, ProcessingQueueEventArgs<PanoramaUpdateMessage> e)
    {
      Stream stream = null;
      // The event is local and never set, so WaitOne only works as a one-second timed pause
      // between checks.
      ManualResetEvent waitEvent = new ManualResetEvent(false);
      // Blocks until Source.IsConnected is set, polling once a second. It returns without writing anything
      // if the connection drops while waiting.
      while (!this.Source.IsConnected)
      {
        waitEvent.WaitOne(1000);
        if (this.connection.ConnectionState == ConnectionState.Disconnected)
        {
          return;
        }
      }
      VisionInterface vision = this.connection.FindInterface<VisionInterface>();
      vision.ApplySettings(e.Work);
      stream = this.DownloadFileStream(e.Work.Area, (string)e.Work.FrameInfo);
      // Frames are keyed by Region.FirstBlock cast to ushort, the same key LoadPanoramaFiles
      // builds from a file record's Block.
      if (!this.pendingIndices.Contains((ushort)e.Work.Region.FirstBlock))
      {
        vision.WriteFrame(e.Work, stream);
        this.pendingIndices.Add((ushort)e.Work.Region.FirstBlock);
      }
    }

    internal bool SupportsStatusLight()
    {
      return this.IsFlagSet(CameraFeature.FirstUse);
    }

    /// <summary>
    /// Any state other than Off, Blue or Red throws ArgumentOutOfRangeException, so SetStatusLight
    /// fails before anything is sent to the device.
    /// </summary>
    private static LinkMode ToStatusLightCode(StatusLightState state)
    {
      switch (state)
      {
        default:
          throw new ArgumentOutOfRangeException("Unsupported status light state.");
        case StatusLightState.Off:
          return LinkMode.Mode2;
        case StatusLightState.Blue:
          return LinkMode.Mode1;
        case StatusLightState.Red:
          return LinkMode.Mode3;
      }
    }

    public void SetStatusLight(StatusLightState state)
    {
      this.PrimaryHandle.SetIllumination(CameraController.ToStatusLightCode(state), false, 1);
    }

    internal bool SupportsPanorama()
    {
      return this.IsFlagSet(CameraFeature.AccessDenied);
    }

    internal void StartScan(PairContainer start, PairContainer end, ModeFlags mode, int resolution, ToggleState2 toggle)
    {
      StartPanoramaRectangularFrameArea response;
      // Starting a capture while the laser pointer is in use throws LaserPointerException.
      if (this.state.UseLaserPointer)
      {
        throw new LaserPointerException();
      }
      // A start horizontal angle above the end one means the range crosses zero, so 2π is added to
      // the end. Example: start 6.0 and end 0.5 become 6.0 to 6.783.
      if ((double)start.First > (double)end.First)
      {
        end.First = (DoubleValue)((double)end.First + 6.2831853071795862);
      }
      StartPanoramaRectangularFrameRequest request = new StartPanoramaRectangularFrameRequest(mode, start, end, (ByteValue)resolution, toggle);
      // Cleared before the request so that block indices from an earlier capture don't block this
      // capture's frames.
      this.pendingIndices.Clear();
      this.ExecuteRequest<StartPanoramaRectangularFrameArea>(request, out response);
      // LoadPanoramaFiles later reads the device's file list from this name.
      this.currentFileName = (string)response.FrameInfo;
    }

    internal void StartScanPolygon(IEnumerable<PairContainer> points, ModeFlags mode, int resolution, ToggleState2 toggle)
    {
      StartPanoramaPolygonalFrameArea response;
      if (this.state.UseLaserPointer)
      {
        throw new LaserPointerException();
      }
      // Vertices are sent in the caller's order, with no angle unwrapping.
      StartPanoramaPolygonalFrameRequest request = new StartPanoramaPolygonalFrameRequest(mode, (ItemList<PairContainer>)points.ToArray<PairContainer>(), (ByteValue)resolution, toggle);
      this.pendingIndices.Clear();
      this.ExecuteRequest<StartPanoramaPolygonalFrameArea>(request, out response);
      this.currentFileName = (string)response.FrameInfo;
    }

    /// <summary>
    /// After the stop request, queued work items are dropped so unprocessed updates are not
    /// written.
    /// </summary>
    internal void StopPanorama()
    {
      this.SendRequest(new StopPanoramaRequest());
      this.eventQueue.ClearWorkItems();
    }

    private void ReportError(SsiException error)
    {
      this.connection.FindInterface<VisionInterface>().NotifyError(error);
    }

    private void QueueWork(PanoramaUpdateMessage message)
    {
      this.eventQueue.QueueForWork(message);
    }

    /// <summary>
    /// When WaitForIdle returns true, the message Status is taken as the expected frame count.
    /// NotifyError is called with null on every path, including when the queue did not go idle.
    /// </summary>
    private void WaitForIdleAndVerify(PanoramaCompleteMessage message)
    {
      if (this.eventQueue.WaitForIdle())
      {
        this.CheckQueueCount((int)message.Status);
      }
      this.ReportError(null);
    }

    internal IPanoramaEstimate EstimatePanorama(PairContainer start, PairContainer end, ModeFlags mode, int resolution)
    {
      EstimatePanoramaRectangularFrameResponse response;
      if ((double)start.First > (double)end.First)
      {
        end.First = (DoubleValue)((double)end.First + 6.2831853071795862);
      }
      EstimatePanoramaRectangularFrameRequest request = new EstimatePanoramaRectangularFrameRequest(mode, start, end, (ByteValue)resolution);
      this.SendRequest(request);
      this.ExecuteRequest<EstimatePanoramaRectangularFrameResponse>(request, out response);
      // Region FirstBlock and SecondBlock become the two counts, and FourthBlock becomes the
      // duration in milliseconds. The start time is DateTime.Now, so elapsed time starts near
      // zero. UsesSecureService decides whether capture time is added.
      return CameraController.CreatePanoramaEstimate((ushort)response.Region.FirstBlock, (ushort)response.Region.SecondBlock, DateTime.Now, (int)response.Region.FourthBlock, this.connection.Connection.UsesSecureService);
    }

    internal IPanoramaEstimate EstimatePanoramaPolygon(IEnumerable<PairContainer> points, ModeFlags mode, int resolution)
    {
      PolygonalEstimateEnvelope response;
      EstimatePanoramaPolygonalFrame request = new EstimatePanoramaPolygonalFrame(mode, (ItemList<PairContainer>)points.ToArray<PairContainer>(), (ByteValue)resolution);
      this.SendRequest(request);
      this.ExecuteRequest<PolygonalEstimateEnvelope>(request, out response);
      return CameraController.CreatePanoramaEstimate((ushort)response.Frame.FirstBlock, (ushort)response.Frame.SecondBlock, DateTime.Now, (int)response.Frame.FourthBlock, this.connection.Connection.UsesSecureService);
    }

    /// <summary>
    /// Elapsed time is measured from startTime in whole milliseconds, and remaining is total minus
    /// elapsed, which goes negative once elapsed passes the total. Example: durationMs 30000,
    /// secondaryCount 12 and includeCaptureTime give a total of 42000 ms, so remaining is about
    /// 42000 ms when elapsed is about 0.
    /// </summary>
    internal static TorvaDor.DriverCommon.Interfaces.Vision.Panorama.PanoramaEstimate CreatePanoramaEstimate(int primaryCount, int secondaryCount, DateTime startTime, int durationMs, bool includeCaptureTime)
    {
      DateTime now = DateTime.Now;
      TimeSpan timeSpan = now.Subtract(startTime);
      int elapsedMs = (int)timeSpan.TotalMilliseconds;
      if (includeCaptureTime)
      {
        durationMs += 1000 * secondaryCount;
      }
      TorvaDor.Interfaces.Utilities.Time.TimeEstimate timeEstimate = new TorvaDor.Interfaces.Utilities.Time.TimeEstimate(TimeSpan.FromMilliseconds(elapsedMs), TimeSpan.FromMilliseconds(durationMs) - TimeSpan.FromMilliseconds(elapsedMs), TimeSpan.FromMilliseconds(durationMs));
      return new TorvaDor.DriverCommon.Interfaces.Vision.Panorama.PanoramaEstimate(primaryCount, secondaryCount, timeEstimate);
    }

    /// <summary>
    /// Only a count mismatch triggers recovery. LoadPanoramaFiles is passed to connection.WaitUntil
    /// with 3 and always returns true.
    /// </summary>
    private void CheckQueueCount(int expectedCount)
    {
      if (this.pendingIndices.Count != expectedCount)
      {
        Func<bool> func = new Func<bool>(this.LoadPanoramaFiles);
        this.connection.WaitUntil(3, func);
      }
    }

    /// <summary>
    /// Reads the file list under currentFileName and downloads every listed frame whose block index
    /// is not yet in pendingIndices. Frames already received through HandleWorkCompleted are
    /// skipped.
    /// </summary>
    private bool LoadPanoramaFiles()
    {
      IEnumerable<FileTransferRecord> source = this.ReadFileEntries("Xnp_0206", FileArea.Panorama, this.currentFileName);
      VisionInterface vision = this.connection.FindInterface<VisionInterface>();
      foreach (FileTransferRecord current in source)
      {
        if (this.pendingIndices.Contains((ushort)current.Block))
        {
          continue;
        }
        Stream stream = this.DownloadFileStream(current.Area, (string)current.Position);
        // A message is built with the record's block as Region.FirstBlock and zeros elsewhere,
        // giving it the same index key that HandleWorkCompleted uses.
        PanoramaUpdateMessage message = new PanoramaUpdateMessage
        {
          FrameInfo = current.Position,
          Area = current.Area,
          UpdateData = current.Exposure,
          Region = new ConfigRecord2(current.Block, (UInt16Value)0, (UInt32Value)0, (UInt32Value)0)
        };
        if (!this.pendingIndices.Contains((ushort)current.Block))
        {
          vision.WriteFrame(message, stream);
          this.pendingIndices.Add((ushort)current.Block);
        }
      }
      return true;
    }

    /// <summary>
    /// The list is filled by ReadFileData, which throws SsiException if the file header does not
    /// match.
    /// </summary>
    private IEnumerable<FileTransferRecord> ReadFileEntries(string header, FileArea area, string path)
    {
      FileTransferList list = new FileTransferList();
      this.ReadFileData(list, header, area, path);
      return list.Records;
    }

    /// <summary>
    /// Downloads the whole file into memory and checks that its first 10 characters start with
    /// header, ignoring case. It then skips a 4-byte integer and passes the rest to record.Read.
    /// </summary>
    private void ReadFileData(SerializableValue record, string header, FileArea area, string path)
    {
      using (MemoryStream ms = new MemoryStream())
      {
        BinaryWriter binaryWriter = new BinaryWriter(ms);
        DeviceFileOperations operations = new DeviceFileOperations(this.transferContext, null);
        operations.ReadFileFromDevice(area, path, binaryWriter);
        // Rewound so reading starts at the beginning of the downloaded bytes.
        ms.Position = 0L;
        using (BinaryReader binaryReader = new BinaryReader(ms))
        {
          if (!new string(binaryReader.ReadChars(10)).StartsWith(header, StringComparison.OrdinalIgnoreCase))
          {
            throw new SsiException("Invalid data file", 0);
          }
          binaryReader.ReadInt32();
          // 14 is the 10 header characters plus the 4-byte integer, read as one byte per
          // character. Example: a 1014-byte file passes 1000 to Read.
          record.Read(binaryReader, (int)(ms.Length - 14L));
        }
      }
    }

    internal bool SupportsScanning()
    {
      return this.IsFlagSet(CameraFeature.LockedSb5);
    }

    /// <summary>
    /// Polygonal frames use the polygonal request and Planar frames the planar one, and both cast
    /// the frame to IFramePolygonal. The rectangular family uses its bounding frame, and any other
    /// type throws. From the result, Fourth becomes the duration in milliseconds and Second is
    /// passed as the count.
    /// </summary>
    internal TorvaDor.Interfaces.Scanner.IScanEstimate EstimateScan(IFrame frame, IScanResolution resolution)
    {
      QuadRecord estimate;
      switch (frame.FrameType)
      {
        default:
          throw new Exception("Invalid FrameType for estimation.");
        case FrameType.Polygonal:
          estimate = this.EstimatePolygonScanRefined((IFramePolygonal)frame, resolution);
          break;
        case FrameType.Planar:
          estimate = this.EstimatePolygonScan((IFramePolygonal)frame, resolution);
          break;
        case FrameType.Rectangular:
        case FrameType.RectangularReverse:
        case FrameType.Horizontal:
        case FrameType.Vertical:
        case FrameType.FullDome:
          estimate = this.EstimateRectangularScan(frame, resolution);
          break;
      }
      int num = (int)estimate.Second;
      return new TorvaDor.DriverCommon.Interfaces.Scanner.ScanEstimate(TimeSpan.FromMilliseconds((int)estimate.Fourth), num);
    }

    /// <summary>
    /// The frame must implement IFrameBounds with a non-null BoundingFrame; otherwise an exception
    /// is thrown before any request is sent.
    /// </summary>
    private QuadRecord EstimateRectangularScan(IFrame frame, IScanResolution resolution)
    {
      IFrameRectangular frameRectangular = null;
      if (frame is IFrameBounds)
      {
        frameRectangular = (frame as IFrameBounds).BoundingFrame;
      }
      if (frameRectangular == null)
      {
        throw new Exception("The scanner supports only frames providing a bounding rectangular frame.");
      }
      EstimateScanTimeRectangularFrameAngularResolutionRequest request = new EstimateScanTimeRectangularFrameAngularResolutionRequest
      {
        Frame = ConvertResolution(resolution),
        AngularResolution = LayerKind.Layer1
      };
      // For RectangularReverse the horizontal bounds are swapped. Start takes the lower-right
      // horizontal angle, End takes the upper-left one, and the vertical angles keep their order.
      bool flag = frame.FrameType == FrameType.RectangularReverse;
      double num = frameRectangular.UpperLeftCorner.HorizontalAngle;
      double num2 = frameRectangular.UpperLeftCorner.VerticalAngle;
      double num3 = frameRectangular.LowerRightCorner.HorizontalAngle;
      double num4 = frameRectangular.LowerRightCorner.VerticalAngle;
      if (!flag)
      {
        if (num > num3)
        {
          num3 += 6.2831853071795862;
        }

        request.Start = new PairContainer((DoubleValue)num, (DoubleValue)num2);
        request.End = new PairContainer((DoubleValue)num3, (DoubleValue)num4);
      }
      else
      {
        // The reverse case needs End at or above Start, so 2π goes on the upper-left angle.
        // Example: upper-left 0.5 and lower-right 5.0 give Start 5.0 and End 6.783.
        if (num < num3)
        {
          num += 6.2831853071795862;
        }

        request.Start = new PairContainer((DoubleValue)num3, (DoubleValue)num2);
        request.End = new PairContainer((DoubleValue)num, (DoubleValue)num4);
      }
      EstimateScanTimeRectangularFrameAngularResolutionResponse response;
      this.ExecuteRequest<EstimateScanTimeRectangularFrameAngularResolutionResponse>(request, out response);
      return response.Estimate;
    }

    private QuadRecord EstimatePolygonScan(IFramePolygonal frame, IScanResolution resolution)
    {
      PairContainer[] points = null;
      int num = 0;
      EstimateScanTimePlanarFrameAngularResolutionRequest request = new EstimateScanTimePlanarFrameAngularResolutionRequest
      {
        ResolutionUnit = ConvertResolution(resolution),
        Interval = LayerKind.Layer1
      };
      // The array is sized from one pass over VertexList, then filled in vertex order by a second
      // pass. No unwrapping is applied to polygon vertices.
      points = new PairContainer[frame.VertexList.Count<HaVaAngles>()];
      num = 0;
      using (IEnumerator<HaVaAngles> enumerator = frame.VertexList.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          HaVaAngles current = enumerator.Current;
          PairContainer point = new PairContainer((DoubleValue)current.HorizontalAngle, (DoubleValue)current.VerticalAngle);
          points[num++] = point;
        }
      }

      request.Frames = points;
      EstimateScanTimePlanarFrameAngularResolutionResponse response;
      this.ExecuteRequest<EstimateScanTimePlanarFrameAngularResolutionResponse>(request, out response);
      return response.Estimate;
    }

    private QuadRecord EstimatePolygonScanRefined(IFramePolygonal frame, IScanResolution resolution)
    {
      PairContainer[] points = null;
      int num = 0;
      EstimateScanTimePolygonalFrameAngularResolutionParams request = new EstimateScanTimePolygonalFrameAngularResolutionParams
      {
        Mode = ConvertResolution(resolution),
        Resolution = LayerKind.Layer1
      };
      // Same conversion as EstimatePolygonScan, sent as the polygonal request type, with the
      // estimate read from Payload.
      points = new PairContainer[frame.VertexList.Count<HaVaAngles>()];
      num = 0;
      using (IEnumerator<HaVaAngles> enumerator = frame.VertexList.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          HaVaAngles current = enumerator.Current;
          PairContainer point = new PairContainer((DoubleValue)current.HorizontalAngle, (DoubleValue)current.VerticalAngle);
          points[num++] = point;
        }
      }

      request.Points = points;
      EstimateScanTimePolygonalFrameAngularResolutionMessage response;
      this.ExecuteRequest<EstimateScanTimePolygonalFrameAngularResolutionMessage>(request, out response);
      return response.Payload;
    }

    /// <summary>
    /// The format is stored in pointFormat before the request. A start horizontal angle above the
    /// end one gets 2π added to the end, as in StartScan.
    /// </summary>
    internal void StartPointScan(double startHorizontal, double startVertical, double endHorizontal, double endVertical, PointFormatType format, IScanResolution resolution)
    {
      StartScanRectangularFrameAngularResolutionResponse response;
      this.pointFormat = format;
      if (startHorizontal > endHorizontal)
      {
        endHorizontal += 6.2831853071795862;
      }

      StartScanRectangularFrameAngularResolutionRequest request = new StartScanRectangularFrameAngularResolutionRequest
      {
        Start = new PairContainer((DoubleValue)startHorizontal, (DoubleValue)startVertical),
        End = new PairContainer((DoubleValue)endHorizontal, (DoubleValue)endVertical),
        AngularResolution = LayerKind.Layer1,
        Frame = ConvertResolution(resolution)
      };
      // blockedIds is cleared before the scan starts, and the response Data is then kept as
      // headerFileName.
      this.blockedIds.Clear();
      this.ExecuteRequest<StartScanRectangularFrameAngularResolutionResponse>(request, out response);
      this.headerFileName = (string)response.Data;
    }
  }
}
