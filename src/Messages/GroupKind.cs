/*
 * Uint codes 1 to 3; the zero default has no member.
 */
namespace Messages {
	internal enum GroupKind : uint {
		Group1 = 1U,
		Group2 = 2U,
		Group3 = 3U
	}
}
