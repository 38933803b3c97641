namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the move state of the telescope.
	/// TTS_Turning - The telescope moves.
	/// TTS_NotTurning - The telescope has stopped moving.
	/// </summary>
	public enum TurnToStateProxy
	{
		/// <summary>
		/// Values must match the native state codes.
		/// </summary>
		TTS_Turning = 0,
		TTS_NotTurning = 1
	}
}
