namespace Messages
{
	/// <summary>
	/// A request sent to the device; every ValueRecord is one.
	/// </summary>
	internal interface CommandBase
	{
	}
}
