namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the type of hardware buttons.
	/// BT_Twist - twist-button
	/// BT_Up - up-button
	/// BT_Down - down-button
	/// BT_Enter - enter-button
	/// BT_Side - side-button
	/// </summary>
	public enum ButtonTypeProxy
	{
		/// <summary>
		/// The numeric values must match the native driver's button codes; do not renumber them.
		/// </summary>
		BT_Twist = 0,
		BT_Up = 1,
		BT_Down = 2,
		BT_Enter = 3,
		BT_Side = 4
	}
}
