namespace Messages {
	/// <summary>
	/// These values are 32-bit codes exchanged with the instrument; renumbering would break the
	/// protocol.
	/// </summary>
	internal enum ModeFlags : uint {
		Mode1 = 1U,
		Mode2 = 2U,
		Mode3 = 3U
	}
}
