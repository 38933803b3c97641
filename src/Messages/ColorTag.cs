/*
 * Byte-backed tags at scattered values, declared out of numeric order; zero is unnamed.
 */
namespace Messages {
	internal enum ColorTag : byte {
		Color33 = 33,
		Color34 = 34,
		Color35 = 35,
		Color1 = 1,
		Color2 = 2,
		Color39 = 39,
		Color6 = 6,
		Color5 = 5
	}
}
