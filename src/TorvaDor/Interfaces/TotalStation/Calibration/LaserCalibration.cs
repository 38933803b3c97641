using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	/// Abstract calibration class of type LaserCalibration
	/// </summary>
	public abstract class LaserCalibration : CalibrationContainer
	{
		/// <summary>
		/// <see cref="CalibrationContainer.Type" />
		/// </summary>
		public override CalibrationType Type { get { return CalibrationTypeTotalStation.LaserCalibration; } }

		/// <summary>
		/// Step 1 - Aim at a target.
		/// </summary>
		public ICalibrationStepManual Step1AimToTarget { get; protected set; }

		/// <summary>
		/// Step 2
		/// </summary>
		public ICalibrationStepAutomatic Step2MeasureOnFace1 { get; protected set; }

		/// <summary>
		/// Step 3
		/// </summary>
		public ICalibrationStepAutomatic Step3ChangeFace { get; protected set; }

		/// <summary>
		/// Step 4 - Aim at a target.
		/// </summary>
		public ICalibrationStepManual Step4AimToTarget { get; protected set; }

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
