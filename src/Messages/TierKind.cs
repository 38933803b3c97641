/*
 * Byte-backed codes 0, 1 and 3; None is zero, value 2 unnamed.
 */
namespace Messages {
	internal enum TierKind : byte {
		None = 0,
		Tier1 = 1,
		Tier3 = 3
	}
}
