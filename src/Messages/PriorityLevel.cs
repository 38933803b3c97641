/*
 * Uint levels where comparing values orders Low below Medium below High.
 */
namespace Messages {
	internal enum PriorityLevel : uint {
		Low = 1U,
		Medium = 2U,
		High = 3U
	}
}
