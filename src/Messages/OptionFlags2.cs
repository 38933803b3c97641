/*
 * Uint bit flags for bits 0–4 and 6–10; bit 5 has no member.
 */
namespace Messages {
	internal enum OptionFlags2 : uint {
		Bit0 = 1U,
		Bit1 = 2U,
		Bit2 = 4U,
		Bit3 = 8U,
		Bit4 = 16U,
		Bit6 = 64U,
		Bit7 = 128U,
		Bit8 = 256U,
		Bit9 = 512U,
		Bit10 = 1024U
	}
}
