namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the measurement types for turning.
	/// MT_Angles - Instrument measures angles only.
	/// MT_AnglesAndDistance - Instrument measures angles and distances.
	/// </summary>
	public enum MeasurementTypeProxy
	{
		/// <summary>
		/// Values must match the native measurement type codes.
		/// </summary>
		MT_Angles = 0,
		MT_AnglesAndDistance = 1
	}
}
