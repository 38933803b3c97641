/*
 * Single byte-backed member Default equals 1; zero is unnamed.
 */
namespace Messages {
	internal enum SingleKind : byte {
		Default = 1
	}
}
