namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the working radio modes of a UHF network.
	/// RM_Single - No base station operation.
	/// RM_Base - Base station operation.
	/// </summary>
	public enum RadioModeProxy
	{
		/// <summary>
		/// Values must match the native radio mode codes.
		/// </summary>
		RM_Single = 0,
		RM_Base = 1
	}
}
