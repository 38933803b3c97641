/*
 * Eleven consecutive uint codes, 3072 through 3082, with no gaps in the range.
 */
namespace Messages {
	internal enum ExtendedCode : uint {
		Code3072 = 3072U,
		Code3073 = 3073U,
		Code3074 = 3074U,
		Code3075 = 3075U,
		Code3076 = 3076U,
		Code3077 = 3077U,
		Code3078 = 3078U,
		Code3079 = 3079U,
		Code3080 = 3080U,
		Code3081 = 3081U,
		Code3082 = 3082U
	}
}
