/*
 * Wraps the panoramic feature of the instrument's cameras, reached through ISsiVision, behind the
 * IPanoramaUnitControl facade. The constructor records each panoramic camera with a null
 * placeholder. GetPanoramaFeature fetches the feature on first use, caches it and subscribes the
 * state and image handlers. Start, stop and estimate build a parameter list from the frame and
 * options, then call the feature between a wait and a release of the semaphore keyed by
 * ControllerId; the asynchronous completion callbacks also release that key. State changes and
 * image data are pushed to registered actions, and Dispose stops a running panorama before
 * dropping actions and subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.Core;
using GARTEBEX.InstrumentControl.Unit.Frame;
using GARTEBEX.InstrumentControl.Unit.Image;
using GARTEBEX.InstrumentControl.Unit.Vision;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Panorama;
using Brimeto.Sil.SpatialImageProvider;
using PanoramaState = GARTEBEX.InstrumentControl.Unit.Vision.Panorama.PanoramaState;
using PanoramaStateChangedEventArgs = TorvaDor.Interfaces.Vision.Panorama.PanoramaStateChangedEventArgs;
using PanoramaUpdateEventArgs = TorvaDor.Interfaces.Vision.Panorama.PanoramaUpdateEventArgs;
using FrameType = GARTEBEX.InstrumentControl.Unit.Frame.FrameType;


namespace GARTEBEX.InstrumentControl.Unit.Vision.Panorama
{
    /// <summary>
    /// A unit control class of panorama with Brimeto control library
    /// </summary>
    public sealed class BrimetoPanoramaUnitControl : BaseBrimetoInterfaceUnitControl, IPanoramaUnitControl
    {
        /// <summary>
        /// Logged by DisposedCheck when the unit was already disposed; the next message is logged
        /// when the inherited IsActive flag is false.
        /// </summary>
        private const string AlreadyDisposed = "'Panorama' unit is already disposed.";
        private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Panorama' unit)";
        /// <summary>
        /// Format strings for the InvalidOperationException thrown by StartPanorama and Estimate:
        /// {0} receives the camera type and {1} the frame type, each inserted as its enum value
        /// through string interpolation.
        /// </summary>
        private const string NotSupportedCameraType = "{0} camera is not supported.";
        private const string NotSupportedFrameType = "{0} camera is not supported {1} frame.";
        /// <summary>
        /// Message of the ArgumentNullException thrown by StartPanorama and Estimate when no frame
        /// is passed.
        /// </summary>
        private const string NullFrame = "The frame is not allowed NULL.";


        /// <summary>
        /// An unique controller id
        /// </summary>
        public new string ControllerId { get; }

        /// <summary>
        /// An unit type
        /// </summary>
        public UnitType UnitType { get { return Unit.UnitType.Panorama; } }

        /// <summary>
        /// A panorama state
        /// </summary>
        public PanoramaState PanoramaState { get; private set; } = PanoramaState.NotRunning;

        /// <summary>
        /// A flag whether empty SIL licensed
        /// </summary>
        private bool IsSilLicensed { get; }

        /// <summary>
        /// A flag whether disposed or not
        /// </summary>
        public bool Disposed { get; private set; } = false;


        /// <summary>
        /// SsiVision interface
        /// </summary>
        private ISsiVision _ssiVision = null;

        /// <summary>
        /// A panoramic feature table of cameras
        /// </summary>
        private readonly Dictionary<CameraInformation, ICameraFeaturePanorama> _panoramaFeatureTable =
            new Dictionary<CameraInformation, ICameraFeaturePanorama>();


        /// <summary>
        /// Image data events
        /// </summary>
        private readonly List<Action<IBasicImageData>> _imageDataEvents =
            new List<Action<IBasicImageData>>();
        /// <summary>
        /// Panorama state events
        /// </summary>
        private readonly List<Action<PanoramaState>> _panoramaStateEvents =
            new List<Action<PanoramaState>>();


        /// <summary>
        /// A constructor for framework
        /// </summary>
        private BrimetoPanoramaUnitControl() { }

        /// <summary>
        /// A constructor for developer
        /// </summary>
        /// <param name="sensor">A Ssi instrument unit</param>
        /// <param name="controllerId">An unique controller Id</param>
        internal BrimetoPanoramaUnitControl(TorvaDor.ISensor sensor, string controllerId)
        {
            // This property hides the base class member through 'new' and is set only here. It is
            // the key for every SemaphoreExtensions wait and release in this class.
            ControllerId = controllerId;

            // When the sensor does not expose ISsiVision the table stays empty.
            // IsSupported(cameraType) then returns false and ListSupportedCameraTypes yields
            // nothing.
            _ssiVision = sensor.GetInterface<ISsiVision>();
            if (_ssiVision != null)
            {
                // Only cameras that report the panoramic feature become keys, and those keys fix
                // the set of supported cameras for the unit's lifetime. Values start as null so
                // the feature is fetched lazily. A camera listed twice would make Dictionary.Add
                // throw ArgumentException.
                foreach (CameraInformation camInfo in _ssiVision.ListAvailableCameras())
                {
                    ICamera camera = _ssiVision.GetCamera(camInfo);
                    if (camera.HasFeature(CameraFeatureType.Panoramic))
                        _panoramaFeatureTable.Add(camInfo, null);
                }
            }

            // This is read once here. OnPanoramaImage uses it to decide whether spatial image data
            // may be created, so a license change after construction is not seen.
            IsSilLicensed = SpatialImageFactory.IsLicensed();
        }

        /// <summary>
        /// An unit control destructor
        /// </summary>
        ~BrimetoPanoramaUnitControl()
        {
            // The finalizer only schedules Dispose(false), whose body does nothing, so cleanup
            // happens only through the public Dispose.
            TaskPool.Run(() => Dispose(false));
        }


        /// <summary>
        /// An Idisposable interface
        /// </summary>
        public void Dispose()
        {
            // Returns before cleanup finishes because the work runs on TaskPool. Disposed may
            // still be false right after this call returns.
            TaskPool.Run(() => Dispose(true));
        }

        /// <summary>
        /// An asynchronous Dispose pattern : Only when 'disposing' is true
        /// </summary>
        private async void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Setting Disposed first makes a second Dispose return here. DisposedCheck and the
                // Register/Unregister methods also refuse further calls from this point on.
                if (Disposed) return;
                Disposed = true;

                // StopPanorama has no DisposedCheck, so it still runs after Disposed was set; its
                // result is not used here.
                if (PanoramaState == PanoramaState.Running)
                    StopPanorama();
                // The condition handed to TaskExtensions.WaitInTimeout is true while the public
                // state is anything but NotRunning. The action lists and subscriptions are dropped
                // only after this await returns.
                await TaskExtensions.WaitInTimeout(() => PanoramaState != PanoramaState.NotRunning);

                // Clearing under the same locks used for dispatch means a list is never cleared
                // while a notification is iterating it.
                lock (_imageDataEvents)
                    _imageDataEvents.Clear();
                lock (_panoramaStateEvents)
                    _panoramaStateEvents.Clear();

                foreach (var panoramaFeature in _panoramaFeatureTable.Values)
                {
                    // Null values belong to cameras whose feature was never fetched and therefore
                    // never subscribed.
                    if (panoramaFeature == null) continue;
                    // Removing the handlers stops image and state events from reaching this
                    // disposed object.
                    panoramaFeature.PanoramaStateChanged -= OnPanoramaStateChanged;
                    panoramaFeature.PanoramaImage -= OnPanoramaImage;
                }
                _panoramaFeatureTable.Clear();
                // After this line the emptied table makes CheckSupported(cameraType) false, and no
                // ISsiVision remains for image wrapping.
                _ssiVision = null;

                // The unit is handed back to BrimetoInstrumentControl only after all of its own
                // state is released.
                BrimetoInstrumentControl.RemoveUnit(this);
                Log.Write(LogLevel.Info, "Panorama's unit control disposed.");
            }
        }

        /// <summary>
        /// A private helper to check the unit is already disposed or not by calling 'Unit.Dispose()'
        /// </summary>
        private bool DisposedCheck()
        {
            // Returns false, after logging, when the unit is disposed or the inherited IsActive
            // flag is false. On false, the public entry points return null, false or an empty list
            // instead of throwing.
            if (Disposed)
            {
                Log.Write(LogLevel.Error, AlreadyDisposed);
                return false;
            }
            if (IsActive == false)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return false;
            }

            return true;
        }


        /// <summary>
        /// A private helper to get a panorama feature
        /// </summary>
        private ICameraFeaturePanorama GetPanoramaFeature(CameraType camType)
        {
            // Converts the public camera type to the CameraInformation key. The lookup then
            // depends on that value comparing equal to one listed in the constructor.
            return GetPanoramaFeature(BrimetoUtility.Convert(camType));
        }


        /// <summary>
        /// A private helper to get a panorama feature
        /// </summary>
        private ICameraFeaturePanorama GetPanoramaFeature(CameraInformation camInfo)
        {
            // A camera missing from the table makes this indexer throw KeyNotFoundException. That
            // is why the IsSupported overloads check CheckSupported(cameraType) first.
            if (_panoramaFeatureTable[camInfo] == null)
            {
                // GetFeature Throwed exception if try Getting feature again
                var camFeature = _ssiVision.GetCamera(camInfo).
                    GetFeature<ICameraFeaturePanorama>(CameraFeatureType.Panoramic);
                // Removing before adding leaves exactly one subscription of each handler on the
                // feature, even if it was already subscribed.
                camFeature.PanoramaStateChanged -= OnPanoramaStateChanged;
                camFeature.PanoramaImage -= OnPanoramaImage;

                camFeature.PanoramaStateChanged += OnPanoramaStateChanged;
                camFeature.PanoramaImage += OnPanoramaImage;

                // Once cached, later calls skip both GetFeature and the subscription step.
                _panoramaFeatureTable[camInfo] = camFeature;
            }

            return _panoramaFeatureTable[camInfo];
        }


        //***********************************************************************
        //*  Facade Methods
        //***********************************************************************
        /// <summary>
        /// A facade method to create a rectangular frame
        /// </summary>
        public IRectangularFrame CreateRectangularFrame()
        {
            // Rectangular and polygonal frames rely on the DisposedCheck inside
            // CreateCaptureParameterFrame. A null here means the unit is unusable or no frame
            // parameter was produced.
            var parameterFrame = CreateCaptureParameterFrame();
            if (parameterFrame == null) return null;
            // The Brimeto frame wraps the library frame parameter. CreatePanoramaParameter later
            // recognizes only these Brimeto frame classes.
            return new BrimetoRectangularFrame(parameterFrame);
        }

        /// <summary>
        /// A facade method to create a polygonal frame
        /// </summary>
        public IPolygonalFrame CreatePolygonalFrame()
        {
            var parameterFrame = CreateCaptureParameterFrame();
            if (parameterFrame == null) return null;
            return new BrimetoPolygonalFrame(parameterFrame);
        }

        /// <summary>
        /// A facade method to create a ring frame
        /// </summary>
        public IRingFrame CreateRingFrame()
        {
            if (DisposedCheck() == false) return null;
            var parameterFrame = CreateCaptureParameterFrame();
            if (parameterFrame == null) return null;
            return new BrimetoRingFrame(parameterFrame);
        }

        /// <summary>
        /// A facade method to create a dome frame
        /// </summary>
        public IDomeFrame CreateDomeFrame()
        {
            if (DisposedCheck() == false) return null;
            var parameterFrame = CreateCaptureParameterFrame();
            if (parameterFrame == null) return null;
            return new BrimetoDomeFrame(parameterFrame);
        }

        /// <summary>
        /// A facade method to create a ground frame
        /// </summary>
        public IGroundFrame CreateGroundFrame()
        {
            if (DisposedCheck() == false) return null;
            var parameterFrame = CreateCaptureParameterFrame();
            if (parameterFrame == null) return null;
            return new BrimetoGroundFrame(parameterFrame);
        }

        /// <summary>
        /// Builds the frame capture parameter that the frame classes wrap. It always uses the first
        /// panoramic camera in the table, whatever camera is later used to start. With an empty
        /// table, First throws InvalidOperationException. The 'as' cast yields null when the
        /// created parameter is not a frame parameter.
        /// </summary>
        private ICaptureParameterFrame CreateCaptureParameterFrame()
        {
            if (DisposedCheck() == false) return null;
            var panoramaFeature = GetPanoramaFeature(
                _panoramaFeatureTable.Keys.First());
            if (panoramaFeature == null) return null;
            return panoramaFeature.CreateCaptureParameter(
                // Property 'CaptureParameters' is obselete now. Use 'CreateCaptureParameter()' method
                CaptureParameterType.Frame) as ICaptureParameterFrame;
        }


        /// <summary>
        /// A Facade method to start panorama
        /// </summary>
        /// <param name="cameraType">A camera type to used for panorama</param>
        /// <param name="frame">Panorama frame(rectangular, polygon, ring, dome and ground)</param>
        /// <param name="option">A additional option (default `null`)</param>
        /// <returns>A result 'Success = true, Failure = false'</returns>
        /// <exception cref="InvalidOperationException">
        /// Not supported some operation.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Throwed an exception form SsiVision version 2.5.
        /// </exception>
        public bool StartPanorama(CameraType cameraType, IFrame frame, OptionCollection<IPanoramaOption> option = null)
        {
            // A disposed or inactive unit returns false without throwing; the argument checks
            // after it do throw.
            if (DisposedCheck() == false) return false;
            if (frame == null)
                throw new ArgumentNullException(nameof(frame), NullFrame);
            // Camera support is checked first because the frame check goes through
            // GetPanoramaFeature, whose indexer throws KeyNotFoundException for an unknown camera.
            // That frame check also fetches and subscribes the feature before the semaphore is
            // taken.
            if (CheckSupported(cameraType) == false)
                throw new InvalidOperationException(string.Format(NotSupportedCameraType, $"{cameraType}"));
            if (CheckSupported(cameraType, frame.FrameType) == false)
                throw new InvalidOperationException(string.Format(NotSupportedFrameType, $"{cameraType}", $"{frame.FrameType}"));

            // A false Wait returns false before the try, so no Release is issued for it.
            if (SemaphoreExtensions.Wait(ControllerId) == false) return false;
            Log.Write(LogLevel.Trace, $"IPanoramaUnitControl::StartPanorama() camera='{cameraType}'");
            // Only the option values are logged, joined with commas, and an empty join logs
            // nothing.
            if (option != null)
            {
                string options = string.Join(", ", option.Parameters);
                if (string.IsNullOrEmpty(options) == false)
                {
                    Log.Write(LogLevel.Trace, options);
                }
            }

            try
            {
                // The public state, not the feature's own state, decides whether a start is
                // refused. It becomes Running only when the feature raises its state event.
                if (PanoramaState == PanoramaState.Running)
                {
                    Log.Write(LogLevel.Error, "Failed to start panorama. (already running.)");
                    return false;
                }

                var triCameraType = BrimetoUtility.Convert(cameraType);
                var panoramaFeature = GetPanoramaFeature(triCameraType);

                // The parameter list is built for the feature of the requested camera, which can
                // differ from the camera used to create the frame parameter.
                var parameter = CreatePanoramaParameter(panoramaFeature, frame, option);
                // This only begins the capture. The feature is passed as the async state so the
                // completion callback can call EndStartPanorama on the same object. True below
                // means the start was accepted, not that the panorama finished.
                panoramaFeature.BeginStartPanorama(parameter, OnBeginStartPanoramaCompleted, panoramaFeature);

                Log.Write(LogLevel.Trace, "Start panorama successfully.");
                return true;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to start panorama.", e);
                // A failed start forces the public state to NotRunning. NotifyPanoramaState
                // ignores this when the state already was NotRunning.
                NotifyPanoramaState(PanoramaState.NotRunning);

                // Only ArgumentOutOfRangeException reaches the caller; any other failure is logged
                // and ends in false.
                if (e is ArgumentOutOfRangeException)
                    throw;
            }
            finally
            {
                // Runs on every path after a successful Wait, including the early already-running
                // return.
                SemaphoreExtensions.Release(ControllerId);
            }

            return false;
        }

        /// <summary>
        /// An async version of <see cref="StartPanorama(CameraType, IFrame, OptionCollection{IPanoramaOption})"/>
        /// </summary>
        /// <returns>A result 'Success = true, Failure = false'</returns>
        public async System.Threading.Tasks.Task<bool> StartPanoramaAsync(CameraType cameraType, IFrame frame, OptionCollection<IPanoramaOption> option = null)
        {
            // Runs the blocking StartPanorama on a thread-pool task; its exceptions surface when
            // the task is awaited.
            return await System.Threading.Tasks.Task.Run(() => StartPanorama(cameraType, frame, option));
        }


        /// <summary>
        /// A Facade method to stop the panorama
        /// </summary>
        /// <returns>A result 'Success = true, Failure = false'</returns>
        public bool StopPanorama()
        {
            Log.Write(LogLevel.Trace, "IPanoramaUnitControl::StopPanorama()");

            // A false Wait returns false before the try, so the Release in finally is skipped.
            if (SemaphoreExtensions.Wait(ControllerId) == false) return false;

            try
            {
                if (PanoramaState == PanoramaState.NotRunning)
                {
                    Log.Write(LogLevel.Trace, "Stop panorama successfully. (already stopped.)");
                    return true;
                }

                // Stops the first fetched feature whose own state is Running. When none is
                // running, First throws InvalidOperationException, which the catch turns into
                // false.
                var activeFeature = _panoramaFeatureTable.Values.
                    Where(x => x != null).
                    Where(x => x.State == TorvaDor.Interfaces.Vision.Panorama.PanoramaState.Running).
                    First();
                activeFeature.BeginStopPanorama(OnBeginStopPanoramaCompleted, activeFeature);

                // The second Wait on ControllerId is paired with the Release in
                // OnBeginStopPanoramaCompleted. The result then reflects the public state, and
                // only the start completion callback or a failed start sets that back to
                // NotRunning.
                if (SemaphoreExtensions.Wait(ControllerId) == false) return false;
                return PanoramaState == PanoramaState.NotRunning;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to stop panorama.", e);
            }
            finally
            {
                // Also runs after the early return for an already stopped panorama.
                SemaphoreExtensions.Release(ControllerId);
            }

            return false;
        }

        /// <summary>
        /// An async version of <see cref="StopPanorama"/>
        /// </summary>
        /// <returns>A result 'Success = true, Failure = false'</returns>
        public async System.Threading.Tasks.Task<bool> StopPanoramaAsync()
        {
            // Runs the blocking StopPanorama on a thread-pool task.
            return await System.Threading.Tasks.Task.Run(() => StopPanorama());
        }


        /// <summary>
        /// A Facade method to estimate panorama
        /// </summary>
        /// <param name="cameraType">A camera type to used for panorama</param>
        /// <param name="frame">Panorama frame(rectangular, polygon, ring, dome and ground)</param>
        /// <param name="option">A additional option (default `null`)</param>
        /// <returns>An estimated result</returns>
        /// <exception cref="InvalidOperationException">
        /// Not supported some operation.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Throwed an exception form SsiVision version 2.5.
        /// </exception>
        public EstimateResult Estimate(CameraType cameraType, IFrame frame, OptionCollection<IPanoramaOption> option = null)
        {
            // Unlike StartPanorama, the argument checks run before DisposedCheck. DisposedCheck
            // sits inside the try after the Wait, so a disposed unit still reaches the Release and
            // returns null.
            if (frame == null)
                throw new ArgumentNullException(nameof(frame), NullFrame);
            if (CheckSupported(cameraType) == false)
                throw new InvalidOperationException(string.Format(NotSupportedCameraType, $"{cameraType}"));
            if (CheckSupported(cameraType, frame.FrameType) == false)
                throw new InvalidOperationException(string.Format(NotSupportedFrameType, $"{cameraType}", $"{frame.FrameType}"));

            // A false Wait returns null before the try, skipping the Release.
            if (SemaphoreExtensions.Wait(ControllerId) == false) return null;
            string options = string.Empty;
            if (option != null)
            {
                // The options are joined only for the trace line below.
                options = string.Join(", ", option.Parameters);
            }

            try
            {
                if (DisposedCheck() == false) return null;
                Log.Write(LogLevel.Trace, $"IPanoramaUnitControl::Estimate() camera='{cameraType}', frame='{frame.FrameType}', options='{options}'");

                var triCameraType = BrimetoUtility.Convert(cameraType);
                var panoramaFeature = GetPanoramaFeature(triCameraType);

                var parameter = CreatePanoramaParameter(panoramaFeature, frame, option);
                // The estimate is computed by the library call while the ControllerId semaphore is
                // held.
                var estimate = panoramaFeature.EstimatePanorama(parameter);

                Log.Write(LogLevel.Trace, "Estimate panorama successfully.");
                // Only the total image count and the predicted duration of the library estimate
                // are passed on.
                return new EstimateResult(estimate.ImagesTotal, estimate.TimeEstimate.PredictedDuration);
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to estimate panorama.", e);

                // As in StartPanorama, only ArgumentOutOfRangeException is rethrown; other
                // failures end in null.
                if (e is ArgumentOutOfRangeException)
                    throw;
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId);
            }

            return null;
        }

        /// <summary>
        /// An async version of <see cref="Estimate"/>
        /// </summary>
        /// <returns>An estimated result</returns>
        public async System.Threading.Tasks.Task<EstimateResult> EstimateAsync(CameraType cameraType, IFrame frame, OptionCollection<IPanoramaOption> option = null)
        {
            return await System.Threading.Tasks.Task.Run(() => Estimate(cameraType, frame, option));
        }


        /// <summary>
        /// Gets whether support camera type or not
        /// </summary>
        public bool IsSupported(CameraType cameraType)
        {
            // Returns false for a disposed or inactive unit, as every public IsSupported overload
            // does.
            if (DisposedCheck() == false) return false;
            return CheckSupported(cameraType);
        }

        /// <summary>
        /// Gets supported status of camera type
        /// </summary>
        private bool CheckSupported(CameraType cameraType)
        {
            // Answers from the table keys filled in the constructor only; nothing is fetched from
            // the camera.
            return _panoramaFeatureTable.ContainsKey(
                BrimetoUtility.Convert(cameraType));
        }


        /// <summary>
        /// Gets whether support frame type or not
        /// </summary>
        public bool IsSupported(CameraType cameraType, FrameType frameType)
        {
            if (DisposedCheck() == false) return false;
            // The && stops before the frame check for cameras outside the table, so
            // GetPanoramaFeature's indexer is never reached with a missing key.
            return CheckSupported(cameraType) && CheckSupported(cameraType, frameType);
        }

        /// <summary>
        /// Gets supported status of frame type
        /// </summary>
        public bool CheckSupported(CameraType cameraType, FrameType frameType)
        {
            // There is no disposed or camera check here, so the camera must already pass
            // CheckSupported(cameraType). The first call for a camera fetches the feature and
            // subscribes its handlers.
            var triCameraType = BrimetoUtility.Convert(cameraType);
            var panoramaFeature = GetPanoramaFeature(triCameraType);

            bool isSupportedFrame = panoramaFeature.IsSupported(CaptureParameterType.Frame);
            if (isSupportedFrame == false) return false;
            // A fresh frame parameter is created on each call only to list the frame types it
            // accepts. The public frame type is converted to the library type before the
            // comparison.
            var frameParameter = panoramaFeature.CreateCaptureParameter(CaptureParameterType.Frame)
                as ICaptureParameterFrame;
            bool isSupportedFrameType = frameParameter.ListAllFrameTypes().
                Contains(BrimetoUtility.Convert(frameType));
            return isSupportedFrameType;
        }


        /// <summary>
        /// Gets whether support white balance type or not
        /// </summary>
        public bool IsSupported(CameraType cameraType, WhiteBalanceType whiteBalance)
        {
            if (DisposedCheck() == false) return false;
            bool support = CheckSupported(cameraType);
            // For an unsupported camera this returns the false held in support without reaching
            // GetPanoramaFeature.
            return support ? CheckSupported(cameraType, whiteBalance) : support;
        }

        /// <summary>
        /// Gets supported status of white balance type
        /// </summary>
        public bool CheckSupported(CameraType cameraType, WhiteBalanceType whiteBalance)
        {
            // BrimetoCameraHelper checks the value only when the feature supports white balance
            // parameters at all.
            var cameraFeature = GetPanoramaFeature(cameraType);
            return cameraFeature.IsSupported(CaptureParameterType.WhiteBalance) &&
                BrimetoCameraHelper.CheckSupported(cameraFeature, whiteBalance);
        }


        /// <summary>
        /// Gets whether support resolution type or not
        /// </summary>
        public bool IsSupported(CameraType cameraType, ResolutionType resolution)
        {
            if (DisposedCheck() == false) return false;
            bool support = CheckSupported(cameraType);
            return support ? CheckSupported(cameraType, resolution) : support;
        }

        /// <summary>
        /// Gets supported status of resolution type
        /// </summary>
        public bool CheckSupported(CameraType cameraType, ResolutionType resolution)
        {
            // Follows the same pattern as white balance, using the resolution parameter type.
            var cameraFeature = GetPanoramaFeature(cameraType);
            return cameraFeature.IsSupported(CaptureParameterType.Resolution) &&
                BrimetoCameraHelper.CheckSupported(cameraFeature, resolution);
        }


        /// <summary>
        /// Gets the list whether all supported camera types
        /// </summary>
        public IEnumerable<CameraType> ListSupportedCameraTypes()
        {
            // A disposed or inactive unit gets an empty list. Otherwise the Where filter is
            // deferred, so CheckSupported runs each time the result is enumerated, not when this
            // method returns.
            if (DisposedCheck() == false)
                return new List<CameraType>();

            // Distinct drops the repeated values that Enum.GetValues returns when several enum
            // names share one value.
            return Enum.GetValues(typeof(CameraType)).
                Cast<CameraType>().Distinct().
                Where(x => CheckSupported(x));
        }

        /// <summary>
        /// Gets the list whether all supported frame types
        /// </summary>
        public IEnumerable<FrameType> ListSupportedFrameTypes(CameraType cameraType)
        {
            if (DisposedCheck() == false)
                return new List<FrameType>();

            // The camera type is not checked here. Enumerating the result for a camera outside the
            // table reaches GetPanoramaFeature's indexer and throws KeyNotFoundException.
            return Enum.GetValues(typeof(FrameType)).
                Cast<FrameType>().Distinct().
                Where(x => CheckSupported(cameraType, x));
        }

        /// <summary>
        /// Gets the list whether all supported white balance types
        /// </summary>
        public IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes(CameraType cameraType)
        {
            if (DisposedCheck() == false)
                return new List<WhiteBalanceType>();

            // There is no Distinct here, so enum names sharing a value each produce an entry. As
            // with frame types, the camera is not checked before the deferred filter runs.
            return Enum.GetValues(typeof(WhiteBalanceType)).
                Cast<WhiteBalanceType>().
                Where(x => CheckSupported(cameraType, x));
        }

        /// <summary>
        /// Gets the list whether all supported resolution types
        /// </summary>
        public IEnumerable<ResolutionType> ListSupportedResolutionTypes(CameraType cameraType)
        {
            if (DisposedCheck() == false)
                return new List<ResolutionType>();

            // Uses the same deferred filtering as the white balance list, with the resolution
            // checks.
            return Enum.GetValues(typeof(ResolutionType)).
                Cast<ResolutionType>().
                Where(x => CheckSupported(cameraType, x));
        }


        /// <summary>
        /// A private helper to create panorama capture parameter
        /// </summary>
        private List<IPanoramicCaptureParameter> CreatePanoramaParameter(
            ICameraFeaturePanorama panoramaFeature, IFrame frame, OptionCollection<IPanoramaOption> option)
        {
            /////////////////////////////////
            //  Print support parameter types
            try
            {
                // Logging of the supported parameter types has its own try, so a failure here only
                // logs and never stops the list from being built.
                string parameterTypes = string.Join(", ", panoramaFeature.ListSupportedCaptureParameterTypes()).Trim();
                Log.Write(LogLevel.Debug, "Supported parameter types : " + parameterTypes);
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "ListSupportedCaptureParameterTypes()", e);
            }


            /////////////////////////////////
            //  Create parameters
            var parameters = new List<IPanoramicCaptureParameter>();

            // Add default options
            if (option == null) option = new OptionCollection<IPanoramaOption>();

            // Mandatory panorama frame
            if (panoramaFeature.IsSupported(CaptureParameterType.Frame))
            {
                // The frame parameter is created whenever the feature supports frames. The 'as'
                // cast gives null if the created parameter is not a frame parameter.
                var frameParameter = panoramaFeature.CreateCaptureParameter(
                    // Property 'CaptureParameters' is obselete now. Use 'CreateCaptureParameter()' method
                    CaptureParameterType.Frame) as ICaptureParameterFrame;

                // Listing frame types is only for the debug log, so a failure is logged and
                // ignored.
                try
                {
                    string frameTypes = string.Join(", ", frameParameter.ListAllFrameTypes()).Trim();
                    Log.Write(LogLevel.Debug, "Supported frame types : " + frameTypes);
                }
                catch (Exception e)
                {
                    Log.Write(LogLevel.Error, "ListAllFrameTypes()", e);
                }

                // Only the Brimeto frame classes are recognized. Any other IFrame leaves the frame
                // parameter unset, and it is still added to the list.
                var rectangularFrame = frame as BrimetoRectangularFrame;
                if (rectangularFrame != null)
                {
                    // CreateFrame on the Brimeto frame produces the library frame set on the
                    // parameter. The chain tests rectangular, polygonal, ring, dome and ground in
                    // that order and stops at the first match.
                    frameParameter.Frame = rectangularFrame.CreateFrame();
                }
                else
                {
                    var polygonFrame = frame as BrimetoPolygonalFrame;
                    if (polygonFrame != null)
                    {
                        frameParameter.Frame = polygonFrame.CreateFrame();
                    }
                    else
                    {
                        var ringFrame = frame as BrimetoRingFrame;
                        if (ringFrame != null)
                        {
                            frameParameter.Frame = ringFrame.CreateFrame();
                        }
                        else
                        {
                            var domeFrame = frame as BrimetoDomeFrame;
                            if (domeFrame != null)
                            {
                                frameParameter.Frame = domeFrame.CreateFrame();
                            }
                            else
                            {
                                var groundFrame = frame as BrimetoGroundFrame;
                                if (groundFrame != null)
                                {
                                    frameParameter.Frame = groundFrame.CreateFrame();
                                }
                            }
                        }
                    }
                }

                parameters.Add(frameParameter);
            }
            else
            {
                // Without frame support, the list carries no frame parameter and the library call
                // receives only option parameters.
                Log.Write(LogLevel.Error, "Frame is not supported.");
            }

            // Option brightness
            var brightnessOption = option.Parameters.
                Where(x => x is BrightnessOption).
                Select(x => (BrightnessOption)x).
                FirstOrDefault();

            // Only the first BrightnessOption in the collection is used and later ones are
            // ignored. An option the feature does not support is logged and dropped instead of
            // failing the call.
            if (brightnessOption != null)
            {
                if (panoramaFeature.IsSupported(CaptureParameterType.Brightness))
                {
                    var brightnessParameter = BrimetoCameraHelper.CreateBrightnessParameter(
                        panoramaFeature, brightnessOption.Brightness);
                    parameters.Add(brightnessParameter);
                }
                else
                {
                    Log.Write(LogLevel.Error, "Brightness is not supported.");
                }
            }

            // Option sharpness
            var sharpnessOption = option.Parameters.
                Where(x => x is SharpnessOption).
                Select(x => (SharpnessOption)x).
                FirstOrDefault();

            // Sharpness follows the same rule: only the first option is used, and an unsupported
            // one is logged and skipped.
            if (sharpnessOption != null)
            {
                if (panoramaFeature.IsSupported(CaptureParameterType.Sharpness))
                {
                    var sharpnessParameter = BrimetoCameraHelper.CreateSharpnessParameter(
                        panoramaFeature, sharpnessOption.Sharpness);
                    parameters.Add(sharpnessParameter);
                }
                else
                {
                    Log.Write(LogLevel.Error, "Sharpness is not supported.");
                }
            }

            // Option white balance
            var whiteBalanceOption = option.Parameters.
                Where(x => x is WhiteBalanceOption).
                Select(x => (WhiteBalanceOption)x).
                FirstOrDefault();

            // White balance applies the same first-match and skip-if-unsupported rule.
            if (whiteBalanceOption != null)
            {
                if (panoramaFeature.IsSupported(CaptureParameterType.WhiteBalance))
                {
                    var whiteBalanceParameter = BrimetoCameraHelper.CreateWhiteBalanceParameter(
                        panoramaFeature, whiteBalanceOption.WhiteBalance);
                    parameters.Add(whiteBalanceParameter);
                }
                else
                {
                    Log.Write(LogLevel.Error, "White balance is not supported.");
                }
            }

            // Option resolution
            var resolutionOption = option.Parameters.
                Where(x => x is ResolutionOption).
                Select(x => (ResolutionOption)x).
                FirstOrDefault();

            // Resolution applies the same first-match and skip-if-unsupported rule.
            if (resolutionOption != null)
            {
                if (panoramaFeature.IsSupported(CaptureParameterType.Resolution))
                {
                    var resolutionParameter = BrimetoCameraHelper.CreateResolutionParameter(
                        panoramaFeature, resolutionOption.Resolution);
                    parameters.Add(resolutionParameter);
                }
                else
                {
                    Log.Write(LogLevel.Error, "Resolution is not supported.");
                }
            }

            // Option overlap
            var overlapOption = option.Parameters.
                Where(x => x is OverlapOption).
                Select(x => (OverlapOption)x).
                FirstOrDefault();

            // Overlap applies the same first-match and skip-if-unsupported rule.
            if (overlapOption != null)
            {
                if (panoramaFeature.IsSupported(CaptureParameterType.Overlap))
                {
                    var overlapParameter = BrimetoCameraHelper.CreateOverlapParameter(
                        panoramaFeature, overlapOption.Overlap);
                    parameters.Add(overlapParameter);
                }
                else
                {
                    Log.Write(LogLevel.Error, "Overlap is not supported.");
                }
            }

            // Option fixed exposure
            var fixedExposureOption = option.Parameters.
                Where(x => x is FixedExposureOption).
                Select(x => (FixedExposureOption)x).
                FirstOrDefault();

            // Fixed exposure applies the same first-match and skip-if-unsupported rule.
            if (fixedExposureOption != null)
            {
                if (panoramaFeature.IsSupported(CaptureParameterType.FixedExposure))
                {
                    var fixedExposureParameter = BrimetoCameraHelper.CreateFixedExposureParameter(
                        panoramaFeature, fixedExposureOption.FixedExposure);
                    parameters.Add(fixedExposureParameter);
                }
                else
                {
                    Log.Write(LogLevel.Error, "Fixed exposure is not supported.");
                }
            }

            // The list order is frame, brightness, sharpness, white balance, resolution, overlap,
            // fixed exposure. For example, a null option collection on a feature that supports
            // frames yields a list with a single frame parameter.
            return parameters;
        }


        /// <summary>
        /// A async callback of panorama start completed
        /// </summary>
        private async void OnBeginStartPanoramaCompleted(IAsyncResult ar)
        {
            // Runs when the library completes the begin-start call; AsyncState is the feature
            // handed to BeginStartPanorama.
            try
            {
                var panoramaFeature = ar.AsyncState as ICameraFeaturePanorama;
                // EndStartPanorama surfaces the outcome of the capture, and a cancellation arrives
                // as TorvaDor.OperationCanceledException.
                panoramaFeature.EndStartPanorama(ar);
                // Before completion is logged, this waits, bounded by
                // TaskExtensions.WaitInTimeout, on the condition that the feature's own state
                // differs from its default value.
                await TaskExtensions.WaitInTimeout(() => panoramaFeature.State != default(TorvaDor.Interfaces.Vision.Panorama.PanoramaState));

                Log.Write(LogLevel.Trace, "Panorama complete.");
            }
            catch (TorvaDor.OperationCanceledException)
            {
                Log.Write(LogLevel.Trace, "Panorama canceled.");
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "An error occured in panorama.", e);
            }
            finally
            {
                // Every outcome (success, cancellation or error) returns the public state to
                // NotRunning here. This and a failed StartPanorama are the only places that set
                // NotRunning. The Release then frees the ControllerId key.
                NotifyPanoramaState(PanoramaState.NotRunning);
                SemaphoreExtensions.Release(ControllerId);
            }
        }

        /// <summary>
        /// A async callback of panorama stop completed
        /// </summary>
        private void OnBeginStopPanoramaCompleted(IAsyncResult ar)
        {
            try
            {
                // AsyncState is the feature passed in by StopPanorama.
                var panoramaFeature = ar.AsyncState as ICameraFeaturePanorama;
                panoramaFeature.EndStopPanorama(ar);

                Log.Write(LogLevel.Trace, "Stop panorama successfully.");
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to stop panorama.", e);
            }
            finally
            {
                // This Release is the counterpart of the second Wait in StopPanorama and runs even
                // when EndStopPanorama threw.
                SemaphoreExtensions.Release(ControllerId);
            }
        }


        /// <summary>
        /// An EventHandler of panorama state changed
        /// </summary>
        private void OnPanoramaStateChanged(object sender, PanoramaStateChangedEventArgs e)
        {
            // Only the library's Running state is forwarded, because NotRunning comes from the
            // start completion callback instead.
            var panoramaState = e.State;

            switch (panoramaState)
            {
                case TorvaDor.Interfaces.Vision.Panorama.PanoramaState.Running:
                    NotifyPanoramaState(PanoramaState.Running);
                    break;
            }
        }

        /// <summary>
        /// An EventHandler of panorama image update
        /// </summary>
        private void OnPanoramaImage(object sender, PanoramaUpdateEventArgs e)
        {
            // Only support type 'TorvaDor.Interfaces.Vision.Image.IImageCapture'
            var imageCapture = e.Capture as IImageCapture;
            // Captures of any other type raise no image event.
            if (imageCapture != null)
            {
                IBasicImageData eventArgs = null;
                // Spatial image data needs both the license read at construction and a capture
                // that BrimetoAdvancedImageData can convert. Otherwise the basic wrapper is used.
                if (IsSilLicensed && BrimetoAdvancedImageData.CanCreateSpatialImage(imageCapture))
                    eventArgs = new BrimetoAdvancedImageData(_ssiVision, imageCapture);
                else
                    eventArgs = new BrimetoBasicImageData(_ssiVision, imageCapture);

                // One image object goes to every registered action through ParallelForEach while
                // the list lock is held. Register and Unregister calls wait until that call
                // returns.
                lock (_imageDataEvents)
                {
                    _imageDataEvents.ParallelForEach(eventArgs);
                }
            }
        }


        /// <summary>
        /// A private helper to notify the panorama state
        /// </summary>
        private void NotifyPanoramaState(PanoramaState panoramaState)
        {
            // Repeated notifications of the same state are dropped, so listeners see only real
            // changes. For example, a failed start while already NotRunning notifies no one.
            if (PanoramaState == panoramaState)
                return;
            Log.Write(LogLevel.Trace, $"State changed : Panorama = {panoramaState}.");
            // The property is updated before listeners run, so a listener reading PanoramaState
            // sees the new value.
            PanoramaState = panoramaState;

            lock (_panoramaStateEvents)
            {
                // Dispatch happens under the list lock, the same lock that Dispose and the
                // register methods take.
                _panoramaStateEvents.ParallelForEach(panoramaState);
            }
        }


        /// <summary>
        /// A Register method to add event
        /// </summary>
        /// <param name="eventAction">A event action</param>
        public void RegisterEvent(Action<IBasicImageData> eventAction)
        {
            // After Dispose, registration is silently ignored.
            if (Disposed) return;
            lock (_imageDataEvents)
            {
                // Delegate equality makes registering the same action twice a no-op.
                if (_imageDataEvents.Contains(eventAction) == false)
                    _imageDataEvents.Add(eventAction);
            }
        }

        /// <summary>
        /// A Unregister method to remove event
        /// </summary>
        /// <param name="eventAction">A event action</param>
        public void UnregisterEvent(Action<IBasicImageData> eventAction)
        {
            if (Disposed) return;
            lock (_imageDataEvents)
            {
                // Removing an action that was never registered does nothing.
                if (_imageDataEvents.Contains(eventAction))
                    _imageDataEvents.Remove(eventAction);
            }
        }

        /// <summary>
        /// A Register method to add event
        /// </summary>
        /// <param name="eventAction">A event action</param>
        /// <param name="doInitNotify">
        /// A notification flag whether immediately notifies the initial state or not (default `true`)
        /// </param>
        public void RegisterEvent(Action<PanoramaState> eventAction, bool doInitNotify = true)
        {
            if (Disposed) return;
            lock (_panoramaStateEvents)
            {
                if (_panoramaStateEvents.Contains(eventAction) == false)
                {
                    // Only a newly added action receives the initial notification; an action that
                    // is already registered gets neither.
                    _panoramaStateEvents.Add(eventAction);
                    if (doInitNotify)
                    {
                        // The initial call runs on a separate task outside the lock. It reads
                        // PanoramaState when the task runs, so it can see a newer state than the
                        // one at registration.
                        System.Threading.Tasks.Task.Run(() =>
                        {
                            eventAction?.Invoke(PanoramaState);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// A Unregister method to remove event
        /// </summary>
        /// <param name="eventAction">A event action</param>
        public void UnregisterEvent(Action<PanoramaState> eventAction)
        {
            if (Disposed) return;
            lock (_panoramaStateEvents)
            {
                if (_panoramaStateEvents.Contains(eventAction))
                    _panoramaStateEvents.Remove(eventAction);
            }
        }
    }
}
