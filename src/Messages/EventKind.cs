/*
 * Byte-backed codes covering every value from 1 through 35, declared out of numeric order; C#
 * accepts duplicate enum values silently, so a new member needs a check that its number is unused.
 */
namespace Messages {
	internal enum EventKind : byte {
		Event3 = 3,
		Event1 = 1,
		Event4 = 4,
		Event6 = 6,
		Event8 = 8,
		Event2 = 2,
		Event9 = 9,
		Event7 = 7,
		Event20 = 20,
		Event21 = 21,
		Event22 = 22,
		Event19 = 19,
		Event24 = 24,
		Event25 = 25,
		Event26 = 26,
		Event27 = 27,
		Event28 = 28,
		Event29 = 29,
		Event30 = 30,
		Event31 = 31,
		Event32 = 32,
		Event5 = 5,
		Event12 = 12,
		Event10 = 10,
		Event11 = 11,
		Event13 = 13,
		Event14 = 14,
		Event15 = 15,
		Event16 = 16,
		Event17 = 17,
		Event18 = 18,
		Event23 = 23,
		Event33 = 33,
		Event34 = 34,
		Event35 = 35
	}
}
