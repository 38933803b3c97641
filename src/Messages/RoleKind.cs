/*
 * Uint codes 1 to 3; zero, the default, has no member.
 */
namespace Messages {
	internal enum RoleKind : uint {
		Role1 = 1U,
		Role2 = 2U,
		Role3 = 3U
	}
}
