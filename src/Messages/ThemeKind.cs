namespace Messages {
	/// <summary>
	/// Default is zero.
	/// </summary>
	internal enum ThemeKind : byte {
		Default = 0,
		Alternate = 1,
		Measuring = 2
	}
}
