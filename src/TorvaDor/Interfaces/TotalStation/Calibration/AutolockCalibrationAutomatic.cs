using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	/// Abstract calibration class of type AutolockCalibrationAutomatic
	/// </summary>
	public abstract class AutolockCalibrationAutomatic : CalibrationContainer
    {
		/// <summary>
		/// <see cref="CalibrationContainer.Type" />
		/// </summary>
		public override CalibrationType Type { get { return CalibrationTypeTotalStation.AutolockAutomatic; } }

		/// <summary>
		/// Step 1 - Aim at a target and start the Autolock calibration.
		/// </summary>
		public ICalibrationStep Step1AimToTarget { get; protected set; }

		/// <summary>
		/// Step 2 - Auto
		/// </summary>
		public ICalibrationStepAutomatic Step2AutolockCalibration { get; protected set; }

		/// <summary>
		/// Step 3 - Results
		/// </summary>
		public ICalibrationStepResult Step3Results { get; protected set; }
	}
}
