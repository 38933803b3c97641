namespace Messages
{
	/// <summary>
	/// The instrument model a calibration parameter is for.
	/// </summary>
	internal enum Instrument
	{
		s5_sx12 = 1
	}
}
