/*
 * Two-state uint code; Off is zero and thus the default.
 */
namespace Messages {
	internal enum ToggleState2 : uint {
		Off = 0U,
		On = 1U
	}
}
