namespace Messages {
	/// <summary>
	/// Completed is zero and is the default.
	/// </summary>
	internal enum WindowKind : uint {
		Completed = 0U,
		Aborted = 1U,
		Failed = 2U
	}
}
