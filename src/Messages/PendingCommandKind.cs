namespace Messages
{
	/// <summary>
	/// The kind of a pending command's payload.
	/// </summary>
	internal enum PendingCommandKind
	{
		LogMessage
	}
}
