namespace Messages {
	/// <summary>
	/// Scope0 is zero and is the default.
	/// </summary>
	internal enum ScopeKind : uint {
		Scope0 = 0U,
		Scope1 = 1U,
		Scope2 = 2U
	}
}
