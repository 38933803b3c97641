/*
 * Byte-backed two-state switch; Off is zero and so the default.
 */
namespace Messages {
	internal enum ModeSwitch : byte {
		Off = 0,
		On = 1
	}
}
