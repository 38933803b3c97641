namespace Messages {
	/// <summary>
	/// Command codes run 1 to 14 with no zero member, so a default value is unnamed.
	/// </summary>
	internal enum CommandKind : uint {
		Command1 = 1U,
		Command2 = 2U,
		Command3 = 3U,
		Command4 = 4U,
		Command5 = 5U,
		Command6 = 6U,
		Command7 = 7U,
		Command8 = 8U,
		Command9 = 9U,
		Command10 = 10U,
		Command11 = 11U,
		Command12 = 12U,
		Command13 = 13U,
		Command14 = 14U
	}
}
