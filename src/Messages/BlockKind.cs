/*
 * Byte-backed codes 1 through 8; zero, the default, has no name.
 */
namespace Messages {
	internal enum BlockKind : byte {
		Block1 = 1,
		Block2 = 2,
		Block3 = 3,
		Block4 = 4,
		Block5 = 5,
		Block6 = 6,
		Block7 = 7,
		Block8 = 8
	}
}
