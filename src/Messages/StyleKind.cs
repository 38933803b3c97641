/*
 * Uint codes 1 through 4; zero has no named member.
 */
namespace Messages {
	internal enum StyleKind : uint {
		Style1 = 1U,
		Style2 = 2U,
		Style3 = 3U,
		Style4 = 4U
	}
}
