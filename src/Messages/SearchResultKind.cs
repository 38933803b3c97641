namespace Messages {
	/// <summary>
	/// The outcome of a target search, as one-byte codes 1 to 3 with no zero member.
	/// </summary>
	internal enum SearchResultKind : byte {
		Found = 1,
		NotFound = 2,
		Unavailable = 3
	}
}
