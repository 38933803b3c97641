namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values important for operating a status light.
	/// Off - Status light will be powered off.
	/// On - Status light will be permanent powered on.
	/// Slow - Status light will flash slowly.
	/// Fast - Status light will flash fast.
	/// FastIfLocked - Status light will flash fast, if lock established.
	/// OnIfLocked - Status light will be on, if lock established.
	/// OnIfUnLocked - Status light will be on, if no lock established.
	/// </summary>
	public enum StatusLightStateProxy
	{
		/// <summary>
		/// Values 4 to 6 depend on lock state, and the others do not.
		/// </summary>
		Off = 0,
		On = 1,
		Slow = 2,
		Fast = 3,
		FastIfLocked = 4,
		OnIfLocked = 5,
		OnIfUnLocked = 6
	}
}
