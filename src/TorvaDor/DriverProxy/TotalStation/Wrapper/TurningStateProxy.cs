namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the different states of a instrument.
	/// TS_Starting - The instrument is about to turn.
	/// TS_Turning - The instrument is turning.
	/// TS_Stopping - The instrument is about to stop turning.
	/// TS_NotTurning - The instrument is not turning.
	/// </summary>
	public enum TurningStateProxy
	{
		/// <summary>
		/// The states run in order from Starting to NotTurning.
		/// </summary>
		TS_Starting = 0,
		TS_Turning = 1,
		TS_Stopping = 2,
		TS_NotTurning = 3
	}
}
