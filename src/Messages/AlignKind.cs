/*
 * Byte-backed codes 1 to 6; zero has no named member.
 */
namespace Messages {
	internal enum AlignKind : byte {
		Align1 = 1,
		Align2 = 2,
		Align3 = 3,
		Align4 = 4,
		Align5 = 5,
		Align6 = 6
	}
}
