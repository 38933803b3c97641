/*
 * Byte-backed codes 1 through 6; zero has no named member.
 */
namespace Messages {
	internal enum FilterKind : byte {
		Filter1 = 1,
		Filter2 = 2,
		Filter3 = 3,
		Filter4 = 4,
		Filter5 = 5,
		Filter6 = 6
	}
}
