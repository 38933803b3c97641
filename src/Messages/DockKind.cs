/*
 * Uint codes 1 through 4; zero has no named member here.
 */
namespace Messages {
	internal enum DockKind : uint {
		Dock1 = 1U,
		Dock2 = 2U,
		Dock3 = 3U,
		Dock4 = 4U
	}
}
