/*
 * Signed int codes from -1 to 3; Unset is -1, so default zero is ExtendedSurveyProctorMode.
 */
namespace Messages {
	internal enum OffsetKind : int {
		Unset = -1,
		ExtendedSurveyProctorMode = 0,
		Offset1 = 1,
		Offset2 = 2,
		Offset3 = 3
	}
}
