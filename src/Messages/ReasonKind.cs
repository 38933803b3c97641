/*
 * Two uint codes, 1 and 2; zero has no named member.
 */
namespace Messages {
	internal enum ReasonKind : uint {
		Reason1 = 1U,
		Reason2 = 2U
	}
}
