/*
 * Resets the stored calibration of one camera on a vision device as a single automatic calibration
 * step. The constructor asks the device which of four known cameras it supports, keeps them in a
 * fixed order, and preselects the first. When the step runs, it reads the camera parameter from
 * the caller's parameters, checks it against that list, and tells the device to reset that camera.
 * RunCalibrationBlocking marks the shared calibration scope as busy with this calibration type for
 * the duration of the run, then clears it.
 */
namespace Messages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.Calibration;
    using TorvaDor.DriverCommon.Interfaces.Vision.Calibration;
    using TorvaDor.Interfaces.Calibration;
    using TorvaDor.Interfaces.Vision.Camera;
    using TorvaDor.Interfaces.Vision.Calibration;

    internal class CameraResetCalibrator : CameraCalibrationReset
    {
        private readonly VisionDriver driver;
        /// <summary>
        /// Shared calibration scope whose ActiveCalibrationType is set during a run and cleared
        /// afterwards.
        /// </summary>
        private readonly SsiCalibrationBase calScope;
        private readonly CalibrationRunner calibrationRunner;
        /// <summary>
        /// Written by SetCameraParameter and read by the step action. It stays null or default when
        /// the device supports none of the cameras.
        /// </summary>
        private CameraInformation selectedCamera;
        /// <summary>
        /// Filled once in the order Nadir, Left, Right, Single, so that order decides the default
        /// camera.
        /// </summary>
        private readonly List<CameraInformation> availableCameras;

        public CameraResetCalibrator(VisionDriver driver, SsiCalibrationBase calibration)
        {
            this.driver = driver;
            calScope = calibration;

            this.availableCameras = new List<CameraInformation>();
            if (this.driver.Device.IsCameraSupported(CameraInformation.Nadir))
            {
                this.availableCameras.Add(CameraInformation.Nadir);
            }
            if (this.driver.Device.IsCameraSupported(CameraInformation.Left))
            {
                this.availableCameras.Add(CameraInformation.Left);
            }
            if (this.driver.Device.IsCameraSupported(CameraInformation.Right))
            {
                this.availableCameras.Add(CameraInformation.Right);
            }
            if (this.driver.Device.IsCameraSupported(CameraInformation.Single))
            {
                this.availableCameras.Add(CameraInformation.Single);
            }

            this.selectedCamera = this.availableCameras.FirstOrDefault();
            // The lambda first validates and stores the requested camera, then resets it.
            // Reordering these calls would reset the previously selected camera.
            Step1ResetCalibration = new CalibrationStepAutomatic(AutomaticAction.ResetCalibration, parameters =>
            {
                SetCameraParameter(parameters);
                this.driver.Device.ResetCalibration(this.selectedCamera);
            });

            // Step changes are reported through the base class's OnCalibrationStepChanged.
            this.calibrationRunner = new CalibrationRunner(base.OnCalibrationStepChanged, Step1ResetCalibration);
        }

        private void SetCameraParameter(IEnumerable<ICalibrationParameter> calibrationParameters)
        {
            if (calibrationParameters == null) throw new ArgumentNullException("calibrationParameters");
            // Only the first camera-information parameter is used, and any others are ignored.
            var calParameterCameraInformation = calibrationParameters.OfType<CalibrationParameterCameraInformation>().FirstOrDefault();
            // A missing parameter and a camera the device does not support both end up in the same
            // ArgumentNullException.
            if (calParameterCameraInformation == null || (!this.availableCameras.Contains(calParameterCameraInformation.CameraInformation))) throw new ArgumentNullException("CameraInformation");

            this.selectedCamera = calParameterCameraInformation.CameraInformation;
        }

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            yield return CalibrationParameterTypeVision.CameraInformation;
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            yield break;
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            throw new NotSupportedException("Calibration requirement type is not supported");
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
        {
            // Parameters are validated before the overload below always throws
            // NotSupportedException. A bad camera therefore surfaces as ArgumentNullException
            // instead.
            SetCameraParameter(parameters);
            return GetCalibrationRequirement(type);
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            if (!IsSupported(type))
            {
                throw new ArgumentException("Parameter type is not supported.", "type");
            }
            if (type == CalibrationParameterTypeVision.CameraInformation)
            {
                // The default is the first supported camera. If the device supports none, First()
                // throws InvalidOperationException.
                return new CalibrationParameterCameraInformation(availableCameras.First(), availableCameras);
            }
            if (type == CalibrationParameterType.IgnoreWarning)
            {
                return new CalibrationParameterIgnoreWarning(false);
            }

            throw new NotSupportedException("Calibration parameter type is not supported");
        }

        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // Ensures the driver is connected before the scope is marked, so a connection failure
            // leaves ActiveCalibrationType untouched.
            driver.EnsureConnected();

            calScope.ActiveCalibrationType = Type;
            try
            {
                // A canceled run returns a state instead of throwing, so it is converted into an
                // exception here for blocking callers.
                var state = calibrationRunner.RunSteps(parameters.ToArray());
                if (state == CalibrationState.Canceled) throw new TorvaDor.OperationCanceledException("Operation has been canceled.");
            }
            finally
            {
                // Runs on success, cancellation and failure alike, so the scope is never left
                // reporting this calibration as active.
                calScope.ActiveCalibrationType = CalibrationType.None;
            }
        }

        public override void EndRunCalibration(System.IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public override IEnumerable<ICalibrationStep> Steps
        {
            // Contains only the single reset step given to the runner.
            get { return calibrationRunner.Steps; }
        }
    }
}
