namespace Messages {
	/// <summary>
	/// The tracking mode a tracking start asks for. The four codes start at 1 with no zero member.
	/// </summary>
	internal enum TrackingModeKind : byte {
		Corner1 = 1,
		Position = 2,
		Distance = 3,
		Velocity = 4
	}
}
