namespace Messages
{
	/// <summary>
	/// A response from the device; every ReadableValue is one.
	/// </summary>
	internal interface IIndexedValue
	{
	}
}
