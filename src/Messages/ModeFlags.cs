namespace Messages {
	/// <summary>
	/// Panorama resolutions, as 32-bit codes exchanged with the instrument; renumbering would break the
	/// protocol.
	/// </summary>
	internal enum ModeFlags : uint {
		Resolution1k = 1U,
		Resolution2k = 2U,
		Resolution4k = 3U
	}
}
