/*
 * Drives the video unit of a Brimeto instrument: it starts and stops a camera's video stream,
 * changes stream settings, sets focus, takes still captures, and passes frames and streaming-state
 * changes to registered handlers. Per-camera video, focus and image feature objects are fetched
 * lazily from the sensor's ISsiVision interface and cached in three tables whose keys record which
 * cameras support each feature. Public operations take a per-controller semaphore keyed by
 * ControllerId. Start, stop and change requests also wait twice on _internalLock, and the driver's
 * completion callback releases it. Frames from the driver are queued by OnVideoUpdate, and
 * VideoUpdateThread drains the queue while streaming, attaches a focus distance, and fans the
 * image out to handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GARTEBEX.Core;
using GARTEBEX.Model.Raw;
using TorvaDor;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Focus;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Property;
using TorvaDor.Interfaces.Vision.Video;
using Brimeto.Sil.SpatialImageProvider;
using GARTEBEX.InstrumentControl.Unit.Image;

namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    /// <summary>
    /// Most public operations share one shape: check preconditions and throw
    /// InvalidOperationException outside the semaphore, then take the ControllerId semaphore, run
    /// DisposedCheck, do the work, log, and release in finally. Inside the try, an
    /// ArgumentOutOfRangeException is rethrown to the caller, while any other exception is logged
    /// and turned into false or null.
    /// </summary>
    public sealed class BrimetoVisionUnitControl : BaseBrimetoInterfaceUnitControl, IVisionUnitControl
    {
        /// <summary>
        /// Static and shared by every vision unit, keyed by ControllerId. The constructor seeds the
        /// entry, Dispose removes it, and VideoUpdateThread reads it as the fallback focus distance
        /// when a frame carries none.
        /// </summary>
        internal static readonly Dictionary<string, Distance> LatestDistanceMap = new Dictionary<string, Distance>();


        #region - Private fields, Constants -


        private const string AlreadyDisposed = "'Vision' unit is already disposed.";
        private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Vision' unit)";
        /// <summary>
        /// Format argument is a range string built as "1~" plus the camera's step count, so a
        /// four-step zoom gives "(1~4)".
        /// </summary>
        private const string InvalidZoomLevel = "Invalid zoom level was specified. ({0})";
        private const string NotSupportedCameraType = "{0} camera is not supported.";
        private const string NotSupportedFocusFeature = "{0} camera is not supported focus feature.";
        private const string InvalidFocusMode = "Invalid focus mode was specified.";
        private const string NotSupportedCaptureFeature = "{0} camera is not supported capture feature.";
        private const string NotStartedStreaming = "Video streaming is not started.";
        private const string NullParameter = "The parameter is not allowed NULL.";


        private ISsiVision _ssiVision;
        /// <summary>
        /// Frames pushed by OnVideoUpdate and drained by VideoUpdateThread. Every access is guarded
        /// by SimpleMutex on _videoMutex, because producer and consumer run on different tasks.
        /// </summary>
        private readonly List<IImageCapture> _visionQueue = new List<IImageCapture>();
        /// <summary>
        /// A fresh GUID string used only as the SimpleMutex key for _visionQueue, so no other lock
        /// shares it.
        /// </summary>
        private readonly string _videoMutex = Misc.CreateGuid();
        /// <summary>
        /// Set by SetStreamingParameters for the whole parameter change and cleared in its finally.
        /// While it is true, OnVideoUpdate drops incoming frames.
        /// </summary>
        private bool _videoChanging;
        /// <summary>
        /// Each key is a camera that reported the Video feature in the constructor. The value stays
        /// null until GetVideoFeature fetches and hooks the feature object, and it goes back to
        /// null after a not-connected error so the next lookup re-fetches it.
        /// </summary>
        private readonly Dictionary<CameraInformation, ICameraFeatureVideo> _videoFeatureTable
            = new Dictionary<CameraInformation, ICameraFeatureVideo>();
        /// <summary>
        /// Same lazy scheme as _videoFeatureTable, for the Focus and Image features. ContainsKey on
        /// these tables is the support test used by CheckFocusSupported and CheckCaptureSupported.
        /// </summary>
        private readonly Dictionary<CameraInformation, ICameraFeatureFocus> _focusFeatureTable
            = new Dictionary<CameraInformation, ICameraFeatureFocus>();
        private readonly Dictionary<CameraInformation, ICameraFeatureImage> _imageFeatureTable
            = new Dictionary<CameraInformation, ICameraFeatureImage>();
        /// <summary>
        /// Written by UpdateParameter. It is only exposed through CameraType while streaming.
        /// </summary>
        private CameraType _cameraType;
        /// <summary>
        /// Last focus distance resolved by VideoUpdateThread for a delivered frame. It starts as
        /// NaN and is reported only while streaming.
        /// </summary>
        private Distance _focusDistance = Distance.NaN;


        /// <summary>
        /// A GUID used as a SemaphoreExtensions key for the hand-off between a Begin*Video call and
        /// its completion callback. The requesting method waits on it twice, and the callback
        /// releases it in its finally block.
        /// </summary>
        private readonly string _internalLock = Misc.CreateGuid();
        /// <summary>
        /// Handler lists, each guarded by a lock on the list itself. Register methods skip
        /// duplicates, and Dispose clears both lists.
        /// </summary>
        private readonly List<Action<IBasicImageData>> _imageDataEvents = new List<Action<IBasicImageData>>();
        private readonly List<Action<StreamingState>> _streamingStateEvents = new List<Action<StreamingState>>();


        #endregion


        #region - Properties -


        public string ControllerId { get; }
        public UnitType UnitType => UnitType.Vision;
        /// <summary>
        /// Derived on every read from the driver state of each feature fetched so far, so it has no
        /// cached copy that could go stale.
        /// </summary>
        public StreamingState StreamingState
        {
            get
            {
                // Null entries are cameras whose video feature was never fetched or was dropped
                // after a disconnect, so they do not count.
                var stateList = _videoFeatureTable.Values
                    .Where(x => x != null).ToList();
                // Transitional states outrank a settled one. For example, with one camera Started
                // and another Stopping, the result is Stopping, not Streaming. With no fetched
                // feature at all, the result is NotStreaming.
                if (stateList.Any(x => x.VideoStreamingState == TorvaDor.Interfaces.StreamingState.Starting))
                    return StreamingState.Starting;
                if (stateList.Any(x => x.VideoStreamingState == TorvaDor.Interfaces.StreamingState.Stopping))
                    return StreamingState.Stopping;
                if (stateList.Any(x => x.VideoStreamingState == TorvaDor.Interfaces.StreamingState.Started))
                    return StreamingState.Streaming;
                return StreamingState.NotStreaming;
            }
        }
        public CameraType CameraType
        {
            // Outside the Streaming state this reports Default, even when _cameraType still holds
            // the last started camera.
            get => StreamingState == StreamingState.Streaming ? _cameraType : CameraType.Default;
            private set => _cameraType = value;
        }
        public int ZoomLevel { get; private set; }
        public int Brightness { get; private set; }
        public int Sharpness { get; private set; }
        public WhiteBalanceType WhiteBalance { get; private set; }
        /// <summary>
        /// Both getters go through GetCurrentFocusMode and GetCurrentFocusStep, which take the
        /// ControllerId semaphore. A read can therefore wait behind a running operation and falls
        /// back to Auto or -1 if the wait fails.
        /// </summary>
        public FocusMode FocusMode => GetCurrentFocusMode();
        /// <summary>
        /// NaN whenever the unit is not streaming, so no distance from an earlier stream is
        /// reported.
        /// </summary>
        public Distance FocusDistance => StreamingState == StreamingState.Streaming ? _focusDistance : Distance.NaN;
        public int FocusStep => GetCurrentFocusStep();
        public ResolutionType Resolution { get; private set; }
        public QualityType Quality { get; private set; }
        /// <summary>
        /// Read once in the constructor. Together with CanCreateSpatialImage, it decides whether
        /// captures and frames become BrimetoAdvancedImageData or BrimetoBasicImageData.
        /// </summary>
        private bool IsSilLicensed { get; }
        public bool Disposed { get; private set; }


        #endregion


        #region - Initialize, Dispose -


        private BrimetoVisionUnitControl()
        {
        }

        /// <summary>
        /// Builds the three feature tables from the sensor's camera list and adds null
        /// placeholders. No feature object is fetched here. If the sensor has no ISsiVision
        /// interface, the tables stay empty and every camera type reports as unsupported.
        /// </summary>
        internal BrimetoVisionUnitControl(ISensor sensor, string controllerId)
        {
            ControllerId = controllerId;

            // Gives VideoUpdateThread a fallback distance of 10 for this controller before any
            // frame has supplied one. The indexer overwrites any earlier entry with the same id.
            LatestDistanceMap[ControllerId] = (Distance)10d;

            _ssiVision = sensor.GetInterface<ISsiVision>();
            if (_ssiVision != null)
            {
                // A camera may land in one, two or all three tables, depending on which features
                // it reports.
                foreach (var camInfo in _ssiVision.ListAvailableCameras())
                {
                    var camera = _ssiVision.GetCamera(camInfo);
                    if (camera.HasFeature(CameraFeatureType.Video))
                        _videoFeatureTable.Add(camInfo, null);
                    if (camera.HasFeature(CameraFeatureType.Focus))
                        _focusFeatureTable.Add(camInfo, null);
                    if (camera.HasFeature(CameraFeatureType.Image))
                        _imageFeatureTable.Add(camInfo, null);
                }
            }
            IsSilLicensed = SpatialImageFactory.IsLicensed();
        }

        /// <summary>
        /// Runs Dispose(false) on TaskPool. With disposing false, Dispose(bool) does nothing, so
        /// finalization releases no state.
        /// </summary>
        ~BrimetoVisionUnitControl()
        {
            TaskPool.Run(() => { Dispose(false); });
        }

        /// <summary>
        /// Returns at once. The teardown runs on TaskPool, so callers cannot tell when disposal has
        /// finished.
        /// </summary>
        public void Dispose()
        {
            TaskPool.Run(() => { Dispose(true); });
        }

        /// <summary>
        /// Runs only when disposing is true. It stops any stream, clears handlers, unhooks driver
        /// events, empties the feature tables, and removes the unit from BrimetoInstrumentControl
        /// and LatestDistanceMap. Being async void, its exceptions are not returned to any caller.
        /// </summary>
        private async void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposed is set before any waiting, so a second Dispose returns here, and
                // DisposedCheck in every public operation fails from this point on.
                if (Disposed) return;
                Disposed = true;

                if (StreamingState == StreamingState.Streaming || StreamingState == StreamingState.Starting)
                {
                    await TaskExtensions.WaitInTimeout(() => { return StreamingState != StreamingState.Streaming; }, BrimetoDriver.StateChangeTimeout);
                    // disposing is true here because Disposed is already set, and DisposedCheck
                    // would otherwise make StopStreaming return false without stopping.
                    StopStreaming(true, ControllerId);
                }
                await TaskExtensions.WaitInTimeout(() => { return StreamingState != StreamingState.NotStreaming; }, BrimetoDriver.StateChangeTimeout);

                // Clearing the handler lists under the same locks that dispatch uses means no
                // handler is added or invoked halfway through the clear.
                lock (_imageDataEvents)
                {
                    _imageDataEvents.Clear();
                }
                lock (_streamingStateEvents)
                {
                    _streamingStateEvents.Clear();
                }

                // Only features that were fetched carry the handlers added by GetVideoFeature, so
                // null entries are skipped.
                foreach (var videoFeature in _videoFeatureTable.Values)
                {
                    if (videoFeature != null)
                    {
                        videoFeature.VideoStreamingStateChanged
                            -= OnVideoStreamingStateChanged;
                        videoFeature.VideoUpdate
                            -= OnVideoUpdate;
                    }
                }

                _videoFeatureTable.Clear();
                _focusFeatureTable.Clear();
                _imageFeatureTable.Clear();
                _ssiVision = null;

                BrimetoInstrumentControl.RemoveUnit(this);
                LatestDistanceMap.Remove(ControllerId);

                Log.Write(LogLevel.Trace, "Vision's unit control disposed.");
            }
        }

        /// <summary>
        /// Gate used inside the semaphore by the public operations. It returns false with a warning
        /// when the unit is disposed or when the inherited IsActive reports the instrument as
        /// inactive.
        /// </summary>
        private bool DisposedCheck()
        {
            if (Disposed)
            {
                Log.Write(LogLevel.Warning, AlreadyDisposed);
                return false;
            }
            if (!IsActive)
            {
                Log.Write(LogLevel.Warning, InstrumentIsNotActive);
                return false;
            }
            return true;
        }


        #endregion


        #region - Private functions -


        private ICameraFeatureVideo GetVideoFeature(CameraType camType)
        {
            return GetVideoFeature(BrimetoUtility.Convert(camType));
        }

        /// <summary>
        /// Lazily fetches the video feature for a camera and caches it. The Dictionary indexer
        /// throws KeyNotFoundException for a camera that never reported Video, so callers that
        /// accept any CameraType must check CheckSupported first.
        /// </summary>
        private ICameraFeatureVideo GetVideoFeature(CameraInformation camInfo)
        {
            if (_videoFeatureTable[camInfo] == null)
            {
                var camera = _ssiVision.GetCamera(camInfo);
                var videoFeature = camera.GetFeature<ICameraFeatureVideo>(CameraFeatureType.Video);
                // Removing before adding keeps exactly one subscription of each handler, even if
                // the driver returns a feature object that was hooked before.
                videoFeature.VideoStreamingStateChanged
                    -= OnVideoStreamingStateChanged;
                videoFeature.VideoUpdate
                    -= OnVideoUpdate;
                videoFeature.VideoStreamingStateChanged
                    += OnVideoStreamingStateChanged;
                videoFeature.VideoUpdate
                    += OnVideoUpdate;
                _videoFeatureTable[camInfo] = videoFeature;
            }
            return _videoFeatureTable[camInfo];
        }

        private ICameraFeatureFocus GetFocusFeature(CameraType camType)
        {
            return GetFocusFeature(BrimetoUtility.Convert(camType));
        }

        /// <summary>
        /// Same lazy caching as GetVideoFeature, but without event hooks. A camera without the
        /// Focus feature throws KeyNotFoundException here.
        /// </summary>
        private ICameraFeatureFocus GetFocusFeature(CameraInformation camInfo)
        {
            if (_focusFeatureTable[camInfo] == null)
            {
                var camera = _ssiVision.GetCamera(camInfo);
                var focusFeature = camera.GetFeature<ICameraFeatureFocus>(CameraFeatureType.Focus);
                _focusFeatureTable[camInfo] = focusFeature;
            }
            return _focusFeatureTable[camInfo];
        }

        private ICameraFeatureImage GetImageFeature(CameraType camType)
        {
            return GetImageFeature(BrimetoUtility.Convert(camType));
        }

        /// <summary>
        /// Same lazy caching for the Image feature, used only by Capture.
        /// </summary>
        private ICameraFeatureImage GetImageFeature(CameraInformation camInfo)
        {
            if (_imageFeatureTable[camInfo] == null)
            {
                var camera = _ssiVision.GetCamera(camInfo);
                var imageFeature = camera.GetFeature<ICameraFeatureImage>(CameraFeatureType.Image);
                _imageFeatureTable[camInfo] = imageFeature;
            }
            return _imageFeatureTable[camInfo];
        }

        /// <summary>
        /// Scans the fetched video features in the table's key order and returns the first one in
        /// the driver's Started state, converted back to a CameraType. It returns Default when none
        /// is started, including during the Starting and Stopping transitions.
        /// </summary>
        private CameraType GetStreamingCameraType()
        {
            foreach (var camInfo in _videoFeatureTable.Keys)
            {
                if (_videoFeatureTable[camInfo] != null
                    && _videoFeatureTable[camInfo].VideoStreamingState == TorvaDor.Interfaces.StreamingState.Started)
                {
                    return BrimetoUtility.Revert(camInfo);
                }
            }
            return CameraType.Default;
        }


        #endregion


        #region - StartStreaming, StopStreaming, SetStreamingParameters -


        public bool StartStreaming(OptionCollection<IVisionOption> option = null)
        {
            return StartStreaming(CameraType.Default, option);
        }

        /// <summary>
        /// Starts video on one camera. Any running stream is stopped first, the options are turned
        /// into capture parameters, and the request goes to the driver asynchronously. Success
        /// means the unit reads Streaming once the completion callback has released _internalLock.
        /// </summary>
        public bool StartStreaming(CameraType cameraType, OptionCollection<IVisionOption> option = null)
        {
            // This check sits outside the semaphore and try, so the InvalidOperationException for
            // an unsupported camera always reaches the caller.
            if (!CheckSupported(cameraType))
            {
                throw new InvalidOperationException(
                    string.Format(NotSupportedCameraType, $"{cameraType}"));
            }

            // If the controller's semaphore cannot be taken, nothing runs and the call reports
            // false.
            if (!SemaphoreExtensions.Wait(ControllerId)) return false;
            try
            {
                if (!DisposedCheck()) return false;

                Log.Write(LogLevel.Trace, $"IVisionUnitControl::StartStreaming() camera='{cameraType}'");
                if (option != null)
                {
                    string optionString = string.Join(", ", option.Parameters);
                    if (!string.IsNullOrEmpty(optionString))
                        Log.Write(LogLevel.Trace, optionString);
                }

                var camInfo = BrimetoUtility.Convert(cameraType);
                // Fetching the feature here also hooks OnVideoStreamingStateChanged and
                // OnVideoUpdate before BeginStartVideo, so the state events of the new stream are
                // not missed.
                var videoFeature = GetVideoFeature(camInfo);
                // A fresh key is needed because this call already holds the ControllerId
                // semaphore, and StopStreaming waits on the key it is given. The temporary key is
                // removed again afterwards.
                if (StreamingState == StreamingState.Streaming)
                {
                    //  free resources
                    var tempKey = Misc.CreateGuid();
                    if (!StopStreaming(false, tempKey))
                    {
                        Log.Write(LogLevel.Error, "Failed to start video streaming. (can not stop current streaming)");
                        return false;
                    }
                    SimpleMutex.Remove(tempKey);
                }

                // First Wait takes _internalLock. The second Wait after BeginStartVideo is meant
                // to return only once OnBeginStartVideoCompleted has run its finally block and
                // released it, which turns the asynchronous start into a blocking call.
                if (!SemaphoreExtensions.Wait(_internalLock)) return false;
                // ref lets CreateVideoParameter create the collection when it is null and append
                // defaults for every missing setting. UpdateParameter relies on all six options
                // being present.
                var captureParameters = CreateVideoParameter(videoFeature, ref option);
                videoFeature.BeginStartVideo(captureParameters, OnBeginStartVideoCompleted, videoFeature);
                if (!SemaphoreExtensions.Wait(_internalLock)) return false;

                // Stores the camera and the accepted settings, including white balance and
                // resolution rewritten to what the camera took, as the unit's current state.
                UpdateParameter(cameraType, option);

                // Judged from the live driver state, not from the callback, so a start that timed
                // out or failed reports false.
                var isSuccess = this.StreamingState == StreamingState.Streaming;
                if (isSuccess)
                {
                    // The returned task is not awaited. The delivery loop keeps running after this
                    // method returns, until the state leaves Streaming.
                    VideoUpdateThread();
                }
                return isSuccess;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to start video streaming.", e);
                // Only ArgumentOutOfRangeException, as thrown by CreateVideoParameter for an
                // out-of-range zoom, reaches the caller. Other failures become a logged false.
                if (e is ArgumentOutOfRangeException) throw;
            }
            finally
            {
                SemaphoreExtensions.Release(_internalLock);
                SemaphoreExtensions.Release(ControllerId);
            }

            return false;
        }

        /// <summary>
        /// The async variants run the synchronous method on the thread pool, so they take the same
        /// semaphores and return the same results.
        /// </summary>
        public async Task<bool> StartStreamingAsync(OptionCollection<IVisionOption> option = null)
        {
            return await Task.Run(() => { return StartStreaming(option); });
        }

        public async Task<bool> StartStreamingAsync(CameraType cameraType, OptionCollection<IVisionOption> option = null)
        {
            return await Task.Run(() => { return StartStreaming(cameraType, option); });
        }

        public bool StopStreaming()
        {
            return StopStreaming(false, ControllerId);
        }

        /// <summary>
        /// Stops whichever fetched feature is not in the driver's Stopped state, waiting on
        /// mutexKey. Dispose passes disposing as true to get past DisposedCheck, and StartStreaming
        /// passes a temporary key to avoid waiting on the ControllerId key it already holds.
        /// </summary>
        private bool StopStreaming(bool disposing, string mutexKey)
        {
            if (!SemaphoreExtensions.Wait(mutexKey)) return false;
            try
            {
                if (!disposing && !DisposedCheck()) return false;

                Log.Write(LogLevel.Trace, "IVisionUnitControl::StopStreaming()");
                // Nothing to stop counts as success, so repeated calls return true.
                if (this.StreamingState == StreamingState.NotStreaming)
                {
                    Log.Write(LogLevel.Trace, "Stop video streaming successfully. (already stopped.)");
                    return true;
                }

                if (!SemaphoreExtensions.Wait(_internalLock)) return false;
                // First throws InvalidOperationException when every fetched feature reads Stopped,
                // for example if the state changed after the check above. The catch turns that
                // into a logged false.
                var videoFeature = _videoFeatureTable.Values
                    .Where(x => x != null)
                    .First(x => x.VideoStreamingState != TorvaDor.Interfaces.StreamingState.Stopped);
                // The feature is passed as AsyncState so OnBeginStopVideoCompleted can call
                // EndStopVideo on the same object. The second Wait below returns after that
                // callback releases _internalLock.
                videoFeature.BeginStopVideo(OnBeginStopVideoCompleted, videoFeature);
                if (!SemaphoreExtensions.Wait(_internalLock)) return false;

                // Resets the stored camera and settings to defaults: zoom 1, brightness 0,
                // sharpness 0, Auto white balance, and Default resolution and quality.
                UpdateParameter(CameraType.Default, null);

                return this.StreamingState == StreamingState.NotStreaming;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to stop video streaming.", e);
            }
            finally
            {
                SemaphoreExtensions.Release(_internalLock);
                SemaphoreExtensions.Release(mutexKey);
            }

            return false;
        }

        public async Task<bool> StopStreamingAsync()
        {
            return await Task.Run(() => { return StopStreaming(); });
        }


        /// <summary>
        /// Changes settings on the running stream without restarting it. Settings the caller leaves
        /// out keep their current values, and the result is true only if the stored settings match
        /// what was requested once the change callback has run.
        /// </summary>
        public bool SetStreamingParameters(OptionCollection<IVisionOption> option)
        {
            // Both checks throw before the semaphore is taken. Note that settings the caller
            // leaves out are appended to the caller's own collection.
            if (this.StreamingState != StreamingState.Streaming) throw new InvalidOperationException(NotStartedStreaming);
            if (option == null) throw new ArgumentNullException(nameof(option), NullParameter);

            if (!SemaphoreExtensions.Wait(ControllerId)) return false;
            try
            {
                if (!DisposedCheck()) return false;

                var logString = string.Join(", ", option.Parameters);
                Log.Write(LogLevel.Trace, "IVisionUnitControl::SetStreamingParameters() options='" + logString + "'");

                // The first option of each type wins if the collection holds duplicates. The same
                // FirstOrDefault rule is used by CreateVideoParameter and UpdateParameter.
                var zoomOption = option.Parameters
                    .Where(x => x is ZoomLevelOption)
                    .Select(x => { return (ZoomLevelOption)x; })
                    .FirstOrDefault();
                var brightnessOption = option.Parameters
                    .Where(x => x is BrightnessOption)
                    .Select(x => { return (BrightnessOption)x; })
                    .FirstOrDefault();
                var sharpnessOption = option.Parameters
                    .Where(x => x is SharpnessOption)
                    .Select(x => { return (SharpnessOption)x; })
                    .FirstOrDefault();
                var whiteBalanceOption = option.Parameters
                    .Where(x => x is WhiteBalanceOption)
                    .Select(x => { return (WhiteBalanceOption)x; })
                    .FirstOrDefault();
                var resolutionOption = option.Parameters
                    .Where(x => x is ResolutionOption)
                    .Select(x => { return (ResolutionOption)x; })
                    .FirstOrDefault();
                var qualityOption = option.Parameters
                    .Where(x => x is QualityOption)
                    .Select(x => { return (QualityOption)x; })
                    .FirstOrDefault();
                // Filling gaps from the current properties keeps untouched settings as they are.
                // For example, passing only BrightnessOption(5) while zoom is 3 sends zoom 3
                // again, instead of the camera default that CreateVideoParameter would otherwise
                // add.
                if (zoomOption == null)
                {
                    zoomOption = new ZoomLevelOption(ZoomLevel);
                    option.Add(zoomOption);
                }
                if (brightnessOption == null)
                {
                    brightnessOption = new BrightnessOption(Brightness);
                    option.Add(brightnessOption);
                }
                if (sharpnessOption == null)
                {
                    sharpnessOption = new SharpnessOption(Sharpness);
                    option.Add(sharpnessOption);
                }
                if (whiteBalanceOption == null)
                {
                    whiteBalanceOption = new WhiteBalanceOption(WhiteBalance);
                    option.Add(whiteBalanceOption);
                }
                if (resolutionOption == null)
                {
                    resolutionOption = new ResolutionOption(Resolution);
                    option.Add(resolutionOption);
                }
                if (qualityOption == null)
                {
                    qualityOption = new QualityOption(Quality);
                    option.Add(qualityOption);
                }

                if (!SemaphoreExtensions.Wait(_internalLock)) return false;
                // Set after _internalLock is taken, so frames stop being queued while the driver
                // applies the change. The finally block clears it on every path that reaches the
                // try.
                _videoChanging = true;

                var camType = GetStreamingCameraType();
                // The target is the camera currently in the driver's Started state, found through
                // the same key-order scan the completion callback uses.
                var videoFeature = GetVideoFeature(camType);
                var captureParameters = CreateVideoParameter(videoFeature, ref option);
                // The option collection, not the feature, is passed as AsyncState, because
                // OnBeginChangeVideoCompleted stores the settings from it through UpdateParameter.
                videoFeature.BeginChangeVideo(captureParameters, OnBeginChangeVideoCompleted, option);

                if (!SemaphoreExtensions.Wait(_internalLock)) return false;

                // The properties are updated by the callback, so a failed or timed-out change
                // leaves the old values and this comparison gives false. White balance and
                // resolution compare against the values CreateVideoParameter wrote back into the
                // options.
                return ZoomLevel == zoomOption.ZoomLevel
                    && Brightness == brightnessOption.Brightness
                    && Sharpness == sharpnessOption.Sharpness
                    && WhiteBalance == whiteBalanceOption.WhiteBalance
                    && Resolution == resolutionOption.Resolution
                    && Quality == qualityOption.Quality;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to set video streaming parameters.", e);
                if (e is ArgumentOutOfRangeException) throw;
            }
            finally
            {
                SemaphoreExtensions.Release(_internalLock);
                SemaphoreExtensions.Release(ControllerId);
                _videoChanging = false;
            }

            return false;
        }

        public async Task<bool> SetStreamingParametersAsync(OptionCollection<IVisionOption> option)
        {
            return await Task.Run(() => { return SetStreamingParameters(option); });
        }


        #endregion


        #region - InnerSet -


        /// <summary>
        /// Switches the streaming camera between auto and manual focus. A request for the mode
        /// already set returns true without touching the driver.
        /// </summary>
        public bool SetFocusMode(FocusMode focusMode)
        {
            if (this.StreamingState != StreamingState.Streaming)
                throw new InvalidOperationException(NotStartedStreaming);

            var camType = GetStreamingCameraType();
            if (!CheckFocusSupported(camType))
            {
                throw new InvalidOperationException(
                    string.Format(NotSupportedFocusFeature, $"{camType}"));
            }

            if (!SemaphoreExtensions.Wait(ControllerId)) return false;
            try
            {
                if (!DisposedCheck()) return false;

                Log.Write(LogLevel.Trace, $"IVisionUnitControl::SetFocusMode() mode='{focusMode}'");

                var focusFeature = GetFocusFeature(camType);
                // The current driver mode is read through the cached focus feature, which is
                // fetched here on first use.
                if (focusFeature.FocusMode == TorvaDor.Interfaces.Vision.Focus.FocusMode.Auto
                    && focusMode == Vision.FocusMode.Auto)
                {
                    Log.Write(LogLevel.Trace, "Set focus mode successfully. (already auto.)");
                    return true;
                }
                if (focusFeature.FocusMode == TorvaDor.Interfaces.Vision.Focus.FocusMode.Manual
                    && focusMode == Vision.FocusMode.Manual)
                {
                    Log.Write(LogLevel.Trace, "CSet focus mode successfully. (already manual.)");
                    return true;
                }

                // Any value other than Auto or Manual throws ArgumentOutOfRangeException, which
                // the catch below rethrows to the caller.
                focusFeature.FocusMode = focusMode switch
                {
                    Vision.FocusMode.Auto => TorvaDor.Interfaces.Vision.Focus.FocusMode.Auto,
                    Vision.FocusMode.Manual => TorvaDor.Interfaces.Vision.Focus.FocusMode.Manual,
                    _                       => throw new ArgumentOutOfRangeException(nameof(focusMode), InvalidFocusMode)
                };

                Log.Write(LogLevel.Trace, "Set focus mode successfully.");
                return true;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to set focus mode.", e);
                if (e is ArgumentOutOfRangeException) throw;
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId);
            }

            return false;
        }

        /// <summary>
        /// Moves focus on the streaming camera to a distance. Auto focus is switched to manual
        /// first, so the requested distance is not overridden, and the unit stays in manual mode
        /// afterwards.
        /// </summary>
        public bool FocusToDistance(Distance distance)
        {
            if (this.StreamingState != StreamingState.Streaming)
                throw new InvalidOperationException(NotStartedStreaming);

            var camType = GetStreamingCameraType();
            if (!CheckFocusSupported(camType))
            {
                throw new InvalidOperationException(
                    string.Format(NotSupportedFocusFeature, $"{camType}"));
            }

            if (!SemaphoreExtensions.Wait(ControllerId)) return false;
            try
            {
                if (!DisposedCheck()) return false;

                Log.Write(LogLevel.Trace, $"IVisionUnitControl::FocusToDistance() distance='{distance}'");

                var focusFeature = GetFocusFeature(camType);
                // Afterwards FocusMode reads Manual, even if the caller had set Auto before.
                if (focusFeature.FocusMode == TorvaDor.Interfaces.Vision.Focus.FocusMode.Auto)
                    focusFeature.FocusMode = TorvaDor.Interfaces.Vision.Focus.FocusMode.Manual;
                focusFeature.FocusToDistance(distance.Comp);

                Log.Write(LogLevel.Trace, "Focus to distance successfully.");
                return true;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to focus to distance.", e);
                if (e is ArgumentOutOfRangeException) throw;
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId);
            }

            return false;
        }

        public async Task<bool> FocusToDistanceAsync(Distance distance)
        {
            return await Task.Run(() => { return FocusToDistance(distance); });
        }

        /// <summary>
        /// Same flow as FocusToDistance, but sets a raw focus step. The value is passed through
        /// unchecked, and any range check is left to the driver.
        /// </summary>
        public bool FocusToStep(int step)
        {
            if (this.StreamingState != StreamingState.Streaming)
                throw new InvalidOperationException(NotStartedStreaming);

            var camType = GetStreamingCameraType();
            if (!CheckFocusSupported(camType))
            {
                throw new InvalidOperationException(
                    string.Format(NotSupportedFocusFeature, $"{camType}"));
            }

            if (!SemaphoreExtensions.Wait(ControllerId)) return false;
            try
            {
                if (!DisposedCheck()) return false;

                Log.Write(LogLevel.Trace, $"IVisionUnitControl::FocusToStep() step='{step}'");

                var focusFeature = GetFocusFeature(camType);
                if (focusFeature.FocusMode == TorvaDor.Interfaces.Vision.Focus.FocusMode.Auto)
                    focusFeature.FocusMode = TorvaDor.Interfaces.Vision.Focus.FocusMode.Manual;
                focusFeature.SetFocus(step);

                Log.Write(LogLevel.Trace, "Focus to stap successfully.");
                return true;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to focus to step.", e);
                if (e is ArgumentOutOfRangeException) throw;
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId);
            }

            return false;
        }

        public async Task<bool> FocusToStepAsync(int step)
        {
            return await Task.Run(() => { return FocusToStep(step); });
        }


        #endregion


        #region - Capture -


        /// <summary>
        /// Takes a still image from the camera that is currently streaming, using the stored
        /// brightness, sharpness, white balance and resolution. It returns null when the semaphore
        /// is not taken, the unit is disposed or inactive, or the capture fails.
        /// </summary>
        public IBasicImageData Capture()
        {
            if (this.StreamingState != StreamingState.Streaming)
                throw new InvalidOperationException(NotStartedStreaming);

            var camType = GetStreamingCameraType();
            if (!CheckCaptureSupported(camType))
            {
                throw new InvalidOperationException(
                    string.Format(NotSupportedCaptureFeature, $"{camType}"));
            }

            if (!SemaphoreExtensions.Wait(ControllerId)) return null;
            try
            {
                if (!DisposedCheck()) return null;

                Log.Write(LogLevel.Trace, "IVisionUnitControl::Capture()");

                var imageFeature = GetImageFeature(camType);
                // The still parameters come from the properties last set by StartStreaming or
                // SetStreamingParameters, so a capture matches the live stream's settings where
                // the image feature supports them.
                var captureParameters = CreateImageParameter(imageFeature);

                IBasicImageData imageData = null;
                if (imageFeature.CaptureImage(captureParameters) is IImageCapture capture)
                {
                    // The advanced type is chosen only when SIL is licensed and the capture can
                    // yield a spatial image. Otherwise the basic wrapper is used.
                    imageData = (IsSilLicensed && BrimetoAdvancedImageData.CanCreateSpatialImage(capture))
                        ? new BrimetoAdvancedImageData(_ssiVision, capture)
                        : new BrimetoBasicImageData(_ssiVision, capture);
                }
                else
                {
                    // A non-IImageCapture result is reported as a failure. The catch logs it, and
                    // the caller gets null.
                    throw new Exception("Unknown data received.");
                }

                Log.Write(LogLevel.Trace, "Capture image successfully.");
                return imageData;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to capture image.", e);
                if (e is ArgumentOutOfRangeException) throw;
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId);
            }

            return null;
        }

        public async Task<IBasicImageData> CaptureAsync()
        {
            return await Task.Run(() => { return Capture(); });
        }


        #endregion


        #region - RefInner -


        public bool IsSupported(CameraType cameraType)
        {
            if (!DisposedCheck()) return false;
            return CheckSupported(cameraType);
        }

        /// <summary>
        /// Support means the camera reported the Video feature to the constructor. No feature
        /// object is fetched or hooked.
        /// </summary>
        private bool CheckSupported(CameraType cameraType)
        {
            return _videoFeatureTable.ContainsKey(BrimetoUtility.Convert(cameraType));
        }

        /// <summary>
        /// Returns -1 when the camera has neither zoom type. When both are supported, the optical
        /// step count is reported, even though CreateVideoParameter applies digital zoom first in
        /// that case. An unknown camera type throws from GetVideoFeature.
        /// </summary>
        public int GetMaximumZoomLevel(CameraType cameraType)
        {
            var camInfo = BrimetoUtility.Convert(cameraType);
            var videoFeature = GetVideoFeature(camInfo);

            if (!(videoFeature.IsSupported(CaptureParameterType.OpticalZoom)
                || videoFeature.IsSupported(CaptureParameterType.DigitalZoom)))
                return -1;

            if (videoFeature.IsSupported(CaptureParameterType.OpticalZoom))
            {
                return (videoFeature.CreateCaptureParameter(CaptureParameterType.OpticalZoom) as ICaptureParameterOpticalZoom)
                    .NumberOfSteps;
            }
            return (videoFeature.CreateCaptureParameter(CaptureParameterType.DigitalZoom) as ICaptureParameterVideoDigitalZoom)
                .NumberOfSteps;
        }

        /// <summary>
        /// The lower bound is fixed at 1 when any zoom is supported, matching the optical range
        /// check in CreateVideoParameter.
        /// </summary>
        public int GetMinimumZoomLevel(CameraType cameraType)
        {
            var camInfo = BrimetoUtility.Convert(cameraType);
            var videoFeature = GetVideoFeature(camInfo);

            if (!(videoFeature.IsSupported(CaptureParameterType.OpticalZoom)
                || videoFeature.IsSupported(CaptureParameterType.DigitalZoom)))
                return -1;

            return 1;
        }

        public int GetMaximumBrightness(CameraType cameraType)
        {
            var camInfo = BrimetoUtility.Convert(cameraType);
            var videoFeature = GetVideoFeature(camInfo);

            if (!videoFeature.IsSupported(CaptureParameterType.Brightness))
                return 0;
            // For a controller registered as a Dummy instrument the range is fixed at -10..10,
            // matching the times-10 scaling that CreateVideoParameter applies to brightness for
            // such instruments.
            var manager = InstrumentManagement.ManagedControllers.FirstOrDefault(x => x.Id == ControllerId);
            if (manager is { InstrumentType: InstrumentType.Dummy }) return 10;
            return (videoFeature.CreateCaptureParameter(CaptureParameterType.Brightness) as ICaptureParameterBrightness)
                .MaxBrightness;
        }

        public int GetMinimumBrightness(CameraType cameraType)
        {
            var camInfo = BrimetoUtility.Convert(cameraType);
            var videoFeature = GetVideoFeature(camInfo);

            if (!videoFeature.IsSupported(CaptureParameterType.Brightness))
                return 0;
            var manager = InstrumentManagement.ManagedControllers.FirstOrDefault(x => x.Id == ControllerId);
            if (manager is { InstrumentType: InstrumentType.Dummy }) return -10;
            return (videoFeature.CreateCaptureParameter(CaptureParameterType.Brightness) as ICaptureParameterBrightness)
                .MinBrightness;
        }

        public int GetMaximumSharpness(CameraType cameraType)
        {
            var camInfo = BrimetoUtility.Convert(cameraType);
            var videoFeature = GetVideoFeature(camInfo);

            if (!videoFeature.IsSupported(CaptureParameterType.Sharpness))
                return 0;
            var manager = InstrumentManagement.ManagedControllers.FirstOrDefault(x => x.Id == ControllerId);
            if (manager is { InstrumentType: InstrumentType.Dummy }) return 10;
            return (videoFeature.CreateCaptureParameter(CaptureParameterType.Sharpness) as ICaptureParameterSharpness)
                .MaxSharpnessValue;
        }

        /// <summary>
        /// The IsSupported result is discarded and 0 is returned in all cases. GetVideoFeature
        /// still runs, so an unknown camera type throws KeyNotFoundException.
        /// </summary>
        public int GetMinimumSharpness(CameraType cameraType)
        {
            var camInfo = BrimetoUtility.Convert(cameraType);
            var videoFeature = GetVideoFeature(camInfo);

            _ = videoFeature.IsSupported(CaptureParameterType.Sharpness);

            return 0;
        }

        public bool IsSupported(CameraType cameraType, WhiteBalanceType whiteBalance)
        {
            if (!DisposedCheck()) return false;
            var isSupported = CheckSupported(cameraType);
            return isSupported && CheckSupported(cameraType, whiteBalance);
        }

        /// <summary>
        /// Public but unguarded: it skips DisposedCheck, and GetVideoFeature throws for a camera
        /// without the Video feature. The IsSupported overloads call it only after CheckSupported
        /// passes, because &amp;&amp; short-circuits.
        /// </summary>
        public bool CheckSupported(CameraType cameraType, WhiteBalanceType whiteBalance)
        {
            var videoFeature = GetVideoFeature(cameraType);
            return videoFeature.IsSupported(CaptureParameterType.WhiteBalance)
                && BrimetoCameraHelper.CheckSupported(videoFeature, whiteBalance);
        }

        /// <summary>
        /// Same guard-then-check pattern as the white-balance overload, but testing the
        /// VideoResolution parameter type.
        /// </summary>
        public bool IsSupported(CameraType cameraType, ResolutionType resolution)
        {
            if (!DisposedCheck()) return false;
            var isSupported = CheckSupported(cameraType);
            return isSupported && CheckSupported(cameraType, resolution);
        }

        public bool CheckSupported(CameraType cameraType, ResolutionType resolution)
        {
            var videoFeature = GetVideoFeature(cameraType);
            return videoFeature.IsSupported(CaptureParameterType.VideoResolution)
                && BrimetoCameraHelper.CheckSupported(videoFeature, resolution);
        }


        #endregion


        #region - RefInnerGet -


        public bool HasFocusFeature(CameraType cameraType)
        {
            if (!DisposedCheck()) return false;
            return CheckFocusSupported(cameraType);
        }

        private bool CheckFocusSupported(CameraType cameraType)
        {
            return _focusFeatureTable.ContainsKey(BrimetoUtility.Convert(cameraType));
        }

        public bool HasCaptureFeature(CameraType cameraType)
        {
            if (!DisposedCheck()) return false;
            return CheckCaptureSupported(cameraType);
        }

        private bool CheckCaptureSupported(CameraType cameraType)
        {
            return _imageFeatureTable.ContainsKey(BrimetoUtility.Convert(cameraType));
        }

        public IEnumerable<CameraType> ListSupportedCameraTypes()
        {
            if (!DisposedCheck()) return new List<CameraType>();
            // Distinct removes repeats when several enum names share one value. The Where is lazy,
            // so DisposedCheck runs at call time but the support tests run only when the result is
            // enumerated.
            return Enum.GetValues(typeof(CameraType)).Cast<CameraType>().Distinct().Where(x => CheckSupported(x));
        }

        public IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes(CameraType cameraType)
        {
            if (!DisposedCheck()) return new List<WhiteBalanceType>();
            // Lazily calls CheckSupported for each value during enumeration, so an unsupported
            // cameraType throws while the caller iterates, not here.
            return Enum.GetValues(typeof(WhiteBalanceType))
                .Cast<WhiteBalanceType>()
                .Where(x => CheckSupported(cameraType, x));
        }

        public IEnumerable<ResolutionType> ListSupportedResolutionTypes(CameraType cameraType)
        {
            if (!DisposedCheck()) return new List<ResolutionType>();
            return Enum.GetValues(typeof(ResolutionType))
                .Cast<ResolutionType>()
                .Where(x => CheckSupported(cameraType, x));
        }

        /// <summary>
        /// Falls back to Auto when the semaphore is not taken, the unit is disposed or not
        /// streaming, the streaming camera has no focus feature, or the driver throws.
        /// </summary>
        private FocusMode GetCurrentFocusMode()
        {
            if (!SemaphoreExtensions.Wait(ControllerId)) return FocusMode.Auto;
            try
            {
                if (!DisposedCheck() || this.StreamingState != StreamingState.Streaming) return FocusMode.Auto;
                var camType = GetStreamingCameraType();
                if (CheckFocusSupported(camType))
                {
                    return GetFocusFeature(camType).FocusMode == TorvaDor.Interfaces.Vision.Focus.FocusMode.Auto
                        ? FocusMode.Auto
                        : FocusMode.Manual;
                }
            }
            catch { }
            finally
            {
                SemaphoreExtensions.Release(ControllerId);
            }

            return FocusMode.Auto;
        }

        /// <summary>
        /// Same fallbacks as GetCurrentFocusMode, with -1 meaning no step is available.
        /// </summary>
        private int GetCurrentFocusStep()
        {
            if (!SemaphoreExtensions.Wait(ControllerId)) return -1;
            try
            {
                if (!DisposedCheck() || this.StreamingState != StreamingState.Streaming) return -1;
                var camType = GetStreamingCameraType();
                if (CheckFocusSupported(camType))
                {
                    return GetFocusFeature(camType).GetFocus();
                }
            }
            catch { }
            finally
            {
                SemaphoreExtensions.Release(ControllerId);
            }

            return -1;
        }


        /// <summary>
        /// Stores the started camera and the settings now in force. A null collection resets
        /// everything to defaults. Otherwise every one of the six option types must be present, or
        /// the dereferences below throw NullReferenceException.
        /// </summary>
        private void UpdateParameter(CameraType cameraType, OptionCollection<IVisionOption> option)
        {
            CameraType = cameraType;

            if (option == null)
            {
                ZoomLevel = 1;
                Brightness = 0;
                Sharpness = 0;
                WhiteBalance = WhiteBalanceType.Auto;
                Resolution = ResolutionType.Default;
                Quality = QualityType.Default;
                return;
            }

            // Both callers pass collections that CreateVideoParameter or SetStreamingParameters
            // have already filled with all six options.
            var zoom = option.Parameters.FirstOrDefault(x => x is ZoomLevelOption) as ZoomLevelOption;
            var brightness = option.Parameters.FirstOrDefault(x => x is BrightnessOption) as BrightnessOption;
            var sharpness = option.Parameters.FirstOrDefault(x => x is SharpnessOption) as SharpnessOption;
            var whiteBalance = option.Parameters.FirstOrDefault(x => x is WhiteBalanceOption) as WhiteBalanceOption;
            var resolution = option.Parameters.FirstOrDefault(x => x is ResolutionOption) as ResolutionOption;
            var quality = option.Parameters.FirstOrDefault(x => x is QualityOption) as QualityOption;

            ZoomLevel = zoom.ZoomLevel;
            Brightness = brightness.Brightness;
            Sharpness = sharpness.Sharpness;
            WhiteBalance = whiteBalance.WhiteBalance;
            Resolution = resolution.Resolution;
            Quality = quality.Quality;
        }

        /// <summary>
        /// Lists one default-constructed option per parameter type that the camera's video feature
        /// supports. Callers get the setting types, not their ranges or current values. An unknown
        /// camera type throws from GetVideoFeature.
        /// </summary>
        public OptionCollection<IVisionOption> ListSupportedOptions(CameraType cameraType)
        {
            if (!DisposedCheck()) return new OptionCollection<IVisionOption>();
            var opts = new OptionCollection<IVisionOption>();

            var videoFeature = GetVideoFeature(cameraType);
            if (videoFeature.IsSupported(CaptureParameterType.DigitalZoom)
                || videoFeature.IsSupported(CaptureParameterType.OpticalZoom))
            {
                opts.Add(new ZoomLevelOption());
            }
            if (videoFeature.IsSupported(CaptureParameterType.Brightness))
                opts.Add(new BrightnessOption());
            if (videoFeature.IsSupported(CaptureParameterType.Sharpness))
                opts.Add(new SharpnessOption());
            if (videoFeature.IsSupported(CaptureParameterType.WhiteBalance))
                opts.Add(new WhiteBalanceOption());
            if (videoFeature.IsSupported(CaptureParameterType.VideoResolution))
                opts.Add(new ResolutionOption());
            if (videoFeature.IsSupported(CaptureParameterType.VideoQuality))
                opts.Add(new QualityOption());

            return opts;
        }


        #endregion


        #region - Inner -


        /// <summary>
        /// Turns the caller's options into driver capture parameters for zoom, brightness,
        /// sharpness, white balance, resolution and quality, in that order. Missing options are
        /// appended to the caller's collection as camera defaults. White balance and resolution are
        /// overwritten in place with what the camera accepted, so UpdateParameter later records
        /// actual values.
        /// </summary>
        private List<IVideoCaptureParameter> CreateVideoParameter(ICameraFeatureVideo videoFeature,
            ref OptionCollection<IVisionOption> option)
        {
            try
            {
                var captureParameterTypesString = string.Join(", ", videoFeature.ListSupportedCaptureParameterTypes());
                Log.Write(LogLevel.Debug, "- Supported parameter types : " + captureParameterTypesString.Trim());
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, $"ListSupportedCaptureParameterTypes()", e);
            }

            var captureParameters = new List<IVideoCaptureParameter>();
            // A null collection is replaced through the ref parameter, so the caller ends up with
            // the filled collection too.
            if (option == null) option = new OptionCollection<IVisionOption>();

            //  zoom
            var unzoomException = false;
            var unbrightnessException = false;
            var unshrapnessException = false;
            var unawbException = false;
            var unresoException = false;
            var unqualityException = false;

            var zoomLevelOption = option.Parameters
                .Where(x => x is ZoomLevelOption)
                .Select(x => { return (ZoomLevelOption)x; })
                .FirstOrDefault();
            // With no zoom option, the camera's default zoom level is used and appended to the
            // collection.
            if (zoomLevelOption == null)
            {
                zoomLevelOption = new ZoomLevelOption(BrimetoCameraHelper.GetDefaultZoomLevel(videoFeature));
                option.Add(zoomLevelOption);
                unzoomException = true;
            }
            // Digital zoom is tried first. If a camera supports both types, optical zoom is never
            // set here.
            if (videoFeature.IsSupported(CaptureParameterType.DigitalZoom))
            {
                int digiStep = zoomLevelOption.ZoomLevel;
                ICaptureParameterVideoDigitalZoom param
                    = videoFeature.CreateCaptureParameter(CaptureParameterType.DigitalZoom) as ICaptureParameterVideoDigitalZoom;
                // Only the upper bound is checked for digital zoom. For example, with
                // NumberOfSteps 4, a zoom of 5 throws with the message range "1~4", while 4 is
                // accepted.
                if (digiStep > param.NumberOfSteps)
                {
                    var ex = string.Format(InvalidZoomLevel, $"1~{param.NumberOfSteps}");
                    throw new ArgumentOutOfRangeException("zoomLevel", ex);
                }
                param.ZoomStep = digiStep;
                captureParameters.Add(param);
            }
            else if (videoFeature.IsSupported(CaptureParameterType.OpticalZoom))
            {
                int opticalStep = zoomLevelOption.ZoomLevel;
                ICaptureParameterOpticalZoom param
                    = videoFeature.CreateCaptureParameter(CaptureParameterType.OpticalZoom) as ICaptureParameterOpticalZoom;
                // Optical zoom checks both ends. With four steps, 0 and 5 throw and 1 through 4
                // pass. StartStreaming and SetStreamingParameters rethrow this
                // ArgumentOutOfRangeException to their callers.
                if (opticalStep < 1 || opticalStep > param.NumberOfSteps)
                {
                    var ex = string.Format(InvalidZoomLevel, $"1~{param.NumberOfSteps}");
                    throw new ArgumentOutOfRangeException("zoomLevel", ex);
                }
                param.ZoomStep = opticalStep;
                captureParameters.Add(param);
            }
            else
            {
                // For a camera without zoom, a default zoom option is appended after any option
                // the caller supplied. Later FirstOrDefault lookups still find the earlier,
                // caller-supplied one.
                zoomLevelOption = new ZoomLevelOption(BrimetoCameraHelper.GetDefaultZoomLevel(videoFeature));
                option.Add(zoomLevelOption);
                if (!unzoomException)
                {
                    Log.Write(LogLevel.Warning,
                        "Current camera is not supported zoom.");
                }
            }

            //  brightness
            var brightnessOption = option.Parameters
                .Where(x => x is BrightnessOption)
                .Select(x => { return (BrightnessOption)x; })
                .FirstOrDefault();
            if (brightnessOption == null)
            {
                brightnessOption = new BrightnessOption(BrimetoCameraHelper.GetDefaultBrightness(videoFeature));
                option.Add(brightnessOption);
                unbrightnessException = true;
            }
            if (videoFeature.IsSupported(CaptureParameterType.Brightness))
            {
                ICaptureParameterBrightness param
                    = BrimetoCameraHelper.CreateBrightnessParameter(videoFeature, brightnessOption.Brightness);
                // For Dummy instruments the helper's brightness is multiplied by 10. For example,
                // a requested brightness of 3 is sent as 30, which matches the -10..10 range
                // reported by GetMinimumBrightness and GetMaximumBrightness.
                var manager = InstrumentManagement.ManagedControllers.FirstOrDefault(x => x.Id == ControllerId);
                if (manager is { InstrumentType: InstrumentType.Dummy })
                    param.Brightness *= 10;
                captureParameters.Add(param);
            }
            else
            {
                // As with zoom, this appended default does not shadow a caller-supplied brightness
                // option in later lookups.
                brightnessOption = new BrightnessOption(BrimetoCameraHelper.GetDefaultBrightness(videoFeature));
                option.Add(brightnessOption);
                if (!unbrightnessException)
                {
                    Log.Write(LogLevel.Warning,
                        "Current camera is not supported brightness.");
                }
            }

            //  sharpness
            var sharpnessOption = option.Parameters
                .Where(x => x is SharpnessOption)
                .Select(x => { return (SharpnessOption)x; })
                .FirstOrDefault();
            if (sharpnessOption == null)
            {
                sharpnessOption = new SharpnessOption(BrimetoCameraHelper.GetDefaultSharpness(videoFeature));
                option.Add(sharpnessOption);
                unshrapnessException = true;
            }
            if (videoFeature.IsSupported(CaptureParameterType.Sharpness))
            {
                ICaptureParameterSharpness param
                    = BrimetoCameraHelper.CreateSharpnessParameter(videoFeature, sharpnessOption.Sharpness);
                var manager = InstrumentManagement.ManagedControllers.FirstOrDefault(x => x.Id == ControllerId);
                // For Dummy instruments, 10 is added to the sharpness modifier that the helper
                // built from the requested value.
                if (manager is { InstrumentType: InstrumentType.Dummy })
                    param.SharpnessModifier += 10;
                captureParameters.Add(param);
            }
            else
            {
                sharpnessOption = new SharpnessOption(BrimetoCameraHelper.GetDefaultSharpness(videoFeature));
                option.Add(sharpnessOption);
                if (!unshrapnessException)
                {
                    Log.Write(LogLevel.Warning,
                        "Current camera is not supported sharpness.");
                }
            }

            //  awb
            var whiteBalanceOption = option.Parameters
                .Where(x => x is WhiteBalanceOption)
                .Select(x => { return (WhiteBalanceOption)x; })
                .FirstOrDefault();
            if (whiteBalanceOption == null)
            {
                whiteBalanceOption = new WhiteBalanceOption();
                option.Add(whiteBalanceOption);
                unawbException = true;
            }
            if (videoFeature.IsSupported(CaptureParameterType.WhiteBalance))
            {
                // The helper may pick a different white balance than requested. Writing the
                // reverted value back into the option lets UpdateParameter and the comparison in
                // SetStreamingParameters see what the camera was actually given.
                var param = BrimetoCameraHelper.CreateWhiteBalanceParameter(videoFeature, whiteBalanceOption.WhiteBalance);
                whiteBalanceOption.WhiteBalance = BrimetoUtility.Revert(param.WhiteBalanceType);
                captureParameters.Add(param);
            }
            else
            {
                whiteBalanceOption = new WhiteBalanceOption();
                option.Add(whiteBalanceOption);
                if (!unawbException)
                {
                    Log.Write(LogLevel.Warning,
                        "Current camera is not supported white balance.");
                }
            }

            //  resolution
            var resolutionOption = option.Parameters
                .Where(x => x is ResolutionOption)
                .Select(x => { return (ResolutionOption)x; })
                .FirstOrDefault();
            if (resolutionOption == null)
            {
                resolutionOption = new ResolutionOption();
                option.Add(resolutionOption);
                unresoException = true;
            }
            if (videoFeature.IsSupported(CaptureParameterType.VideoResolution))
            {
                // Same write-back as white balance, so a resolution the camera cannot use is
                // replaced in the option by the one the helper chose.
                var param = BrimetoCameraHelper.CreateResolutionParameter(videoFeature, resolutionOption.Resolution);
                resolutionOption.Resolution = BrimetoUtility.Revert(param.Resolution);
                captureParameters.Add(param);
            }
            else
            {
                resolutionOption = new ResolutionOption();
                option.Add(resolutionOption);
                if (!unresoException)
                {
                    Log.Write(LogLevel.Warning,
                        "Current camera is not supported resolution.");
                }
            }

            //  quality
            var qualityOption = option.Parameters
                .Where(x => x is QualityOption)
                .Select(x => { return (QualityOption)x; })
                .FirstOrDefault();
            if (qualityOption == null)
            {
                qualityOption = new QualityOption();
                option.Add(qualityOption);
                unqualityException = true;
            }
            if (videoFeature.IsSupported(CaptureParameterType.VideoQuality))
            {
                // Unlike white balance and resolution, the requested quality is not written back
                // from the helper's result.
                var param = BrimetoCameraHelper.CreateQualityParameter(videoFeature, qualityOption.Quality);
                captureParameters.Add(param);
            }
            else
            {
                qualityOption = new QualityOption();
                option.Add(qualityOption);
                if (!unqualityException)
                {
                    Log.Write(LogLevel.Warning,
                        "Current camera is not supported quality.");
                }
            }

            return captureParameters;
        }

        private List<IImageCaptureParameter> CreateImageParameter(ICameraFeatureImage imageFeature)
        {
            try
            {
                var captureParameterTypesString = string.Join(", ", imageFeature.ListSupportedCaptureParameterTypes());
                Log.Write(LogLevel.Debug, "- Supported parameter types : " + captureParameterTypesString.Trim());
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, $"ListSupportedCaptureParameterTypes()", e);
            }

            // Builds still-capture parameters from the stored stream settings, not from an option
            // collection. Zoom is not included. Each of brightness, sharpness and white balance
            // logs a warning when unsupported.
            var captureParameters = new List<IImageCaptureParameter>();

            //  brightness
            if (imageFeature.IsSupported(CaptureParameterType.Brightness))
            {
                ICaptureParameterBrightness param
                    = BrimetoCameraHelper.CreateBrightnessParameter(imageFeature, Brightness);
                captureParameters.Add(param);
            }
            else
            {
                Log.Write(LogLevel.Warning,
                    "Current camera is not supported brightness.");
            }

            //  sharpness
            if (imageFeature.IsSupported(CaptureParameterType.Sharpness))
            {
                var param = BrimetoCameraHelper.CreateSharpnessParameter(imageFeature, Sharpness);
                captureParameters.Add(param);
            }
            else
            {
                Log.Write(LogLevel.Warning,
                    "Current camera is not supported sharpness.");
            }

            //  awb
            if (imageFeature.IsSupported(CaptureParameterType.WhiteBalance))
            {
                var param = BrimetoCameraHelper.CreateWhiteBalanceParameter(imageFeature, WhiteBalance);
                captureParameters.Add(param);
            }
            else
            {
                Log.Write(LogLevel.Warning,
                    "Current camera is not supported white balance.");
            }

            //  resolution
            if (imageFeature.IsSupported(CaptureParameterType.ImageResolution))
            {
                // Resolution is added only when ImageResolution is supported. When it is not, no
                // warning is logged, unlike the other settings.
                var param = BrimetoCameraHelper.CreateResolutionParameter(imageFeature, Resolution);
                captureParameters.Add(param);
            }

            return captureParameters;
        }


        #endregion


        #region - AsyncCallback -


        /// <summary>
        /// Completion callback for BeginStartVideo. It finishes the start, waits on the state up to
        /// StateChangeTimeout, and in all cases releases _internalLock, which unblocks the second
        /// Wait in StartStreaming. Being async void, the release happens only after the await
        /// completes.
        /// </summary>
        private async void OnBeginStartVideoCompleted(IAsyncResult ar)
        {
            try
            {
                var videoFeature = ar.AsyncState as ICameraFeatureVideo;
                // AsyncState carries the feature object that StartStreaming passed to
                // BeginStartVideo.
                videoFeature.EndStartVideo(ar);

                await TaskExtensions.WaitInTimeout(() => { return StreamingState != StreamingState.Streaming; }, BrimetoDriver.StateChangeTimeout);

                Log.Write(LogLevel.Trace, "Start video streaming successfully.");
            }
            catch (Exception e)
            {
                // A lost connection is recognised by NotConnectedException or by an SsiException
                // whose message contains EN_NOT_CONNECTED. Other errors are only logged.
                if (e is NotConnectedException
                    || (e is SsiException && e.Message.Contains("EN_NOT_CONNECTED")))
                {
                    foreach (var videoFeature in _videoFeatureTable.Values)
                    {
                        if (videoFeature != null)
                        {
                            videoFeature.VideoStreamingStateChanged
                                -= OnVideoStreamingStateChanged;
                            videoFeature.VideoUpdate
                                -= OnVideoUpdate;
                        }
                    }
                    // Unhooking and nulling every feature means the next GetVideoFeature call
                    // re-fetches and re-hooks a fresh object. Keys are copied with ToList because
                    // assigning through the indexer while enumerating Keys would invalidate the
                    // enumeration.
                    foreach (var camInfo in _videoFeatureTable.Keys.ToList()) _videoFeatureTable[camInfo] = null;
                    NotifyStreamingState(StreamingState.NotStreaming);
                }
                Log.Write(LogLevel.Error, "Failed to start video streaming.", e);
            }
            finally
            {
                // Release is in finally, so StartStreaming's second Wait is never left waiting on
                // a failed start.
                SemaphoreExtensions.Release(_internalLock);
            }
        }

        /// <summary>
        /// Completion callback for BeginStopVideo, following the same pattern as the start callback
        /// and releasing _internalLock for StopStreaming's second Wait.
        /// </summary>
        private async void OnBeginStopVideoCompleted(IAsyncResult ar)
        {
            try
            {
                var videoFeature = ar.AsyncState as ICameraFeatureVideo;
                videoFeature.EndStopVideo(ar);

                await TaskExtensions.WaitInTimeout(() => { return StreamingState != StreamingState.NotStreaming; }, BrimetoDriver.StateChangeTimeout);

                Log.Write(LogLevel.Trace, "Stop video streaming successfully.");
            }
            catch (Exception e)
            {
                if (e is NotConnectedException
                    || (e is SsiException && e.Message.Contains("EN_NOT_CONNECTED")))
                {
                    foreach (var videoFeature in _videoFeatureTable.Values)
                    {
                        if (videoFeature != null)
                        {
                            videoFeature.VideoStreamingStateChanged
                                -= OnVideoStreamingStateChanged;
                            videoFeature.VideoUpdate
                                -= OnVideoUpdate;
                        }
                    }
                    foreach (var camInfo in _videoFeatureTable.Keys.ToList()) _videoFeatureTable[camInfo] = null;
                    // Handlers see Stopping and then NotStreaming, the same sequence an orderly
                    // stop would report through OnVideoStreamingStateChanged.
                    NotifyStreamingState(StreamingState.Stopping);
                    NotifyStreamingState(StreamingState.NotStreaming);
                }
                Log.Write(LogLevel.Error, "Failed to stop video streaming.", e);
            }
            finally
            {
                SemaphoreExtensions.Release(_internalLock);
            }
        }

        /// <summary>
        /// Completion callback for BeginChangeVideo. It looks up the feature again through the
        /// streaming camera, because AsyncState holds the option collection. It then records the
        /// new settings and releases _internalLock for SetStreamingParameters.
        /// </summary>
        private void OnBeginChangeVideoCompleted(IAsyncResult ar)
        {
            try
            {
                // If the stream left the Started state in the meantime, this resolves to the
                // Default camera. EndChangeVideo then runs on a different feature, or
                // GetVideoFeature throws, and the catch logs it.
                var camType = GetStreamingCameraType();
                var videoFeature = GetVideoFeature(camType);

                videoFeature.EndChangeVideo(ar);
                // CameraType reads the stored camera while streaming, so the camera is kept and
                // only the settings are replaced.
                UpdateParameter(CameraType, ar.AsyncState as OptionCollection<IVisionOption>);

                Log.Write(LogLevel.Trace, "Set video streaming parameters successfully.");
            }
            catch (Exception e)
            {
                if (e is NotConnectedException
                    || (e is SsiException && e.Message.Contains("EN_NOT_CONNECTED")))
                {
                    foreach (var videoFeature in _videoFeatureTable.Values)
                    {
                        if (videoFeature != null)
                        {
                            videoFeature.VideoStreamingStateChanged
                                -= OnVideoStreamingStateChanged;
                            videoFeature.VideoUpdate
                                -= OnVideoUpdate;
                        }
                    }
                    foreach (var camInfo in _videoFeatureTable.Keys.ToList()) _videoFeatureTable[camInfo] = null;
                    NotifyStreamingState(StreamingState.Stopping);
                    NotifyStreamingState(StreamingState.NotStreaming);
                }
                Log.Write(LogLevel.Error, "Failed to set video streaming parameters.", e);
            }
            finally
            {
                SemaphoreExtensions.Release(_internalLock);
            }
        }


        #endregion


        #region - OtherEvents -


        /// <summary>
        /// Delivery loop started by StartStreaming. Every 10 ms it takes the newest queued frame,
        /// drops older ones, wraps the frame, resolves a focus distance and hands it to every image
        /// handler. It ends once the unit leaves the Streaming state.
        /// </summary>
        private async Task VideoUpdateThread()
        {
            while (this.StreamingState == StreamingState.Streaming)
            {
                await Task.Delay(10);
                // The lock covers only the queue swap, so wrapping the frame and calling handlers
                // do not block OnVideoUpdate from queueing new frames.
                await SimpleMutex.WaitAsync(_videoMutex);
                IImageCapture capture;
                try
                {
                    // continue inside try still runs the finally, so the mutex is released on an
                    // empty poll.
                    if (!_visionQueue.Any()) continue;
                    // Only the latest frame is kept. For example, if three frames arrived since
                    // the last poll, the third is delivered and the first two are discarded, so
                    // slow handlers never see a backlog.
                    capture = _visionQueue.Last();
                    _visionQueue.Clear();
                }
                finally
                {
                    SimpleMutex.Release(_videoMutex);
                }

                try
                {
                    // Frames use the same advanced-or-basic choice as Capture.
                    IBasicImageData imageData = (IsSilLicensed && BrimetoAdvancedImageData.CanCreateSpatialImage(capture))
                        ? new BrimetoAdvancedImageData(_ssiVision, capture)
                        : new BrimetoBasicImageData(_ssiVision, capture);
                    if (imageData is BrimetoAdvancedImageData advancedImageData)
                    {
                        // Advanced frames without a distance get this controller's latest known
                        // distance, and the frame keeps that value.
                        if (Distance.IsNaN(advancedImageData.FocusDistance))
                        {
                            advancedImageData.FocusDistance = LatestDistanceMap[ControllerId];
                        }
                        _focusDistance = advancedImageData.FocusDistance;
                    }
                    else if (capture.HasProperty<IImagePropertySlopeDistance>(ImagingPropertyType.SlopeDistance))
                    {
                        // Basic frames use the slope distance property when present. Otherwise the
                        // distance falls back to LatestDistanceMap.
                        var prop = capture.GetProperty<IImagePropertySlopeDistance>(ImagingPropertyType.SlopeDistance);
                        _focusDistance = (Distance)prop.SlopeDistance;
                    }
                    else
                    {
                        _focusDistance = LatestDistanceMap[ControllerId];
                    }
                    // Dispatch holds the list lock, so handlers cannot be added or removed while a
                    // frame is being handed out. Exceptions are logged, and the loop moves on to
                    // the next poll.
                    lock (_imageDataEvents)
                    {
                        _imageDataEvents.ParallelForEach(imageData);
                    }
                }
                catch (Exception e)
                {
                    Log.Write(LogLevel.Error, e.Message, e);
                }
            }
        }

        /// <summary>
        /// Driver frame event. It only queues the frame, and VideoUpdateThread does the delivery.
        /// </summary>
        private void OnVideoUpdate(object sender, VideoStreamingUpdateEventArgs e)
        {
            // Frames are dropped during a parameter change and outside the Streaming state, so no
            // frame from a stream that is changing or stopping is queued.
            if (_videoChanging || this.StreamingState != StreamingState.Streaming) return;
            // Queueing runs on the thread pool, so the driver's event thread does not wait on
            // _videoMutex. Images that are not IImageCapture are ignored.
            Task.Run(async () =>
            {
                var img = e.Image;
                if (img is IImageCapture capture)
                {
                    await SimpleMutex.WaitAsync(_videoMutex);
                    try
                    {
                        _visionQueue.Add(capture);
                    }
                    finally
                    {
                        SimpleMutex.Release(_videoMutex);
                    }
                }
            });
        }

        /// <summary>
        /// Maps the driver's four states one-to-one onto the unit's states and forwards each to the
        /// state handlers. Any other driver value is ignored.
        /// </summary>
        private void OnVideoStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            switch (e.StreamingState)
            {
                case TorvaDor.Interfaces.StreamingState.Stopped:
                    NotifyStreamingState(StreamingState.NotStreaming);
                    break;
                case TorvaDor.Interfaces.StreamingState.Starting:
                    NotifyStreamingState(StreamingState.Starting);
                    break;
                case TorvaDor.Interfaces.StreamingState.Started:
                    NotifyStreamingState(StreamingState.Streaming);
                    break;
                case TorvaDor.Interfaces.StreamingState.Stopping:
                    NotifyStreamingState(StreamingState.Stopping);
                    break;
            }
        }

        /// <summary>
        /// Logs the new state and passes it to every registered state handler through
        /// ParallelForEach, while holding the list lock.
        /// </summary>
        private void NotifyStreamingState(StreamingState streamingState)
        {
            Log.Write(LogLevel.Trace, $"State changed : VisionStreaming = {streamingState}.");
            lock (_streamingStateEvents)
            {
                _streamingStateEvents.ParallelForEach(streamingState);
            }
        }


        #endregion


        #region - RegisterEvents -


        /// <summary>
        /// Adding the same delegate twice has no effect, and calls after disposal are ignored.
        /// </summary>
        public void RegisterEvent(Action<IBasicImageData> eventAction)
        {
            if (Disposed) return;
            lock (_imageDataEvents)
            {
                if (!_imageDataEvents.Contains(eventAction))
                    _imageDataEvents.Add(eventAction);
            }
        }

        public void UnregisterEvent(Action<IBasicImageData> eventAction)
        {
            if (Disposed) return;
            lock (_imageDataEvents)
            {
                if (_imageDataEvents.Contains(eventAction))
                    _imageDataEvents.Remove(eventAction);
            }
        }

        /// <summary>
        /// A newly added handler is first told the current state on the thread pool, unless
        /// doInitNotify is false. Adding the same handler again does not add it twice and sends no
        /// initial call.
        /// </summary>
        public void RegisterEvent(Action<StreamingState> eventAction, bool doInitNotify = true)
        {
            if (Disposed) return;
            lock (_streamingStateEvents)
            {
                // Clearing doInitNotify for a handler that is already registered keeps it from
                // getting a second initial notification.
                if (!_streamingStateEvents.Contains(eventAction))
                    _streamingStateEvents.Add(eventAction);
                else doInitNotify = false;
            }
            if (doInitNotify)
            {
                // The state is read when the task runs, so it can differ from the state at
                // registration time.
                Task.Run(() => { eventAction?.Invoke(this.StreamingState); });
            }
        }

        public void UnregisterEvent(Action<StreamingState> eventAction)
        {
            if (Disposed) return;
            lock (_streamingStateEvents)
            {
                if (_streamingStateEvents.Contains(eventAction))
                    _streamingStateEvents.Remove(eventAction);
            }
        }

        #endregion
    }
}
