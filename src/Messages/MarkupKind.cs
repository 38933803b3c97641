/*
 * Byte-backed two-value code, 1 and 2; zero has no member.
 */
namespace Messages {
	internal enum MarkupKind : byte {
		Markup1 = 1,
		Markup2 = 2
	}
}
