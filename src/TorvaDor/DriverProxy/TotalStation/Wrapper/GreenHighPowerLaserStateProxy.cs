namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the possible states of a Green High Power Laser.
	/// GPLS_Ok - Green High-Power Laser is OK.
	/// GPLS_Overheat - Green High-Power Laser is overheating.
	/// GPLS_OverheatShutdown - Green High-Power Laser is shut down because of overheat.
	/// GPLS_Service - Green High-Power Laser has to be serviced.
	/// </summary>
	public enum GreenHighPowerLaserStateProxy
	{
		/// <summary>
		/// These are ordered by severity up to shutdown; Service is a separate condition.
		/// </summary>
		GPLS_Ok = 0,
		GPLS_Overheat = 1,
		GPLS_OverheatShutdown = 2,
		GPLS_Service = 3
	}
}
