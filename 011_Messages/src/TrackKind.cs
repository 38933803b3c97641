namespace Messages {
	/// <summary>
	/// Track0 is zero and is the default.
	/// </summary>
	internal enum TrackKind : uint {
		Track0 = 0U,
		Track1 = 1U,
		Track2 = 2U
	}
}
