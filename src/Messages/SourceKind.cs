/*
 * Byte-backed codes 1 to 3; zero has no named member.
 */
namespace Messages {
	internal enum SourceKind : byte {
		Source1 = 1,
		Source2 = 2,
		Source3 = 3
	}
}
