using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	/// Abstract calibration class of type Compensator
	/// </summary>
	public abstract class CompensatorCalibration : CalibrationContainer
	{
		/// <summary>
		/// <see cref="CalibrationContainer.Type" />
		/// </summary>
		public override CalibrationType Type { get { return CalibrationTypeTotalStation.Compensator; } }

		/// <summary>
		/// Step 1 - Calibrate
		/// </summary>
		public ICalibrationStepAutomatic Step1Calibrate { get; protected set; }
	}
}
