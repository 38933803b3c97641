namespace Messages {
	/// <summary>
	/// Basic is zero and is the default.
	/// </summary>
	internal enum TargetKind : uint {
		Basic = 0U,
		Target1 = 1U,
		Target2 = 2U
	}
}
