namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the state of the track light.
	/// TLS_On - Track light is on.
	/// TLS_Off - Track light is off.
	/// </summary>
	public enum TrackLightStateProxy
	{
		/// <summary>
		/// On is zero, so the default value means on.
		/// </summary>
		TLS_On = 0,
		TLS_Off = 1
	}
}
