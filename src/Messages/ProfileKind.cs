namespace Messages {
	/// <summary>
	/// Off is zero and is the default.
	/// </summary>
	internal enum ProfileKind : byte {
		Off = 0,
		On = 1,
		Extended = 2
	}
}
