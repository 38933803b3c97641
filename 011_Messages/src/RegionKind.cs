namespace Messages {
	/// <summary>
	/// Value 1 has no member, and Region0 is the default.
	/// </summary>
	internal enum RegionKind : byte {
		Region0 = 0,
		Region2 = 2,
		Region3 = 3,
		Region4 = 4,
		Region5 = 5
	}
}
