using System;
using System.Collections.Generic;
using GARTEBEX.Model.Unit.Distance;

namespace GARTEBEX.Model.Unit.Cubic
{
    /// <summary>
    /// Cubic単位による観測値の文字列化
    /// </summary>
    internal static class CubicUnit
    {
        /// <summary>
        /// 単位文字列に対応する配列
        /// </summary>
        public static readonly Dictionary<CubicUnitType, string> UnitStrings = new Dictionary<CubicUnitType, string> {
            { CubicUnitType.Meter, "㎥" }, { CubicUnitType.Foot, "ft3" }, { CubicUnitType.Yard, "yd3" }
        };

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="unitType">単位の種類</param>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <returns>文字列</returns>
        public static string ToString(CubicUnitType unitType, double disp, Precision precision = Precision.None)
        {
            // Every dispatcher below handles the same three members. A new CubicUnitType needs a
            // case in all five and an entry in UnitStrings.
            switch (unitType)
            {
                case CubicUnitType.Meter:
                    return ToStringMeter(disp, precision);
                case CubicUnitType.Foot:
                    return ToStringFoot(disp, precision);
                case CubicUnitType.Yard:
                    return ToStringYard(disp, precision);
                default:
                    // Undefined enum values, such as a cast integer, throw here instead of falling
                    // back to cubic metres.
                    throw new ArgumentOutOfRangeException(nameof(unitType));
            }
        }

        /// <summary>
        /// 書式を指定して物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="unitType">単位の種類</param>
        /// <param name="disp">物理値</param>
        /// <param name="format">書式</param>
        /// <param name="provider">プロバイダ</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <returns>文字列</returns>
        public static string ToString(CubicUnitType unitType, double disp, string format, IFormatProvider provider)
        {
            // The format and provider are passed on unchanged for every unit.
            switch (unitType)
            {
                case CubicUnitType.Meter:
                    return ToStringMeter(disp, format, provider);
                case CubicUnitType.Foot:
                    return ToStringFoot(disp, format, provider);
                case CubicUnitType.Yard:
                    return ToStringYard(disp, format, provider);
                default:
                    throw new ArgumentOutOfRangeException(nameof(unitType));
            }
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列を付加します。
        /// </summary>
        /// <param name="unitType">単位の種類</param>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <returns>文字列</returns>
        public static string ToStringWithUnit(CubicUnitType unitType, double disp, Precision precision = Precision.None)
        {
            // Each helper looks up its symbol in UnitStrings. A handled member with no entry there
            // would throw KeyNotFoundException.
            switch (unitType)
            {
                case CubicUnitType.Meter:
                    return ToStringWithUnitMeter(disp, precision);
                case CubicUnitType.Foot:
                    return ToStringWithUnitFoot(disp, precision);
                case CubicUnitType.Yard:
                    return ToStringWithUnitYard(disp, precision);
                default:
                    throw new ArgumentOutOfRangeException(nameof(unitType));
            }
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="unitType">単位の種類</param>
        /// <param name="baseData">基準値</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <returns>物理値</returns>
        public static double ToDisp(CubicUnitType unitType, double baseData)
        {
            // The base value is in cubic metres, since the Meter case returns it unchanged.
            switch (unitType)
            {
                case CubicUnitType.Meter:
                    return ToDispMeter(baseData);
                case CubicUnitType.Foot:
                    return ToDispFoot(baseData);
                case CubicUnitType.Yard:
                    return ToDispYard(baseData);
                default:
                    throw new ArgumentOutOfRangeException(nameof(unitType));
            }
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="unitType">単位の種類</param>
        /// <param name="disp">物理値</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <returns>基準値</returns>
        public static double ToRaw(CubicUnitType unitType, double disp)
        {
            // This is the inverse of ToDisp. Each helper undoes the factor its ToDisp counterpart
            // applies.
            switch (unitType)
            {
                case CubicUnitType.Meter:
                    return ToRawMeter(disp);
                case CubicUnitType.Foot:
                    return ToRawFoot(disp);
                case CubicUnitType.Yard:
                    return ToRawYard(disp);
                default:
                    throw new ArgumentOutOfRangeException(nameof(unitType));
            }
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispFoot(double baseData)
        {
            // NaN marks a missing observation and stays NaN. Zero and infinities pass through the
            // multiplication.
            if (double.IsNaN(baseData)) return double.NaN;
            // The factor is chosen on every call from Raw.Cubic.FootType, so changing that setting
            // affects later conversions. It is 35.314666721488 when the setting is FootType.International
            // and 35.314454833911 otherwise. For example, 1 m³ → about 35.3147 or 35.3145 ft³.
            return (baseData * (Raw.Cubic.FootType == FootType.International ? 35.314666721488 : 35.314454833911));
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawFoot(double disp)
        {
            // The missing value is kept as NaN.
            if (double.IsNaN(disp)) return double.NaN;
            // This must read the same FootType as ToDispFoot. If the setting changes between the
            // two calls, a round trip no longer returns the original value.
            return (disp / (Raw.Cubic.FootType == FootType.International ? 35.314666721488 : 35.314454833911));
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringFoot(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        /// <summary>
        /// 書式を指定して物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="format">書式</param>
        /// <param name="provider">プロバイダ</param>
        /// <returns>文字列</returns>
        private static string ToStringFoot(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列を付加します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringWithUnitFoot(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[CubicUnitType.Foot], disp, precision);
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispMeter(double baseData)
        {
            if (double.IsNaN(baseData)) return double.NaN;
            // Cubic metre is the base unit, so the value passes through unchanged.
            return (baseData);
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawMeter(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;
            // This is the identity inverse of ToDispMeter.
            return (disp);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringMeter(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        /// <summary>
        /// 書式を指定して物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="format">書式</param>
        /// <param name="provider">プロバイダ</param>
        /// <returns>文字列</returns>
        private static string ToStringMeter(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列を付加します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringWithUnitMeter(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[CubicUnitType.Meter], disp, precision);
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispYard(double baseData)
        {
            if (double.IsNaN(baseData)) return double.NaN;
            // This divides by cubic metres per cubic yard instead of multiplying. The factor is
            // fixed and does not follow Raw.Cubic.FootType. For example, 1 m³ / 0.764554857984 ≈
            // 1.30795 yd³.
            return (baseData / 0.764554857984);
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawYard(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;
            // This is the inverse of ToDispYard. For example, 1 yd³ * 0.764554857984 ≈ 0.76455 m³.
            return (disp * 0.764554857984);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringYard(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        /// <summary>
        /// 書式を指定して物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="format">書式</param>
        /// <param name="provider">プロバイダ</param>
        /// <returns>文字列</returns>
        private static string ToStringYard(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列を付加します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringWithUnitYard(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[CubicUnitType.Yard], disp, precision);
        }
    }
}
