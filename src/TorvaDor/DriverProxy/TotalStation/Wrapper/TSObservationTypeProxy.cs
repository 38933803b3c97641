namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the type of a total station observation.
	/// OT_AngleObservation - Angle observation.
	/// OT_DistanceObservation - Distance observation.
	/// OT_AngleObservationPrecision - Precision of the angle observation.
	/// OT_DistanceObservationPrecision - Precision of the distance observation.
	/// OT_AngleObservationAccuracy - Accuracy of the angle observation.
	/// OT_DistanceObservationAccuracy - Accuracy of the distance observation.
	/// OT_TiltObservation - Tilt observation.
	/// OT_TimeObservation - Time observation.
	/// OT_FieldCalibrationStatus - Field calibration status.
	/// OT_EdmSignalStrengthObservation - EDM signal strength observation.
	/// </summary>
	public enum TSObservationTypeProxy
	{
		/// <summary>
		/// The precision and accuracy entries pair with the angle and distance observations above
		/// them.
		/// </summary>
		OT_AngleObservation = 0,
		OT_DistanceObservation = 1,
		OT_AngleObservationPrecision = 2,
		OT_DistanceObservationPrecision = 3,
		OT_AngleObservationAccuracy = 4,
		OT_DistanceObservationAccuracy = 5,
		OT_TiltObservation = 6,
		OT_TimeObservation = 7,
		OT_FieldCalibrationStatus = 8,
		OT_EdmSignalStrengthObservation = 9
	}
}
