using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	/// Abstract calibration class of type CollimationError
	/// </summary>
	public abstract class CollimationErrorCalibration : CalibrationContainer
	{
		/// <summary>
		/// <see cref="CalibrationContainer.Type" />
		/// </summary>
		public override CalibrationType Type { get { return CalibrationTypeTotalStation.CollimationError; } }

		/// <summary>
		/// Step 1
		/// </summary>
		public ICalibrationStepManual Step1MeasureLoop { get; protected set; }

		/// <summary>
		/// Step 2 - Results
		/// </summary>
		public ICalibrationStepResult Step2Results { get; protected set; }
	}
}
