/*
 * Byte-backed codes 1 to 3; a default zero matches no member.
 */
namespace Messages {
	internal enum ClassKind : byte {
		Class1 = 1,
		Class2 = 2,
		Class3 = 3
	}
}
