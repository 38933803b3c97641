/*
 * Sixteen single-bit uint flags covering bits 0 through 15, so any combination fits in the low 16
 * bits.
 */
namespace Messages {
	internal enum BitFlags : uint {
		Bit0 = 1U,
		Bit1 = 2U,
		Bit2 = 4U,
		Bit3 = 8U,
		Bit4 = 16U,
		Bit5 = 32U,
		Bit6 = 64U,
		Bit7 = 128U,
		Bit8 = 256U,
		Bit9 = 512U,
		Bit10 = 1024U,
		Bit11 = 2048U,
		Bit12 = 4096U,
		Bit13 = 8192U,
		Bit14 = 16384U,
		Bit15 = 32768U
	}
}
