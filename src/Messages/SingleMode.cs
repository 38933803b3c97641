/*
 * Single uint member NONE equals zero and is thus the default.
 */
namespace Messages {
	internal enum SingleMode : uint {
		NONE = 0U
	}
}
