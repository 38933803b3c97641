namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values for the possible laser pointer operation modes.
	/// LPOM_Off - Turns off the Laser Pointer.
	/// LPOM_LowLight - Operating mode optimized to activation on low background light (e.g. indoor light).
	/// LPOM_Standard - Standard operating mode. Good for normal usage, even bright daylight.
	/// LPOM_ExtendedRangeFlashing - Operating mode for extended ranges and/or unstable background light
	/// (blinking sun beams).
	/// </summary>
	public enum LaserPointerOperationModeProxy
	{
		/// <summary>
		/// Off is zero, and the other modes are ordered by how hard the conditions are that they
		/// suit.
		/// </summary>
		LPOM_Off = 0,
		LPOM_LowLight = 1,
		LPOM_Standard = 2,
		LPOM_ExtendedRangeFlashing = 3
	}
}
