using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	/// Abstract calibration class of type AutolockReset
	/// </summary>
	public abstract class AutolockCalibrationReset : CalibrationContainer
	{
		/// <summary>
		/// <see cref="CalibrationContainer.Type" />
		/// </summary>
		public override CalibrationType Type { get { return CalibrationTypeTotalStation.AutolockReset; } }

		/// <summary>
		/// Step 1 - Initiate autolock reset calibration
		/// </summary>
		public ICalibrationStepAutomatic Step1ResetCalibration { get; protected set; }
	}
}
