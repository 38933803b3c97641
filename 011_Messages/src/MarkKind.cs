namespace Messages {
	/// <summary>
	/// Two codes with no member for zero.
	/// </summary>
	internal enum MarkKind : uint {
		Mark1 = 1U,
		Mark2 = 2U
	}
}
