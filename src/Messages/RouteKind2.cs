/*
 * Byte-backed codes 1 through 7; zero has no named member.
 */
namespace Messages {
	internal enum RouteKind2 : byte {
		Route1 = 1,
		Route2 = 2,
		Route3 = 3,
		Route4 = 4,
		Route5 = 5,
		Route6 = 6,
		Route7 = 7
	}
}
