/*
 * Uint codes where On is 1 and Off is 2; zero is unnamed.
 */
namespace Messages {
	internal enum MarkKind : uint {
		On = 1U,
		Off = 2U
	}
}
