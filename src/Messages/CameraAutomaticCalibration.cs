/*
 * Runs a four-step automatic camera calibration on a vision driver: aim by hand, measure four
 * calibration values, compute a collimation error from them, then write them to the device. The
 * constructor asks the device which camera-information modes it supports and wires the steps into
 * a CalibrationRunner. Each automatic step first re-applies the caller's parameters, which set the
 * shared cameraInformation and ignoreWarning fields. The four measurement fields filled by Measure
 * are read by the compute and apply steps, so those depend on Measure running first.
 * RunCalibrationBlocking sets the active calibration type for its duration and resets it even when
 * a step throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration;
using TorvaDor.DriverCommon.Interfaces.Vision.Calibration;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Calibration;
using TorvaDor.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.Vision.Calibration;
using TorvaDor.Interfaces.Vision.Camera;

namespace Messages;

internal class CameraAutomaticCalibration : CameraCalibrationAutomatic
{
	private readonly VisionDriver driver;

	private readonly SsiCalibrationBase calibrationBase;

	private readonly CalibrationRunner runner;

	/// <summary>
	/// Set by ApplyParameters before each automatic step and read by GetCalibrationRequirement to
	/// pick the slope-distance minimum.
	/// </summary>
	private CameraInformation cameraInformation;

	/// <summary>
	/// Forced to true whenever Default camera information is applied, whatever the IgnoreWarning
	/// parameter says.
	/// </summary>
	private bool ignoreWarning;

	/// <summary>
	/// The four measurement fields are written by Measure through out arguments and passed
	/// unchanged to CalculateCalibration and SetCalibration.
	/// </summary>
	private double measurement1;

	private double measurement2;

	private double measurement3;

	private double measurement4;

	private readonly List<CameraInformation> supportedCameraInformation;

	public CameraAutomaticCalibration(VisionDriver driver, SsiCalibrationBase calibrationBase)
	{
		this.driver = driver;
		this.calibrationBase = calibrationBase;
		supportedCameraInformation = new List<CameraInformation>();
		// The checks run in this order, so the list keeps this order, and its first entry becomes
		// both the starting cameraInformation and the default value offered by CreateParameter.
		if (this.driver.Device.SupportsCameraInfo(CameraInformation.SaltireAndPatterns))
		{
			supportedCameraInformation.Add(CameraInformation.SaltireAndPatterns);
		}
		if (this.driver.Device.SupportsCameraInfo(CameraInformation.CrosshairsAndPatterns))
		{
			supportedCameraInformation.Add(CameraInformation.CrosshairsAndPatterns);
		}
		if (this.driver.Device.SupportsCameraInfo(CameraInformation.CrosshairsWithAll))
		{
			supportedCameraInformation.Add(CameraInformation.CrosshairsWithAll);
		}
		if (this.driver.Device.SupportsCameraInfo(CameraInformation.Default))
		{
			supportedCameraInformation.Add(CameraInformation.Default);
		}
		// If the device supports none of the four modes, this leaves the enum's default value.
		cameraInformation = supportedCameraInformation.FirstOrDefault();
		base.Step1AimToTarget = new CalibrationStepManual(ManualAction.AimToTarget);
		CalibrationStepAutomatic calibrationStepAutomatic = new CalibrationStepAutomatic(AutomaticAction.Measure, Measure);
		// Cancelling the measure step asks the device to stop collecting camera collimation
		// points.
		calibrationStepAutomatic.SetCancelAction(this.driver.Device.StopCameraCollimationPoints);
		base.Step2Measure = calibrationStepAutomatic;
		base.Step3Result = new CalibrationStepResult(ComputeResults);
		base.Step4ApplyResults = new CalibrationStepAutomatic(AutomaticAction.ApplyResults, ApplyResults);
		// The array order is the order the runner executes the steps in, which keeps measuring
		// ahead of computing and applying.
		runner = new CalibrationRunner(OnCalibrationStepChanged, new ICalibrationStep[] { base.Step1AimToTarget, base.Step2Measure, base.Step3Result, base.Step4ApplyResults });
	}

	private void Measure(IEnumerable<ICalibrationParameter> calibrationParameters)
	{
		ApplyParameters(calibrationParameters);
		// The minimum comes from the two-argument GetCalibrationRequirement path, so it follows
		// the camera information just applied.
		double value = GetCalibrationRequirement<ICalibrationRequirementSlopeDistance>(CalibrationRequirementTypeTotalstation.SlopeDistance, calibrationParameters).SlopeDistanceMin;
		driver.Device.MeasureCalibrationPoints(cameraInformation, out measurement1, out measurement2, out measurement3, out measurement4, ignoreWarning, value);
	}

	private IEnumerable<ICalibrationResult> ComputeResults(IEnumerable<ICalibrationParameter> calibrationParameters)
	{
		ApplyParameters(calibrationParameters);
		// Only the horizontal and vertical parts of the calculated result are exposed, as a single
		// collimation-error result.
		driver.Device.CalculateCalibration(cameraInformation, measurement1, measurement2, measurement3, measurement4, out var result);
		yield return new CalibrationResultCollimationError(result.Horizontal, result.Vertical);
	}

	private void ApplyParameters(IEnumerable<ICalibrationParameter> calibrationParameters)
	{
		if (calibrationParameters == null)
		{
			throw new ArgumentNullException("calibrationParameters");
		}
		// A missing IgnoreWarning parameter leaves the previous value in place rather than
		// resetting it.
		CalibrationParameterIgnoreWarning calibrationParameterIgnoreWarning = calibrationParameters.OfType<CalibrationParameterIgnoreWarning>().FirstOrDefault();
		if (calibrationParameterIgnoreWarning != null)
		{
			ignoreWarning = calibrationParameterIgnoreWarning.Ignore;
		}
		CalibrationParameterCameraInformation calibrationParameterCameraInformation = calibrationParameters.OfType<CalibrationParameterCameraInformation>().FirstOrDefault();
		// Throws when no CameraInformation parameter is given or its value is not among the modes
		// the device reported, so an unsupported mode never reaches the device.
		if (calibrationParameterCameraInformation == null || !supportedCameraInformation.Contains(calibrationParameterCameraInformation.CameraInformation))
		{
			throw new ArgumentNullException("CameraInformation");
		}
		cameraInformation = calibrationParameterCameraInformation.CameraInformation;
		if (cameraInformation == CameraInformation.Default)
		{
			ignoreWarning = true;
		}
	}

	private void ApplyResults(IEnumerable<ICalibrationParameter> calibrationParameters)
	{
		ApplyParameters(calibrationParameters);
		driver.Device.SetCalibration(cameraInformation, measurement1, measurement2, measurement3, measurement4);
	}

	public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
	{
		yield return CalibrationParameterType.IgnoreWarning;
		yield return CalibrationParameterTypeVision.CameraInformation;
	}

	public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
	{
		yield return CalibrationRequirementTypeTotalstation.SlopeDistance;
	}

	public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
	{
		CameraInformation cameraInformation = this.cameraInformation;
		double slopeDistanceMin;
		// Closer-pattern modes need a longer minimum slope distance. For example,
		// CrosshairsWithAll gives 50.0 and SaltireAndPatterns gives 10.0. Default gives NaN, and
		// any other value throws.
		slopeDistanceMin = cameraInformation switch
		{
			CameraInformation.CrosshairsWithAll => 50.0, 
			CameraInformation.CrosshairsAndPatterns => 20.0, 
			CameraInformation.SaltireAndPatterns => 10.0, 
			CameraInformation.Default => double.NaN, 
			_ => throw new ArgumentOutOfRangeException(), 
		};
		if (type == CalibrationRequirementTypeTotalstation.SlopeDistance)
		{
			// Only the minimum is set; NaN in the second argument leaves the other bound unset.
			return new CalibrationRequirementSlopeDistance(slopeDistanceMin, double.NaN);
		}
		throw new NotSupportedException("Calibration requirement type is not supported");
	}

	public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> calibrationParameters)
	{
		ApplyParameters(calibrationParameters);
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
			// First throws InvalidOperationException when the device supports no
			// camera-information mode.
			return new CalibrationParameterCameraInformation(supportedCameraInformation.First(), supportedCameraInformation);
		}
		if (type == CalibrationParameterType.IgnoreWarning)
		{
			return new CalibrationParameterIgnoreWarning(false);
		}
		throw new NotSupportedException("Calibration parameter type is not supported");
	}

	public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> calibrationParameters)
	{
		driver.EnsureConnected();
		// Publishing the running type on the shared calibration base lets other code see that this
		// calibration is in progress.
		calibrationBase.ActiveCalibrationType = Type;
		try
		{
			// A prism target in ConstantOffset working mode blocks the calibration before any step
			// runs.
			IPrismAdvancedTarget prismAdvancedTarget = driver.FindInterface<ISsiTargets>().GetTarget() as IPrismAdvancedTarget;
			if (prismAdvancedTarget != null && prismAdvancedTarget.WorkingMode == WorkingMode.ConstantOffset)
			{
				throw new WorkingModeException();
			}
			// A cancelled run is reported as an exception, so callers never see a normal return
			// after cancelling.
			if (runner.RunSteps(calibrationParameters.ToArray()) == CalibrationState.Canceled)
			{
				throw new TorvaDor.OperationCanceledException("Operation has been canceled.");
			}
		}
		finally
		{
			// Runs on success, cancellation and failure alike, so the active type is never left
			// set.
			calibrationBase.ActiveCalibrationType = CalibrationType.None;
		}
	}

	public override void EndRunCalibration(IAsyncResult asyncResult)
	{
		AsyncHelper.EndMethod(asyncResult);
	}

	/// <summary>
	/// Exposes the runner's steps, which are the four steps built in the constructor.
	/// </summary>
	public override IEnumerable<ICalibrationStep> Steps => runner.Steps;
}
