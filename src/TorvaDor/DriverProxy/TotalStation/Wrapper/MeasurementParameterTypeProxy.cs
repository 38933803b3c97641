namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the type of a measurement parameter.
	/// MPT_DistancePrecision - Distance Precision.
	/// MPT_Mode - Measurement Mode.
	/// MPT_EdmTimeout - The timeout value for the EDM measurement in seconds.
	/// MPT_PointList - Point list which should be measured.
	/// MPT_Angles - The requested angles.
	/// MPT_Distance - The requested distance.
	/// </summary>
	public enum MeasurementParameterTypeProxy
	{
		/// <summary>
		/// The value of each parameter type differs: the EDM timeout is given in seconds, while the
		/// point list and angles are compound values.
		/// </summary>
		MPT_DistancePrecision = 0,
		MPT_Mode = 1,
		MPT_EdmTimeout = 2,
		MPT_PointList = 3,
		MPT_Angles = 4,
		MPT_Distance = 5
	}
}
