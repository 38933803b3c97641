using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	/// Abstract calibration class of type AutoFocus
	/// </summary>
	public abstract class AutoFocusCalibration : CalibrationContainer
	{
		/// <summary>
		/// <see cref="CalibrationContainer.Type" />
		/// </summary>
		public override CalibrationType Type { get { return CalibrationTypeTotalStation.AutoFocus; } }

		/// <summary>
		/// Step 1 - Focus manually
		/// </summary>
		public ICalibrationStepManual Step1AdjustFocus { get; protected set; }

		/// <summary>
		/// Step 2
		/// </summary>
		public ICalibrationStepAutomatic Step2MeasureOnFace1 { get; protected set; }

		/// <summary>
		/// Step 3
		/// </summary>
		public ICalibrationStepAutomatic Step3ChangeFace { get; protected set; }

		/// <summary>
		/// Step 4 - Focus manually
		/// </summary>
		public ICalibrationStepManual Step4AdjustFocus { get; protected set; }

		/// <summary>
		/// Step 5
		/// </summary>
		public ICalibrationStepAutomatic Step5MeasureOnFace2 { get; protected set; }

		/// <summary>
		/// Step 6 - Results
		/// </summary>
		public ICalibrationStepResult Step6Result { get; protected set; }

		/// <summary>
		/// Step 7
		/// </summary>
		public ICalibrationStepAutomatic Step7ApplyResults { get; protected set; }
	}
}
