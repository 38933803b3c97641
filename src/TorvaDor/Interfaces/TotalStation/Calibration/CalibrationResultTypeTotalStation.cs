/*
 * Holds the total-station calibration result types as static generic instances, each bound to one
 * result interface and labelled with its display text. The private constructor keeps code outside
 * this class from creating instances, and the static constructor sets all four fields before the
 * class is first used.
 */
using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	///     Calibration result type for Totalstation
	/// </summary>
	public class CalibrationResultTypeTotalStation : CalibrationResultType
	{
		/// <summary>
		/// These fields are readonly, so once the static constructor has set them they cannot be
		/// reassigned.
		/// </summary>
		public static readonly CalibrationResultType<ICalibrationResultCollimationError> CollimationError;
		public static readonly CalibrationResultType<ICalibrationResultTrunnionAxisError> TrunnionAxisError;
		public static readonly CalibrationResultType<ICalibrationResultGreenHighPowerLaserCollimationError> GreenHighPowerLaserCollimationError;
		public static readonly CalibrationResultType<ICalibrationResultAutoFocusOffset> AutoFocusOffset;

		private CalibrationResultTypeTotalStation() : base("name")
		{
		}

		static CalibrationResultTypeTotalStation()
		{
			CollimationError = new CalibrationResultType<ICalibrationResultCollimationError>("Collimation Error");
			TrunnionAxisError = new CalibrationResultType<ICalibrationResultTrunnionAxisError>("Trunnion Axis Error");
			GreenHighPowerLaserCollimationError = new CalibrationResultType<ICalibrationResultGreenHighPowerLaserCollimationError>("Green High Power Laser Collimation Error");
			AutoFocusOffset=new CalibrationResultType<ICalibrationResultAutoFocusOffset>("AutoFocus Offset");
		}
	}
}
