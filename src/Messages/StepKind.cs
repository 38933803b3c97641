/*
 * Three uint codes 0 to 2; Step0 is the zero default.
 */
namespace Messages {
	internal enum StepKind : uint {
		Step0 = 0U,
		Step1 = 1U,
		Step2 = 2U
	}
}
