/*
 * Byte-backed two-value code, 1 and 2; zero has no member.
 */
namespace Messages {
	internal enum ShiftKind : byte {
		Shift1 = 1,
		Shift2 = 2
	}
}
