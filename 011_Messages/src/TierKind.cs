namespace Messages {
	/// <summary>
	/// Value 2 has no member.
	/// </summary>
	internal enum TierKind : byte {
		Tier0 = 0,
		Tier1 = 1,
		Tier3 = 3
	}
}
