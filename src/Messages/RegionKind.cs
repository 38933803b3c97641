namespace Messages {
	/// <summary>
	/// Value 1 has no member, and Ok is the default.
	/// </summary>
	internal enum RegionKind : byte {
		Ok = 0,
		Settled = 2,
		OutOfRange = 3,
		NotAvailable = 4,
		OverRange = 5
	}
}
