namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the different states of a tracking.
	/// OTS_Starting - Tracking is about to start.
	/// OTS_Tracking - Instrument is tracking.
	/// OTS_Stopping - Instrument is about to stop tracking.
	/// OTS_NotTracking - Instrument is not tracking.
	/// </summary>
	public enum TrackingStateProxy
	{
		/// <summary>
		/// The states run in order from Starting to NotTracking.
		/// </summary>
		OTS_Starting = 0,
		OTS_Tracking = 1,
		OTS_Stopping = 2,
		OTS_NotTracking = 3
	}
}
