/*
 * Byte-backed codes 1 through 5; zero has no named member.
 */
namespace Messages {
	internal enum LinkKind : byte {
		Link1 = 1,
		Link2 = 2,
		Link3 = 3,
		Link4 = 4,
		Link5 = 5
	}
}
