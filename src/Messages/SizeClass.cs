/*
 * Uint codes 1 through 5; zero has no named member.
 */
namespace Messages {
	internal enum SizeClass : uint {
		Size1 = 1U,
		Size2 = 2U,
		Size3 = 3U,
		Size4 = 4U,
		Size5 = 5U
	}
}
