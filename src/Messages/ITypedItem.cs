namespace Messages
{
	/// <summary>
	/// An event item sent to or received from the device.
	/// </summary>
	internal interface ITypedItem
	{
	}
}
