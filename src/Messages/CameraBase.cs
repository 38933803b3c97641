/*
 * Wraps a vision-sensor camera. ImagingCameraBase fills a property list from the device at
 * construction and exposes one image-capture feature, while FocusFeature and ImageCaptureFeature
 * forward focus and capture requests to the same VisionDriver device. The constructor loads
 * intrinsic properties first, then derives a calibration property from the intrinsic principal
 * distance, then makes the device's camera initialization call, and only then creates the capture
 * feature. Both feature classes guard device calls with EnsureConnected or a begin/exit operation
 * pair and send failures through the driver's LogAndThrowException. FocusFeature tracks a Focusing
 * state so that a focus call is refused while another is running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Vision.Camera;
using TorvaDor.DriverCommon.Interfaces.Vision.Focus;
using TorvaDor.DriverCommon.Interfaces.Vision.Image;
using TorvaDor.DriverCommon.Interfaces.Vision.Property;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Focus;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Property;

using Resolution  = TorvaDor.Interfaces.Vision.Image.Resolution;

namespace Messages
{
    internal abstract class ImagingCameraBase : CameraBase
    {
        protected readonly VisionDriver Session;
        public readonly ICameraFeatureImage ImageFeature;
        /// <summary>
        /// Mutable list behind Properties; LoadProperties and RefreshCalibration edit it in place,
        /// and ImageCaptureFeature hands the camera's Properties to each capture it builds.
        /// </summary>
        protected readonly IList<IImagingProperty> PropertyList;

        #region constructor
        /// <summary>
		///   <para>
		///   Instantiates a new camera object.
		///   </para>
		///   <para>
		///   This loads the camera properties from the sensor and creates the image feature.
		///   </para>
		/// </summary>
		/// <param name="source">
		///   <para>
		///   Driver object that gives access to the sensor.
		///   </para>
        /// </param>
		/// <param name="cameraInfo">
		///   <para>
		///   Camera information.
		///   </para>
		/// </param>
        protected ImagingCameraBase(VisionDriver source, CameraInformation cameraInfo) : base(cameraInfo)
        {
            // The list must exist before LoadProperties runs. The virtual calls below run any
            // override before the derived constructor body has run, so overrides can't rely on
            // state that body sets.
            PropertyList = new List<IImagingProperty>();
            Session = source;

            LoadProperties();
            // RefreshCalibration reads the Intrinsic entry that LoadProperties has just added, so
            // this order matters; swapped, the principal distance would fall back to 0.0.
            RefreshCalibration();
            UnregisterCamera();

            // Created after the device calls and given this camera, so each capture reads its
            // CameraInfo, Parameter and Properties.
            ImageFeature = new ImageCaptureFeature(source, this);
        }
        #endregion

        public abstract IEnumerable<Resolution> SupportedResolutions { get; }
        public override IEnumerable<IImagingProperty> Properties { get { return PropertyList; } }

        protected override IEnumerable<ICameraFeature> Features
        {
            get
            {
                yield return ImageFeature;
            }
        }
        
        /// <summary>
        /// Runs once per construction, after properties and calibration are in place; overrides
        /// replace the device's camera initialization call.
        /// </summary>
        protected virtual void UnregisterCamera()
        {
            Session.Device.InitializeCamera(CameraInfo);
        }

        protected virtual void LoadProperties()
        {
            // Starts empty so that an SsiException from the device adds nothing instead of failing
            // construction.
            IEnumerable<IImagingProperty> calibrationList = new List<IImagingProperty>();
            try
            {
                calibrationList = ImageCapture.ToImagingProperties(Session.Device.ReadCameraIntrinsics(CameraInfo));
            }
            catch (SsiException)
            {
                // Do nothing, if property is not available from HW
            }

            foreach (IImagingProperty prop in calibrationList)
            {
                if (HasProperty(prop.ImagingPropertyType))
                {
                    PropertyList.Remove(prop);
                }

                PropertyList.Add(prop);
            }
        }
        
        /// <summary>
        /// Public so the angles can be read again after construction; each call swaps out the
        /// calibration entries.
        /// </summary>
        public virtual void RefreshCalibration()
        {
            CalibrationResult calibration = default;
            double calibX = 0, calibY = 0;

            try
            {
                // Takes the first Intrinsic property's principal distance; with none, or one not
                // implementing IImagePropertyIntrinsic, 0.0 is passed to the device.
                double pd = (PropertyList.FirstOrDefault(x => x.ImagingPropertyType == ImagingPropertyType.Intrinsic) as IImagePropertyIntrinsic)?.PrincipalDistanceInPixel ?? 0.0;

                Session.Device.GetCameraAngles(CameraInfo, pd, out calibration);
                calibX = calibration.Horizontal;
                calibY = calibration.Vertical;
            }
            catch (SsiException)
            {
                // Do nothing, if property is not available
            }
            

            // ToList takes a snapshot, so entries can be removed without changing the list being
            // enumerated, which would throw.
            foreach (IImagingProperty prop in PropertyList.ToList().Where(prop => prop.ImagingPropertyType == ImagingPropertyType.Calibration))
            {
                PropertyList.Remove(prop);
            }

            // Added even when the device call failed, then carrying angles 0 and 0.
            PropertyList.Add(new CameraImagePropertyCalibration(calibX, calibY));
        }
    }

    /// <summary>
    /// Focus control over the stepper: SetFocus and GetFocus use stepper positions bounded by
    /// limits read once here, FocusToDistance and GetCurrentFocusDistance take and return
    /// distances, and CurrentFocusState refuses overlapping focus calls.
    /// </summary>
    internal class FocusFeature : CameraFeatureFocusBase
    {
        private readonly VisionDriver _source;
        private readonly ImagingCameraBase _camera;

        public FocusFeature(VisionDriver source, ImagingCameraBase camera)
        {
            _source = source;
            _camera = camera;
            // Read once; later changes on the device are not reflected in these limits.
            MinimalStepperPosition = _source.Device.ActiveScanCount;
            MaximalStepperPosition = _source.Device.FrameHeight;
        }

        public override IEnumerable<FocusMode> ListSupportedFocusModes()
        {
            return new List<FocusMode> { FocusMode.NoFocus, FocusMode.Infinity };
        }

        public override void SetFocus(int stepperPosition)
        {
            _source.EnsureConnected();

            // Checked before the try, so a busy rejection leaves the running call's Focusing state
            // in place instead of resetting it to Ready.
            if (CurrentFocusState == FocusState.Focusing)
            {
                throw new SensorBusyException("Camera is already focusing");
            }

            CurrentFocusState = FocusState.Focusing;

            try
            {
                // Range errors are thrown inside the try, so they pass through
                // LogAndThrowException and the finally still resets the state. With limits 10 and
                // 100, a position of 150 fails here, while 10 and 100 themselves are accepted.
                if (stepperPosition > MaximalStepperPosition)
                {
                    throw new ArgumentOutOfRangeException("stepperPosition",
                        $"Value ({stepperPosition}) must not be bigger than maximum ({MaximalStepperPosition}).");
                }

                if (stepperPosition < MinimalStepperPosition)
                {
                    throw new ArgumentOutOfRangeException("stepperPosition",
                        $"Value ({stepperPosition}) " +
                        $"must not be smaller than minimum ({MinimalStepperPosition}).");
                }

                _source.Device.MoveStepperTo(stepperPosition);
            }
            catch (Exception ex)
            {
                _source.LogAndThrowException(Logger.GetMethodName(), ex, "", "");
            }
            finally
            {
                CurrentFocusState = FocusState.Ready;
            }
        }

        /// <summary>
        /// Returns the current focus
        /// </summary>
        public override int GetFocus()
        {
            // Does not consult CurrentFocusState, so the position can be read while a focus call
            // is marked Focusing.
            _source.EnsureConnected();
            int result;
            _source.Device.GetStepperPosition(out result);
            return result;
        }

        protected override void ChangeFocusMode(FocusMode focusMode)
        {
            // NoFocus maps to Value1; Infinity, and any other mode, maps to Value2.
            _source.Device.SetFocusMode(
                focusMode == FocusMode.NoFocus ? FocusMode2.Value1 : FocusMode2.Value2,
                _camera.CameraInfo,
                CameraController.RouteMode.Default);
        }
    

        public override void FocusToDistance(double distance)
        {
            _source.EnsureConnected();
            if (CurrentFocusState == FocusState.Focusing)
            {
                throw new SensorBusyException("Camera is already focusing");
            }

            // Unlike the range checks in SetFocus, this one sits outside the try: the exception
            // reaches the caller unlogged and the state stays as it was. A distance of 0 is
            // accepted.
            if (distance < 0)
            {
                throw new ArgumentOutOfRangeException("distance", $"Value ({distance}) must not be smaller than 0.");
            }

            CurrentFocusState = FocusState.Focusing;

            try
            {
                _source.Device.SetDigitalZoom(distance, _camera.CameraInfo);
            }
            catch (Exception ex)
            {
                _source.LogAndThrowException(Logger.GetMethodName(), ex, "", "");
            }
            finally
            {
                CurrentFocusState = FocusState.Ready;
            }
        }

        public override double GetCurrentFocusDistance()
        {
            _source.EnsureConnected();

            try
            {
                double result;
                _source.Device.GetStepperDistance(out result);
                return result;
            }
            catch (Exception ex)
            {
                _source.LogAndThrowException(Logger.GetMethodName(), ex, "", "");
            }

            // Reached only if LogAndThrowException returns instead of throwing.
            return double.NaN;
        }

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            return Enumerable.Empty<CaptureParameterType>();
        }

        public override bool IsSupported(CaptureParameterType type)
        {
            // The supported list is empty, so every type is reported unsupported.
            return ListSupportedCaptureParameterTypes().Contains(type);
        }

        public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type)
        {
            if (!IsSupported(type))
            {
                throw new ArgumentException("Unsupported capture parameter type.", "type");
            }

            return null;
        }

        /// <summary>
        /// Sets the state with no checks; setting Ready here lets the next SetFocus or
        /// FocusToDistance proceed.
        /// </summary>
        public void SetFocusState(FocusState state)
        {
            CurrentFocusState = state;
        }
    }

    internal class ImageCaptureFeature : CameraFeatureImageBase
    {
        private readonly VisionDriver _source;
        private readonly ImagingCameraBase _camera;


        public ImageCaptureFeature(VisionDriver source, ImagingCameraBase camera)
        {
            _source = source;
            _camera = camera;
        }

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            return new List<CaptureParameterType>
            {
                CaptureParameterType.ExposureTime,
                CaptureParameterType.Gain,
                CaptureParameterType.WhiteBalance,
                CaptureParameterType.WhiteBalanceType,
                CaptureParameterType.Resolution
            };
        }

        protected override ICapture CaptureImageInternal()
        {
            // Captures with every IImageCaptureParameter currently set on the camera.
            return CaptureImageInternal(_camera.Parameter.OfType<IImageCaptureParameter>());
        }

        protected override ICapture CaptureImageInternal(IEnumerable<IImageCaptureParameter> capParameters)
        {
            // Paired with ExitBusyState in the finally, so the driver leaves the busy state after
            // success and failure alike.
            _source.BeginOperation("CaptureImage");

            try
            {
                // Materialized once because the parameters are filtered twice below.
                IImageCaptureParameter[] capParams = capParameters.ToArray();
                ImageCapture capture = null;

                Stream imageStream = _source.Device.CaptureImage(capParams.OfType<ICaptureParameter>().ToArray(), _camera.CameraInfo, out DocumentRecord imageRecord);

                // SingleOrDefault gives null when no white-balance parameter was passed, which
                // makes the type Manual; two or more throw, and that exception goes to the catch
                // below.
                ICaptureParameterWhiteBalance theWhiteBalanceParam = capParams.OfType<ICaptureParameterWhiteBalance>().SingleOrDefault();
                WhiteBalanceType theWhiteBalanceType = (theWhiteBalanceParam != null) ? theWhiteBalanceParam.WhiteBalanceType : WhiteBalanceType.Manual;

                int zoomPreset = _source.Device.GetCurrentZoomPreset(_camera.CameraInfo);

                // The capture carries the camera's property list, including the calibration entry
                // from RefreshCalibration, plus the zoom preset read after the image was taken.
                capture = new ImageCapture(ImageFormatType.Raw, imageStream, theWhiteBalanceType, imageRecord, _camera.Properties, zoomPreset, 0);

                return capture;
            }
            catch (Exception ex)
            {
                _source.LogAndThrowException(Logger.GetMethodName(), ex, "", "");

                // Reached only if LogAndThrowException returns instead of throwing.
                return null;
            }
            finally
            {
                _source.ExitBusyState();
            }
        }

        public override bool IsSupported(CaptureParameterType type)
        {
            // Checks against the five types listed above.
            return ListSupportedCaptureParameterTypes().Contains(type);
        }

        /// <summary>
        /// White balance offers the four types the device maps; the resolutions are the camera's own
        /// (SupportedResolutions), the first the default.
        /// Exposure time and gain have no capture parameter to build.
        /// </summary>
        public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type)
        {
            if (!IsSupported(type))
            {
                throw new ArgumentException("Unsupported capture parameter type.", "type");
            }

            switch (type)
            {
                case CaptureParameterType.WhiteBalance:
                    // CaptureDefaults.DefaultWhiteBalance is the preselected value among the four
                    // offered types.
                    return new TorvaDor.DriverCommon.Interfaces.Vision.CaptureParameterWhiteBalance(
                        new[] { WhiteBalanceType.None, WhiteBalanceType.Auto, WhiteBalanceType.OnePush, WhiteBalanceType.Manual },
                        CaptureDefaults.DefaultWhiteBalance);
                case CaptureParameterType.ImageResolution:
                    return new TorvaDor.DriverCommon.Interfaces.Vision.CaptureParameterImageResolution(
                        _camera.SupportedResolutions.ToArray(), _camera.SupportedResolutions.First());
                default:
                    throw new NotSupportedException("No capture parameter exists for " + type + ".");
            }
        }
    }
}
