/*
 * Uint codes 0 to 3; CalibrationTarget is zero and thus the default.
 */
namespace Messages {
	internal enum PhaseKind : uint {
		CalibrationTarget = 0U,
		Phase1 = 1U,
		Phase2 = 2U,
		Phase3 = 3U
	}
}
