/*
 * Byte-backed codes 1 through 4; zero has no named member.
 */
namespace Messages {
	internal enum SectionKind : byte {
		Section1 = 1,
		Section2 = 2,
		Section3 = 3,
		Section4 = 4
	}
}
