namespace Messages {
	/// <summary>
	/// Unknown is zero and is the default.
	/// </summary>
	internal enum ViewKind : uint {
		Unknown = 0U,
		View1 = 1U,
		View2 = 2U
	}
}
