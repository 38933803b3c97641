namespace Messages {
	/// <summary>
	/// Target0 is zero and is the default.
	/// </summary>
	internal enum TargetKind : uint {
		Target0 = 0U,
		Target1 = 1U,
		Target2 = 2U
	}
}
