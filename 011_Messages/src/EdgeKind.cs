namespace Messages {
	/// <summary>
	/// One-byte codes 1 to 4 with no zero member.
	/// </summary>
	internal enum EdgeKind : byte {
		Edge1 = 1,
		Edge2 = 2,
		Edge3 = 3,
		Edge4 = 4
	}
}
