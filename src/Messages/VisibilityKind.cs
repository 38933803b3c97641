/*
 * Byte-backed two-state code; Hidden is zero and so the default.
 */
namespace Messages {
	internal enum VisibilityKind : byte {
		Hidden = 0,
		Visible = 1
	}
}
