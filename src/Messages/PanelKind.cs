namespace Messages {
	/// <summary>
	/// None is zero and is the default.
	/// </summary>
	internal enum PanelKind : uint {
		None = 0U,
		MFD = 1U,
		Panel2 = 2U
	}
}
