/*
 * Three uint codes 0 to 2; Item0 is the zero default.
 */
namespace Messages {
	internal enum ItemKind : uint {
		Item0 = 0U,
		Item1 = 1U,
		Item2 = 2U
	}
}
