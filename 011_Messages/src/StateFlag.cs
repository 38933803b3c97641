namespace Messages {
	/// <summary>
	/// Two codes with no member for zero.
	/// </summary>
	internal enum StateFlag : uint {
		State1 = 1U,
		State2 = 2U
	}
}
