/*
 * Three uint codes 0 to 2; Cursor0 is the zero default.
 */
namespace Messages {
	internal enum CursorKind : uint {
		Cursor0 = 0U,
		Cursor1 = 1U,
		Cursor2 = 2U
	}
}
