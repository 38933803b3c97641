namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the resolution of the measured angles.
	/// MM_Fine - Measured values have high accuracy.
	/// MM_Coarse - Measured values have high speed.
	/// </summary>
	public enum MeasurementModeProxy
	{
		/// <summary>
		/// Fine is zero and the default order; values must match the native codes.
		/// </summary>
		MM_Fine = 0,
		MM_Coarse = 1
	}
}
