namespace Messages {
	/// <summary>
	/// View0 is zero and is the default.
	/// </summary>
	internal enum ViewKind : uint {
		View0 = 0U,
		View1 = 1U,
		View2 = 2U
	}
}
