namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the turn features.
	/// TTFT_Speed - The TurnTo speed.
	/// TTFT_DualSpeed - The dual TurnTo speed.
	/// TTFT_ServoFocus - The Servo Focus.
	/// </summary>
	public enum TurnToFeatureTypeProxy
	{
		/// <summary>
		/// Values must match the native feature codes.
		/// </summary>
		TTFT_Speed = 0,
		TTFT_DualSpeed = 1,
		TTFT_ServoFocus = 2
	}
}
