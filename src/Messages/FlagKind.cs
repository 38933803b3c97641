/*
 * Byte-backed two-state flag; Cleared is zero and so the default.
 */
namespace Messages {
	internal enum FlagKind : byte {
		Cleared = 0,
		Set = 1
	}
}
