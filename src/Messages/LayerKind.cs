/*
 * Uint codes 1 to 3; zero, the default, has no member.
 */
namespace Messages {
	internal enum LayerKind : uint {
		Layer1 = 1U,
		Layer2 = 2U,
		Layer3 = 3U
	}
}
