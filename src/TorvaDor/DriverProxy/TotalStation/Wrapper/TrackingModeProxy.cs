namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values for the possible measurement and target latency to provide for tracking. 
	/// TM_Normal - Normal measurement and target latency.
	/// TM_TenHz - Measurement and target latency is optimized for ten times per second reporting.
	/// TM_TwentyHz - Measurement and target latency is optimized for twenty times per second reporting.
	/// </summary>
	public enum TrackingModeProxy
	{
		/// <summary>
		/// The modes are ordered by reporting rate: normal, then 10 Hz, then 20 Hz.
		/// </summary>
		TM_Normal = 0,
		TM_TenHz = 1,
		TM_TwentyHz = 2
	}
}
