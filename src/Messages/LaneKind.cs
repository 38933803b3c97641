/*
 * Two uint codes; Lane0 is zero and thus the default.
 */
namespace Messages {
	internal enum LaneKind : uint {
		Lane0 = 0U,
		Lane1 = 1U
	}
}
