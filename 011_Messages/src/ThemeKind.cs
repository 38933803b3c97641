namespace Messages {
	/// <summary>
	/// Theme0 is zero and is the default.
	/// </summary>
	internal enum ThemeKind : byte {
		Theme0 = 0,
		Theme1 = 1,
		Theme2 = 2
	}
}
