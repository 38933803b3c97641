/*
 * Byte-backed codes 1 through 13, declared out of numeric order; zero unnamed.
 */
namespace Messages {
	internal enum GlyphKind : byte {
		Glyph10 = 10,
		Glyph11 = 11,
		Glyph12 = 12,
		Glyph1 = 1,
		Glyph2 = 2,
		Glyph3 = 3,
		Glyph4 = 4,
		Glyph5 = 5,
		Glyph6 = 6,
		Glyph7 = 7,
		Glyph8 = 8,
		Glyph9 = 9,
		Glyph13 = 13
	}
}
