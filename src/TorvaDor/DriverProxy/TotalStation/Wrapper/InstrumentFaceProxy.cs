namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
	/// <summary>
	/// Enumerated values describing the instrument face.
	/// IF_Face1 - Face one.
	/// IF_Face2 - Face two.
	/// </summary>
	public enum InstrumentFaceProxy
	{
		/// <summary>
		/// Values must match the native face codes.
		/// </summary>
		IF_Face1 = 0,
		IF_Face2 = 1
	}
}
