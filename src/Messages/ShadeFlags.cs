/*
 * Six single-bit uint flags, bits 0 through 5, combinable with OR.
 */
namespace Messages {
	internal enum ShadeFlags : uint {
		Bit0 = 1U,
		Bit1 = 2U,
		Bit2 = 4U,
		Bit3 = 8U,
		Bit4 = 16U,
		Bit5 = 32U
	}
}
