/*
 * Byte-backed two-state code; Off is zero and so the default.
 */
namespace Messages {
	internal enum SwitchState : byte {
		Off = 0,
		On = 1
	}
}
