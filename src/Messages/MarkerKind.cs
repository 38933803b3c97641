/*
 * Byte-backed codes 1, 10 and 11; values 2 to 9 unnamed.
 */
namespace Messages {
	internal enum MarkerKind : byte {
		Marker10 = 10,
		Marker11 = 11,
		Marker1 = 1
	}
}
