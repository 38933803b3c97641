namespace Messages {
	/// <summary>
	/// Profile0 is zero and is the default.
	/// </summary>
	internal enum ProfileKind : byte {
		Profile0 = 0,
		Profile1 = 1,
		Profile2 = 2
	}
}
