namespace Messages
{
	/// <summary>
	/// A value with a wire type code.
	/// </summary>
	internal interface ITypedValue
	{
	}
}
