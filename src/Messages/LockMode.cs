/*
 * Single uint member Default equals 1, so default(LockMode) is unnamed zero.
 */
namespace Messages {
	internal enum LockMode : uint {
		Default = 1U
	}
}
