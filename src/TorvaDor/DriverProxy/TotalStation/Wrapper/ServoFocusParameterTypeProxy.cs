namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the type of a servo focus parameter.
	/// SFPT_FocusMode - The focusing mode.
	/// SFPT_DistanceMeters - The target distance for Servo Focus in meter.
	/// SFPT_PositionStep - The absolute motor drive value for Servo Focus.
	/// </summary>
	public enum ServoFocusParameterTypeProxy
	{
		/// <summary>
		/// Distance is given in meters, while PositionStep is a raw absolute motor value.
		/// </summary>
		SFPT_FocusMode = 0,
		SFPT_DistanceMeters = 1,
		SFPT_PositionStep = 2
	}
}
