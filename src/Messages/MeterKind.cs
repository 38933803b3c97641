/*
 * Byte-backed codes 1 through 5; zero has no named member.
 */
namespace Messages {
	internal enum MeterKind : byte {
		Meter1 = 1,
		Meter2 = 2,
		Meter3 = 3,
		Meter4 = 4,
		Meter5 = 5
	}
}
