using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	/// Abstract calibration class of type FieldCalibrationAutomatic
	/// </summary>
	public abstract class FieldCalibrationAutomatic : CalibrationContainer
    {
		/// <summary>
		/// <see cref="CalibrationContainer.Type" />
		/// </summary>
		public override CalibrationType Type { get { return CalibrationTypeTotalStation.FieldCalibrationAutomatic; } }

		/// <summary>
		/// Step 1 - Initiate field calibration
		/// </summary>
		public ICalibrationStepAutomatic Step1FieldCalibration { get; protected set; }
	}
}
