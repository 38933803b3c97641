namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the lock state of the target.
	/// TS_Locked - Instrument is locked on a target.
	/// TS_Unlocked - Instrument is not locked on a target.
	/// </summary>
	public enum TargetStateProxy
	{
		/// <summary>
		/// Locked is zero, so the default value means locked.
		/// </summary>
		TS_Locked = 0,
		TS_Unlocked = 1
	}
}
