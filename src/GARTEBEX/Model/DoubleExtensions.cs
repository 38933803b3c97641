/*
 * Provides a double equality test that treats two NaNs as equal and scales the tolerance by the
 * larger magnitude, never below one.
 */
using System;

namespace GARTEBEX.Model
{
	internal static class DoubleExtensions
	{
		public const double DBL_EPSILON = 2.220446049250313e-16;

		public static bool SafeEQ(this double a, double b, double epsilon = DBL_EPSILON)
		{
			if (double.IsNaN(a) && double.IsNaN(b))
			{
				return true;
			}

			epsilon = Math.Abs(epsilon);

			return Math.Abs(a - b) <= epsilon * Math.Max(1d, Math.Max(Math.Abs(a), Math.Abs(b)));
		}
	}
}
