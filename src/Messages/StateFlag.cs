/*
 * Uint codes Left 1 and Right 2; zero is unnamed.
 */
namespace Messages {
	internal enum StateFlag : uint {
		Left = 1U,
		Right = 2U
	}
}
