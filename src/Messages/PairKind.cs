/*
 * Byte-backed two-value code, 1 and 2; zero has no member.
 */
namespace Messages {
	internal enum PairKind : byte {
		Pair1 = 1,
		Pair2 = 2
	}
}
