namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the working modes.
	/// WM_Manual - Instrument turns manually.
	/// WM_Searchlock - Instrument turns manually but searches and locks automatically (for use with target at hand).
	/// WM_Autolock - Instrument searches and locks automatically when turning (for use with joystick).
	/// </summary>
	public enum WorkingModeProxy
	{
		/// <summary>
		/// The modes rise in automation from Manual to Autolock.
		/// </summary>
		WM_Manual = 0,
		WM_Searchlock = 1,
		WM_Autolock = 2
	}
}
