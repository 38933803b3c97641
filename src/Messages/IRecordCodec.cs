namespace Messages
{
	/// <summary>
	/// A binary record that reads and writes itself.
	/// </summary>
	internal interface IRecordCodec
	{
	}
}
