/*
 * Single uint member Normal equals zero and is thus the default.
 */
namespace Messages {
	internal enum SoloMode : uint {
		Normal = 0U
	}
}
