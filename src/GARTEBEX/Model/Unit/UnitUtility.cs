/*
 * Shared helpers behind the unit classes: a hash of unit settings, number formatting that shows
 * NaN as empty text, and a rounding extension on double. Formatting uses the current culture
 * unless a provider is passed.
 */
using System;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.Model.Unit
{
    internal static class UnitUtility
    {
        /// <summary>
        /// Hash of a raw value's unit, precision and rounding, the settings that its Equals matches
        /// exactly.
        /// </summary>
        public static int SettingsHash(int unitType, int precision, int rounding)
        {
            // unchecked lets the products wrap instead of throwing. For example, unitType 1,
            // precision 2 and rounding 0 give (397 ^ 2) * 397 = 399 * 397 = 158403.
            return unchecked((unitType * 397 ^ precision) * 397 ^ rounding);
        }

        public static string ToString(double disp, Precision precision)
        {
            // With Precision.None the default double text is used. Otherwise (int)precision sets
            // the fixed-point digits, so 2 gives format "F2" and turns 3.14159 into "3.14".
            if (precision == Precision.None)
            {
                return double.IsNaN(disp) ? string.Empty : string.Format("{0}", disp);
            }

            return double.IsNaN(disp) ? string.Empty : disp.ToString(string.Format("F{0}", (int) precision));
        }

        public static string ToString(double disp, string format, IFormatProvider provider)
        {
            return double.IsNaN(disp) ? string.Empty : disp.ToString(format, provider);
        }
        public static string ToStringWithUnit(string unitString, double disp, Precision precision)
        {
            if (precision == Precision.None)
            {
                return (double.IsNaN(disp) ? string.Empty : string.Format("{0}", disp)) + " " + unitString;
            }

            return (double.IsNaN(disp) ? string.Empty : disp.ToString(string.Format("F{0}", (int) precision))) +
                   " " + unitString;
        }

        /// <summary>
        /// Works on the magnitude and restores the sign afterwards, so Down moves toward zero and
        /// Up away from it.
        /// </summary>
        public static double Round(this double data, Precision precision, Rounding rounding)
        {
            if (double.IsNaN(data))
            {
                return data;
            }

            if (precision != Precision.None)
            {
                var d = Math.Abs(data) + 0.0000000001;
                var i = (int) precision;
                if (rounding == Rounding.Normal)
                {
                    d = Math.Round(d, i, MidpointRounding.AwayFromZero);
                }
                else if (rounding == Rounding.Up)
                {
                    // The 1e-10 subtraction keeps an exact value from moving up: 1.2 with one
                    // digit gives ceiling(11.999999999) = 12, so it stays 1.2, while 1.21 becomes
                    // 1.3.
                    d = Math.Ceiling(Math.Max(0, Math.Abs(data) - 0.0000000001) * Math.Pow(10, i)) / Math.Pow(10, i);
                }
                else if (rounding == Rounding.Down)
                {
                    d = Math.Floor(d * Math.Pow(10, i)) / Math.Pow(10, i);
                }

                return data >= 0 ? d : -d;
            }

            return data;
        }
    }
}
