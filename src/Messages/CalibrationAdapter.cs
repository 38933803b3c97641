/*
 * Groups the instrument's calibration procedures for the base calibration service. The constructor
 * builds each procedure once and hands it the driver and this adapter, and Calibrations exposes
 * them in a fixed order. Camera and laser procedures are created only when the device reports that
 * hardware during construction; otherwise their fields stay null and are skipped.
 * InjectCalibrationStates then normalizes the step states of whichever calibration the base marks
 * active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.Interfaces.Calibration;

namespace Messages;

internal class CalibrationAdapter : SsiCalibrationBase
{
	private readonly TotalStationCompensatorCalibrator compensatorCalibration;

	private readonly AutolockCalibration autolockCalibration;

	private readonly AutolockCalibrationResetter autolockCalibrationResetter;

	private readonly TwoFaceCameraCalibration twoFaceCameraCalibration;

	private readonly AutoFocusCalibrationProcedure autoFocusCalibration;

	private readonly CameraAutomaticCalibration cameraAutomaticCalibration;

	private readonly CameraResetCalibrator cameraResetCalibrator;

	private readonly LaserPointerCalibration laserPointerCalibration;

	private readonly LaserFocusCalibrationProcedure laserFocusCalibration;

	public CalibrationAdapter(VisionDriver driver)
	{
		this.compensatorCalibration = new TotalStationCompensatorCalibrator(driver, this);
		this.autolockCalibration = new AutolockCalibration(driver, this);
		this.autolockCalibrationResetter = new AutolockCalibrationResetter(driver, this);
		this.twoFaceCameraCalibration = new TwoFaceCameraCalibration(driver, this);
		this.autoFocusCalibration = new AutoFocusCalibrationProcedure(driver, this);
		// Hardware is checked only here, so a later change in camera or laser status does not
		// change the set of procedures.
		if (driver.Device.HasCamera())
		{
			this.cameraAutomaticCalibration = new CameraAutomaticCalibration(driver, this);
			this.cameraResetCalibrator = new CameraResetCalibrator(driver, this);
		}
		if (driver.Device.IsLaserEnabled())
		{
			this.laserPointerCalibration = new LaserPointerCalibration(driver, this);
			this.laserFocusCalibration = new LaserFocusCalibrationProcedure(driver, this);
		}
	}

	/// <summary>
	/// Yields five procedures on every device, then up to four optional ones, so the count is
	/// between five and nine.
	/// </summary>
	protected override IEnumerable<CalibrationContainer> Calibrations
	{
		get
		{
			yield return this.compensatorCalibration;
			yield return this.autolockCalibration;
			yield return this.autolockCalibrationResetter;
			yield return this.twoFaceCameraCalibration;
			yield return this.autoFocusCalibration;
			if (this.cameraAutomaticCalibration != null)
			{
				yield return this.cameraAutomaticCalibration;
			}
			if (this.cameraResetCalibrator != null)
			{
				yield return this.cameraResetCalibrator;
			}
			if (this.laserPointerCalibration != null)
			{
				yield return this.laserPointerCalibration;
			}
			if (this.laserFocusCalibration != null)
			{
				yield return this.laserFocusCalibration;
			}
		}
	}

	internal void InjectCalibrationStates()
	{
		// Step states that are left untouched; any other step state is overwritten with OK.
		CalibrationState[] array = new CalibrationState[3]
		{
			CalibrationState.OK,
			CalibrationState.Warning,
			CalibrationState.Error
		};
		// If there is no active calibration, or GetCalibration cannot resolve the active type,
		// every step keeps its state.
		if (base.ActiveCalibrationType == CalibrationType.None)
		{
			return;
		}
		CalibrationContainer calibration = GetCalibration(base.ActiveCalibrationType);
		if (calibration == null)
		{
			return;
		}
		foreach (ICalibrationStep step in calibration.Steps)
		{
			// Each step must be a concrete CalibrationStep, or the cast throws
			// InvalidCastException.
			if (!array.Contains(step.State))
			{
				((CalibrationStep)step).InjectState(CalibrationState.OK);
			}
		}
	}
}
