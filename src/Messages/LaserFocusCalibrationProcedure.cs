/*
 * Runs a seven-step laser focus calibration through a vision driver. The steps are a manual focus
 * adjustment, an automatic laser focus reading on face 1, a face change, a second manual
 * adjustment and reading on face 2, a result step, and an apply step that writes both readings to
 * the device. The steps share the two reading fields, so the result and apply steps rely on the
 * measurement steps having run first. RunCalibrationBlocking checks the preconditions, marks this
 * calibration active on the shared base, and hands the steps to the runner.
 */
namespace Messages;

using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Calibration;
using TorvaDor.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Focus;
using Brimeto.Types;

internal class LaserFocusCalibrationProcedure : TorvaDor.Interfaces.TotalStation.Calibration.LaserFocusCalibration
{
    private readonly VisionDriver driver;
    private readonly SsiCalibrationBase calibrationBase;
    private readonly CalibrationRunner calibrationRunner;
    /// <summary>
    /// Filled by step 2 and read by steps 6 and 7; it stays at the double default of 0 until step 2
    /// runs.
    /// </summary>
    private double laserFocus1;
    /// <summary>
    /// Filled by step 5 and used with laserFocus1 in the result and apply steps.
    /// </summary>
    private double laserFocus2;

    public LaserFocusCalibrationProcedure(VisionDriver driver, SsiCalibrationBase calibrationBase)
    {
        this.driver = driver;
        this.calibrationBase = calibrationBase;

        Step1AdjustFocus = new CalibrationStepManual(ManualAction.AdjustFocusHorizontal);
        Step2MeasureOnFace1 = new CalibrationStepAutomatic(AutomaticAction.TransitAndMeasureCompensator, _ =>
        {
            this.GetLaserFocusValue(out this.laserFocus1);
        });
        Step3ChangeFace = new CalibrationStepAutomatic(AutomaticAction.TransitToFace2, ChangeFace);
        Step4AdjustFocus = new CalibrationStepManual(ManualAction.AdjustFocusHorizontal);
        Step5MeasureOnFace2 = new CalibrationStepAutomatic(AutomaticAction.TransitAndMeasureCompensator, _ =>
        {
            this.GetLaserFocusValue(out this.laserFocus2);
        });
        Step6Result = new CalibrationStepResult(GetResults);
        Step7ApplyResults = new CalibrationStepAutomatic(AutomaticAction.ApplyParameters, _ =>
        {
            this.driver.Device.SetLaserFocusCalibration(this.laserFocus1, this.laserFocus2);
        });

        // The runner is given the steps in this order, which the shared fields depend on: step 7
        // sends whatever step 2 and step 5 last stored.
        calibrationRunner = new CalibrationRunner(this.OnCalibrationStepChanged,
            Step1AdjustFocus,
            Step2MeasureOnFace1,
            Step3ChangeFace,
            Step4AdjustFocus,
            Step5MeasureOnFace2,
            Step6Result,
            Step7ApplyResults
        );
    }

    [NotNull]
    [ItemNotNull]
    public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
    {
        // Returns an empty sequence, so no parameter type is offered to callers.
        yield break;
    }

    [NotNull]
    public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
    {
        // Because no parameter type is listed as supported, every requested type ends in this
        // exception.
        throw new NotSupportedException("Calibration Parameter type is not supported");
    }

    [NotNull]
    [ItemNotNull]
    public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
    {
        yield break;
    }

    [NotNull]
    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
    {
        throw new NotSupportedException("Calibration Requirement type is not supported");
    }

    [NotNull]
    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
    {
        // Ignores the parameters and defers to the single-argument overload, so this also always
        // throws.
        return this.GetCalibrationRequirement(type);
    }

    public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
    {
        this.driver.EnsureConnected();

        // Set before the try so that the finally block resets it to None after success, failure or
        // cancellation.
        this.calibrationBase.ActiveCalibrationType = this.Type;

        try
        {
            ICameraFeatureFocus? focus = this.driver.FindInterface<ISsiVision>().GetCamera(CameraInformation.Measurement).GetFeature<ICameraFeatureFocus>(CameraFeatureType.Focus);
            // Only a focus feature in Default mode is rejected; a camera without a focus feature
            // passes this check.
            if (focus != null && focus.FocusMode == FocusMode.Default)
            {
                throw new WorkingModeException();
            }

            // Fails if the current target is not an advanced laser pointer, or if it is one whose
            // operation mode is Off.
            if (this.driver.FindInterface<ISsiTargets>().GetTarget() is not ILaserPointerAdvancedTarget target || target.OperationMode == LaserPointerOperationMode.Off)
            {
                throw new NoLaserPointerException();
            }

            // The parameters are gathered into a collection expression, and a Stopped result is
            // reported to the caller as a cancellation.
            CalibrationState calibrationState = this.calibrationRunner.RunSteps([.. parameters]);
            if (calibrationState == CalibrationState.Stopped)
            {
                throw new TorvaDor.OperationCanceledException("Operation has been canceled.");
            }
        }
        finally
        {
            this.calibrationBase.ActiveCalibrationType = CalibrationType.None;
        }
    }

    public override void EndRunCalibration(IAsyncResult asyncResult)
    {
        AsyncHelper.EndMethod(asyncResult);
    }

    private void GetLaserFocusValue(out double laserFocusOffset)
    {
        // The device writes the offset straight into the out argument, which the step lambdas bind
        // to a field.
        this.driver.Device.CalculateLaserFocusCalibration(out laserFocusOffset);
    }

    [ItemNotNull]
    private IEnumerable<ICalibrationResult> GetResults([ItemNotNull] IEnumerable<ICalibrationParameter> parameters)
    {
        yield return new CalibrationResultAutoFocusOffset(this.laserFocus1, this.laserFocus2);
    }

    public override IEnumerable<ICalibrationStep> Steps => this.calibrationRunner.Steps;

    private void ChangeFace(IEnumerable<ICalibrationParameter> parameters)
    {
        this.driver.Device.ChangeFace();
    }
}
