/*
 * Wraps one FieldCalibrationStatus value as an IFieldCalibrationStatusObservation; the constructor
 * is the only place it is set, because the setter is private.
 */
using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
	public class FieldCalibrationStatusObservation : IFieldCalibrationStatusObservation
	{
		private FieldCalibrationStatus _fieldCalibrationStatus;

		/// <summary>
		/// Any enum value, including one outside the defined members, is stored without checking.
		/// </summary>
		public FieldCalibrationStatusObservation(FieldCalibrationStatus fieldCalibrationStatus)
		{
			FieldCalibrationStatus = fieldCalibrationStatus;
		}

		public FieldCalibrationStatus FieldCalibrationStatus
		{
			get
			{
				return _fieldCalibrationStatus;
			}

			private set
			{
				_fieldCalibrationStatus = value;
			}
		}
	}
}
