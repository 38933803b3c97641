/*
 * Controls one camera device over a required TCP channel and an optional UDP channel, and turns
 * its video packets into complete frames. Commands such as zoom, brightness, capture, focus and
 * stepper moves go out as TCP request/response exchanges. Video packets from either channel's
 * Changed event are queued by OnPacketReceived and drained by a long-running puller task.
 * HandleVideoFrameData joins fragments, raises FrameReceived and sends a feedback packet after
 * each frame. In UDP mode a 500 ms one-shot timer repeats the feedback, and pausing stops and
 * restarts the video. In TCP mode pausing blocks the feedback sender, and StopVideo or Dispose
 * stops the puller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Core.FileTransfer;
using Brimeto.Core.XnpProtocol;
using static TorvaDor.DriverCommon.Logger;
using Task = System.Threading.Tasks.Task;

namespace Messages
{
    internal class CameraDevice : IDisposable
    {
        protected const int DefaultTimeout = 1000;

        /// <summary>
        /// Status codes used for results built locally: success for a no-op StopVideo and a
        /// finished download, failure when a completion event reports false, and client software
        /// error for an exception caught in DownloadImage.
        /// </summary>
        private const RequestStatus StatusSuccess = RequestStatus.Ok;
        private const RequestStatus StatusFailed = RequestStatus.Failed;
        private const RequestStatus StatusException = RequestStatus.ClientSoftwareError;

        /// <summary>
        ///     Tcp Connection
        /// </summary>
        private readonly IDeviceChannel _bufferedTcpConn;

        /// <summary>
        ///     Udp Connection
        /// </summary>
        private readonly IDeviceChannel _bufferedUdpConn;

        /// <summary>
        ///     Received video frames waiting for the event puller
        /// </summary>
        private readonly SynchronizedQueue _responsePacketInfoQueue;

        /// <summary>
        /// Sequence number of the most recent frame or fragment handled. SendTcpFeedback reads it
        /// to ask for a key frame every keyFrameInterval frames; with an interval of 30, sequence
        /// 60 gives 60 % 30 == 0.
        /// </summary>
        private UInt32Value _lastFrameSequence = (UInt32Value)0;
        /// <summary>
        /// Post-incremented for each TCP feedback packet, so the first packet carries 0.
        /// </summary>
        private int _feedbackSequence;
        /// <summary>
        /// Camera being streamed. StartVideo sets it only after the device accepts the start, and
        /// StopVideo sets it to Idle. The keep-alive timer and the puller read it.
        /// </summary>
        private TransferMode _cameraId;

        private Task _eventPullerTask;
        /// <summary>
        /// Set to true by the puller task itself when it begins and cleared by StopEventPuller.
        /// While it is false, OnPacketReceived drops video packets.
        /// </summary>
        private bool _eventPullerTaskRunning;

        /// <summary>
        /// Recording flag and zoom level of the current stream. CanAdjustSettings reads them, and
        /// ResumeVideo reuses them to restart a UDP stream.
        /// </summary>
        private bool _recording;
        private int _zoomLevel;
        /// <summary>
        /// The flash loop keeps running while this is true. SetIllumination clears it and waits on
        /// _flashTask before sending a new illumination command.
        /// </summary>
        private bool _flashRunning;
        private Task _flashTask;
        /// <summary>
        /// Keep-alive state for UDP mode. The timer is one-shot and rearmed after every fire and
        /// every frame, and it sends feedback only while the flag is true.
        /// </summary>
        private bool _heartbeatRunning;
        private Timer _keepAliveTimer;
        /// <summary>
        /// Chooses UDP or TCP feedback, and whether pausing stops the video or only blocks
        /// feedback.
        /// </summary>
        private bool _udpEnabled;
        /// <summary>
        /// Buffer joining the fragments of one frame. It is created at fragment 1 and set to null
        /// after the last fragment; while it is null, fragments are ignored.
        /// </summary>
        private MemoryStream _log;
        /// <summary>
        /// Signalled for each queued packet and by StopEventPuller. Several signals before a wait
        /// collapse into one, which is why the puller drains the whole queue on each wake.
        /// </summary>
        private readonly AutoResetEvent _packetReceivedEvent = new AutoResetEvent(false);
        /// <summary>
        /// Starts signalled, meaning not paused. In TCP mode PauseVideo resets it, so
        /// SendTcpFeedback, and the puller thread that calls it, block until ResumeVideo sets it
        /// again.
        /// </summary>
        private readonly ManualResetEvent _pauseVideoEvent = new ManualResetEvent(true);
        /// <summary>
        /// Set by the puller as it exits, so that StopEventPuller can wait for the exit.
        /// </summary>
        private readonly AutoResetEvent _eventPullerStoppedEvent = new AutoResetEvent(false);
        /// <summary>
        /// When true, the next TCP feedback asks for a key frame. RaiseFrameData clears it once a
        /// non-empty frame is delivered.
        /// </summary>
        private bool _keyFrameRequested;
        /// <summary>
        /// Frame rate placed in every feedback packet; SetFrameRate changes it for the packets that
        /// follow.
        /// </summary>
        private int _frameRate = 50;
        /// <summary>
        /// Sequence of the frame being received. 0 means no frame yet, and then the out-of-sequence
        /// check is skipped. UDP feedback also reports it.
        /// </summary>
        private int _frameNumber;
        /// <summary>
        /// Environment.TickCount when the last frame or fragment was handled. StartVideo resets it
        /// to 0, and UDP feedback reports it.
        /// </summary>
        private int _lastFrameTicks;
        protected int keyFrameInterval = 30;
        /// <summary>
        /// Camera remembered by PauseVideo in UDP mode, because StopVideo resets _cameraId to Idle
        /// before ResumeVideo restarts the stream.
        /// </summary>
        private TransferMode _pausedCameraId;
        private readonly VisionDriver _driver;

        /// <summary>
        /// Raised with the position from a FocusAbsCompleteMessage as a string, converted as shown
        /// in OnPacketReceived.
        /// </summary>
        public event SettingsChangedHandler MessageReceived;

        /// <summary>
        /// Raised on the puller thread for streamed frames, and on the StartVideo caller's thread
        /// for the image carried by the start reply.
        /// </summary>
        internal event FrameDataHandler FrameReceived;

        /// <summary>
        ///     Creates a new Camera interface
        /// </summary>
        /// <param name="tcpConn">Tcp connection</param>
        /// <param name="udpConn">Udp connection</param>
        /// <param name="driver">Driver used for logging</param>
        public CameraDevice(IDeviceChannel tcpConn, IDeviceChannel udpConn, VisionDriver driver)
        {
            _bufferedTcpConn = tcpConn;
            _bufferedUdpConn = udpConn;
            _responsePacketInfoQueue = new SynchronizedQueue(new Queue());

            // tcpConn must not be null. udpConn may be null; then no UDP subscription is made and
            // TCP-mode feedback goes over the TCP channel.
            _bufferedTcpConn.Changed += OnPacketReceived;
            if (_bufferedUdpConn != null)
                _bufferedUdpConn.Changed += OnUdpPacketReceived;

            _driver = driver;
            IsStreaming = false;
        }

        ~CameraDevice()
        {
            // Dispose(false) does nothing, since the only cleanup, stopping the puller, runs only
            // when disposing.
            Dispose(false);
        }

        /// <summary>
        /// True after a successful StartVideo; StopVideo clears it as its first state change.
        /// </summary>
        internal bool IsStreaming { get; private set; }

        /// <summary>
        ///     Builds the default zoom step table of a camera
        /// </summary>
        internal Dictionary<int, CalibrationEntry> BuildCalibrationTable(TransferMode cameraId)
        {
            // Fixed zoom tables for each camera, keyed from 1. Each entry's NormalizedValue is the
            // first step's value divided by its own; for Start step 2 that is 57.56 / 28.78 = 2.0.
            var result = new Dictionary<int, CalibrationEntry>();

            switch (cameraId)
            {
                case TransferMode.Start:
                    result.Add(1, new CalibrationEntry(1, 57.56, 57.56));
                    result.Add(2, new CalibrationEntry(2, 28.78, 57.56));
                    result.Add(3, new CalibrationEntry(3, 19.19, 57.56));
                    result.Add(4, new CalibrationEntry(4, 14.21, 57.56));
                    result.Add(5, new CalibrationEntry(5, 7.11, 57.56));
                    result.Add(6, new CalibrationEntry(6, 3.55, 57.56));
                    break;
                case TransferMode.Pause:
                    result.Add(1, new CalibrationEntry(1, 12.69, 12.69));
                    result.Add(2, new CalibrationEntry(2, 6.35, 12.69));
                    result.Add(3, new CalibrationEntry(3, 4.23, 12.69));
                    result.Add(4, new CalibrationEntry(4, 3.13, 12.69));
                    result.Add(5, new CalibrationEntry(5, 1.57, 12.69));
                    result.Add(6, new CalibrationEntry(6, 0.78, 12.69));
                    break;
                case TransferMode.Progress:
                    result.Add(1, new CalibrationEntry(1, 2.61, 2.61));
                    result.Add(2, new CalibrationEntry(2, 1.31, 2.61));
                    result.Add(3, new CalibrationEntry(3, 0.87, 2.61));
                    result.Add(4, new CalibrationEntry(4, 0.65, 2.61));
                    result.Add(5, new CalibrationEntry(5, 0.32, 2.61));
                    result.Add(6, new CalibrationEntry(6, 0.16, 2.61));
                    break;
                // Finish has a single entry keyed 1 but with Id 4, and a normalized value of 1.
                case TransferMode.Finish:
                    result.Add(1, new CalibrationEntry(4, 1d, 1d));
                    break;
                case TransferMode.Abort:
                    result.Add(1, new CalibrationEntry(1, 57.56, 57.56));
                    result.Add(2, new CalibrationEntry(2, 19.19, 57.56));
                    result.Add(3, new CalibrationEntry(3, 12.69, 57.56));
                    result.Add(4, new CalibrationEntry(4, 4.23, 57.56));
                    result.Add(5, new CalibrationEntry(5, 1.31, 57.56));
                    result.Add(6, new CalibrationEntry(6, 0.65, 57.56));
                    result.Add(7, new CalibrationEntry(7, 0.32, 57.56));
                    result.Add(8, new CalibrationEntry(8, 0.16, 57.56));
                    break;
                default:
                    // Any other camera value, including Idle, has no table and throws.
                    throw new ArgumentOutOfRangeException("cameraId");
            }

            return result;
        }

        /// <summary>
        ///     Sets the camera fragmentSize property used for video data transfer
        /// </summary>
        /// <returns></returns>
        internal IOperationResult SetMaxFragmentSize(ushort size)
        {
            // Widens the 16-bit size to the 32-bit protocol value. A failure is logged and
            // returned the same way as a success.
            var fragmentSize = (UInt32Value)(uint)size;
            //  Set the fragment size.
            var response = _bufferedTcpConn.Request<SetMaxVideoFragmentSizeResponse>(new SetMaxVideoFragmentSizeRequest(fragmentSize), out _);
            if (!response.Succeeded)
            {
                _driver.ErrorLog(GetMethodName("SetMaxFragmentSize"), "SetFragmentSize_Request in Camera.SetFragmentSize failed: " + response);
                return response;
            }

            return response;
        }

        /// <summary>
        ///     Reads the intrinsic properties of a camera
        /// </summary>
        internal IOperationResult ReadCameraIntrinsic(TransferMode cameraId, out Profile cameraIntrinsic)
        {
            var response = _bufferedTcpConn.Request<GetIntrinsicCameraPropertiesResponse>(new GetIntrinsicCameraPropertiesRequest(cameraId), out var intrinsicCameraPropertiesResponse);
            if (!response.Succeeded)
            {
                _driver.ErrorLog(GetMethodName("ReadCameraIntrinsic"), "GetIntrinsicCameraProperties_Request in Camera.ReadCameraIntrinsic failed: " + response);
                // On failure the out value is null, so callers must check Succeeded before using
                // it.
                cameraIntrinsic = null;
                return response;
            }

            cameraIntrinsic = intrinsicCameraPropertiesResponse.IntrinsicProperties;
            return response;
        }

        /// <summary>
        /// Decides whether a stream format counts as a zoom step. With night vision the accepted
        /// set is Low or High; otherwise it is Normal, High or Critical. Only the Abort camera
        /// passes nightVision as true.
        /// </summary>
        private bool IsVideoMode(Priority mode, bool nightVision)
        {
            if (nightVision)
                return mode == Priority.Low || mode == Priority.High;

            return mode == Priority.Normal
                   || mode == Priority.High
                   || mode == Priority.Critical;
        }

        /// <summary>
        ///     Reads the zoom steps of a camera and computes the magnification of each step
        /// </summary>
        internal Dictionary<int, CalibrationEntry> ReadCameraZoomProperties(TransferMode cameraId, bool nightVision)
        {
            var response = _bufferedTcpConn.Request<GetZoomPropertiesResponse>(new GetZoomPropertiesRequest(cameraId), out var zoomPropertiesResponse);
            if (!response.Succeeded)
            {
                // Logs the reply body if the device sent one, otherwise the status. An empty table
                // is returned instead of an error, so callers see zero zoom steps.
                if (response.Outcome != null)
                    _driver.ErrorLog(GetMethodName("ReadCameraZoomProperties"), "GetZoomProperties_Request in Camera.ReadCameraZoomProperties failed: " + (string)response.Outcome.Body);
                else
                    _driver.ErrorLog(GetMethodName("ReadCameraZoomProperties"), "GetZoomProperties_Request in Camera.ReadCameraZoomProperties failed: " + response.Status.ToString());

                return new Dictionary<int, CalibrationEntry>();
            }

            // Accepted streams are numbered 1, 2, ... in the order the device lists them, so keys
            // are contiguous even when streams are skipped.
            var zoomStepMaxCount = 0;
            var result = new Dictionary<int, CalibrationEntry>();
            var maxFOV = 0.0;
            var archivedResult = zoomPropertiesResponse.ZoomProperties.Streams;

            for (var i = 0; i < archivedResult.Length; i++)
            {
                var item = archivedResult[i];

                if (cameraId == TransferMode.Finish)
                {
                    // For the Finish camera only streams whose ClientInfo is 4 and whose format is
                    // a plain video mode qualify.
                    if (item.ClientInfo != (ByteValue)4 || !IsVideoMode(item.Format, false))
                        continue;
                }
                else if (cameraId == TransferMode.Abort)
                {
                    if (!IsVideoMode(item.Format, nightVision))
                        continue;
                }
                else if (!IsVideoMode(item.Format, false))
                {
                    continue;
                }

                zoomStepMaxCount++;
                result.Add(zoomStepMaxCount, new CalibrationEntry(item));
                // maxFOV ends as the largest Primary among accepted streams and becomes the
                // reference for normalization below.
                if (maxFOV < (double)item.Primary)
                    maxFOV = (double)item.Primary;
            }

            // Replaces the 0 set by the StreamConfig constructor: for Primary values 57.56 and
            // 28.78 the results are 1.0 and 2.0.
            foreach (var item in result)
                item.Value.NormalizedValue = maxFOV / item.Value.BaseValue;

            return result;
        }

        internal bool CanAdjustSettings()
        {
            // Settings may always change while not streaming.
            if (!IsStreaming)
                return true;

            // While streaming, the Progress camera refuses changes. The Abort camera allows them
            // only while recording or below zoom level 5, so level 5 without recording gives
            // false.
            if (_cameraId == TransferMode.Progress)
                return false;
            if (_cameraId == TransferMode.Abort)
                return _recording || _zoomLevel < 5;

            return true;
        }

        /// <summary>
        ///     Dispose the camera
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // make sure the destructor doesn't run
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same capture with the session state discarded.
        /// </summary>
        internal IOperationResult CaptureImage(TrackerSettings captureSettings, TrackerSettings restoreSettings, out DocumentRecord record, out string fileName, ref BinaryWriter writer)
        {
            return CaptureImage(captureSettings, restoreSettings, out record, out SessionState _, out fileName, ref writer);
        }

        private IOperationResult CaptureImage(TrackerSettings captureSettings, TrackerSettings restoreSettings, out DocumentRecord record, out SessionState sessionState,
            out string fileName, ref BinaryWriter writer)
        {
            IIndexedValue result;
            // Capture brightness, sharpness and white balance are applied first. Their range
            // checks throw before the video is paused.
            ApplyVideoSettings(captureSettings.Source, captureSettings.Brightness, captureSettings.Sharpness, captureSettings.Gravity);

            var videoPaused = false;
            if (IsStreaming)
            {
                PauseVideo();
                videoPaused = true;
            }

            IOperationResult response = null;
            // Locked settings use the Auto2 command with only the source, and the session state
            // comes from the device reply. Unlocked settings send scale, threshold and target
            // explicitly.
            if (captureSettings.IsLocked)
            {
                response = _bufferedTcpConn.Request<IIndexedValue>(new CaptureImageAuto2Command(captureSettings.Source), out result);
                if (response.Succeeded)
                {
                    var autoResponse = (CaptureImageAutoMessage)result;
                    fileName = (string)autoResponse.CaptureSettings;
                    record = autoResponse.OutputSettings;
                    sessionState = autoResponse.FocusSettings;
                    // The download result replaces the capture response, so a successful capture
                    // with a failed download returns the download failure.
                    response = DownloadImage(autoResponse.Area, (AsciiStringValue)fileName, ref writer);
                }
                else
                {
                    _driver.ErrorLog(GetMethodName("CaptureImage"), "CaptureImageAuto2_Request in Camera.CaptureImage failed: " + response);
                    fileName = null;
                    record = null;
                    sessionState = null;
                }
            }
            else
            {
                var manualRequest = new CaptureImageManualMessage2();
                manualRequest.CameraSelection = captureSettings.Source;
                manualRequest.ZoomLevel = captureSettings.Scale;
                manualRequest.ShutterSettings = captureSettings.Threshold;
                manualRequest.ImageOptions = captureSettings.Target;
                response = _bufferedTcpConn.Request<IIndexedValue>(manualRequest, out result);
                // Built from the request values; it is overwritten with null below if the request
                // fails.
                sessionState = new SessionState(manualRequest.ZoomLevel, manualRequest.ShutterSettings, manualRequest.ImageOptions);

                if (response.Succeeded)
                {
                    var manualResponse = (CaptureImageManualFileMessage)result;
                    fileName = (string)manualResponse.CaptureSettings;
                    record = manualResponse.OutputSettings;
                    response = DownloadImage(manualResponse.Area, (AsciiStringValue)fileName, ref writer);
                }
                else
                {
                    _driver.ErrorLog(GetMethodName("CaptureImage"), "CaptureImageManual2_Request in Camera.CaptureImage failed: " + response);
                    fileName = null;
                    record = null;
                    sessionState = null;
                }
            }

            // Restore settings are applied on the capture source whether or not the capture
            // succeeded. The video is resumed only if this method paused it.
            ApplyVideoSettings(captureSettings.Source, restoreSettings.Brightness, restoreSettings.Sharpness, restoreSettings.Gravity);

            if (videoPaused)
                ResumeVideo();

            return response;
        }

        /// <summary>
        /// Sends three separate requests in order. Each failure is only logged, and the results are
        /// not returned.
        /// </summary>
        private void ApplyVideoSettings(TransferMode cameraId, Int16Value brightness, UInt16Value sharpness, RequestKind whiteBalance)
        {
            ChangeVideoBrightness(cameraId, brightness);
            ChangeVideoSharpness(cameraId, sharpness);
            ChangeVideoWhiteBalance(cameraId, whiteBalance);
        }

        /// <summary>
        ///     Start video with current video settings
        /// </summary>
        /// <returns></returns>
        internal IOperationResult StartVideo(TransferMode cameraId, int zoomLevel, bool recording, bool useUdp)
        {
            // The puller is started before the start request. OnPacketReceived drops video packets
            // until the puller flag is true.
            _udpEnabled = useUdp;
            _lastFrameTicks = 0;
            StartEventPuller();

            var response = _bufferedTcpConn.Request<StartVideoWithSettingsMessage>(new StartVideoMessage2(cameraId, (UInt32Value)zoomLevel), out var startVideoResponse);
            if (!response.Succeeded)
            {
                _driver.ErrorLog(GetMethodName("StartVideo"), "StartVideo_Request in Camera.StartVideo failed: " + response);
                return response;
            }

            // The start reply carries an image that is raised at once as View1 with an empty
            // session state; RaiseFrameData ignores it if empty.
            RaiseFrameData(startVideoResponse.VideoOptions.Data, cameraId, startVideoResponse.OutputSettings, ViewKind.View1, new SessionState());

            // UDP mode sends one feedback and arms the 500 ms keep-alive. TCP mode sends a
            // key-frame feedback followed by a normal one.
            if (_udpEnabled)
            {
                SendUdpVideoFeedback(cameraId);
                StartMonitoring();
            }
            else
            {
                SendTcpFeedback(cameraId, true);
                SendTcpFeedback(cameraId);
            }

            _cameraId = cameraId;
            _recording = recording;
            _zoomLevel = zoomLevel;
            IsStreaming = true;

            return response;
        }

        /// <summary>
        ///     Stops the video of a camera
        /// </summary>
        /// <returns></returns>
        internal IOperationResult StopVideo(TransferMode cameraId)
        {
            // Calling this while not streaming succeeds without contacting the device.
            if (!IsStreaming)
                return new StatusResponse(StatusSuccess);

            // Cleared before the stop request so the puller's 10 s timeout branch stops sending
            // TCP feedback.
            IsStreaming = false;

            if (_udpEnabled)
                StopMonitoring();

            var response = _bufferedTcpConn.Request<IIndexedValue>(new StopVideoCommand(cameraId), out _);
            if (!response.Succeeded)
                return response;

            // Blocks until the puller thread has left its loop.
            StopEventPuller();
            _cameraId = TransferMode.Idle;

            return response;
        }

        internal void StartMonitoring()
        {
            _heartbeatRunning = true;
            // Created disarmed; ResetMonitorTimer arms it as a one-shot 500 ms timer.
            _keepAliveTimer = new Timer(OnKeepAliveTimer, null, Timeout.Infinite, Timeout.Infinite);
            ResetMonitorTimer();
        }

        private void OnKeepAliveTimer(object state)
        {
            if (_heartbeatRunning)
            {
                // Sends feedback and rearms, so while no frames arrive feedback goes out about
                // every 500 ms. Each frame also rearms the timer and delays the next fire.
                SendUdpVideoFeedback(_cameraId);
                ResetMonitorTimer();
            }
        }

        internal void ResetMonitorTimer()
        {
            if (_heartbeatRunning)
            {
                // StopMonitoring may dispose the timer while a frame handler or the callback is
                // rearming it; the resulting exception is ignored.
                try
                {
                    _keepAliveTimer.Change(500, Timeout.Infinite);
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        internal void StopMonitoring()
        {
            _heartbeatRunning = false;
            if (_keepAliveTimer != null)
                _keepAliveTimer.Dispose();
        }

        internal IOperationResult ReadDeviceInfo(FocusMode2 focusMode)
        {
            // Sends a set-focus-mode request with the given mode and returns its result. Nothing
            // is read back from the reply.
            return _bufferedTcpConn.Request<SetFocusModeDescriptor>(new SetFocusModeMessage(focusMode), out _);
        }

        internal IOperationResult SetImageWindow(TransferMode cameraId, double windowSize, double centerX, double centerY)
        {
            // The command takes the center point first and the window size last, the reverse of
            // this method's parameter order.
            var command = new SetSpotExposureCommand(cameraId, (DoubleValue)centerX, (DoubleValue)centerY, (DoubleValue)windowSize);
            return _bufferedTcpConn.Request<IIndexedValue>(command, out _);
        }

        internal void SetIllumination(LinkMode mode, bool flash = false, int pulseCount = 1)
        {
            // Stops any running flash loop and waits for its task to end before issuing the new
            // setting.
            if (_flashRunning)
            {
                _flashRunning = false;
                _flashTask.Wait();
            }

            // Anything except a Mode3 flash is a single illumination request whose failure is only
            // logged.
            if (!flash || mode != LinkMode.Mode3)
            {
                var response = _bufferedTcpConn.Request<IIndexedValue>(new SetTargetIlluminationCommand(mode), out _);
                if (!response.Succeeded)
                    _driver.ErrorLog(GetMethodName("SetTargetIllumination"), "SetTargetIllumination_Request: " + response);
                return;
            }

            // 0 becomes 1 so the flash delay of 500 / pulseCount ms stays finite.
            if (pulseCount == 0)
                pulseCount = 1;

            _flashTask = new Task(() => FlashTargetIlluminationLed(pulseCount));
            _flashTask.Start();
        }

        /// <summary>
        ///     Zooms the video of a camera
        /// </summary>
        /// <returns></returns>
        internal IOperationResult Zoom(TransferMode cameraId, int level)
        {
            // Zooming while streaming is done with the video paused and resumed afterwards.
            var videoPaused = IsStreaming;
            if (videoPaused)
                PauseVideo();

            var response = _bufferedTcpConn.Request<IIndexedValue>(new ZoomVideoCommand((UInt32Value)level, cameraId), out _);
            if (!response.Succeeded)
            {
                _driver.ErrorLog(GetMethodName("Zoom"), "ZoomVideo_Request in Camera.Zoom failed: " + response);
            }

            // Stored even if the request failed and before resuming, so a UDP restart in
            // ResumeVideo starts at this level.
            _zoomLevel = level;

            //Restart Video
            if (videoPaused)
                ResumeVideo();

            return response;
        }

        internal IOperationResult ChangeVideoBrightness(TransferMode cameraId, Int16Value brightness)
        {
            // Range is -10 to 10 inclusive; out-of-range values throw before anything is sent.
            if ((short)brightness < -10 || (short)brightness > 10)
                throw new ArgumentOutOfRangeException("brightness", "Brightness must be between -10 and 10");

            var response = _bufferedTcpConn.Request<IIndexedValue>(new ChangeVideoBrightnessCommand(cameraId, brightness), out _);
            if (!response.Succeeded)
                _driver.ErrorLog(GetMethodName("ChangeVideoBrightness"), "ChangeVideoBrightness_Request in Camera.ChangeVideoBrightness failed: " + response);

            return response;
        }

        internal IOperationResult ChangeVideoSharpness(TransferMode cameraId, UInt16Value sharpness)
        {
            // The value is unsigned, so only the upper bound of 5 needs a check.
            if ((ushort)sharpness > 5)
                throw new ArgumentOutOfRangeException("sharpness", "Sharpness must be between 0 and 5");

            var response = _bufferedTcpConn.Request<IIndexedValue>(new ChangeVideoSharpnessCommand(cameraId, sharpness), out _);
            if (!response.Succeeded)
                _driver.ErrorLog(GetMethodName("ChangeVideoSharpness"), "ChangeVideoSharpness_Request in Camera.ChangeVideoSharpness failed: " + response);

            return response;
        }

        internal IOperationResult ChangeVideoWhiteBalance(TransferMode cameraId, RequestKind whiteBalance)
        {
            var response = _bufferedTcpConn.Request<IIndexedValue>(new ChangeVideoWhiteBalanceCommand(cameraId, whiteBalance), out _);
            if (!response.Succeeded)
                _driver.ErrorLog(GetMethodName("ChangeVideoWhiteBalance"), "ChangeVideoWhiteBalance_Request in Camera.ChangeVideoWhiteBalance failed: " + response);

            return response;
        }

        internal IOperationResult FocusAbs(DoubleValue position)
        {
            var command = new FocusAbsMessage(position);
            // Sends the move and waits for its completion event. The timeout is the command's
            // Descriptor value times 1000, so 5 gives 5000.
            var response = _bufferedTcpConn.WaitForEvents<FocusAbsDescriptor, FocusAbsCompleteMessage>(command, (ushort)command.Descriptor * 1000, out _, out var complete);
            if (response.Succeeded)
            {
                // The exchange can succeed while the completion reports false; that is turned into
                // a failed status.
                if (!(bool)complete.Status)
                    response = new StatusResponse(StatusFailed);
            }
            else
            {
                _driver.ErrorLog(GetMethodName("FocusAbs"), "FocusAbs_Request in Camera.FocusAbs failed: " + response);
            }

            return response;
        }

        internal IOperationResult StepperMoveToPos(UInt16Value position)
        {
            var command = new StepperMoveToPosMessage(position);
            // Same pattern as FocusAbs: the timeout is Descriptor × 1000, and a completion status
            // of false becomes a failed status.
            var response = _bufferedTcpConn.WaitForEvents<StepperMoveToPosDescriptor, StepperMoveComplete2Message>(command, (ushort)command.Descriptor * 1000, out _, out var complete);
            if (response.Succeeded)
            {
                if (!(bool)complete.Status)
                    response = new StatusResponse(StatusFailed);
            }
            else
            {
                _driver.ErrorLog(GetMethodName("StepperMoveToPos"), "StepperMoveToPos_Request in Camera.StepperMoveToPos failed: " + response);
            }

            return response;
        }

        internal IOperationResult GetCurrentStepperPosition(out int position)
        {
            // Left at 0 when the request fails.
            position = 0;
            var response = _bufferedTcpConn.Request<GetMotorPositionResponse>(new GetMotorPositionRequest(), out var motorPositionResponse);
            if (response.Succeeded)
                position = (ushort)motorPositionResponse.MotorPosition;
            else
                _driver.ErrorLog(GetMethodName("GetCurrentStepperPosition"), "GetMotorPosition_Request in Camera.GetCurrentStepperPosition failed: " + response);

            return response;
        }

        internal IOperationResult GetStepperLimits(out int lowerLimit, out int upperLimit)
        {
            // Both limits stay 0 when the request fails.
            lowerLimit = 0;
            upperLimit = 0;
            var response = _bufferedTcpConn.Request<GetMotorPositionLimitsResponse>(new GetMotorPositionLimitsRequest(), out var limitsResponse);
            if (response.Succeeded)
            {
                lowerLimit = (ushort)limitsResponse.LowerLimit;
                upperLimit = (ushort)limitsResponse.UpperLimit;
            }
            else
            {
                _driver.ErrorLog(GetMethodName("GetStepperLimits"), "GetMotorPositionLimits_Request in Camera.GetStepperLimits failed: " + response);
            }

            return response;
        }

        internal IOperationResult GetCurrentStepperDistance(out double distance)
        {
            // NaN marks "no distance" on any failure. Two requests run: the current motor
            // position, then the focus distance for that position.
            distance = double.NaN;
            var positionResponse = GetCurrentStepperPosition(out var position);
            if (!positionResponse.Succeeded)
                return positionResponse;

            var stepperPosition = new UInt16Value((ushort)position);
            var response = _bufferedTcpConn.Request<GetFocusDistanceDescriptor>(new GetFocusDistanceMessage(stepperPosition), out var focusDistanceResponse);
            if (response.Succeeded)
                distance = (double)focusDistanceResponse.Position;
            else
                _driver.ErrorLog(GetMethodName("GetCurrentStepperDistance"), "GetFocusDistance_Request in Camera.GetCurrentStepperDistance failed: " + response);

            return response;
        }

        public void SetFrameRate(int frameRate)
        {
            // Takes effect from the next feedback packet.
            _frameRate = frameRate;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only managed cleanup: stopping the puller, which blocks until it exits.
            if (disposing)
                StopEventPuller();
        }

        private void PauseVideo()
        {
            // In UDP mode, pausing stops the video and remembers the camera. In TCP mode it only
            // resets the event that SendTcpFeedback waits on.
            if (_udpEnabled)
            {
                _pausedCameraId = _cameraId;
                StopVideo(_cameraId);
                return;
            }

            _pauseVideoEvent.Reset();
        }

        private void ResumeVideo()
        {
            if (_udpEnabled)
            {
                // Restarts with the stored zoom level and recording flag, which runs the full
                // StartVideo sequence including a new keep-alive timer.
                StartVideo(_pausedCameraId, _zoomLevel, _recording, _udpEnabled);
                return;
            }

            _pauseVideoEvent.Set();
        }

        /// <summary>
        /// Runs on the channel's notifying thread. It only queues video packets and signals the
        /// puller; frame handling happens on the puller thread.
        /// </summary>
        private void OnPacketReceived(object sender, SessionRecord record, ITypedItem packet)
        {
            var packetType = packet.GetType();

            if (packetType == typeof(VideoFrame3))
            {
                if (!_eventPullerTaskRunning)
                    return;

                _responsePacketInfoQueue.Enqueue(packet);
                _packetReceivedEvent.Set();
            }

            if (packetType == typeof(VideoFrameUdpMessage))
            {
                if (!_eventPullerTaskRunning)
                    return;

                _responsePacketInfoQueue.Enqueue(packet);
                _packetReceivedEvent.Set();
            }

            if (packetType == typeof(FocusAbsCompleteMessage))
            {
                // Convert.ToInt32 rounds to the nearest integer with ties to even, so 12.5 becomes
                // 12 and 13.5 becomes 14.
                var result = (UInt32Value)Convert.ToInt32((double)((FocusAbsCompleteMessage)packet).Position);
                if (MessageReceived != null)
                    MessageReceived.Invoke(result.ToString());
            }
        }

        private void OnUdpPacketReceived(object sender, SessionRecord record, ITypedItem packet)
        {
            // UDP packets take the same path as TCP packets.
            OnPacketReceived(sender, record, packet);
        }

        private void StartEventPuller()
        {
            // LongRunning gives the loop a dedicated thread, since it blocks on waits of up to 10
            // s.
            if (!_eventPullerTaskRunning)
                _eventPullerTask = Task.Factory.StartNew(EventPullerAction, TaskCreationOptions.LongRunning);
        }

        private void StopEventPuller()
        {
            if (_eventPullerTaskRunning)
            {
                // Clears the flag, wakes the puller so it sees the change at once, and waits for
                // its exit. The caller blocks until the current batch of frames is handled.
                _eventPullerTaskRunning = false;
                _packetReceivedEvent.Set();
                _eventPullerStoppedEvent.WaitOne();
            }
        }

        private IOperationResult DownloadImage(FileArea area, AsciiStringValue fileName, ref BinaryWriter writer)
        {
            try
            {
                // A new file reader is created on the TCP channel for each download. Any exception
                // becomes a client-software-error status carrying the exception message.
                var fileOperations = new DeviceFileOperations(_bufferedTcpConn, null);
                fileOperations.ReadFileFromDevice(area, (string)fileName, writer);
            }
            catch (Exception ex)
            {
                return new StatusResponse(StatusException, new SnapshotMessage((ByteValue)0, (AsciiStringValue)ex.Message));
            }

            return new StatusResponse(StatusSuccess);
        }

        private void EventPullerAction()
        {
            // The flag is raised here on the puller thread, not in StartEventPuller.
            _eventPullerTaskRunning = true;

            do
            {
                // check if data is to be pulled
                if (!_packetReceivedEvent.WaitOne(10000))
                {
                    // After 10 s without packets while streaming over TCP, it sends a key-frame
                    // feedback and then a normal one, and waits again. In any other case it falls
                    // through to the drain.
                    if (IsStreaming && _eventPullerTaskRunning && !_udpEnabled)
                    {
                        SendTcpFeedback(_cameraId, true);
                        SendTcpFeedback(_cameraId);
                        continue;
                    }
                }

                // Exits without draining packets still queued.
                if (!_eventPullerTaskRunning)
                    break;

                // Drains everything queued, since one wake may stand for many packets.
                while (_responsePacketInfoQueue.Count > 0)
                {
                    var packet = _responsePacketInfoQueue.Dequeue();

                    if (packet.GetType() == typeof(VideoFrame3))
                    {
                        var frame = (VideoFrame3)packet;
                        HandleVideoFrameData(frame.ExtraBuffer, frame.ExtraParameters, frame.Parameters, (byte[])frame.Region, frame.Source, frame.Overlay, frame.Quality, frame.Metadata);
                    }
                    else if (packet.GetType() == typeof(VideoFrameUdpMessage))
                    {
                        var frame = (VideoFrameUdpMessage)packet;
                        HandleVideoFrameData(frame.Data, frame.Header, frame.Footer, (byte[])frame.Options, frame.Kind10, frame.FrameInfo, frame.Flags, frame.Timing);
                    }
                }
            } while (_eventPullerTaskRunning);

            // Releases StopEventPuller.
            _eventPullerStoppedEvent.Set();
        }

        /// <summary>
        ///     Collects the fragments of a video frame and raises the frame when it is complete
        /// </summary>
        private void HandleVideoFrameData(UInt32Value frameSequence, ByteValue fragmentIndex, ByteValue fragmentCount, byte[] packetData, TransferMode cameraId,
            DocumentRecord record, ViewKind view, SessionState state)
        {
            // Fragments are numbered from 1, and a count of 1 means the packet holds a whole
            // frame.
            _lastFrameSequence = frameSequence;

            if (fragmentCount == (ByteValue)1)
            {
                ResetMonitorTimer();
                RaiseFrameData(packetData, cameraId, record, view, state);

                if (_udpEnabled)
                    SendUdpVideoFeedback(cameraId);
                else
                    SendTcpFeedback(cameraId);

                // Only forward jumps are checked. With _frameNumber 7, frame 8 passes and frame 9
                // is logged; older frames are not logged but still overwrite _frameNumber.
                if ((int)frameSequence > _frameNumber)
                {
                    if (_frameNumber != 0 && frameSequence != (UInt32Value)(_frameNumber + 1))
                        _driver.ErrorLog(GetMethodName("HandleVideoFrameData"), "frame out of sequence 1");
                }

                _frameNumber = (int)frameSequence;
                _lastFrameTicks = Environment.TickCount;
                return;
            }

            ResetMonitorTimer();

            if (fragmentIndex == (ByteValue)1)
            {
                // Starts a new buffer and drops any unfinished one.
                _log = new MemoryStream();

                if ((int)frameSequence > _frameNumber)
                {
                    if (_frameNumber != 0 && frameSequence != (UInt32Value)(_frameNumber + 1))
                        _driver.ErrorLog(GetMethodName("HandleVideoFrameData"), "frame out of sequence 1");
                }

                _frameNumber = (int)frameSequence;
                _lastFrameTicks = Environment.TickCount;
            }
            else
            {
                // A fragment from neither the current frame nor the next is logged, for example
                // frame 12 while 10 is being assembled. It is still appended below.
                if (frameSequence != (UInt32Value)_frameNumber)
                {
                    if (_frameNumber != 0 && frameSequence != (UInt32Value)(_frameNumber + 1))
                        _driver.ErrorLog(GetMethodName("HandleVideoFrameData"),
                            string.Format("ERROR: Fragment {0} is for wrong {1} frame {2}", fragmentIndex, frameSequence, _frameNumber));
                }

                _frameNumber = (int)frameSequence;
                _lastFrameTicks = Environment.TickCount;
            }

            // If fragment 1 was missed, the buffer is null and fragments are ignored until the
            // next fragment 1.
            if (_log != null)
            {
                _log.Write(packetData, 0, packetData.Length);
                //If this is the last fragment of the frame, we create a data result
                if (fragmentIndex == fragmentCount)
                {
                    // Raised once the index equals the count, for example fragment 3 of 3.
                    // Feedback follows only for a completed frame.
                    RaiseFrameData(_log.ToArray(), cameraId, record, view, state);
                    _log = null;

                    if (_udpEnabled)
                    {
                        SendUdpVideoFeedback(cameraId);
                        return;
                    }

                    SendTcpFeedback(cameraId);
                }
            }
        }

        private void SendTcpFeedback(TransferMode cameraId)
        {
            SendTcpFeedback(cameraId, false);
        }

        /// <summary>
        ///     Sends a video feedback packet
        /// </summary>
        private void SendTcpFeedback(TransferMode cameraId, bool forceKeyFrame)
        {
            // Blocks while the video is paused in TCP mode.
            _pauseVideoEvent.WaitOne();
            var feedback = new IssueVideoFrame3((ByteValue)_frameRate, ConnectionState2.Disconnected, cameraId, (UInt32Value)_feedbackSequence++);

            // Asks for a key frame when the last sequence is a multiple of keyFrameInterval, when
            // one was requested or when forced. Because _lastFrameSequence starts at 0, the first
            // feedback always asks.
            if ((int)_lastFrameSequence % keyFrameInterval == 0 || _keyFrameRequested || forceKeyFrame)
                feedback.Kind9 = ConnectionState2.Connected;

            try
            {
                // Goes over the UDP channel whenever one exists, even in TCP mode. Send errors are
                // ignored.
                if (_bufferedUdpConn != null)
                    _bufferedUdpConn.Send(feedback);
                else
                    _bufferedTcpConn.Send(feedback);
            }
            catch
            {
            }
        }

        private void SendUdpVideoFeedback(TransferMode cameraId)
        {
            // Skipped when the driver reports no connection; the skip is logged at debug level.
            if (!_driver.Connection.IsConnected)
            {
                _driver.DebugLog(GetMethodName("SendUDPVideoFeedbackEvent"), "SendUDPVideoFeedbackEvent skipped, no connection.");
                return;
            }

            // Carries the frame rate, camera, tick count of the last frame and last frame number.
            // Without a UDP channel the throw below is caught, so nothing is sent.
            var feedback = new VideoFeedbackMessage((ByteValue)_frameRate, cameraId, (UInt32Value)_lastFrameTicks, (UInt32Value)_frameNumber);
            try
            {
                if (_bufferedUdpConn != null)
                    _bufferedUdpConn.Send(feedback);
                else
                    throw new NullReferenceException("No UDP Handler created.");
            }
            catch
            {
            }
        }

        /// <summary>
        ///     Handles the image data received event
        /// </summary>
        private void RaiseFrameData(byte[] imageData, TransferMode cameraId, DocumentRecord record, ViewKind view, SessionState state)
        {
            // Empty images are not raised, and then a pending key-frame request also stays set.
            if (imageData.Length == 0)
                return;

            var frameRecord = record;
            if (_keyFrameRequested)
                _keyFrameRequested = false;

            // The recording flag in the event is read at raise time, not when the frame arrived.
            var args = new MeasureEventArgs(cameraId, _recording, imageData, frameRecord, view, state);
            OnFrameReceived(args);
        }

        private void OnFrameReceived(MeasureEventArgs args)
        {
            // Handlers run synchronously on the raising thread, so a slow handler delays frame
            // draining and feedback.
            if (FrameReceived != null)
                FrameReceived.Invoke(this, args);
        }

        private void FlashTargetIlluminationLed(int pulseCount)
        {
            // The flag is set inside the task. Each loop sends Mode2 between two waits of 500 /
            // pulseCount ms; with pulseCount 2 that is 250 ms before and after each request.
            _flashRunning = true;
            var command = new SetTargetIlluminationCommand(LinkMode.Mode2);
            // Never signalled, so WaitOne acts as a timed sleep.
            var waitEvent = new ManualResetEvent(false);

            while (_flashRunning)
            {
                waitEvent.WaitOne((int)(500d / pulseCount));
                var response = _bufferedTcpConn.Request<IIndexedValue>(command, out _);
                waitEvent.WaitOne((int)(500d / pulseCount));
                if (!response.Succeeded)
                    _driver.ErrorLog(GetMethodName("FlashTargetIlluminationLED"), "SetTargetIllumination_Request: " + response);
            }
        }

        /// <summary>
        /// One zoom step: Id, its base value, and the magnification against the largest base value
        /// of its camera.
        /// </summary>
        internal class CalibrationEntry
        {
            public int Id;
            public double BaseValue;
            public double NormalizedValue;

            public CalibrationEntry(int id, double baseValue, double maxValue)
            {
                Id = id;
                BaseValue = baseValue;
                // With max 57.56 and base 14.21 this gives about 4.05.
                NormalizedValue = maxValue / baseValue;
            }

            public CalibrationEntry(StreamConfig config)
            {
                Id = (byte)config.ClientInfo;
                BaseValue = (double)config.Primary;
                // Filled in later by ReadCameraZoomProperties once the largest Primary is known.
                NormalizedValue = 0d;
            }
        }

        /// <summary>
        /// Signature of FrameReceived handlers.
        /// </summary>
        internal delegate void FrameDataHandler(object sender, MeasureEventArgs args);
    }
}
