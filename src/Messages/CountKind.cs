/*
 * Consecutive uint codes 0 to 3; Count0 is the default value.
 */
namespace Messages {
	internal enum CountKind : uint {
		Count0 = 0U,
		Count1 = 1U,
		Count2 = 2U,
		Count3 = 3U
	}
}
