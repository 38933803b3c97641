/*
 * Byte-backed codes 1 through 4; zero has no named member.
 */
namespace Messages {
	internal enum PolicyKind : byte {
		Policy1 = 1,
		Policy2 = 2,
		Policy3 = 3,
		Policy4 = 4
	}
}
