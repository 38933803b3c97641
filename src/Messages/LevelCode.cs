/*
 * Byte-backed codes 1 through 7; zero has no named member.
 */
namespace Messages {
	internal enum LevelCode : byte {
		Level1 = 1,
		Level2 = 2,
		Level3 = 3,
		Level4 = 4,
		Level5 = 5,
		Level6 = 6,
		Level7 = 7
	}
}
