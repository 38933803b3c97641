/*
 * Defines total-station calibration requirement types as shared static instances of the generic
 * requirement type, each bound to one requirement interface, and lets instances of this class
 * report their constructor's name through ToString.
 */
using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
	/// <summary>
	///     Calibration requirement type for Totalstation
	/// </summary>
	public class CalibrationRequirementTypeTotalstation : CalibrationRequirementType
	{
		private readonly string name;
		public static readonly CalibrationRequirementType<ICalibrationRequirementVerticalAngle> VerticalAngle = new CalibrationRequirementType<ICalibrationRequirementVerticalAngle>("Vertical Angle");

		/// <summary>
		/// Gets a ICalibrationRequirementSlopeDistance requirement type
		/// </summary>
		public static readonly CalibrationRequirementType<ICalibrationRequirementSlopeDistance> SlopeDistance = new CalibrationRequirementType<ICalibrationRequirementSlopeDistance>("Slope distance");

		/// <summary>
		/// <see cref="object.ToString" />
		/// </summary>
		public override string ToString()
		{
			// Returns the name field set by the constructor, so a null name passed in comes back
			// as null.
			return name;
		}
		public CalibrationRequirementTypeTotalstation(string name):base("name")
		{
			this.name = name;
		}
	}
}
