/*
 * Byte-backed codes 1 to 3; zero has no named member.
 */
namespace Messages {
	internal enum TagKind : byte {
		Tag1 = 1,
		Tag2 = 2,
		Tag3 = 3
	}
}
