namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values important for operating a status light.
	/// RedLED - Instrument status light powered by using the red LED at the instrument status light.
	/// GreenLED - Instrument status light powered by using the green LED at the instrument status light.
	/// BlueLED - Instrument status light powered by using the blue LED at the instrument status light.
	/// WhiteLED - Instrument status light powered by using the white LED at the instrument status light.
	/// </summary>
	public enum StatusLightTypeProxy
	{
		/// <summary>
		/// Values must match the native LED codes.
		/// </summary>
		RedLED = 0,
		GreenLED = 1,
		BlueLED = 2,
		WhiteLED = 3
	}
}
