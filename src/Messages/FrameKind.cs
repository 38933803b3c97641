/*
 * Byte-backed codes 1 through 5, leaving zero without a name.
 */
namespace Messages {
	internal enum FrameKind : byte {
		Frame1 = 1,
		Frame2 = 2,
		Frame3 = 3,
		Frame4 = 4,
		Frame5 = 5
	}
}
