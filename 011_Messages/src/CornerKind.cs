namespace Messages {
	/// <summary>
	/// The four codes start at 1 with no zero member.
	/// </summary>
	internal enum CornerKind : byte {
		Corner1 = 1,
		Corner2 = 2,
		Corner3 = 3,
		Corner4 = 4
	}
}
