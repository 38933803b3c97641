using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	/// Abstract calibration class of type CollimationAndTrunnionAxisError
	/// </summary>
	public abstract class CollimationAndTrunnionAxisErrorCalibration : CalibrationContainer
	{
		/// <summary>
		/// <see cref="CalibrationContainer.Type" />
		/// </summary>
		public override CalibrationType Type { get { return CalibrationTypeTotalStation.CollimationAndTrunnionAxisError; } }

		/// <summary>
		/// Step 1
		/// </summary>
		public ICalibrationStepManual Step1MeasureLoop { get; protected set; }

		/// <summary>
		/// Step 2 - Results
		/// </summary>
		public ICalibrationStepResult Step2Results { get; protected set; }

		/// <summary>
		/// Step 3 - Note
		/// </summary>
		public ICalibrationStepManual Step3NextCalibration { get; protected set; }

		/// <summary>
		/// Step 4 - TrunnionAxisError
		/// </summary>
		public ICalibrationStepManual Step4MeasureLoop { get; protected set; }

		/// <summary>
		/// Step 5 - Results
		/// </summary>
		public ICalibrationStepResult Step5Results { get; protected set; }
	}
}
