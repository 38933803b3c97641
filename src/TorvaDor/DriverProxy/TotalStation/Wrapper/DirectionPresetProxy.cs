namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the directions the instrument can turn to, if a direction
	/// preset is used. For example, JTT_PresetDirection.
	/// DP_Up - Upwards
	/// DP_UpRight - Upwards and right
	/// DP_Right - Right
	/// DP_DownRight - Down and right
	/// DP_Down - Downwards
	/// DP_DownLeft - Down and left
	/// DP_Left - Left
	/// DP_UpLeft - Up and left
	/// </summary>
	public enum DirectionPresetProxy
	{
		/// <summary>
		/// The eight directions go clockwise from Up in 45 degree steps, so value times 45 gives
		/// the bearing; for example, DP_Right is 2, which gives 90 degrees.
		/// </summary>
		DP_Up = 0,
		DP_UpRight = 1,
		DP_Right = 2,
		DP_DownRight = 3,
		DP_Down = 4,
		DP_DownLeft = 5,
		DP_Left = 6,
		DP_UpLeft = 7
	}
}
