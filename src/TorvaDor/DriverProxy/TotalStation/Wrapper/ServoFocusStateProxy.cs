namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the move state of the Servo Focus.
	/// SFS_Focusing - The focus moves.
	/// SFS_NotMoving - The focus has stopped moving.
	/// </summary>
	public enum ServoFocusStateProxy
	{
		/// <summary>
		/// Values must match the native focus state codes.
		/// </summary>
		SFS_Focusing = 0,
		SFS_NotMoving = 1
	}
}
