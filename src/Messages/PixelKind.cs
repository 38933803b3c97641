/*
 * Byte-backed codes 1 through 10, declared out of order; zero unnamed.
 */
namespace Messages {
	internal enum PixelKind : byte {
		Pixel2 = 2,
		Pixel4 = 4,
		Pixel1 = 1,
		Pixel3 = 3,
		Pixel5 = 5,
		Pixel6 = 6,
		Pixel7 = 7,
		Pixel8 = 8,
		Pixel9 = 9,
		Pixel10 = 10
	}
}
