namespace Messages {
	/// <summary>
	/// Range0 is zero and is the default.
	/// </summary>
	internal enum RangeKind : uint {
		Range0 = 0U,
		Range1 = 1U,
		Range2 = 2U,
		Range3 = 3U,
		Range4 = 4U
	}
}
