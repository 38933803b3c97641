namespace Messages
{
	/// <summary>
	/// A further face of the XNP client session.
	/// </summary>
	internal interface ape
	{
	}
}
