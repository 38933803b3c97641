/*
 * Byte-backed two-value code; Choice0 is zero and thus the default.
 */
namespace Messages {
	internal enum ChoiceKind : byte {
		Choice0 = 0,
		Choice1 = 1
	}
}
