namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the type of a display element.
	/// DET_Text - Display element contains text information.
	/// DET_Bitmap - Display element contains a bitmap (monochrome).
	/// </summary>
	public enum DisplayElementTypeProxy
	{
		/// <summary>
		/// Values must match the native element type codes.
		/// </summary>
		DET_Text = 0,
		DET_Bitmap = 1
	}
}
