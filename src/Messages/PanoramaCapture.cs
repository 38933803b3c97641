/*
 * Runs panorama scans on a connected vision device and exposes them through the camera panorama
 * feature. StartPanorama and StopPanorama call the device, then block until State leaves
 * PanoramaRunning, waking on an auto-reset event that the State setter signals on every change, or
 * after one second. In this class, State leaves Running on a disconnect, on OnPanoramaFailed,
 * through SetState, or when a start fails. ParseCaptureParameters lays the caller's parameters
 * over defaults. The chosen frame becomes either a polygon vertex list or a start/stop angle pair
 * for the device. OnStatusUpdate and OnImageUpdate turn device update messages into panorama
 * events.
 */
namespace Messages
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using TorvaDor;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.Vision;
    using TorvaDor.DriverCommon.Interfaces.Vision.Panorama;
    using TorvaDor.DriverCommon.Interfaces.Utilities.Frame;
    using TorvaDor.Interfaces.Utilities.Frame;
    using TorvaDor.Interfaces.Utilities.Types;
    using TorvaDor.Interfaces.Vision.CaptureParameter;
    using TorvaDor.Interfaces.Vision.Image;
    using TorvaDor.Interfaces.Vision.Panorama;
    using TorvaDor.Interfaces.Vision.Property;
    internal class PanoramaCapture : CameraFeaturePanoramaBase
    {
        private readonly VisionDriver driver;

        private readonly ImagingCameraBase camera;

        /// <summary>
        /// Auto-reset, so each Set releases one WaitOne. The one-second timeout in the wait loops
        /// makes them recheck State even when a signal was consumed by another waiter.
        /// </summary>
        private readonly AutoResetEvent stateChanged = new AutoResetEvent(false);

        /// <summary>
        /// Set when a scan starts. OnStatusUpdate passes it into each progress estimate.
        /// </summary>
        private DateTime startTime;

        /// <summary>
        /// The resolutions the device offers. CreateCaptureParameter takes First() as the default,
        /// so an empty sequence makes it throw InvalidOperationException.
        /// </summary>
        private readonly IEnumerable<PanoramaResolution> resolutions;

        public PanoramaCapture(VisionDriver driver, ImagingCameraBase camera, IEnumerable<PanoramaResolution> resolutions)
        {
            this.driver = driver;
            this.resolutions = resolutions;
            this.camera = camera;
            // A disconnect forces State to Stopped, which lets any thread blocked in StartPanorama
            // or StopPanorama leave its wait loop.
            this.driver.ConnectionStateChanged += OnConnectionStateChanged;
        }

        private void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs args)
        {
            if (args.ConnectionState == ConnectionState.Disconnected)
            {
                State = PanoramaState.PanoramaStopped;
            }
        }

        override public PanoramaState State
        {
            protected set
            {
                // The base value is stored before the event is signalled, so a woken waiter reads
                // the new state.
                base.State = value;
                stateChanged.Set();
            }
            get
            {
                return base.State;
            }
        }

        /// <summary>
        /// The completion event is raised with the failure first, then State goes to Stopped, which
        /// releases the blocked start or stop call.
        /// </summary>
        internal void OnPanoramaFailed(SsiException exception)
        {
            FirePanoramaCompleteEvent(exception);
            State = PanoramaState.PanoramaStopped;
        }

        public void OnStatusUpdate(PanoramaUpdateMessage message)
        {
            // The region blocks are narrowed to ushort, so values above 65535 are truncated. The
            // first block is used as the current frame and the second as the count.
            var frame = (ushort)message.Region.FirstBlock;
            var count = (ushort)message.Region.SecondBlock;
            var estimateCompleteness = (int)message.Region.FourthBlock;
            var estimate = CameraController.CreatePanoramaEstimate(frame, count, startTime, estimateCompleteness, driver.Connection.UsesSecureService);
            FirePanoramaStatusUpdate(new PanoramaStatusUpdateEventArgs(estimate));
        }

        public void OnImageUpdate(Stream stream, IEnumerable<IImagingProperty> properties, PanoramaUpdateMessage message)
        {
            // The current zoom preset is passed to ImageCapture along with the message data.
            // Format and white balance stay at their enum defaults.
            int od = driver.Device.GetCurrentZoomPreset(camera.CameraInfo);
            IImageCapture capture = new ImageCapture(default(ImageFormatType), stream, default(WhiteBalanceType), message.UpdateData, properties, od, 0);
            // The image is tagged with the same frame number that OnStatusUpdate reads from the
            // first region block.
            FirePanoramaImageUpdate(new PanoramaUpdateEventArgs(capture, (ushort)message.Region.FirstBlock));
        }

        override public IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            yield return CaptureParameterType.PanoramaResolution;
            yield return CaptureParameterType.PanoramaExposureMode;
            yield return CaptureParameterType.PanoramaOverlap;
            yield return CaptureParameterType.Frame;
        }

        /// <summary>
        /// Re-enumerates the iterator on each call, so the four types listed above are the whole
        /// supported set.
        /// </summary>
        override public bool IsSupported(CaptureParameterType type)
        {
            return ListSupportedCaptureParameterTypes().Contains(type);
        }

        override public ICaptureParameter CreateCaptureParameter(CaptureParameterType type)
        {
            if (!IsSupported(type))
            {
                throw new ArgumentException("Unsupported capture parameter type.", "type");
            }

            switch (type)
            {
                case CaptureParameterType.PanoramaResolution:
                    // Defaults to the first offered resolution and allows every offered one.
                    return new CaptureParameterPanoramaResolution(resolutions.First(), resolutions);
                case CaptureParameterType.Frame:
                    return new CaptureParameterFrame(
                        new List<FrameType>
                            {
                                FrameType.kFrameFull,
                                FrameType.kFrame,
                                FrameType.kRectangle,
                                FrameType.kDome,
                                FrameType.kRing,
                                FrameType.kPolygon
                            }, 0.0, driver.Device.FocalLengthX)
                    {
                        // The default frame is the full frame, matching the default used by
                        // ParseCaptureParameters.
                        Frame = new FrameFull(0, driver.Device.FocalLengthX)
                    };
                case CaptureParameterType.PanoramaOverlap:
                    return new CaptureParameterPanoramaOverlap(10, 10, 50);
                case CaptureParameterType.PanoramaExposureMode:
                    return new CaptureParameterPanoramaExposureMode(
                                    PanoramaExposureMode.Auto,
                                    new[] { PanoramaExposureMode.Auto, PanoramaExposureMode.FirstImage });
                // Catches any type that is added to the supported list without its own case here.
                default:
                    throw new ArgumentException("Unsupported capture parameter type.", "type");
            }
        }

        override public void StartPanorama(IEnumerable<IPanoramicCaptureParameter> parameters)
        {
            // Cleared so an error left from an earlier run is not reported for this one.
            Exception = null;
            var parameterArray = parameters.ToArray();
            try
            {
                StartPanoramaInternal(parameterArray);
            }
            catch (Exception ex)
            {
                // Start errors go to driver.LogAndThrowException before the wait loop is reached.
                driver.LogAndThrowException(Logger.GetMethodName("StartPanorama"), ex, "", "");
            }

            // A successful start leaves State at Running, so this blocks until a failure, a
            // disconnect or SetState moves it.
            while (State == PanoramaState.PanoramaRunning)
            {
                stateChanged.WaitOne(1000);
            }

            // Exception is checked only after the wait, so a failure recorded while the scan ran
            // is reported to the caller here.
            if (Exception != null)
            {
                driver.LogAndThrowException(Logger.GetMethodName("StartPanorama"), Exception, "", "");
            }
        }

        private void StartPanoramaInternal(IEnumerable<IPanoramicCaptureParameter> parameters)
        {
            driver.EnsureConnected();
            
            // Refuses a second scan while one is running, before any state is touched.
            if (State == PanoramaState.PanoramaRunning)
            {
                throw new SensorBusyException("Panorama already running.");
            }

            var parameterArray = parameters as IPanoramicCaptureParameter[] ?? parameters.ToArray();

            // Parsing happens before State changes. Invalid input, such as two parameters of the
            // same type, therefore throws with the state left as it was.
            ParseCaptureParameters(parameterArray, out int overlap, out ModeFlags resolution, out IFrame captureFrame, out ToggleState2 exposure);
            try
            {
                // Running and startTime are set before the device call, so status updates that
                // arrive during the call find both values in place.
                State = PanoramaState.PanoramaRunning;
                startTime = DateTime.Now;
                // Both the type tag and the interface must match. A kPolygon frame that does not
                // implement IFramePolygonal goes to GetFrameCorners and ends in
                // NotSupportedException.
                if ((captureFrame.FrameType == FrameType.kPolygon) && (captureFrame is IFramePolygonal polygonal))
                {
                    var frame = polygonal.VertexList.Select(v => new PairContainer((DoubleValue)v.HorizontalAngle, (DoubleValue)v.VerticalAngle));
                    driver.Device.StartScanPolygon(frame, resolution, overlap, exposure);
                }
                else
                {
                    GetFrameCorners(captureFrame, out var start, out var stop);
                    driver.Device.StartScan(start, stop, resolution, overlap, exposure);
                }
            }
            catch (Exception)
            {
                // Rolls back to Stopped so a later start is not refused as busy.
                State = PanoramaState.PanoramaStopped;
                throw;
            }
        }

        /// <summary>
        /// Turns a non-polygon frame into (horizontal, vertical) start and stop pairs. Ring, dome
        /// and full frames span 0 to 2π horizontally. For example, a ring with vertical angles 0.5
        /// to 1.2 gives start (0, 0.5) and stop (2π, 1.2).
        /// </summary>
        private void GetFrameCorners(IFrame frame, out PairContainer start, out PairContainer stop)
        {
            if ((frame.FrameType == FrameType.kFrame)
                && (frame is IFrameRectangular rect))
            {
                start = ToPair(rect.UpperLeftCorner);
                stop = ToPair(rect.LowerRightCorner);
            }
            else if ((frame.FrameType == FrameType.kRing) && frame is IFrameRing ring)
            {
                start = new PairContainer((DoubleValue)0.0, (DoubleValue)ring.StartVerticalAngle);
                stop = new PairContainer((DoubleValue)(2.0 * Math.PI), (DoubleValue)ring.StopVerticalAngle);
            }
            else if ((frame.FrameType == FrameType.kRectangle) && frame is IFrameRectangular rect2)
            {
                // Unlike kFrame, the horizontal angles are swapped. With upper left (1.0, 0.2) and
                // lower right (2.0, 0.8), kFrame gives start (1.0, 0.2) and stop (2.0, 0.8), but
                // kRectangle gives start (2.0, 0.2) and stop (1.0, 0.8).
                start = new PairContainer((DoubleValue)rect2.LowerRightCorner.HorizontalAngle, (DoubleValue)rect2.UpperLeftCorner.VerticalAngle);
                stop = new PairContainer((DoubleValue)rect2.UpperLeftCorner.HorizontalAngle, (DoubleValue)rect2.LowerRightCorner.VerticalAngle);
            }
            else if ((frame.FrameType == FrameType.kDome) && frame is IFrameDome dome)
            {
                // A dome covers vertical angles from 0 up to its own angle.
                start = new PairContainer((DoubleValue)0.0, (DoubleValue)0.0);
                stop = new PairContainer((DoubleValue)(2.0 * Math.PI), (DoubleValue)dome.VerticalAngle);
            }
            else if ((frame.FrameType == FrameType.kFrameFull) && frame is IFrameFull full)
            {
                start = new PairContainer((DoubleValue)0.0, (DoubleValue)full.VerticalLimitMin);
                stop = new PairContainer((DoubleValue)(2.0 * Math.PI), (DoubleValue)full.VerticalLimitMax);
            }
            else
            {
                throw new NotSupportedException("Frame is not supported");
            }
        }

        public override void StopPanorama()
        {
            // Follows the same pattern as StartPanorama: request the stop, wait for State to leave
            // Running, then report any recorded error.
            Exception = null;
            try
            {
                StopPanoramaInternal();
            }
            catch (Exception ex)
            {
                driver.LogAndThrowException(Logger.GetMethodName("StopPanorama"), ex, "", "");
            }

            while (State == PanoramaState.PanoramaRunning)
            {
                stateChanged.WaitOne(1000);
            }

            if (Exception != null)
            {
                // Only the exact TorvaDor.OperationCanceledException type is treated as a normal
                // result of stopping. Subclasses and other errors are still reported.
                if (Exception.GetType() != typeof(TorvaDor.OperationCanceledException))
                {
                    driver.LogAndThrowException(Logger.GetMethodName("StopPanorama"), Exception, "", ""); 
                }
            }
        }

        private void StopPanoramaInternal()
        {
            driver.EnsureConnected();
            driver.Device.StopPanorama();
        }

        /// <summary>
        /// Uses the same busy check, parsing and frame mapping as a start, but leaves State
        /// unchanged and does not pass the exposure mode to the device.
        /// </summary>
        override public IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> parameters)
        {
            driver.EnsureConnected();

            if (State == PanoramaState.PanoramaRunning)
            {
                throw new SensorBusyException("Panorama already running.");
            }

            var parameterArray = parameters as IPanoramicCaptureParameter[] ?? parameters.ToArray();

            ParseCaptureParameters(parameterArray, out int overlap, out ModeFlags resolution, out IFrame captureFrame, out ToggleState2 exposure);

            if ((captureFrame is IFramePolygonal)
                && (captureFrame.FrameType == FrameType.kPolygon))
            {
                var polygonal = (IFramePolygonal)captureFrame;
                var frame = polygonal.VertexList.Select(v => new PairContainer((DoubleValue)v.HorizontalAngle, (DoubleValue)v.VerticalAngle));
                return driver.Device.EstimatePanoramaPolygon(frame, resolution, overlap);
            }

            GetFrameCorners(captureFrame, out var start, out var stop);

            return driver.Device.EstimatePanorama(start, stop, resolution, overlap);
        }

        internal void SetState(PanoramaState state)
        {
            // Goes through the State setter so that waiting start or stop calls are signalled.
            State = state;
        }

        private void ParseCaptureParameters(IPanoramicCaptureParameter[] parameters, out int overlap, out ModeFlags resolution, out IFrame frame, out ToggleState2 exposure)
        {
            // Defaults are overlap 10, the 1k resolution if it is offered (else the first
            // offered), a full frame and Auto exposure. With no resolutions, FirstOrDefault yields
            // the enum default, which ToModeFlags throws on unless it is one of the three handled
            // values.
            overlap = 10;
            resolution = resolutions.Any(r => ToModeFlags(r) == ModeFlags.Resolution1k)
                    ? ModeFlags.Resolution1k
                    : ToModeFlags(resolutions.FirstOrDefault());
            frame = new FrameFull(0, driver.Device.FocalLengthX);
            exposure = ToExposureState(PanoramaExposureMode.Auto);
            // A null parameter list keeps all defaults.
            if (parameters != null)
            {
                // SingleOrDefault throws InvalidOperationException if two parameters of one type
                // are supplied. The same applies to each lookup below.
                var overlapParameter = parameters.OfType<ICaptureParameterPanoramaOverlap>().SingleOrDefault();
                if (overlapParameter != null)
                {
                    overlap = overlapParameter.Overlap;
                }

                var resolutionParameter = parameters.OfType<ICaptureParameterPanoramaResolution>().SingleOrDefault();
                if (resolutionParameter != null)
                {
                    resolution = ToModeFlags(resolutionParameter.Resolution);
                }

                var frameParameter = parameters.OfType<ICaptureParameterFrame>().SingleOrDefault();
                if (frameParameter != null)
                {
                    frame = frameParameter.Frame;
                }

                var exposureParameter = parameters.OfType<ICaptureParameterPanoramaExposureMode>().SingleOrDefault();
                if (exposureParameter != null)
                {
                    exposure = ToExposureState(exposureParameter.ExposureMode);
                }
            }
        }

        /// <summary>
        /// Any resolution besides 1k, 2k and 4k throws.
        /// </summary>
        private static ModeFlags ToModeFlags(PanoramaResolution resolution)
        {
            switch (resolution)
            {
                case PanoramaResolution.Resolution1k:
                    return ModeFlags.Resolution1k;
                case PanoramaResolution.Resolution2k:
                    return ModeFlags.Resolution2k;
                case PanoramaResolution.Resolution4k:
                    return ModeFlags.Resolution4k;
                default:
                    throw new ArgumentOutOfRangeException("resolution");
            }
        }

        private static PairContainer ToPair(HaVaAngles angles)
        {
            return new PairContainer((DoubleValue)angles.HorizontalAngle, (DoubleValue)angles.VerticalAngle);
        }

        /// <summary>
        /// Auto maps to Off and FirstImage maps to On. Any other mode throws.
        /// </summary>
        private static ToggleState2 ToExposureState(PanoramaExposureMode exposureMode)
        {
            switch (exposureMode)
            {
                case PanoramaExposureMode.Auto:
                    return ToggleState2.Off;
                case PanoramaExposureMode.FirstImage:
                    return ToggleState2.On;
                default:
                    throw new ArgumentOutOfRangeException("exposureMode");
            }
        }
    }
}
