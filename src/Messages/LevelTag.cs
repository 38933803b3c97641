/*
 * Uint codes 1 through 8, one more than the byte-backed LevelCode.
 */
namespace Messages {
	internal enum LevelTag : uint {
		Level1 = 1U,
		Level2 = 2U,
		Level3 = 3U,
		Level4 = 4U,
		Level5 = 5U,
		Level6 = 6U,
		Level7 = 7U,
		Level8 = 8U
	}
}
