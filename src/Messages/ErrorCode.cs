/*
 * Six consecutive uint codes, 2048 through 2053, forming one contiguous block.
 */
namespace Messages {
	internal enum ErrorCode : uint {
		Error2048 = 2048U,
		Error2049 = 2049U,
		Error2050 = 2050U,
		Error2051 = 2051U,
		Error2052 = 2052U,
		Error2053 = 2053U
	}
}
