namespace Messages {
	/// <summary>
	/// Default is zero.
	/// </summary>
	internal enum ScopeKind : uint {
		Default = 0U,
		SURVEYMODE = 1U,
		Scope2 = 2U
	}
}
