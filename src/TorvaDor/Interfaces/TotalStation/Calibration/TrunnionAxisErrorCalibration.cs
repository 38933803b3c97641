using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	/// Abstract calibration class of type TrunnionAxisError
	/// </summary>
	public abstract class TrunnionAxisErrorCalibration : CalibrationContainer
	{
		/// <summary>
		/// <see cref="CalibrationContainer.Type" />
		/// </summary>
		public override CalibrationType Type { get { return CalibrationTypeTotalStation.TrunnionAxisError; } }
	}
}
