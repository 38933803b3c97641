namespace Messages
{
	/// <summary>
	/// Marks the values that travel as requests, responses or events.
	/// </summary>
	internal interface IValueMarker
	{
	}
}
