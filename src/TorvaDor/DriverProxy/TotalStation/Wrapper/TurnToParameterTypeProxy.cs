namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the type of a turn parameter.
	/// TTPT_Angle - The horizontal and vertical angle. The instrument will always turn the shortest way horizontally.
	/// TTPT_HorizontalAngle - The horizontal angle. The instrument keeps on turning after 360 degrees.
	/// TTPT_VerticalAngle - The vertical angle.
	/// </summary>
	public enum TurnToParameterTypeProxy
	{
		/// <summary>
		/// Angle always turns the shorter way horizontally, while HorizontalAngle keeps turning
		/// past 360 degrees.
		/// </summary>
		TTPT_Angle = 0,
		TTPT_HorizontalAngle = 1,
		TTPT_VerticalAngle = 2
	}
}
