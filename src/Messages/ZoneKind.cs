/*
 * Byte-backed codes 1 through 4; zero has no named member.
 */
namespace Messages {
	internal enum ZoneKind : byte {
		Zone1 = 1,
		Zone2 = 2,
		Zone3 = 3,
		Zone4 = 4
	}
}
