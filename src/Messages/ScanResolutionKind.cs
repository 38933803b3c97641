namespace Messages {
	/// <summary>
	/// A scan's resolution preset, coarsest first. One-byte codes 1 to 4 with no zero member.
	/// </summary>
	internal enum ScanResolutionKind : byte {
		Coarse = 1,
		Standard = 2,
		Fine = 3,
		SuperFine = 4
	}
}
