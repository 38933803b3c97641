/*
 * Byte-backed codes 1 through 20 with no gaps, though declared out of numeric order, with Signal17
 * before Signal16.
 */
namespace Messages {
	internal enum SignalKind : byte {
		Signal2 = 2,
		Signal1 = 1,
		Signal3 = 3,
		Signal4 = 4,
		Signal5 = 5,
		Signal6 = 6,
		Signal7 = 7,
		Signal8 = 8,
		Signal9 = 9,
		Signal10 = 10,
		Signal11 = 11,
		Signal12 = 12,
		Signal13 = 13,
		Signal14 = 14,
		Signal15 = 15,
		Signal17 = 17,
		Signal16 = 16,
		Signal18 = 18,
		Signal19 = 19,
		Signal20 = 20
	}
}
