namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the type of a target aiming parameter.
	/// TAPT_LostTargetFollowTime - How long instrument remains in last camera tracking state after target lost. 0 means no recovery.
	/// TAPT_KnobSpeed - Knob speed for aiming.
	/// </summary>
	public enum TargetAimingParameterTypeProxy
	{
		/// <summary>
		/// For LostTargetFollowTime, zero disables recovery.
		/// </summary>
		TAPT_LostTargetFollowTime = 0,
		TAPT_KnobSpeed = 1
	}
}
