using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	/// Abstract calibration class of type GreenHighPowerLaserCalibration
	/// </summary>
	public abstract class GreenHighPowerLaserCalibration : CalibrationContainer
	{
		/// <summary>
		/// <see cref="CalibrationContainer.Type" />
		/// </summary>
		public override CalibrationType Type { get { return CalibrationTypeTotalStation.GreenHighPowerLaser; } }

		/// <summary>
		/// Step 1
		/// </summary>
		public ICalibrationStepAutomatic Step01CalibrateTilt { get; protected set; }

		/// <summary>
		/// Step 2
		/// </summary>
		public ICalibrationStepAutomatic Step02Initiate { get; protected set; }

		/// <summary>
		/// Step 3
		/// </summary>
		public ICalibrationStepManual Step03AimToTarget { get; protected set; }

		/// <summary>
		/// Step 4
		/// </summary>
		public ICalibrationStepAutomatic Step04MeasureRedLaserOnFace1 { get; protected set; }

		/// <summary>
		/// Step 5
		/// </summary>
		public ICalibrationStepAutomatic Step05ChangeToFace2 { get; protected set; }

		/// <summary>
		/// Step 6
		/// </summary>
		public ICalibrationStepManual Step06AimToTarget { get; protected set; }

		/// <summary>
		/// Step 7
		/// </summary>
		public ICalibrationStepAutomatic Step07MeasureGreenLaserOnFace2 { get; protected set; }

		/// <summary>
		/// Step 8
		/// </summary>
		public ICalibrationStepAutomatic Step08ChangeToFace1 { get; protected set; }

		/// <summary>
		/// Step 9
		/// </summary>
		public ICalibrationStepManual Step09AimToTarget { get; protected set; }

		/// <summary>
		/// Step 10
		/// </summary>
		public ICalibrationStepAutomatic Step10MeasureGreenLaserOnFace1 { get; protected set; }

		/// <summary>
		/// Step 11 - Results
		/// </summary>
		public ICalibrationStepResult Step11Results { get; protected set; }
	}
}
