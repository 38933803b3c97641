/*
 * Five single-bit uint flags, values 1 through 16, combinable by bitwise OR.
 */
namespace Messages {
	internal enum AccessFlags : uint {
		Bit0 = 1U,
		Bit1 = 2U,
		Bit2 = 4U,
		Bit3 = 8U,
		Bit4 = 16U
	}
}
