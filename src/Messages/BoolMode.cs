/*
 * Two-state uint code where Off is zero, the default value.
 */
namespace Messages {
	internal enum BoolMode : uint {
		Off = 0U,
		On = 1U
	}
}
