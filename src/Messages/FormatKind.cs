/*
 * Three uint codes 0 to 2; Format0 is the zero default.
 */
namespace Messages {
	internal enum FormatKind : uint {
		Format0 = 0U,
		Format1 = 1U,
		Format2 = 2U
	}
}
