/*
 * Byte-backed codes 1 through 4, with no member for zero.
 */
namespace Messages {
	internal enum CodeKind : byte {
		Code1 = 1,
		Code2 = 2,
		Code3 = 3,
		Code4 = 4
	}
}
