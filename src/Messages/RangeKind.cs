namespace Messages {
	/// <summary>
	/// Scanning is zero and is the default.
	/// </summary>
	internal enum RangeKind : uint {
		Scanning = 0U,
		Range1 = 1U,
		Range2 = 2U,
		Range3 = 3U,
		Range4 = 4U
	}
}
