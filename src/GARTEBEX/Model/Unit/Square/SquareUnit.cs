/*
 * Converts area values between a stored raw scale and three display units, and formats display
 * values as text with or without a unit symbol. Each public method switches on SquareUnitType and
 * forwards to a private helper in the matching region. Adding a unit therefore needs a new case in
 * every switch plus an entry in UnitStrings. ToDisp and ToRaw are inverses for each unit. The
 * string methods expect an already converted display value and do no conversion themselves. NaN is
 * carried through every conversion, and the UnitUtility formatters render it as empty text.
 */
using System;
using System.Collections.Generic;
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit.Distance;

namespace GARTEBEX.Model.Unit.Square
{
    internal static class SquareUnit
    {
        /// <summary>
        /// Symbols that the ToStringWithUnit helpers append after a space. The helpers index this
        /// dictionary directly, so a unit missing here would throw KeyNotFoundException there.
        /// </summary>
        public static readonly Dictionary<SquareUnitType, string> UnitStrings = new Dictionary<SquareUnitType, string>
        {
            {SquareUnitType.Meter, "㎡"},
            {SquareUnitType.Foot, "ft2"},
            {SquareUnitType.Yard, "yd2"}
        };

        /// <summary>
        /// The disp argument is already in the chosen unit, so this only formats it. The dispatch
        /// keeps a per-unit hook even though all three units currently share UnitUtility.ToString.
        /// </summary>
        public static string ToString(SquareUnitType unitType, double disp, Precision precision = Precision.None)
        {
            switch (unitType)
            {
                case SquareUnitType.Meter:
                    return ToStringMeter(disp, precision);
                case SquareUnitType.Foot:
                    return ToStringFoot(disp, precision);
                case SquareUnitType.Yard:
                    return ToStringYard(disp, precision);
                default:
                    // Reached for any enum value outside the three defined cases, such as one cast
                    // from an int; every switch in this class throws the same way.
                    throw new ArgumentOutOfRangeException("unitType");
            }
        }

        /// <summary>
        /// Same dispatch as the overload above, but the caller's format string and provider decide
        /// the text instead of the Precision-based fixed-point rule.
        /// </summary>
        public static string ToString(SquareUnitType unitType, double disp, string format, IFormatProvider provider)
        {
            switch (unitType)
            {
                case SquareUnitType.Meter:
                    return ToStringMeter(disp, format, provider);
                case SquareUnitType.Foot:
                    return ToStringFoot(disp, format, provider);
                case SquareUnitType.Yard:
                    return ToStringYard(disp, format, provider);
                default:
                    throw new ArgumentOutOfRangeException("unitType");
            }
        }

        public static string ToStringWithUnit(SquareUnitType unitType, double disp,
            Precision precision = Precision.None)
        {
            switch (unitType)
            {
                case SquareUnitType.Meter:
                    return ToStringWithUnitMeter(disp, precision);
                case SquareUnitType.Foot:
                    return ToStringWithUnitFoot(disp, precision);
                case SquareUnitType.Yard:
                    return ToStringWithUnitYard(disp, precision);
                default:
                    throw new ArgumentOutOfRangeException("unitType");
            }
        }

        /// <summary>
        /// Turns a stored raw value into the selected unit. The Meter path is the identity, so raw
        /// values sit on the scale that Meter displays.
        /// </summary>
        public static double ToDisp(SquareUnitType unitType, double baseData)
        {
            switch (unitType)
            {
                case SquareUnitType.Meter:
                    return ToDispMeter(baseData);
                case SquareUnitType.Foot:
                    return ToDispFoot(baseData);
                case SquareUnitType.Yard:
                    return ToDispYard(baseData);
                default:
                    throw new ArgumentOutOfRangeException("unitType");
            }
        }

        /// <summary>
        /// Inverse of ToDisp: for finite input, ToRaw(t, ToDisp(t, x)) gives x back up to
        /// floating-point error.
        /// </summary>
        public static double ToRaw(SquareUnitType unitType, double disp)
        {
            switch (unitType)
            {
                case SquareUnitType.Meter:
                    return ToRawMeter(disp);
                case SquareUnitType.Foot:
                    return ToRawFoot(disp);
                case SquareUnitType.Yard:
                    return ToRawYard(disp);
                default:
                    throw new ArgumentOutOfRangeException("unitType");
            }
        }

        #region Foot
        /// <summary>
        /// The multiplier depends on the global FootType setting, read from
        /// GARTEBEX.Model.Raw.Square at call time. Changing that setting changes results for values
        /// already stored. For example, with International, raw 1 gives 10.76391041671.
        /// </summary>
        private static double ToDispFoot(double baseData)
        {
            return double.IsNaN(baseData)
                ? double.NaN
                : baseData * (GARTEBEX.Model.Raw.Square.FootType == FootType.International ? 10.76391041671 : 10.76386736111);
        }

        /// <summary>
        /// Divides by the factor ToDispFoot multiplies by, so a round trip returns the original
        /// value only if FootType is unchanged between the two calls.
        /// </summary>
        private static double ToRawFoot(double disp)
        {
            return double.IsNaN(disp)
                ? double.NaN
                : disp / (GARTEBEX.Model.Raw.Square.FootType == FootType.International ? 10.76391041671 : 10.76386736111);
        }

        private static string ToStringFoot(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        private static string ToStringFoot(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// Produces the UnitUtility text followed by a space and "ft2". For NaN the result is just
        /// the space and the symbol, because only the number part is blanked.
        /// </summary>
        private static string ToStringWithUnitFoot(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[SquareUnitType.Foot], disp, precision);
        }
        #endregion

        #region Meter
        private static double ToDispMeter(double baseData)
        {
            // NaN maps to NaN and every other value is returned unchanged, which is what makes the
            // raw scale equal to the Meter display.
            return double.IsNaN(baseData) ? double.NaN : baseData;
        }

        private static double ToRawMeter(double disp)
        {
            return double.IsNaN(disp) ? double.NaN : disp;
        }

        private static string ToStringMeter(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        private static string ToStringMeter(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        private static string ToStringWithUnitMeter(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[SquareUnitType.Meter], disp, precision);
        }
        #endregion

        #region Yard
        private static double ToDispYard(double baseData)
        {
            // Uses a fixed factor that no setting affects. Raw 10 displays as 11.959900463011, and
            // ToRawYard divides that back to 10.
            return double.IsNaN(baseData) ? double.NaN : baseData * 1.1959900463011;
        }

        private static double ToRawYard(double disp)
        {
            return double.IsNaN(disp) ? double.NaN : disp / 1.1959900463011;
        }

        private static string ToStringYard(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        private static string ToStringYard(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        private static string ToStringWithUnitYard(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[SquareUnitType.Yard], disp, precision);
        }
        #endregion
    }
}
