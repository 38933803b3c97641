/*
 * Uint codes 0 to 6; Measured is zero and so the default.
 */
namespace Messages {
	internal enum SeriesKind : uint {
		Measured = 0U,
		Tracking = 1U,
		NoTarget = 2U,
		TargetLost = 3U,
		Stable = 4U,
		NoDistance = 5U,
		Other = 6U
	}
}
