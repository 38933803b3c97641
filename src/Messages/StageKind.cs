/*
 * Uint codes 1 through 4; zero has no named member.
 */
namespace Messages {
	internal enum StageKind : uint {
		Stage1 = 1U,
		Stage2 = 2U,
		Stage3 = 3U,
		Stage4 = 4U
	}
}
