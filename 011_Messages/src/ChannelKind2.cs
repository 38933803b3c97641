namespace Messages {
	/// <summary>
	/// One-byte codes 1 to 3 with no zero member.
	/// </summary>
	internal enum ChannelKind2 : byte {
		Channel1 = 1,
		NotFound = 2,
		Unavailable = 3
	}
}
