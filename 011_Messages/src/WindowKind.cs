namespace Messages {
	/// <summary>
	/// Window0 is zero and is the default.
	/// </summary>
	internal enum WindowKind : uint {
		Window0 = 0U,
		Window1 = 1U,
		Window2 = 2U
	}
}
