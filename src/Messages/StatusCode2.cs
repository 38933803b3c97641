/*
 * Uint codes 1 through 23 except 5 and 10, which have no member; zero is also unnamed.
 */
namespace Messages {
	internal enum StatusCode2 : uint {
		Status1 = 1U,
		Status2 = 2U,
		Status3 = 3U,
		Status4 = 4U,
		Status6 = 6U,
		Status7 = 7U,
		Status8 = 8U,
		Status9 = 9U,
		Status11 = 11U,
		Status12 = 12U,
		Status13 = 13U,
		Status14 = 14U,
		Status15 = 15U,
		Status16 = 16U,
		Status17 = 17U,
		Status18 = 18U,
		Status19 = 19U,
		Status20 = 20U,
		Status21 = 21U,
		Status22 = 22U,
		Status23 = 23U
	}
}
