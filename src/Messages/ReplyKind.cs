/*
 * Uint codes 1 through 4; the zero default has no member.
 */
namespace Messages {
	internal enum ReplyKind : uint {
		Reply1 = 1U,
		Reply2 = 2U,
		Reply3 = 3U,
		Reply4 = 4U
	}
}
