/*
 * Compares doubles for equality within a tolerance, either as an absolute difference or to a
 * number of significant decimal digits. Both Equals overloads first call Check, which settles any
 * pair that involves NaN or an infinity. Such a pair counts as equal only when both values are
 * NaN, both are negative infinity, or both are positive infinity. For the digits overload,
 * MantissaExponent splits each value into a base-10 mantissa and exponent, and the two mantissas
 * are then compared at a common scale.
 */
using System;

namespace Brimeto.Geodetic.Math
{
    public class DoubleComparer
    {
        /// <summary>
        /// Each member's numeric value is the digit count; a count of n gives an allowed mantissa
        /// difference of 10^-(n-1).
        /// </summary>
        public enum SignificantDigits
        {
            _1 = 1,
            _2,
            _3,
            _4,
            _5,
            _6,
            _7,
            _8,
            _9,
            _10,
            _11,
            _12,
            _13,
            _14,
            _15
        }


        /// <summary>
        /// Determined means the out flag from Check is the final answer; Compare means both values
        /// are finite and still need comparing.
        /// </summary>
        private enum CheckResult
        {
            Determined,
            Compare
        }

        /// <summary>
        /// Floating Point Tolerance comparison
        /// 
        /// Perform a floating point tolerance comparison.
        ///
        /// |lhs -rhs| <= prc
        ///
        /// Will throw an exception if prc &lt; 0
        /// </summary>
        public static bool Equals(double lhs, double rhs, double prc)
        {
            // A negative tolerance could never be met, so it is rejected before any comparison.
            if (prc < 0)
            {
                throw new System.ArgumentException();
            }

            bool older;
            if (Check(lhs, rhs, true, out older) == CheckResult.Determined)
            {
                return older;
            }

            return System.Math.Abs(lhs - rhs) <= prc;
        }

        /// <summary>
        /// Determine what type of checks need to be performed on the passed in
        /// left hand side and right hand side values
        /// </summary>
        private static CheckResult Check(double lhs, double rhs, bool ifEqualThenEqual, out bool equal)
        {
            bool lhsIsInfNaN, rhsIsInfNaN;

            equal = false;

            lhsIsInfNaN = (double.IsNaN(lhs) || double.IsNegativeInfinity(lhs) || double.IsPositiveInfinity(lhs));
            rhsIsInfNaN = (double.IsNaN(rhs) || double.IsNegativeInfinity(rhs) || double.IsPositiveInfinity(rhs));

            if (!lhsIsInfNaN && !rhsIsInfNaN)
            {
                return CheckResult.Compare;
            }

            // When exactly one value is non-finite, equal keeps its false default.
            if ((!lhsIsInfNaN && rhsIsInfNaN) ||
                (lhsIsInfNaN && !rhsIsInfNaN))
            {
                return CheckResult.Determined;
            }

            // Two non-finite values of different kinds, such as NaN and positive infinity, match
            // none of these tests and stay unequal.
            if (double.IsNaN(lhs) && double.IsNaN(rhs))
            {
                equal = ifEqualThenEqual;
            }

            if (double.IsNegativeInfinity(lhs) && double.IsNegativeInfinity(rhs))
            {
                equal = ifEqualThenEqual;
            }

            if (double.IsPositiveInfinity(lhs) && double.IsPositiveInfinity(rhs))
            {
                equal = ifEqualThenEqual;
            }

            return CheckResult.Determined;
        }

        /// <summary>
        /// The exponent is floor(log10|v|) and the mantissa keeps the sign of v: 1234.5 gives
        /// 1.2345 and 3, and -0.05 gives -5 and -2. Zero gives 0 and 0, NaN gives exponent
        /// int.MaxValue, and an infinity gives itself with exponent 0.
        /// </summary>
        public static void MantissaExponent(double _val, out double mantissa, out int exponent)
        {
            double log10;

            if (_val == 0)
            {
                mantissa = exponent = 0;
                return;
            }

            if (double.IsNaN(_val))
            {
                mantissa = double.NaN;
                exponent = int.MaxValue;
                return;
            }

            if (double.IsNegativeInfinity(_val))
            {
                mantissa = double.NegativeInfinity;
                exponent = 0;
                return;
            }

            if (double.IsPositiveInfinity(_val))
            {
                mantissa = double.PositiveInfinity;
                exponent = 0;
                return;
            }

            double abs_val = System.Math.Abs(_val);

            log10 = System.Math.Log10(abs_val);
            exponent = (int)System.Math.Floor(log10);
            mantissa = abs_val / System.Math.Pow(10.0, exponent);

            if (_val < 0.0)
            {
                mantissa *= -1.0;
            }
        }

        public static bool Equals(double lhs, double rhs, SignificantDigits significantDigits, double smallNumberPrecision)
        {
            double lhsMantissa, denom;
            int lhsExponent, rhsExponent;
            bool equal;

            if (Check(lhs, rhs, true, out equal) == CheckResult.Determined)
            {
                return equal;
            }

            MantissaExponent(rhs, out denom, out rhsExponent);

            MantissaExponent(lhs, out lhsMantissa, out lhsExponent);

            // The mantissa with the smaller exponent is scaled to the larger one. For lhs 1234 and
            // rhs 98, the values 1.234 and 0.098 are compared. At 3 digits, the round-off below is
            // 0.01, and smallNumberPrecision still allows a plain absolute match.
            if (lhsExponent >= rhsExponent)
                denom *= System.Math.Pow(10.0, rhsExponent - lhsExponent);
            else
                lhsMantissa *= System.Math.Pow(10.0, lhsExponent - rhsExponent);

            // get the absolute round off based on number of digits to compare
            double round_off = System.Math.Pow(10, -((int)significantDigits - 1));

            // check both round off and small number precision
            return (System.Math.Abs(lhsMantissa - denom) <= round_off ||
                    System.Math.Abs(lhs - rhs) <= smallNumberPrecision);
        }
    }
}
