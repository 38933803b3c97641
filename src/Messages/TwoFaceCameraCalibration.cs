/*
 * Runs a seven-step two-face camera calibration on a total station through a step runner. The
 * operator aims, the device measures angles and slope distance on face 1, flips the face, the
 * operator aims again and the device measures on face 2. The measure callbacks store results in
 * fields that the result and apply callbacks later read. That means both measure steps must run
 * before step 6 or 7. Computing and applying each validate the stored pairs first, then pass both
 * faces' horizontal and vertical angles to the device. While a run is in progress, the shared
 * calibration base reports this calibration as active.
 */
using System.Linq;

namespace Messages {
    internal class TwoFaceCameraCalibration : TorvaDor.Interfaces.Vision.Calibration.CameraCalibration {
        private readonly VisionDriver driver;
        private readonly TorvaDor.DriverCommon.Interfaces.Calibration.SsiCalibrationBase calibrationBase;

        private readonly TorvaDor.DriverCommon.Interfaces.Calibration.CalibrationRunner runner;
        /// <summary>
        /// Written by MeasureFace1 and MeasureFace2; ValidateMeasurements may swap them so that the
        /// first holds the smaller vertical angle.
        /// </summary>
        private TorvaDor.SphericalAngles firstFaceAngles, secondFaceAngles;
        private double firstFaceDistance, secondFaceDistance;
        /// <summary>
        /// Taken from the parameters during validation, then read straight after by the device's
        /// calculate and set calls.
        /// </summary>
        private TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation;

        public TwoFaceCameraCalibration(VisionDriver driver, TorvaDor.DriverCommon.Interfaces.Calibration.SsiCalibrationBase calibrationBase) {
            this.driver = driver;

            var aimFace1 =
                new TorvaDor.DriverCommon.Interfaces.Calibration.CalibrationStepManual(TorvaDor.Interfaces.Calibration
                    .ManualAction.ManualInterventionRequired);
            var measureFace1 = new TorvaDor.DriverCommon.Interfaces.Calibration.CalibrationStepAutomatic(
                TorvaDor.Interfaces.Calibration.AutomaticAction.MeasureAuto, MeasureFace1);
            var changeFace = new TorvaDor.DriverCommon.Interfaces.Calibration.CalibrationStepAutomatic(
                TorvaDor.Interfaces.Calibration.AutomaticAction.ChangeFace, ChangeInstrumentFace);
            var aimFace2 =
                new TorvaDor.DriverCommon.Interfaces.Calibration.CalibrationStepManual(TorvaDor.Interfaces.Calibration
                    .ManualAction.ManualInterventionRequired);
            var measureFace2 = new TorvaDor.DriverCommon.Interfaces.Calibration.CalibrationStepAutomatic(
                TorvaDor.Interfaces.Calibration.AutomaticAction.MeasureAuto, MeasureFace2);

            // Only the two measuring steps get a cancel action, which stops the device measurement
            // in progress.
            measureFace1.SetCancelAction(this.driver.Device.StopMeasurement);
            measureFace2.SetCancelAction(this.driver.Device.StopMeasurement);

            Step1AimToTarget = aimFace1;

            Step2MeasureOnFace1 = measureFace1;

            Step3ChangeFace = changeFace;

            Step4AimToTarget = aimFace2;

            Step5MeasureOnFace2 = measureFace2;

            Step6Result = new TorvaDor.DriverCommon.Interfaces.Calibration.CalibrationStepResult(ComputeResults);

            Step7ApplyResults = new TorvaDor.DriverCommon.Interfaces.Calibration.CalibrationStepAutomatic(
                TorvaDor.Interfaces.Calibration.AutomaticAction.ApplyResults, ApplyResults);

            this.calibrationBase = calibrationBase;
            // The steps are handed to the runner in the order the shared fields need: both
            // measurements come before the result and apply steps that read them.
            runner = new TorvaDor.DriverCommon.Interfaces.Calibration.CalibrationRunner(OnCalibrationStepChanged, Step1AimToTarget,
                Step2MeasureOnFace1, Step3ChangeFace, Step4AimToTarget, Step5MeasureOnFace2, Step6Result, Step7ApplyResults);
        }

        /// <summary>
        /// The outputs are passed as fields, so writes land in them directly. When the distance is
        /// missing, the angles are already stored and the distance is left at 0 before the
        /// exception. Validation later rejects that 0.
        /// </summary>
        private void Measure(out TorvaDor.SphericalAngles angles, out double distance) {
            angles = TorvaDor.SphericalAngles.Empty;
            var observations = driver.Device.TakeObservation(true, 0.0, 0.0);
            // An observation set without angles is rejected as a whole, carrying the observations
            // in the exception.
            if (observations.HasObservation<TorvaDor.Interfaces.TotalStation.Observations.IAngleObservation>()) {
                var angleObservation = observations.GetObservation<TorvaDor.Interfaces.TotalStation.Observations.IAngleObservation>();
                angles = angleObservation.Angles;
            } else {
                throw new TorvaDor.Interfaces.TotalStation.Observations.InvalidMeasurementException(observations);
            }

            distance = 0;
            // A slope distance is required as well, because validation compares the two faces'
            // distances.
            if (observations.HasObservation<TorvaDor.Interfaces.TotalStation.Observations.IDistanceObservation>()) {
                var distanceObservation = observations.GetObservation<TorvaDor.Interfaces.TotalStation.Observations.IDistanceObservation>();
                distance = distanceObservation.SlopeDistance;
            } else {
                throw new TorvaDor.Interfaces.TotalStation.Observations.InvalidMeasurementException(observations);
            }
        }

        private System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Calibration.ICalibrationResult> ComputeResults(
            System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Calibration.ICalibrationParameter> parameters) {
            // Validation runs first so that cameraInformation is set and the faces are ordered by
            // vertical angle before the device call. Because this is an iterator, none of it runs
            // until the caller enumerates the result.
            ValidateMeasurements(parameters);
            driver.Device.CalculateCalibration(cameraInformation, firstFaceAngles.HorizontalAngle, firstFaceAngles.VerticalAngle, secondFaceAngles.HorizontalAngle, secondFaceAngles.VerticalAngle, out var result);
            // Yields exactly one result, the collimation error built from the horizontal and
            // vertical values the device returns.
            yield return new TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration.CalibrationResultCollimationError(result.Horizontal, result.Vertical);
        }

        private void ValidateMeasurements(
            System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Calibration.ICalibrationParameter> parameters) {
            // If several camera-information parameters are given, only the first is used; other
            // parameter kinds are ignored.
            var parameter = parameters.OfType<TorvaDor.DriverCommon.Interfaces.Vision.Calibration.CalibrationParameterCameraInformation>()
                .FirstOrDefault();

            if (parameter == null) {
                throw new System.ArgumentNullException("CameraInformation");
            }

            cameraInformation = parameter.CameraInformation;

            // Rejects a zero or negative face-2 distance before it becomes the divisor in the
            // ratio below.
            if (secondFaceDistance < double.Epsilon) {
                throw new System.ArgumentNullException("Distance measurement on Face 2 is invalid.");
            }

            // The difference is relative to face 2. For example, 100.0 and 104.0 give |1 - 0.9615|
            // = 0.0385 and pass. 100.0 and 110.0 give 0.0909 and fail.
            if (System.Math.Abs(1 - firstFaceDistance / secondFaceDistance) > 0.05) {
                throw new TorvaDor.Interfaces.Calibration.CalibrationException(
                    "Distance on Face 1 and Face 2 differs too much! Maximum is 5%", 1);
            }

            // Orders the pair by vertical angle whichever face was measured first. For example,
            // 4.8 and 1.5 rad become 1.5 and 4.8, so the range check below can expect the lower
            // one first.
            if (firstFaceAngles.VerticalAngle > secondFaceAngles.VerticalAngle) {
                var swap = firstFaceAngles;
                firstFaceAngles = secondFaceAngles;
                secondFaceAngles = swap;
            }

            // The lower angle must lie in [0, π] and the higher in [π, 2π]; both exactly π also
            // passes.
            if (firstFaceAngles.VerticalAngle >= 0 && firstFaceAngles.VerticalAngle <= System.Math.PI && secondFaceAngles.VerticalAngle >= System.Math.PI &&
                secondFaceAngles.VerticalAngle <= System.Math.PI * 2) {
                return;
            }

            throw new TorvaDor.Interfaces.Calibration.CalibrationException(
                "Measurements were not taken on both Face 1 and Face 2.", 1);
        }

        private void ApplyResults(System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Calibration.ICalibrationParameter> parameters) {
            // Validation repeats here so applying works even if results were never computed.
            // Running it a second time changes nothing, since the pair is already ordered.
            ValidateMeasurements(parameters);
            driver.Device.SetCalibration(cameraInformation, firstFaceAngles.HorizontalAngle, firstFaceAngles.VerticalAngle, secondFaceAngles.HorizontalAngle, secondFaceAngles.VerticalAngle);
        }

        public override System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Calibration.CalibrationParameterType>
            ListSupportedParameterTypes() {
            // Camera information is the only parameter type offered; CreateParameter builds it.
            yield return TorvaDor.Interfaces.Vision.Calibration.CalibrationParameterTypeVision.CameraInformation;
        }

        public override System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Calibration.CalibrationRequirementType>
            ListSupportedCalibrationRequirementTypes() {
            // No requirement types are offered, which matches both GetCalibrationRequirement
            // overloads throwing.
            yield break;
        }

        public override TorvaDor.Interfaces.Calibration.ICalibrationRequirement GetCalibrationRequirement(
            TorvaDor.Interfaces.Calibration.CalibrationRequirementType type) {
            throw new System.NotSupportedException("Calibration Requirement type is not supported");
        }

        public override TorvaDor.Interfaces.Calibration.ICalibrationRequirement GetCalibrationRequirement(
            TorvaDor.Interfaces.Calibration.CalibrationRequirementType type,
            System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Calibration.ICalibrationParameter> parameters) {
            // The parameters are ignored, and any type reaches the same NotSupportedException.
            return GetCalibrationRequirement(type);
        }

        public override TorvaDor.Interfaces.Calibration.ICalibrationParameter CreateParameter(
            TorvaDor.Interfaces.Calibration.CalibrationParameterType type) {
            // Types outside the supported set fail here with ArgumentException, before the
            // camera-information branch.
            if (!IsSupported(type)) {
                throw new System.ArgumentException("Parameter Type is not supported.", nameof(type));
            }

            if (type == TorvaDor.Interfaces.Vision.Calibration.CalibrationParameterTypeVision.CameraInformation) {
                // The default is FiveMP, chosen from three camera options.
                return new TorvaDor.DriverCommon.Interfaces.Vision.Calibration.CalibrationParameterCameraInformation(
                    TorvaDor.Interfaces.Vision.Camera.CameraInformation.FiveMP, new System.Collections.Generic.List<
                        TorvaDor.Interfaces.Vision.Camera.CameraInformation> {
                        TorvaDor.Interfaces.Vision.Camera.CameraInformation.FiveMP,
                        TorvaDor.Interfaces.Vision.Camera.CameraInformation.SeventeenMP,
                        TorvaDor.Interfaces.Vision.Camera.CameraInformation.SixMP
                    });
            }

            throw new System.NotSupportedException("Calibration parameter type is not supported");
        }

        public override void RunCalibrationBlocking(
            System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Calibration.ICalibrationParameter> parameters) {
            driver.EnsureConnected();
            // Marked active before the try, so the finally below always resets it, even when the
            // target check throws.
            calibrationBase.ActiveCalibrationType = Type;

            try {
                var target = driver.FindInterface<TorvaDor.Interfaces.TotalStation.Targets.ISsiTargets>().GetTarget();
                // A prism target in long-range working mode stops the run before any step
                // executes.
                if (target is TorvaDor.Interfaces.TotalStation.Targets.IPrismAdvancedTarget &&
                    ((TorvaDor.Interfaces.TotalStation.Targets.IPrismAdvancedTarget) target).WorkingMode ==
                    TorvaDor.Interfaces.TotalStation.Targets.WorkingMode.LongRange) {
                    throw new TorvaDor.Interfaces.TotalStation.Targets.WorkingModeException();
                }

                // An aborted run becomes a cancellation exception; every other final state returns
                // normally.
                if (runner.RunSteps(parameters.ToArray()) == TorvaDor.Interfaces.Calibration.CalibrationState.Aborted) {
                    throw new TorvaDor.OperationCanceledException("Operation has been canceled.");
                }
            } finally {
                // Cleared to None on success, on abort and on any exception from the target lookup
                // or the steps.
                calibrationBase.ActiveCalibrationType = TorvaDor.Interfaces.Calibration.CalibrationType.None;
            }
        }

        public override void EndRunCalibration(System.IAsyncResult asyncResult) {
            // Finishing an asynchronous run is left to the shared helper, which receives the
            // IAsyncResult.
            TorvaDor.DriverCommon.AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Exposes the runner's step list, built from the seven steps assigned in the constructor.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Calibration.ICalibrationStep> Steps =>
            runner.Steps;

        private void MeasureFace1(
            System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Calibration.ICalibrationParameter> parameters) {
            // Fills the face-1 fields; it runs as step 2.
            Measure(out firstFaceAngles, out firstFaceDistance);
        }

        private void ChangeInstrumentFace(
            System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Calibration.ICalibrationParameter> parameters) {
            // Flips the instrument between the two measurements, as step 3.
            driver.Device.ChangeFace();
        }

        private void MeasureFace2(
            System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Calibration.ICalibrationParameter> parameters) {
            // Fills the face-2 fields; it runs as step 5.
            Measure(out secondFaceAngles, out secondFaceDistance);
        }
    }
}
