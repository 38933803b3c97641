using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.TotalStation.Calibration;
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Focus;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace Messages
{
    /// <summary>
    ///   AutoFocus Calibration - Runs the auto focus calibration process of the XNP Station
    /// </summary>
    internal class AutoFocusCalibrationProcedure : AutoFocusCalibration
    {
        private readonly VisionDriver manager;
        private readonly SsiCalibrationBase calibrationBase;
        private readonly CalibrationRunner calibrationRunner;
        private double focusFace1;
        private double focusFace2;

        /// <summary>
        /// Initializes a new instance of the AutoFocusCalibrationProcedure class
        /// </summary>
        /// <param name="manager">The XNP Manager object</param>
        /// <param name="calibrationBase">The instantiating calibration collection object</param>
        public AutoFocusCalibrationProcedure(VisionDriver manager, SsiCalibrationBase calibrationBase)
        {
            this.manager = manager;
            this.calibrationBase = calibrationBase;
            // define all calibration steps
            this.Step1AdjustFocus = new CalibrationStepManual(ManualAction.AutoFocusPrepare);
            // The lambda writes straight into the field through the out parameter, so Step6Result
            // and Step7ApplyResults see the reading taken on face one.
            this.Step2MeasureOnFace1 = new CalibrationStepAutomatic(AutomaticAction.AutoFocusStart,
                                           (o) => this.ReadFocusPosition(out this.focusFace1));
            this.Step3ChangeFace = new CalibrationStepAutomatic(AutomaticAction.AutoFocusStop, o => this.manager.Device.ChangeFace());
            this.Step4AdjustFocus = new CalibrationStepManual(ManualAction.AutoFocusPrepare);
            // Same as on face one; focusFace2 stays 0 until this step has run.
            this.Step5MeasureOnFace2 = new CalibrationStepAutomatic(AutomaticAction.AutoFocusStart,
                                          (o) => this.ReadFocusPosition(out this.focusFace2));
            // Runs after both measurements, so the result pairs the face one and face two
            // readings, e.g. 1200 and 1210 give one offset result holding both.
            this.Step6Result = new CalibrationStepResult(this.CalculateResults);
            // Writes the two readings captured above back to the device; it must come after both
            // measure steps or it sends default values.
            this.Step7ApplyResults = new CalibrationStepAutomatic(AutomaticAction.AutoFocusApplyResults,
                                            o => this.manager.Device.SetAutoFocusCalibration(this.focusFace1, this.focusFace2));
            // initialize CalibrationRunner with all CalibrationSteps
            this.calibrationRunner = new CalibrationRunner(this.OnCalibrationStepChanged,
                this.Step1AdjustFocus, this.Step2MeasureOnFace1, this.Step3ChangeFace,
                this.Step4AdjustFocus, this.Step5MeasureOnFace2, this.Step6Result, this.Step7ApplyResults);
        }

        private void ReadFocusPosition(out double position)
        {
            this.manager.Device.CalculateAutoFocusCalibration(out position);
        }

        /// <summary>
        /// Parameters are ignored because this calibration supports none; exactly one result is
        /// produced.
        /// </summary>
        private IEnumerable<ICalibrationResult> CalculateResults(IEnumerable<ICalibrationParameter> parameters)
        {
            // Values are read when the enumeration is iterated, not when the step is created.
            yield return new CalibrationResultAutoFocusOffset(this.focusFace1, this.focusFace2);
        }

        /// <summary>
        ///   List supported calibration parameters for this calibration. 
        /// </summary>
        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            // This calibration type has no parameter.
            yield break;
        }

        /// <summary>
        ///   Create a calibration parameter for this calibration procedure
        /// </summary>
        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            // No parameter type is listed as supported, so every request is refused.
            throw new NotSupportedException("Calibration Parameter type is not supported");
        }

        /// <summary>
        ///   List supported calibration requirement types for this calibration. 
        /// </summary>
        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            // This calibration type has no requirements.
            yield break;
        }

        /// <summary>
        ///   Get calibration requirements for this calibration.
        /// </summary>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            // No requirement type is listed as supported, so every request is refused.
            throw new NotSupportedException("Calibration Requirement type is not supported");
        }

        /// <summary>
        ///   Get calibration requirements for this calibration with specified parameters.
        /// </summary>
        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
        {
            // Parameters do not change the outcome; this always throws like the overload without
            // parameters.
            return this.GetCalibrationRequirement(type);
        }

        /// <summary>
        ///   Run the calibration based on an array of parameter objects, in a blocking manner.
        /// </summary>
        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            // if the device is invalid do no allow any operation
            this.manager.EnsureConnected();
            // a new calibration will be active
            this.calibrationBase.ActiveCalibrationType = this.Type;
            try
            {
                // calibration is not possible in macro focus mode
                var focus = this.manager.FindInterface<ISsiVision>().GetCamera(CameraInformation.Remote).GetFeature<ICameraFeatureFocus>(CameraFeatureType.Focus);
                // A camera without a focus feature is not treated as macro, so calibration goes
                // ahead.
                if(null != focus && FocusMode.Macro == focus.FocusMode)
                    throw new WorkingModeException();
                // Steps run in the order passed to the runner; a cancelled run is reported as an
                // exception, so callers never see a partial result as success.
                if (this.calibrationRunner.RunSteps(parameters.ToArray()) == CalibrationState.Cancelled)
                    throw new TorvaDor.OperationCanceledException("Operation has been canceled.");
            }
            finally
            {
                // Cleared in finally so a failed, refused or cancelled run never leaves this
                // calibration marked as active.
                this.calibrationBase.ActiveCalibrationType = CalibrationType.None;
            }
        }

        /// <summary>
        ///   Ends a pending asynchronous calibration operation.
        ///   Will throw the same exceptions as the corresponding blocking call. 
        /// </summary>
        public override void EndRunCalibration(IAsyncResult result)
        {
            // Rethrows any exception the blocking run raised, such as the working mode or
            // cancellation exceptions.
            AsyncHelper.EndMethod(result);
        }

        /// <summary>
        /// Exposes the runner's step list, in the same order the steps were passed to it.
        /// </summary>
        public override IEnumerable<ICalibrationStep> Steps => this.calibrationRunner.Steps;
    }
}
