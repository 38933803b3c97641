namespace Messages {
	/// <summary>
	/// DirectReflex is zero.
	/// </summary>
	internal enum TrackKind : uint {
		DirectReflex = 0U,
		Prism = 1U,
		Track2 = 2U
	}
}
