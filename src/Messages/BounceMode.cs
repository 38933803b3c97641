namespace Messages
{
	/// <summary>
	/// Values start at 1, so 0 is not a valid mode.
	/// </summary>
	internal enum BounceMode : uint
	{
		Single = 1,
		Continuous = 2
	}
}
