/*
 * Two uint codes, 1 and 2; zero has no named member.
 */
namespace Messages {
	internal enum AnchorKind : uint {
		Anchor1 = 1U,
		Anchor2 = 2U
	}
}
