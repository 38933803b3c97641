/*
 * Wraps the instrument's calibration, tilt, camera and motion operations as calls on the
 * controller that build protocol messages and turn the replies into plain doubles, shorts or
 * structs. Requests travel by several routes. ExecuteRequest and RequestItem wait for a reply or
 * completion message, and SendRequest sends without reading one. Calls on pixelChannel,
 * angleChannel, transferContext and PrimaryHandle return an IOperationResult, which is checked and
 * turned into connection.CreateRequestExceptionNoContext on failure. Camera calibration runs as
 * measure, calculate, then set or reset, with the plummet camera routed to rotation-centre
 * messages and every other camera to collimation messages. Measuring depends on the shared
 * batchConfig that describes the running video, and SetCalibration and ResetCalibration finish by
 * asking VisionInterface to reset that camera.
 */
using System;
using Brimeto.Core.XnpProtocol;
using TorvaDor;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Tilt;
using TorvaDor.Interfaces.Vision.Camera;

namespace Messages
{
    internal partial class CameraController : RecordWrapper
    {
        /// <summary>
        /// Waits on ExecuteRequest for the reply and copies its two components into the out struct.
        /// If ExecuteRequest throws, the caller never receives offset.
        /// </summary>
        internal void GetTiltCalibrationOffset(out TiltOffsetData offset)
        {
            GetTiltCalibrationOffsetReply reply;
            ExecuteRequest<GetTiltCalibrationOffsetReply>(new GetTiltCalibrationOffsetMessage(), out reply);
            // The reply's Right value is stored in offset.X and its Left value in
            // offset.Y. The two components are swapped in this order.
            offset.X = (double)reply.TiltCalibrationOffset.Right;
            offset.Y = (double)reply.TiltCalibrationOffset.Left;
        }

        /// <summary>
        /// Nothing is read from the completion message. Returning normally is the only sign that
        /// the calibration finished.
        /// </summary>
        internal void CalibrateTiltOffset()
        {
            TiltCalibrationCompleteMessage complete;
            // Starts the full tilt-offset calibration and blocks until the completion message
            // arrives or the 120000 timeout passes. StopTiltOffsetCalibration sends the matching stop request.
            RequestItem<TiltCalibrationCompleteMessage>(new CalibrateTiltOffsetMessage(FeatureFlags3.Bit3), 120000, out complete);
        }

        /// <summary>
        /// No reply is read here, so this call does not confirm the stop. The wait inside
        /// CalibrateTiltOffset is what returns once the device reports completion.
        /// </summary>
        internal void StopTiltOffsetCalibration()
        {
            SendRequest(new StopTiltCalibrationMessage());
        }

        /// <summary>
        /// The pair's First value becomes Horizontal and its Second value becomes Vertical.
        /// </summary>
        internal void GetTrackerCollimationError(out CalibrationResult error)
        {
            GetTrackerCollimationErrorResponse response;
            ExecuteRequest<GetTrackerCollimationErrorResponse>(new GetTrackerCollimationErrorCommand(), out response);
            error.Horizontal = (double)response.CollimationError.First;
            error.Vertical = (double)response.CollimationError.Second;
        }

        /// <summary>
        /// Returns the completion message unchanged rather than pulling values out of it, so
        /// callers read its fields directly. The value passed to RequestItem here is 30000, against
        /// 120000 for the tilt calibration.
        /// </summary>
        internal TrackerCollimationErrorCalcCompleteMessage CalculateTrackerCollimationError()
        {
            TrackerCollimationErrorCalcCompleteMessage complete;
            RequestItem<TrackerCollimationErrorCalcCompleteMessage>(new CalculateTrackerCollimationErrorCommand(), 30000, out complete);
            return complete;
        }

        /// <summary>
        /// This is the stop counterpart of CalculateTrackerCollimationError. No reply is read.
        /// </summary>
        internal void StopTrackerCollimationErrorCalculation()
        {
            SendRequest(new StopTrackerCollimationErrorCalcCommand());
        }

        /// <summary>
        /// Sends the caller's pair through the command constructor without checking it.
        /// ResetTrackerCollimationError sends the same command type with both components at zero.
        /// </summary>
        internal void SetTrackerCollimationError(SlotPair error)
        {
            SendRequest(new SetTrackerCollimationErrorCommand(error));
        }

        internal void ResetTrackerCollimationError()
        {
            // Builds the command without arguments and assigns a zero pair, so both collimation
            // components are written as 0.
            SetTrackerCollimationErrorCommand command = new SetTrackerCollimationErrorCommand
            {
                CollimationError = new SlotPair((DoubleValue)0d, (DoubleValue)0d)
            };
            SendRequest(command);
        }

        /// <summary>
        /// True when any one of the four camera flags is set. For example, a device reporting only
        /// the plummet camera still returns true.
        /// </summary>
        internal bool HasCamera()
        {
            return IsFlagSet(CameraFeature.OverviewCamera)
                || IsFlagSet(CameraFeature.PrimaryCamera)
                || IsFlagSet(CameraFeature.TelescopeCamera)
                || IsFlagSet(CameraFeature.PlummetCamera);
        }

        internal bool IsCameraSupported(CameraInformation camera)
        {
            // Each camera kind maps to one feature flag, with Tele checking TelescopeCamera and
            // Measure checking PrimaryCamera. Any unlisted value returns false instead of
            // throwing.
            switch (camera)
            {
                case CameraInformation.Tele:
                    return IsFlagSet(CameraFeature.TelescopeCamera);
                case CameraInformation.Measure:
                    return IsFlagSet(CameraFeature.PrimaryCamera);
                case CameraInformation.Overview:
                    return IsFlagSet(CameraFeature.OverviewCamera);
                case CameraInformation.Plummet:
                    return IsFlagSet(CameraFeature.PlummetCamera);
                default:
                    return false;
            }
        }

        /// <summary>
        /// The checks run in a fixed order: video running, then the right camera, then the optional
        /// distance check. Each failure throws before any request is sent, and every
        /// CalibrationException here carries code 1.
        /// </summary>
        internal void MeasureCalibrationPoints(CameraInformation camera, out double firstX, out double firstY, out double secondX, out double secondY, bool skipDistanceCheck, double? minimumDistance = null)
        {
            if (batchConfig == null)
            {
                throw new CalibrationException("Video is not running.", 1);
            }
            // Only the first block of the running video's list is compared, after converting the
            // requested camera with ToCameraSource.
            if (batchConfig.ListBlock.First.CameraId != ToCameraSource(camera))
            {
                throw new CalibrationException("Video is running with different camera.", 1);
            }
            // The distance check runs only when a minimum is given and skipDistanceCheck is false.
            // A null minimum skips it even when skipDistanceCheck is false.
            if (minimumDistance.HasValue && !skipDistanceCheck)
            {
                // Any non-zero distance status is treated as "no usable distance" and throws
                // before the payload is read.
                if (batchConfig.Distance.Status != 0u)
                {
                    throw new CalibrationException("Video distance measurement is required.", 1);
                }
                // The payload is cast to int before the floating-point division. For example, a
                // payload of 150000 gives 1.5, and with a minimum of 2.0 that throws
                // InvalidCalibrationPositionException carrying 1.5.
                double distance = (int)batchConfig.Distance.Payload / 100000d;
                if (distance < minimumDistance.Value)
                {
                    throw new InvalidCalibrationPositionException(0d, distance, false, true, false, false, false, false, false, false, false, 1);
                }
            }
            // Camera 4 is measured through the rotation-centre (plummet) path. Every other camera
            // uses the collimation path. The same split on value 4 appears in GetCameraAngles,
            // CalculateCalibration, SetCalibration and ResetCalibration.
            if (camera == CameraInformation.Plummet)
            {
                MeasurePlummetCalibrationPoints(out firstX, out firstY, out secondX, out secondY);
                return;
            }
            MeasureCameraCollimationPoints(camera, out firstX, out firstY, out secondX, out secondY);
        }

        /// <summary>
        /// Blocks on RequestItem with the value 90000 until the rotation-centre measurement
        /// completes, after any face change has finished.
        /// </summary>
        private void MeasurePlummetCalibrationPoints(out double firstX, out double firstY, out double secondX, out double secondY)
        {
            // Before measuring the rotation centre, the instrument is brought to the face where
            // IsOnFace1 is true. ChangeFace issues a change-face request and waits for its
            // completion message.
            if (!IsOnFace1())
            {
                ChangeFace();
            }
            GetRotationCenterPoints request = new GetRotationCenterPoints { Camera = TransferMode.Finish };
            RotationCenterCalibrationMeasurementComplete complete;
            RequestItem<RotationCenterCalibrationMeasurementComplete>(request, 90000, out complete);
            // The two-face adjusted pair fills the first point and the unadjusted pair fills the
            // second. Left becomes X and Right becomes Y in both.
            firstX = (double)complete.TwoFaceAdjusted.Left;
            firstY = (double)complete.TwoFaceAdjusted.Right;
            secondX = (double)complete.TwoFaceUnadjusted.Left;
            secondY = (double)complete.TwoFaceUnadjusted.Right;
        }

        /// <summary>
        /// Asks the device to measure collimation points for the camera given by ToCameraSource and
        /// waits for the completion message.
        /// </summary>
        private void MeasureCameraCollimationPoints(CameraInformation camera, out double firstX, out double firstY, out double secondX, out double secondY)
        {
            GetCameraCollimationPointsV2Request request = new GetCameraCollimationPointsV2Request { Camera = ToCameraSource(camera) };
            CollimationCalibrationMeasurementComplete complete;
            RequestItem<CollimationCalibrationMeasurementComplete>(request, 90000, out complete);
            // FirstMeasurement fills the first point and SecondMeasurement the second, with First
            // as X and Second as Y.
            firstX = (double)complete.FirstMeasurement.First;
            firstY = (double)complete.FirstMeasurement.Second;
            secondX = (double)complete.SecondMeasurement.First;
            secondY = (double)complete.SecondMeasurement.Second;
        }

        /// <summary>
        /// Unlike the other stop methods, which use SendRequest, this one waits through
        /// ExecuteRequest for the stop signal reply.
        /// </summary>
        internal void StopCameraCollimationPoints()
        {
            StopGetCameraCollimationPoints request = new StopGetCameraCollimationPoints();
            StopGetCameraCollimationPointsSignal signal;
            ExecuteRequest<StopGetCameraCollimationPointsSignal>(request, out signal);
        }

        /// <summary>
        /// The short pixel value is promoted to double before dividing, so no integer division
        /// occurs. Taking the absolute focal length lets only the pixel sign set the angle's sign.
        /// For example, pixelX 10 with focalLength -1000 gives atan(0.01), about 0.0099997 radians.
        /// A zero focal length gives plus or minus pi/2 for non-zero pixels and NaN for a zero
        /// pixel.
        /// </summary>
        private void ToPixelAngles(short pixelX, short pixelY, double focalLength, out CalibrationResult angles)
        {
            angles.Horizontal = Math.Atan(pixelX / Math.Abs(focalLength));
            angles.Vertical = Math.Atan(pixelY / Math.Abs(focalLength));
        }

        /// <summary>
        /// Only the plummet path uses the caller's focalLength. Other cameras ignore it and take
        /// angles straight from the device.
        /// </summary>
        internal void GetCameraAngles(CameraInformation camera, double focalLength, out CalibrationResult angles)
        {
            if (camera == CameraInformation.Plummet)
            {
                short pixelX, pixelY;
                GetPlummetCorrection(out pixelX, out pixelY);
                ToPixelAngles(pixelX, pixelY, focalLength, out angles);
                return;
            }
            GetCameraCollimation(camera, out angles);
        }

        /// <summary>
        /// Reads the stored rotation-centre correction over pixelChannel. An unsuccessful result
        /// throws with the request status and outcome.
        /// </summary>
        private void GetPlummetCorrection(out short pixelX, out short pixelY)
        {
            GetRotationCenterCorrectionEmptyMessage request = new GetRotationCenterCorrectionEmptyMessage();
            GetRotationCenterCorrectionMessage reply;
            IOperationResult result = pixelChannel.Request<GetRotationCenterCorrectionMessage>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
            // The replies are narrowed to short. The plummet correction is carried as integer
            // pixels, matching the Int16Value fields written in SetPlummetCorrection.
            pixelX = (short)reply.RotationCenterData;
            pixelY = (short)reply.BaselineData;
        }

        /// <summary>
        /// Reads the stored collimation for one camera over angleChannel and throws on an
        /// unsuccessful result.
        /// </summary>
        private void GetCameraCollimation(CameraInformation camera, out CalibrationResult angles)
        {
            GetCameraCollimationCalibrationCommand request = new GetCameraCollimationCalibrationCommand { Calibration = ToCameraSource(camera) };
            GetCameraCollimationBoundsCommand reply;
            IOperationResult result = angleChannel.Request<GetCameraCollimationBoundsCommand>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
            // The reply's LowerBound is stored as the horizontal angle and UpperBound as the
            // vertical angle. SetCameraCollimation writes them in the same order.
            angles.Horizontal = (double)reply.LowerBound;
            angles.Vertical = (double)reply.UpperBound;
        }

        /// <summary>
        /// Only computes angles and writes nothing; SetCalibration stores values. The plummet path
        /// converts the device's pixel correction to angles using the running video's principal
        /// distance rather than a caller-supplied focal length.
        /// </summary>
        internal void CalculateCalibration(CameraInformation camera, double firstX, double firstY, double secondX, double secondY, out CalibrationResult angles)
        {
            if (camera == CameraInformation.Plummet)
            {
                short pixelX, pixelY;
                CalculatePlummetCorrection(firstX, firstY, secondX, secondY, out pixelX, out pixelY);
                // This path reads batchConfig without the null check used in
                // MeasureCalibrationPoints. It also reads PrincipalDistance.Value, so both must already
                // be set when camera 4 is used here.
                double focalLength = batchConfig.ListBlock.First.PrincipalDistance.Value;
                ToPixelAngles(pixelX, pixelY, focalLength, out angles);
                return;
            }
            CalculateCameraCollimation(camera, firstX, firstY, secondX, secondY, out angles);
        }

        /// <summary>
        /// The first measured point goes in CorrectionValues and the second in BaselineCorrection.
        /// UpdatePlummetCorrection uses the same layout, so the same four values can be calculated
        /// and then stored.
        /// </summary>
        private void CalculatePlummetCorrection(double firstX, double firstY, double secondX, double secondY, out short pixelX, out short pixelY)
        {
            CalculateRotationCenterCorrectionMessage request = new CalculateRotationCenterCorrectionMessage
            {
                CorrectionValues = new PairRecord2((DoubleValue)firstX, (DoubleValue)firstY),
                BaselineCorrection = new PairRecord2((DoubleValue)secondX, (DoubleValue)secondY)
            };
            CalculatePlummetCorrectionResponse reply;
            IOperationResult result = pixelChannel.Request<CalculatePlummetCorrectionResponse>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
            // Both reply values are narrowed to short to match the integer pixel form used by
            // ToPixelAngles.
            pixelX = (short)reply.PlummetRotationCenter;
            pixelY = (short)reply.CorrectedPlummetRotationCenter;
        }

        /// <summary>
        /// Sends both measured points with the camera source over angleChannel. The device returns
        /// the resulting angle pair without storing it.
        /// </summary>
        private void CalculateCameraCollimation(CameraInformation camera, double firstX, double firstY, double secondX, double secondY, out CalibrationResult angles)
        {
            CalculateCameraCollimationCalibrationCommand request = new CalculateCameraCollimationCalibrationCommand
            {
                FirstFrame = new PairContainer((DoubleValue)firstX, (DoubleValue)firstY),
                SecondFrame = new PairContainer((DoubleValue)secondX, (DoubleValue)secondY),
                Calibration = ToCameraSource(camera)
            };
            CalculateCameraCollimationBoundsCommand reply;
            IOperationResult result = angleChannel.Request<CalculateCameraCollimationBoundsCommand>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
            // The bound mapping matches GetCameraCollimation, with LowerBound as horizontal and
            // UpperBound as vertical.
            angles.Horizontal = (double)reply.LowerBound;
            angles.Vertical = (double)reply.UpperBound;
        }

        /// <summary>
        /// The write methods throw on failure, so the camera reset only happens after a successful
        /// write.
        /// </summary>
        internal void SetCalibration(CameraInformation camera, double firstX, double firstY, double secondX, double secondY)
        {
            if (camera == CameraInformation.Plummet)
            {
                UpdatePlummetCorrection(firstX, firstY, secondX, secondY);
            }
            else
            {
                UpdateCameraCollimation(camera, firstX, firstY, secondX, secondY);
            }
            connection.FindInterface<VisionInterface>().ResetCamera(camera);
        }

        /// <summary>
        /// Stores the rotation-centre correction from the two measured points, laid out as in
        /// CalculatePlummetCorrection. The empty reply is not read.
        /// </summary>
        private void UpdatePlummetCorrection(double firstX, double firstY, double secondX, double secondY)
        {
            UpdateRotationCenterCorrectionMessage request = new UpdateRotationCenterCorrectionMessage
            {
                CorrectionValues = new PairRecord2((DoubleValue)firstX, (DoubleValue)firstY),
                BaselineCorrection = new PairRecord2((DoubleValue)secondX, (DoubleValue)secondY)
            };
            UpdateRotationCenterCorrectionEmptyMessage reply;
            IOperationResult result = pixelChannel.Request<UpdateRotationCenterCorrectionEmptyMessage>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
        }

        /// <summary>
        /// Stores collimation from the two measured frames for the given camera. The reply is empty
        /// and only the status is checked.
        /// </summary>
        private void UpdateCameraCollimation(CameraInformation camera, double firstX, double firstY, double secondX, double secondY)
        {
            UpdateCameraCollimationCalibrationCommand request = new UpdateCameraCollimationCalibrationCommand
            {
                FirstFrame = new PairContainer((DoubleValue)firstX, (DoubleValue)firstY),
                SecondFrame = new PairContainer((DoubleValue)secondX, (DoubleValue)secondY),
                Calibration = ToCameraSource(camera)
            };
            UpdateCameraCollimationCalibrationEmptyCommand reply;
            IOperationResult result = angleChannel.Request<UpdateCameraCollimationCalibrationEmptyCommand>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
        }

        /// <summary>
        /// Clears calibration by writing zero values directly, pixel zeros for the plummet camera
        /// and zero angles otherwise, rather than going through the measured-point update path. The
        /// camera is then reset as in SetCalibration.
        /// </summary>
        internal void ResetCalibration(CameraInformation camera)
        {
            if (camera == CameraInformation.Plummet)
            {
                SetPlummetCorrection(0, 0);
            }
            else
            {
                SetCameraCollimation(camera, 0d, 0d);
            }
            connection.FindInterface<VisionInterface>().ResetCamera(camera);
        }

        /// <summary>
        /// Values are written as Int16Value, so only whole pixel corrections in the short range can
        /// be stored.
        /// </summary>
        private void SetPlummetCorrection(short pixelX, short pixelY)
        {
            SetPlummetCorrectionRequest request = new SetPlummetCorrectionRequest
            {
                RotationCenter = (Int16Value)pixelX,
                CorrectionOffset = (Int16Value)pixelY
            };
            SetPlummetCorrectionResponse reply;
            IOperationResult result = pixelChannel.Request<SetPlummetCorrectionResponse>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
        }

        /// <summary>
        /// horizontal is written to LowerBound and vertical to UpperBound, the same order
        /// GetCameraCollimation reads back.
        /// </summary>
        private void SetCameraCollimation(CameraInformation camera, double horizontal, double vertical)
        {
            SetCameraCollimationCalibrationCommand request = new SetCameraCollimationCalibrationCommand
            {
                LowerBound = (DoubleValue)horizontal,
                UpperBound = (DoubleValue)vertical,
                Calibration = ToCameraSource(camera)
            };
            SetCameraCollimationCalibrationEmptyCommand reply;
            IOperationResult result = angleChannel.Request<SetCameraCollimationCalibrationEmptyCommand>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
        }

        /// <summary>
        /// Auto-focus calibration goes over angleChannel, while the laser-focus and collimation
        /// calibration methods use transferContext.
        /// </summary>
        internal void GetAutoFocusCalibration(out double first, out double second)
        {
            GetUserAutoFocusCalibrationCommand request = new GetUserAutoFocusCalibrationCommand();
            GetUserAutoFocusCalibrationReply reply;
            IOperationResult result = angleChannel.Request<GetUserAutoFocusCalibrationReply>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
            first = (double)reply.FirstValue;
            second = (double)reply.SecondValue;
        }

        /// <summary>
        /// Only the computed Value4 is returned. Nothing is stored until SetAutoFocusCalibration is
        /// called.
        /// </summary>
        internal void CalculateAutoFocusCalibration(out double value)
        {
            CalculateUserAutoFocusCalibrationCommand request = new CalculateUserAutoFocusCalibrationCommand();
            CalculateUserAutoFocusCalibrationReply reply;
            IOperationResult result = angleChannel.Request<CalculateUserAutoFocusCalibrationReply>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
            value = (double)reply.Value4;
        }

        /// <summary>
        /// After a successful write the telescope camera is reset, since this calibration belongs
        /// to that camera.
        /// </summary>
        internal void SetAutoFocusCalibration(double first, double second)
        {
            SetUserAutoFocusCalibrationCommand request = new SetUserAutoFocusCalibrationCommand((DoubleValue)first, (DoubleValue)second);
            SetUserAutoFocusCalibrationReply reply;
            IOperationResult result = angleChannel.Request<SetUserAutoFocusCalibrationReply>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
            connection.FindInterface<VisionInterface>().ResetCamera(CameraInformation.Tele);
        }

        /// <summary>
        /// Reads the stored primary and secondary collimation values over transferContext.
        /// </summary>
        internal void GetCollimationCalibration(out double primary, out double secondary)
        {
            GetCollimationCalibrationRequest request = new GetCollimationCalibrationRequest();
            GetCollimationCalibrationMessage reply;
            IOperationResult result = transferContext.Request<GetCollimationCalibrationMessage>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
            primary = (double)reply.Primary;
            secondary = (double)reply.Secondary;
        }

        internal void CalculateCollimationCalibration(double firstX, double firstY, double secondX, double secondY, out double primary, out double secondary)
        {
            // Computes and returns values only. SetCollimationCalibration is the call that writes them.
            CollimationCalculationRequest request = new CollimationCalculationRequest
            {
                Primary = new PairContainer((DoubleValue)firstX, (DoubleValue)firstY),
                Secondary = new PairContainer((DoubleValue)secondX, (DoubleValue)secondY)
            };
            CollimationCalculationMessage reply;
            IOperationResult result = transferContext.Request<CollimationCalculationMessage>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
            primary = (double)reply.Primary;
            secondary = (double)reply.Secondary;
        }

        /// <summary>
        /// Stores the two values, typically those returned by CalculateCollimationCalibration. No
        /// camera reset follows.
        /// </summary>
        internal void SetCollimationCalibration(double primary, double secondary)
        {
            SetCollimationCalibrationRequest request = new SetCollimationCalibrationRequest
            {
                Primary = (DoubleValue)primary,
                Secondary = (DoubleValue)secondary
            };
            SetCollimationCalibrationMessage reply;
            IOperationResult result = transferContext.Request<SetCollimationCalibrationMessage>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
        }

        /// <summary>
        /// The read uses ExecuteRequest, while the calculate and set calls for laser focus use
        /// transferContext with an explicit status check.
        /// </summary>
        internal void GetLaserFocusCalibration(out double first, out double second)
        {
            GetUserLaserFocusCalibrationCommand request = new GetUserLaserFocusCalibrationCommand();
            GetUserLaserFocusCalibrationReply reply;
            ExecuteRequest<GetUserLaserFocusCalibrationReply>(request, out reply);
            first = (double)reply.FirstValue;
            second = (double)reply.SecondValue;
        }

        /// <summary>
        /// Returns Value5 from the reply without storing anything.
        /// </summary>
        internal void CalculateLaserFocusCalibration(out double value)
        {
            CalculateUserLaserFocusCalibrationCommand request = new CalculateUserLaserFocusCalibrationCommand();
            CalculateUserLaserFocusCalibrationReply reply;
            IOperationResult result = transferContext.Request<CalculateUserLaserFocusCalibrationReply>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
            value = (double)reply.Value5;
        }

        /// <summary>
        /// Unlike SetAutoFocusCalibration, no camera reset follows this write.
        /// </summary>
        internal void SetLaserFocusCalibration(double first, double second)
        {
            SetUserLaserFocusCalibrationCommand request = new SetUserLaserFocusCalibrationCommand((DoubleValue)first, (DoubleValue)second);
            SetUserLaserFocusCalibrationReply reply;
            IOperationResult result = transferContext.Request<SetUserLaserFocusCalibrationReply>(request, out reply);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
        }

        /// <summary>
        /// Only reports whether the tilt sensor feature flag is set. It does not ask whether
        /// compensation is on.
        /// </summary>
        internal bool IsTiltEnabled()
        {
            return IsFlagSet(CameraFeature.TiltSensor);
        }

        /// <summary>
        /// Only MarkKind.On counts as enabled, so any other reported value returns false.
        /// </summary>
        internal bool IsTiltCompensationOn()
        {
            GetTiltCompensationRequest request = new GetTiltCompensationRequest();
            GetTiltCompensationResponse response;
            ExecuteRequest<GetTiltCompensationResponse>(request, out response);
            return response.Compensation == MarkKind.On;
        }

        /// <summary>
        /// Maps true to On and false to Off. No reply is read, so the new state is not confirmed
        /// here.
        /// </summary>
        internal void SetTiltCompensation(bool enabled)
        {
            SetTiltCompensationCommand command = new SetTiltCompensationCommand(enabled ? MarkKind.On : MarkKind.Off);
            SendRequest(command);
        }

        /// <summary>
        /// Returns the tilt record carried by the next BubbleTiltUpdateMessage; the stream has to
        /// be running, which StartBubbleTilt starts and StopBubbleTilt stops.
        /// </summary>
        public ObservationRecord ReadBubbleTilt()
        {
            BubbleTiltUpdateMessage update;
            GetItem<BubbleTiltUpdateMessage>(out update);
            return update.Tilt;
        }

        /// <summary>
        /// A ClientSoftwareError status is accepted as well as Ok. Every other status throws, which
        /// makes this check looser than the Succeeded checks used elsewhere.
        /// </summary>
        internal void StartBubbleTilt()
        {
            StartBubbleTiltMessage2 request = new StartBubbleTiltMessage2();
            StartBubbleTiltReply reply;
            IOperationResult result = transferContext.Request<StartBubbleTiltReply>(request, out reply);
            if (result.Status != RequestStatus.Ok && result.Status != RequestStatus.ClientSoftwareError)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
        }

        /// <summary>
        /// Ends the stream started by StartBubbleTilt. Afterwards ReadBubbleTilt has no running
        /// stream to take updates from.
        /// </summary>
        internal void StopBubbleTilt()
        {
            StopBubbleTiltMessage2 request = new StopBubbleTiltMessage2();
            SendRequest(request);
        }

        /// <summary>
        /// Converts a bubble tilt record and hands its state and two components to the
        /// LevelTiltDriver found on the connection.
        /// </summary>
        private void ApplyLevelTilt(ObservationRecord record)
        {
            LevelTilt tilt = ConvertLevelTilt(record);
            connection.FindInterface<LevelTiltDriver>().SetTilt(tilt.State, tilt.Trunnion, tilt.Sighting);
        }

        /// <summary>
        /// Static and free of instance state, so it converts a record without a connection.
        /// </summary>
        internal static LevelTilt ConvertLevelTilt(ObservationRecord record)
        {
            TiltState state;
            // Maps the tilt region to a TiltState. Ok and Settled both map to OK, NotAvailable to
            // SensorOff, and OutOfRange and OverRange both to Unknown. Any other region falls back to
            // NotLevelled.
            switch (record.Mode)
            {
                case RegionKind.Ok:
                case RegionKind.Settled:
                    state = TiltState.OK;
                    break;
                case RegionKind.NotAvailable:
                    state = TiltState.SensorOff;
                    break;
                case RegionKind.OutOfRange:
                    state = TiltState.Unknown;
                    break;
                case RegionKind.OverRange:
                    state = TiltState.Unknown;
                    break;
                default:
                    state = TiltState.NotLevelled;
                    break;
            }
            // record.Start and record.End are passed, in that order, as the two tilt components
            // after the state.
            return new LevelTilt(state, (double)record.Start, (double)record.End);
        }

        internal bool IsLaserEnabled()
        {
            return IsFlagSet(CameraFeature.LaserPointer);
        }

        /// <summary>
        /// Waits on RequestItem with the value 5000 for the change-face completion. The plummet
        /// measurement relies on this having finished before it starts.
        /// </summary>
        internal void ChangeFace()
        {
            ChangeFaceCompleteMessage complete;
            RequestItem<ChangeFaceCompleteMessage>(new ChangeFaceRequest(), 5000, out complete);
        }

        /// <summary>
        /// The face comes from how many half-turns the vertical angle spans, with the quotient
        /// truncated toward zero. For example, 1.5 rad gives 0 and face 1, 4.0 rad gives 1 and not
        /// face 1, and -1.0 rad truncates to 0 and face 1. The state is read only after
        /// GetLastResult has run.
        /// </summary>
        public bool IsOnFace1()
        {
            GetLastResult();
            return (int)(state.VerticalAngle / Math.PI) % 2 == 0;
        }

        /// <summary>
        /// Both angles pass through AngleMath.NormalizeAngle before sending, and the first command
        /// argument is fixed at 0. The call waits for the turn to complete.
        /// </summary>
        internal void SetSphericalAngles(SphericalAngles angles)
        {
            TurnToCommand command = new TurnToCommand((DoubleValue)0d, (DoubleValue)AngleMath.NormalizeAngle(angles.HorizontalAngle), (DoubleValue)AngleMath.NormalizeAngle(angles.VerticalAngle));
            TurnToCompleteMessage complete;
            RequestItem<TurnToCompleteMessage>(command, 5000, out complete);
        }

        /// <summary>
        /// Normalizes the angle, sends it with a speed value of 0, and waits for the turn
        /// completion message.
        /// </summary>
        internal void SetHorizontalAngle(double angle)
        {
            DoubleValue speed = (DoubleValue)0d;
            TurnToVaParams command = new TurnToVaParams((DoubleValue)AngleMath.NormalizeAngle(angle), speed);
            TurnToCompleteMessage complete;
            RequestItem<TurnToCompleteMessage>(command, 5000, out complete);
        }

        /// <summary>
        /// Same pattern as SetHorizontalAngle: a normalized angle, a speed value of 0, and a wait
        /// for TurnToCompleteMessage.
        /// </summary>
        internal void SetVerticalAngle(double angle)
        {
            DoubleValue speed = (DoubleValue)0d;
            TurnToHaParams command = new TurnToHaParams((DoubleValue)AngleMath.NormalizeAngle(angle), speed);
            TurnToCompleteMessage complete;
            RequestItem<TurnToCompleteMessage>(command, 5000, out complete);
        }

        public void MoveStepperTo(int position)
        {
            // The position is cast to ushort without a range check. -1 becomes 65535 and 70000
            // wraps to 4464. Callers should stay within the limits returned by GetStepperLimits.
            IOperationResult result = PrimaryHandle.StepperMoveToPos((UInt16Value)(ushort)position);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
        }

        public void GetStepperLimits(out int minimum, out int maximum)
        {
            // These limits bound the value that MoveStepperTo can meaningfully send.
            IOperationResult result = PrimaryHandle.GetStepperLimits(out minimum, out maximum);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
        }

        /// <summary>
        /// Reads the current stepper position through PrimaryHandle and throws the connection's
        /// request exception when the call does not succeed.
        /// </summary>
        public void GetStepperPosition(out int position)
        {
            IOperationResult result = PrimaryHandle.GetCurrentStepperPosition(out position);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
        }

        /// <summary>
        /// Reads the current stepper distance as a double through PrimaryHandle and throws the same
        /// way on failure.
        /// </summary>
        public void GetStepperDistance(out double distance)
        {
            IOperationResult result = PrimaryHandle.GetCurrentStepperDistance(out distance);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            }
        }

        internal void StartJoystickTurn(double firstRate, double secondRate)
        {
            // Rates are sent as they are and not awaited. Motion continues until StopJoystickTurn
            // or CancelJoystickTurn.
            SendRequest(new JoystickTurnRadPerSecCommand2((DoubleValue)firstRate, (DoubleValue)secondRate));
        }

        internal void StopJoystickTurn()
        {
            // Waits for the joystick-turn completion message. CancelJoystickTurn sends the same
            // stop request without waiting.
            JoystickTurnCompleteMessage complete;
            RequestItem<JoystickTurnCompleteMessage>(new StopPositioningRequest(), 5000, out complete);
        }

        internal void CancelJoystickTurn()
        {
            SendRequest(new StopPositioningRequest());
        }

        /// <summary>
        /// Delegates entirely to IsInActiveState.
        /// </summary>
        internal bool IsReady()
        {
            return IsInActiveState();
        }

        /// <summary>
        /// Reports only the PowerSupply feature flag; no request is sent.
        /// </summary>
        internal bool IsPowered()
        {
            return IsFlagSet(CameraFeature.PowerSupply);
        }

        /// <summary>
        /// Reports only the Connectivity feature flag, without contacting the device.
        /// </summary>
        internal bool IsConnected()
        {
            return IsFlagSet(CameraFeature.Connectivity);
        }
    }
}
