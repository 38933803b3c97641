/*
 * Byte-backed codes 1 through 10, declared out of numeric order.
 */
namespace Messages {
	internal enum ShapeKind : byte {
		Shape2 = 2,
		Shape1 = 1,
		Shape3 = 3,
		Shape4 = 4,
		Shape5 = 5,
		Shape6 = 6,
		Shape7 = 7,
		Shape10 = 10,
		Shape8 = 8,
		Shape9 = 9
	}
}
