namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the 360 degree prism modes.
	/// PTLM_Active - Active prisms, UHF radio active (model dependent).
	/// PTLM_ShortRangeOptimization - Passive prisms redesigned for short range optimization.
	/// </summary>
	public enum Prism360DegreeTargetLockModeProxy
	{
		/// <summary>
		/// Values must match the native lock mode codes.
		/// </summary>
		PTLM_Active = 0,
		PTLM_ShortRangeOptimization = 1
	}
}
