using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	/// Abstract calibration class of type Autolock
	/// </summary>
	public abstract class AutolockCalibration : CalibrationContainer
	{
		/// <summary>
		/// <see cref="CalibrationContainer.Type" />
		/// </summary>
		public override CalibrationType Type { get { return CalibrationTypeTotalStation.Autolock; } }

		/// <summary>
		/// Step 1 - Aim at a target and start the Autolock calibration.
		/// </summary>
		public ICalibrationStep Step1AimToTarget { get; protected set; }

		/// <summary>
		/// Step 2 - Auto
		/// </summary>
		public ICalibrationStepAutomatic Step2MeasureOnFace1 { get; protected set; }

		/// <summary>
		/// Step 3 - Auto
		/// </summary>
		public ICalibrationStepAutomatic Step3ChangeFace { get; protected set; }

		/// <summary>
		/// Step 4 - Aim at a target.
		/// </summary>
		public ICalibrationStep Step4AimToTarget { get; protected set; }

		/// <summary>
		/// Step 5 - Auto
		/// </summary>
		public ICalibrationStepAutomatic Step5MeasureOnFace2 { get; protected set; }

		/// <summary>
		/// Step 6 - Results
		/// </summary>
		public ICalibrationStepResult Step6Results { get; protected set; }
	}
}
