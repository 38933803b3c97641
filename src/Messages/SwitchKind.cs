/*
 * Byte-backed two-value code, 1 and 2; zero has no member.
 */
namespace Messages {
	internal enum SwitchKind : byte {
		Switch1 = 1,
		Switch2 = 2
	}
}
