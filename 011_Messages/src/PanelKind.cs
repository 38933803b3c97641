namespace Messages {
	/// <summary>
	/// Panel0 is zero and is the default.
	/// </summary>
	internal enum PanelKind : uint {
		Panel0 = 0U,
		Panel1 = 1U,
		Panel2 = 2U
	}
}
