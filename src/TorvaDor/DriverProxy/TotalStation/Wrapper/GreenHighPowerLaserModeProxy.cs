namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the possible modes of a Green High Power Laser.
	/// GPLM_Off - Green High-Power Laser is off.
	/// GPLM_Low - Green High-Power Laser is on 0-20 cm.
	/// GPLM_High - Green High-Power Laser is on >20 cm.
	/// </summary>
	public enum GreenHighPowerLaserModeProxy
	{
		/// <summary>
		/// The modes are ordered by power, with Off as zero.
		/// </summary>
		GPLM_Off = 0,
		GPLM_Low = 1,
		GPLM_High = 2
	}
}
