/*
 * Uint bit flags for bits 1 to 3; bit 0 has no member.
 */
namespace Messages {
	internal enum FeatureFlags3 : uint {
		Bit1 = 2U,
		Bit2 = 4U,
		Bit3 = 8U
	}
}
