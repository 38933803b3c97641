/*
 * Ushort-backed codes 0 through 18 in unbroken sequence; Index0 is zero and therefore what an
 * unassigned field of this type holds.
 */
namespace Messages {
	internal enum IndexKind : ushort {
		Index0 = 0,
		Index1 = 1,
		Index2 = 2,
		Index3 = 3,
		Index4 = 4,
		Index5 = 5,
		Index6 = 6,
		Index7 = 7,
		Index8 = 8,
		Index9 = 9,
		Index10 = 10,
		Index11 = 11,
		Index12 = 12,
		Index13 = 13,
		Index14 = 14,
		Index15 = 15,
		Index16 = 16,
		Index17 = 17,
		Index18 = 18
	}
}
